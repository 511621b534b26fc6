using System.Diagnostics;
using System.Threading;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	[Collection("Core")]
	public class PopupFixTests
	{
		class Popper : LVMessagePopper
		{
			public static LVMessageWindow Window { get { return mMessageWindow; } }

			public static bool WaitFor(System.Func<bool> condition)
			{
				Stopwatch watch = Stopwatch.StartNew();
				while (!condition() && watch.ElapsedMilliseconds < 2000)
					Thread.Sleep(50);
				return condition();
			}
		}

		[Fact] // G14
		public void PopUpShowsAtOnceAfterAnEarlyClosedTooltip()
		{
			LVMessagePopper.ShowToolTip("tip", 5000);
			Assert.True(Popper.WaitFor(() => Popper.Window != null));
			LVMessagePopper.Close();
			LVMessagePopper.Show("message");
			Assert.True(Popper.WaitFor(() => Popper.Window != null && Popper.Window.Visible));
			LVMessagePopper.Close();
		}
	}
}
