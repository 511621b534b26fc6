/*
 * Checks how Module9063Packages turns one module's feature keys into active flags and counts. The
 * resulting mask is then combined with a second mask to build a station.
 */
using System.Collections.Generic;
using System.Linq;
using RaltaLia.GarmeTec.PrivoTia;
using Xunit;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Tests.PrivoTiaFixes
{
	public class Module9063PackagesTests
	{
		[Fact]
		public void FeatureKeysSetTheActiveFlags()
		{
			var keys = new BraviBexFunctionality { functionality = Enumerable.Repeat(-1, 32).ToArray() };
			keys.functionality[0] = (int)Features.Chopper;
			keys.functionality[1] = (int)Features.Hydraulic;
			keys.functionality[2] = 20; // not a feature
			var module = Module9063Packages.GetPackages(new List<BraviBexFunctionality> { keys })[0];
			// NbFunctionalities counts all three keys that were set, while
			// NbFunctionalitiesAvailable counts only the two recognised features. The Hydraulic
			// key is expected to switch GeneratorCtrlActive on.
			Assert.Equal(3, module.NbFunctionalities);
			Assert.Equal(2, module.NbFunctionalitiesAvailable);
			Assert.True(module.ChopperActive && module.GeneratorCtrlActive && !module.ThyristorActive);

			// Each array entry is one module's bit mask. Built this way, from masks only, the
			// station reports no available functionalities, and CheckFeatureInModule is false even
			// for an active feature.
			var station = new Module9063Packages(new[] { module.ActivePackages, 1 << (int)Features.SVC });
			Assert.True(station.ChopperActive && station.SVCActive && !station.StatComActive);
			Assert.Equal(0, station.NbFunctionalitiesAvailable);
			Assert.False(station.CheckFeatureInModule(Features.Chopper));
		}
	}
}
