/*
 * Checks that LVLanguage looks up core texts and enum descriptions, and that switching the
 * language retranslates open forms: the two form subclasses count their translate calls, and the
 * error box gets its button text and caption back. An unknown key, a null key and an assembly
 * without a string table all give an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RaltaLia.App;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class TranslationTests
	{
		private class Window : LVForm
		{
			public int Translated;
			public override void OnTranslate(object sender, EventArgs e) { Translated++; }
		}

		private class Localizable : LocalizableForm
		{
			public int Translated;
			public override void Translate() { Translated++; }
		}

		[Fact]
		public void CoreTextsAndEnumTextsComeFromTheStringTableAndASwitchRetranslatesTheForms()
		{
			var core = typeof(LVSetting).Assembly;
			Assert.Equal("Yes", LVLanguage.GetText("LKEY_7", core));
			Assert.Equal("Manual", LVDescGetter.GetTranslateDesc(AutoManualEnum.Manual));
			// GetDesc returns the enum's key, and GetTranslateDesc returns that key's text.
			Assert.Equal("LKEY_30", LVDescGetter.GetDesc(AutoManualEnum.Manual));

			using (var w = new Window())
			using (var l = new Localizable())
			using (var box = new LVErrorMessageBox("x"))
			{
				// The button text is scrambled so the retranslation can be seen.
				box.Controls.OfType<Button>().First().Text = "?";
				CultureInfo before = CultureInfo.CurrentUICulture;
				// Two switches translate each form twice. The assertions expect the texts of the
				// restored culture.
				LVLanguage.SetLanguage("fr-FR");
				LVLanguage.SetLanguage(before.Name);
				Assert.Equal(2, w.Translated);
				Assert.Equal(2, l.Translated);
				Assert.Equal("OK", box.Controls.OfType<Button>().First().Text);
				Assert.Equal("Invalid Parameter", box.Text);
			}
		}

		[Fact]
		public void UnknownKeyOrTableGivesEmptyText()
		{
			Assert.Equal("", LVLanguage.GetText("LKEY_999", typeof(LVSetting).Assembly));
			Assert.Equal("", LVLanguage.GetText(null, typeof(LVSetting).Assembly));
			Assert.Equal("", LVLanguage.GetText("LKEY_7", typeof(TranslationTests).Assembly));
		}
	}
}
