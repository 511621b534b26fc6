/*
 * Checks splash and message pop-ups. Their forms are reached through reflection or through a
 * subclass that exposes the protected static window, and controls are read through Invoke on the
 * form. The tests check the shown texts, that labels fit inside their window, the splash minimum
 * time, and the click event of the button pop-up.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class PopupTests
	{
		private class Popper : LVMessagePopperEx
		{
			/// <summary>
			/// Exposes the static message window; it is null after Close.
			/// </summary>
			public static LVMessageWindow Window { get { return mMessageWindow; } }
		}

		[Fact]
		public void SplashShowsItsTextsAndStaysTheMinimumTime()
		{
			LVSplasher.Show("Demo", "1.2", "Loading", "(c)", (System.Drawing.Image)null);
			// Close waits out the 500 ms minimum, which is checked below against a lower bound of
			// 400 ms.
			LVSplasher.SetMinimumTime(500);
			LVSplasher.SetStatus("Ready");
			var splash = (Form)typeof(LVSplasher).GetField("mSplashScreen", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			foreach (string name in new[] { "mAppVersion", "mAppCopyright" })
			{
				// Controls are read through Invoke so the read runs on the splash form's thread.
				Control label = (Control)splash.Invoke(new System.Func<Control>(() => splash.Controls[name]));
				Assert.EndsWith(name == "mAppVersion" ? "1.2" : "(c)", label.Text);
				Assert.True((bool)splash.Invoke(new System.Func<bool>(() => splash.ClientRectangle.Contains(label.Bounds))), name + " " + label.Bounds);
			}
			var watch = Stopwatch.StartNew();
			LVSplasher.Close();
			Assert.True(watch.ElapsedMilliseconds >= 400);
		}

		/// <summary>
		/// Runs f on the message window's thread and returns its result.
		/// </summary>
		private static T On<T>(System.Func<T> f)
		{
			return (T)Popper.Window.Invoke(f);
		}

		[Fact]
		public void MessageToolTipAndButtonPopUpsOpenAndClose()
		{
			LVMessagePopper.Show("Busy");
			Assert.Contains("Busy", On(() => Popper.Window.Controls.Cast<Control>().Select(c => c.Text).ToArray()));
			LVMessagePopper.SetMessage("Done");
			Assert.Contains("Done", On(() => Popper.Window.Controls.Cast<Control>().Select(c => c.Text).ToArray()));
			LVMessagePopper.Close();
			Assert.Null(Popper.Window);

			LVMessagePopper.ShowToolTip("A longer tip");
			Assert.True(On(() => Popper.Window.Visible));
			Assert.True(On(() =>
			{
				Label text = Popper.Window.Controls.OfType<Label>().First();
				// The tip label's measured text size must fit in the window's client area, so the
				// text is not clipped.
				return Popper.Window.ClientRectangle.Contains(new System.Drawing.Rectangle(text.Location, TextRenderer.MeasureText(text.Text, text.Font)));
			}));
			LVMessagePopper.Close();

			int clicks = 0;
			// The handler is removed before Close so the static event keeps nothing for later
			// tests.
			LVMessagePopperEx.LVMessagePopperExEvent count = () => clicks++;
			LVMessagePopperEx.ButtonClick += count;
			LVMessagePopperEx.Show("Stop now?", "Stop");
			LVButton button = On(() => Popper.Window.Controls.OfType<LVButton>().First());
			Assert.Equal("Stop", On(() => button.Text));
			On(() => { button.PerformClick(); return 0; });
			LVMessagePopperEx.ButtonClick -= count;
			LVMessagePopperEx.Close();
			Assert.Equal(1, clicks);
		}
	}
}
