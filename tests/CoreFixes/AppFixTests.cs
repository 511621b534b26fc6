/*
 * Checks that writing a language into an application's settings file leaves that language
 * readable, even when the file's root is an unrelated element. A uniquely named folder under the
 * roaming application data folder keeps the run apart from others, and the test deletes it
 * afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	public class AppFixTests
	{
		[Fact]
		public void LanguageIsKeptWhenTheFileIsRebuilt()
		{
			string app = "CoreFixes" + Guid.NewGuid().ToString("N");
			string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia Didactic"), app);
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "Settings.xml"), "<Other/>");
			try
			{
				LVApp.setLanguageToFile(app, "de");
				Assert.Equal("de", LVApp.getLanguageFromFile(app));
			}
			finally { Directory.Delete(dir, true); }
		}
	}
}
