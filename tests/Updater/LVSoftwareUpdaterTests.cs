using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RaltaLia.SoftwareUpdaterClient;
using RaltaLia.SoftwareUpdaterServer;
using Xunit;

namespace RaltaLia.Tests.Updater
{
	/// <summary>
	/// The updater against the UpdateServer stand-in. The stored list is the user's own file.
	/// </summary>
	public class LVSoftwareUpdaterTests
	{
		private const string Name = "RaltaLia Updater Test";
		private static readonly string Catalog = Path.Combine(Path.GetTempPath(), "RaltaLiaUpdaterTests-catalog.xml");

		static LVSoftwareUpdaterTests()
		{
			new UpdateServer(18741, Catalog).Start();
			// Mono's settings provider reads the entry program's config file, which the test host
			// lacks, so the address is set on the program's settings object in memory
			ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(LVSoftwareUpdater).Assembly
				.GetType("RaltaLia.SoftwareUpdaterClient.Properties.Settings").GetProperty("Default").GetValue(null);
			settings["UpdateServerAddress"] = "http://127.0.0.1:18741/SoftwareUpdater";
		}

		private class Shown
		{
			public string Title;
			public bool LinkVisible, BoxChecked;
		}

		private static void WriteCatalog(string text)
		{
			if (text == null)
				File.Delete(Catalog);
			else
				File.WriteAllText(Catalog, text);
		}

		private const string ValidCatalog =
			"<Catalog><Software name=\"" + Name + "\" version=\"2.1.0\" downloadLink=\"https://softwareupdater.example/t.zip\" /></Catalog>";

		/// <summary>
		/// Calls CheckForUpdate as a program does, reads the dialog it opens (null if none), sets
		/// the box and closes the dialog
		/// </summary>
		private static Shown Check(bool force, string name, string version, bool checkBox)
		{
			Thread caller = new Thread(() => LVSoftwareUpdater.CheckForUpdate(force, name, version));
			caller.Start();
			Shown shown = null;
			while (shown == null && caller.IsAlive)
			{
				Thread.Sleep(100);
				LVSoftwareUpdaterForm form = Application.OpenForms.OfType<LVSoftwareUpdaterForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
				if (form != null)
					shown = (Shown)form.Invoke(new Func<Shown>(() =>
					{
						CheckBox box = (CheckBox)form.Controls["checkBoxNotify"];
						Shown s = new Shown { Title = form.Text, LinkVisible = form.Controls["linkLabelUpdater"].Visible, BoxChecked = box.Checked };
						box.Checked = checkBox;
						form.Close();
						return s;
					}));
			}
			Assert.True(caller.Join(20000));
			return shown;
		}

		private static bool Stored(string name)
		{
			LVSoftwareUpdaterData data = LVSoftwareUpdaterData.LoadXml(LVSoftwareUpdaterData.GetXmlSettingsFilePath(), typeof(LVSoftwareUpdaterData));
			return data != null && data.Data.Contains(name);
		}

		[Fact]
		public void WindowOpensWithItsTexts()
		{
			using (LVSoftwareUpdaterForm form = new LVSoftwareUpdaterForm())
			{
				Assert.Equal("Software Update Available", form.Text);
				Assert.Equal("Download the new version", form.Controls["linkLabelUpdater"].Text);
				Assert.Equal("OK", form.Controls["buttonOK"].Text);
				Assert.Equal(new System.Drawing.Size(384, 140), form.ClientSize);
			}
		}

		[Fact]
		public void UpdateShowsLinkAndTheBoxDecidesWhetherTheServerIsAskedAgain()
		{
			WriteCatalog(ValidCatalog);

			Shown shown = Check(false, Name, "2.0", true);
			Assert.Equal("Software Update Available", shown.Title);
			Assert.True(shown.LinkVisible);
			Assert.False(shown.BoxChecked);
			Assert.True(Stored(Name));

			// A stored name is not asked about unless notices are forced
			Assert.Null(Check(false, Name, "2.0", false));
			Assert.True(Stored(Name));

			shown = Check(true, Name, "2.0", false);
			Assert.True(shown.BoxChecked);
			Assert.True(shown.LinkVisible);
			Assert.False(Stored(Name));
		}

		[Theory]
		[InlineData(ValidCatalog, Name, "2.1.0", "No Update Available")]
		[InlineData(ValidCatalog, "Unknown Program", "1.0", "Software Not Found")]
		[InlineData(ValidCatalog, Name, "2.x", "Invalid Version")]
		[InlineData(null, Name, "1.0", "Software List Not Found")]
		[InlineData("<Catalog><Software", Name, "1.0", "Server Error")]
		public void ForcedAnswerShowsItsTitleWithoutLink(string catalog, string name, string version, string title)
		{
			WriteCatalog(catalog);

			Shown shown = Check(true, name, version, false);
			Assert.Equal(title, shown.Title);
			Assert.False(shown.LinkVisible);
			// Unforced, only an update opens a dialog
			Assert.Null(Check(false, name, version, false));
		}

		[Fact]
		public void OpenBrowserOpensOnlyHttpAddresses()
		{
			// Mono cannot start an address itself, so OpenBrowser falls back to the htmlfile
			// handler, here a script that records what it is given
			string folder = Path.Combine(Path.GetTempPath(), "RaltaLiaBrowserTest");
			string browser = Path.Combine(folder, "browser.exe");
			string opened = Path.Combine(folder, "opened");
			Directory.CreateDirectory(folder);
			File.Delete(opened);
			File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" >> '" + opened + "'\n");
			Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"htmlfile\shell\open\command"))
				key.SetValue("", "\"" + browser + "\" -nohome");

			try
			{
				LVSoftwareUpdaterForm.OpenBrowser("file:///etc/hostname");
				LVSoftwareUpdaterForm.OpenBrowser("http://127.0.0.1/download.zip");

				for (int i = 0; i < 50 && !File.Exists(opened); i++)
					Thread.Sleep(100);
				Thread.Sleep(500);
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree("htmlfile", false);
			}
			Assert.Equal(new[] { "http://127.0.0.1/download.zip" }, File.ReadAllLines(opened));
		}
	}
}
