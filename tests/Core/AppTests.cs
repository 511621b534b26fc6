using System;
using System.IO;
using RaltaLia.Util;
using Xunit;

namespace RaltaLia.Tests.Core
{
	public class DemoApp : LVApp { }

	[Collection("Core")]
	public class AppTests
	{
		[Fact] // C11
		public void AppsAreRegisteredByTypeAndTheLanguageFileKeepsTheChoice()
		{
			using (var first = new DemoApp())
			using (var second = new DemoApp())
			{
				Assert.Same(first, LVApp.GetApp(typeof(LVApp)));
				Assert.Equal(2, LVApp.InstanceCount(typeof(DemoApp)));
			}
			Assert.Null(LVApp.GetApp(typeof(DemoApp)));

			string app = "CoreTest" + Guid.NewGuid().ToString("N");
			Assert.Null(LVApp.getLanguageFromFile(app));
			LVApp.setLanguageToFile(app, "fr-FR");
			LVApp.setLanguageToFile(app, "de-DE");
			Assert.Equal("de-DE", LVApp.getLanguageFromFile(app));
			Directory.Delete(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia Didactic"), app), true);
		}

		[Fact]
		public void XmlFileSettingsCreateTheFileAndRefuseAMissingElement()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			Assert.True(LVXmlFileSettings.CreateNode(file, "", "Root", null));
			Assert.True(LVXmlFileSettings.CreateNode(file, "Root", "Item", new[] { "a" }));
			Assert.Equal("", LVXmlFileSettings.GetAttribute(file, "Root", "Item", "a"));
			Assert.True(LVXmlFileSettings.ChangeAttribute(file, "Root", "Item", "a", "1"));
			Assert.Equal("1", LVXmlFileSettings.GetAttribute(file, "Root", "Item", "a"));
			Assert.False(LVXmlFileSettings.ChangeAttribute(file, "Root", "Other", "a", "1"));
			Assert.False(LVXmlFileSettings.ChangeAttribute(file + ".none", "Root", "Item", "a", "1"));
		}
	}
}
