/*
 * Checks numeric and binary helpers: a polynomial fit and a linear solver, both compared with a
 * tolerance of 1e-6, MFC-style string reading, hex and binary display, and a dynamic enum.
 */
using System.IO;
using System.Text;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class HelperTests
	{
		[Fact]
		public void PolynomialFitsThePointsAndMatrixSolvesTheSystem()
		{
			var p = new LVPolynomial(2);
			// The points lie on y = x² + 1, so the degree-2 fit gives coefficients 1, 0, 1, lowest
			// power first, and p[4] = 17.
			p.AddPoint(0, 1); p.AddPoint(1, 2); p.AddPoint(2, 5); p.AddPoint(3, 10);
			double[] c = p.Solve();
			Assert.Equal(new[] { 1.0, 0.0, 1.0 }, new[] { c[0], c[1], c[2] }, new Near());
			Assert.Equal(17.0, p[4], 6);

			var m = new LVMatrix(2, 2);
			m[0, 0] = 2; m[0, 1] = 1; m[1, 0] = 1; m[1, 1] = 3;
			double[] x = new double[2];
			// Solves 2x + y = 5 and x + 3y = 10, which gives x = 1 and y = 3.
			Assert.True(m.Solve(new double[] { 5, 10 }, ref x));
			Assert.Equal(new[] { 1.0, 3.0 }, x, new Near());
		}

		[Fact]
		public void SingularMatrixIsNotSolved()
		{
			var m = new LVMatrix(2, 2);
			// The second row is twice the first, so the determinant is 0 and Solve returns false.
			m[0, 0] = 1; m[0, 1] = 2; m[1, 0] = 2; m[1, 1] = 4;
			double[] x = new double[2];
			Assert.False(m.Solve(new double[] { 1, 2 }, ref x));
		}

		private class Near : System.Collections.Generic.IEqualityComparer<double>
		{
			public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-6; }
			/// <summary>
			/// A constant hash makes every comparison fall through to Equals.
			/// </summary>
			public int GetHashCode(double d) { return 0; }
		}

		[Fact]
		public void MfcStringsHexBinaryAndDynamicEnum()
		{
			var bytes = new MemoryStream();
			var w = new BinaryWriter(bytes);
			// First string: length byte 3, then ASCII. Second string: 0xFF and 0xFFFE mark UTF-16
			// text, the length byte 2 counts characters, and the UTF-16LE bytes follow.
			w.Write((byte)3); w.Write(Encoding.ASCII.GetBytes("abc"));
			w.Write((byte)0xFF); w.Write((ushort)0xFFFE); w.Write((byte)2); w.Write(Encoding.Unicode.GetBytes("é€"));
			bytes.Position = 0;
			var r = new BinaryReader(bytes);
			Assert.Equal("abc", LVMFCStringReader.ReadCString(r));
			Assert.Equal("é€", LVMFCStringReader.ReadCString(r));

			var h = new LVHexBinDisplay(0xA5);
			// 0xA5 splits into the high nibble 1010 and the low nibble 0101.
			Assert.Equal(new[] { "A5", "1010", "0101" }, new[] { h.GetHexValue(), h.GetHighBin(), h.GetLowBin() });

			var e = new LVDynamicEnum(new[] { "Off", "On" });
			e.Add(new[] { "Auto" });
			Assert.Equal("Auto", e[2]);
			Assert.Equal(1, e["On"]);
			Assert.Equal(-1, e["None"]);
			// An unknown name gives -1, but a position past the last entry throws.
			Assert.Throws<System.IndexOutOfRangeException>(() => e[3]);
		}
	}
}
