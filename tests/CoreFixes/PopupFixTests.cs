/*
 * Checks two timing cases of the message popper and the splasher, both driven through static
 * members. Popper subclasses LVMessagePopper only to read the protected static window field and to
 * poll a condition for up to two seconds.
 */
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
				// The condition is checked once more after the loop, so a condition that turns
				// true right at the deadline still passes.
				return condition();
			}
		}

		[Fact]
		public void PopUpShowsAtOnceAfterAnEarlyClosedTooltip()
		{
			LVMessagePopper.ShowToolTip("tip", 5000);
			Assert.True(Popper.WaitFor(() => Popper.Window != null));
			LVMessagePopper.Close();
			LVMessagePopper.Show("message");
			// The message shown after an early Close of a five-second tooltip must become visible
			// within the polling time.
			Assert.True(Popper.WaitFor(() => Popper.Window != null && Popper.Window.Visible));
			LVMessagePopper.Close();
		}

		[Fact]
		public void SplashClosedBeforeItsWindowExistsCloses()
		{
			FieldInfo field = typeof(LVSplasher).GetField("mSplashScreen", BindingFlags.NonPublic | BindingFlags.Static);
			Thread show = new Thread(() => LVSplasher.Show("Demo", "1.2", "Loading", "(c)", (System.Drawing.Image)null));
			show.Start();
			Form splash = null;
			// Busy-polls the private static field until a splash form has appeared and the field
			// is cleared again. Close is called as soon as the form exists, so it races the thread
			// that is still showing it.
			while (splash == null || field.GetValue(null) != null)
			{
				splash = splash ?? (Form)field.GetValue(null);
				if (splash != null)
					LVSplasher.Close();
			}
			show.Join();
			Assert.True(Popper.WaitFor(() => splash.IsDisposed));
		}
	}
}
