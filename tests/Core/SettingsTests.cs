/*
 * Checks LVCommonSettings through DemoSettings. A valid value is stored and raises SettingsChanged
 * with the setting as sender, and settings are found by id, by category and through the bag's
 * GetValue. Values round-trip through LVXmlSettingsPersistor. Loading from a missing file calls
 * SettingFileNotFound, a stored value outside its validator's range is skipped, and any other
 * persistor throws NotImplementedException.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class SettingsTests
	{
		[Fact]
		public void ValidValueIsStoredAndAnnouncedAndFoundByIdCategoryAndName()
		{
			var s = new DemoSettings();
			object sender = null;
			s.All.SettingsChanged += (o, e) => sender = o;
			s[(int)DemoId.Gain].Value = 7.5f;
			Assert.Same(s[(int)DemoId.Gain], sender);
			// All three settings are in the Main category.
			Assert.Equal(3, s[DemoSettings.Main].Length);
			var e2 = new PropertySpecEventArgs(s[(int)DemoId.Gain].PropertySpec, null);
			s.GetValue(null, e2);
			Assert.Equal(7.5f, e2.Value);
		}

		[Fact]
		public void SavedSettingsLoadBackFromXml()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			var s = new DemoSettings();
			s[(int)DemoId.Gain].Value = 2.5f;
			s[(int)DemoId.Mode].Value = OnOffEnum.On;
			s.Save(new LVXmlSettingsPersistor(file));
			s.Save(new LVXmlSettingsPersistor(file)); // a second save replaces the node

			var t = new DemoSettings();
			t.Load(new LVXmlSettingsPersistor(file));
			Assert.Equal(2.5f, t[(int)DemoId.Gain].Value);
			Assert.Equal(OnOffEnum.On, t[(int)DemoId.Mode].Value);
			Assert.False(t.NotFound);
			// Three "<Setting " occurrences, one per setting, show that the second save did not
			// add duplicates.
			Assert.Equal(3, File.ReadAllText(file).Split(new[] { "<Setting " }, 0).Length - 1);
		}

		[Fact]
		public void LoadWithoutFileCallsTheHookAndSkipsAValueTheValidatorRefuses()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			var s = new DemoSettings();
			s.Load(new LVXmlSettingsPersistor(file));
			Assert.True(s.NotFound);

			s.Save(new LVXmlSettingsPersistor(file));
			// Gain's default 5 is written as value="5". Changing it to 50 breaks the 0 to 10
			// domain, so loading keeps the default 5.
			File.WriteAllText(file, File.ReadAllText(file).Replace("value=\"5\"", "value=\"50\""));
			var t = new DemoSettings();
			t.Load(new LVXmlSettingsPersistor(file));
			Assert.Equal(5f, t[(int)DemoId.Gain].Value);
		}

		[Fact]
		public void OnlyXmlPersistorIsSupported()
		{
			// Saving through a persistor other than the XML one throws NotImplementedException.
			Assert.Throws<System.NotImplementedException>(() => new DemoSettings().Save(new OtherPersistor()));
		}

		private class OtherPersistor : IPersistor
		{
			public object Open() { return null; }
			public void Close() { }
			public object Read(object key) { return null; }
			public void Write(object val) { }
		}
	}
}
