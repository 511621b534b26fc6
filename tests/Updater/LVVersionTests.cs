/*
 * Checks LVVersion comparison: parts compare as numbers, missing parts count as equal to zero, and
 * only the last part may be non-numeric.
 */
using RaltaLia.SoftwareUpdaterClient;
using Xunit;

namespace RaltaLia.Tests.Updater
{
	public class LVVersionTests
	{
		[Fact]
		public void ComparesEachPartAsANumber()
		{
			Assert.True(new LVVersion("1.10") > new LVVersion("1.9"));
			Assert.False(new LVVersion("1.10") < new LVVersion("1.9"));
			Assert.True(new LVVersion("2.0.0.0") == new LVVersion("2"));
		}

		[Fact]
		public void OnlyTheLastPartMayBeNoNumber()
		{
			Assert.True(new LVVersion("1.2.beta") == new LVVersion("1.2"));
			Assert.Throws<System.FormatException>(() => new LVVersion("1.beta.2"));
		}
	}
}
