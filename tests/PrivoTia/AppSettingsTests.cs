/*
 * Checks the default language and year range of LVAppSettings, placeholder replacement in a module
 * string, and translated enum descriptions. It also checks that the two channel-order maps undo
 * each other for every input below NB_9063_INPUT.
 */
using System;
using RaltaLia.GarmeTec.PrivoTia;
using Xunit;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Tests.PrivoTia
{
	public class AppSettingsTests
	{
		[Fact]
		public void AppSettingsStringTableAndHelpers()
		{
			LVAppSettings settings = new LVAppSettings();
			Assert.Equal("en", settings[LVAppSettings.Setting.Language].Value);
			Assert.Equal(2009, settings[LVAppSettings.Setting.FromYear].Value);
			// ToYear follows the current year, so the expected value is read from the clock at run
			// time.
			Assert.Equal(DateTime.Now.Year, settings[LVAppSettings.Setting.ToYear].Value);

			Assert.Equal("8960 / Module 8960", BraviBex8960.ParseString8960("{ShortName} / {LongName}"));
			Assert.Equal("Normal (2 cycles)", LVDescGetter.GetTranslateDesc(SamplingWindow.Normal2Cycles));
			Assert.Equal("SI (Pm in hp)", LVDescGetter.GetTranslateDesc(UnitsEnum.SI_PM_HP));
		}

		[Fact]
		public void ChannelOrderConversionsAreInverse()
		{
			// Two spot values pin the direction of the mapping; the loop then checks the round
			// trip for each input.
			Assert.Equal(2, FromOrgToAcq(1));
			Assert.Equal(1, FromOrgToAcq(4));
			for (int org = 0; org < NB_9063_INPUT; org++)
				Assert.Equal(org, FromAcqToOrg(FromOrgToAcq(org)));
		}
	}
}
