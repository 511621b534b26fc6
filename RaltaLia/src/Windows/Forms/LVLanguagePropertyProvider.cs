/*
 * Gives each control a translation key (TranslationID). When the language changes, the text of
 * every control that has a key is taken again from the string table of the assembly of its form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	[ProvideProperty("TranslationID", typeof(Control))]
	public class LVLanguagePropertyProvider : Component, IExtenderProvider
	{
		private Hashtable mIds = new Hashtable();

		public LVLanguagePropertyProvider(IContainer container)
		{
			container.Add(this);
			LVLanguage.Translate += new EventHandler(LVLanguage_Translate);
		}

		public bool CanExtend(object extendee)
		{
			return extendee is Control;
		}

		public string GetTranslationID(Control control)
		{
			string id = (string)mIds[control];
			return id == null ? "" : id;
		}

		public void SetTranslationID(Control control, string id)
		{
			mIds[control] = id;
		}

		private void LVLanguage_Translate(object sender, EventArgs e)
		{
			foreach (DictionaryEntry entry in mIds)
			{
				Control control = (Control)entry.Key;
				Form form = control as Form;
				if (form == null)
					form = control.FindForm();
				string text = LVLanguage.GetText((string)entry.Value, form != null ? form.GetType().Assembly : GetType().Assembly);
				if (text != "")
					control.Text = text;
			}
		}

		protected override void Dispose(bool disposing)
		{
			LVLanguage.Translate -= new EventHandler(LVLanguage_Translate);
			base.Dispose(disposing);
		}
	}
}
