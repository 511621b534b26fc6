using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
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

		// Mono's shell start finds no handler here, so the registry's open commands are taken.
		[Fact]
		public void BrowserAndMailClientAreStartedWithTheAddress()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string log = Path.Combine(dir, "log");
			string program = Path.Combine(dir, "client.exe");
			File.WriteAllText(program, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
			string[] keys = { "htmlfile", "mailto" };
			foreach (string key in keys)
				Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
			try
			{
				foreach (string key in keys)
					Registry.ClassesRoot.CreateSubKey(key + "\\shell\\open\\command").SetValue("", "\"" + program + "\" \"%1\"");
				var app = new DemoApp();
				app.OpenBrowser("http://127.0.0.1/x");
				app.OpenEmailClient("a@b.c", null, null, "Hi", "Yo");
				for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
					Thread.Sleep(100);
				app.Dispose();
			}
			finally
			{
				foreach (string key in keys)
					Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
			Assert.Equal(new[] { "http://127.0.0.1/x", "mailto:a@b.c?subject=Hi&body=Yo" }, File.ReadAllLines(log).OrderBy(l => l));
		}
	}
}
