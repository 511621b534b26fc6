/*
 * Checks that GetApp with the base type returns the first live instance and that InstanceCount
 * counts live DemoApp objects until both are disposed. The language file round trip uses a unique
 * app name and deletes its folder under ApplicationData afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace RaltaLia.Tests.Core
{
	public class DemoApp : LVApp { }

	[Collection("Core")]
	public class AppTests
	{
		[Fact]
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
			// The second write replaces the first, so the read returns "de-DE".
			LVApp.setLanguageToFile(app, "de-DE");
			Assert.Equal("de-DE", LVApp.getLanguageFromFile(app));
			Directory.Delete(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia Didactic"), app), true);
		}
	}
}
