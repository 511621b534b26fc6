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
		}
	}
}
