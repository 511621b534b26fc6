/*
 * Builds feature-key lists and checks how Module9063Packages and Module8960Packages decode them
 * into per-module flags and counts. The Module helper fills the functionality array of a
 * BraviBexFunctionality. GetPackages then turns a list of these modules into one package object
 * per module, in list order.
 */
using System.Collections.Generic;
using RaltaLia.GarmeTec.PrivoTia;
using Xunit;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Tests.PrivoTia
{
	public class PackagesTests
	{
		private static BraviBexFunctionality Module(params int[] features)
		{
			BraviBexFunctionality module = new BraviBexFunctionality();
			// Slots past the given features get -1, and the loop length comes from the new
			// object's array rather than from the argument count. Features beyond the array length
			// would be dropped.
			for (int i = 0; i < module.functionality.Length; i++)
				module.functionality[i] = i < features.Length ? features[i] : -1;
			return module;
		}

		[Fact]
		public void A9063FeatureListDecodesToItsFunctions()
		{
			// The first module also carries the plain number 40. The asserts check only that
			// listed features decode and that SVC, given only to the second module, stays out of
			// the first.
			Module9063Packages[] packages = Module9063Packages.GetPackages(new List<BraviBexFunctionality>
			{
				Module((int)Features.DAI, (int)Features.Chopper, (int)Features.HVDC, 40),
				Module((int)Features.SVC)
			});

			Assert.Equal(2, packages.Length);
			Assert.True(packages[0].CheckFeatureInModule(Features.Chopper));
			Assert.False(packages[0].CheckFeatureInModule(Features.SVC));
			Assert.True(packages[1].CheckFeatureInModule(Features.SVC));
		}

		[Fact]
		public void A8960FeatureListDecodesToItsPacks()
		{
			Module8960Packages[] packages = Module8960Packages.GetPackages(new List<BraviBexFunctionality>
			{
				Module((int)Features8960.Computer, (int)Features8960.PbAcid, (int)Features8960.LithiumIon)
			});

			// ActivePackages is expected to be a bit mask. 1 + 4 + 64 is a sum of three distinct
			// powers of two, one per listed feature, which matches NbFunctionalities of 3.
			Assert.Equal(1 + 4 + 64, packages[0].ActivePackages);
			Assert.Equal(3, packages[0].NbFunctionalities);
			Assert.True(packages[0].BasePackActive);
		}
	}
}
