/*
 * Drives LVConnectionsForm inside a UiThread through a subclass that exposes the diagram and feeds
 * it wheel, drag and closing events directly. The single test checks zooming with the wheel about
 * the cursor and panning by drag, with the diagram stopped at the top-left edge. It also checks
 * that a user close hides the form, while an application exit call is not cancelled.
 */
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.GarmeTec.PrivoTia;
using RaltaLia.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.PrivoTia
{
	[Collection("WinForms")]
	public class ConnectionsFormTests
	{
		private class Connections : LVConnectionsForm
		{
			public LVSmoothImage Diagram { get { return PictureDiagram; } }

			public void Wheel(int delta, int x, int y)
			{
				OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, x, y, delta));
			}

			public void Drag(int dx, int dy)
			{
				// OnMouseDown and OnMouseMove are protected on Control, so reflection invokes them
				// on the diagram rather than on the form.
				MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
				down.Invoke(Diagram, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0) });
				move.Invoke(Diagram, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 100 + dx, 100 + dy, 0) });
			}

			public bool CloseFor(CloseReason reason)
			{
				FormClosingEventArgs e = new FormClosingEventArgs(reason, false);
				OnFormClosing(e);
				// Cancel tells whether the form refused a close for this reason.
				return e.Cancel;
			}
		}

		[Fact]
		public void WheelZoomsAboutTheCursorDragPansAndTheUsersCloseHides()
		{
			using (UiThread ui = new UiThread())
			{
				ui.Run(() =>
				{
					Connections form = new Connections();
					form.Show();
					int width = form.Diagram.Width, height = form.Diagram.Height;

					form.Wheel(120, width / 2, height / 2);
					// One wheel notch of 120 grows the diagram by 120 pixels in each direction,
					// and zooming about the centre cursor moves the origin into the negative
					// range.
					Assert.Equal(width + 120, form.Diagram.Width);
					Assert.Equal(height + 120, form.Diagram.Height);
					Assert.InRange(form.Diagram.Left, -120, -1);
					Assert.InRange(form.Diagram.Top, -120, -1);

					int left = form.Diagram.Left, top = form.Diagram.Top;
					form.Drag(-10, -5);
					Assert.Equal(left - 10, form.Diagram.Left);
					Assert.Equal(top - 5, form.Diagram.Top);
					// A drag of 500 would move the diagram past its left and top edges, so its
					// position stops at 0.
					form.Drag(500, 500);
					Assert.Equal(0, form.Diagram.Left);
					Assert.Equal(0, form.Diagram.Top);

					int closing = 0;
					form.FormClosing += (s, e) => closing++;
					form.Close();
					// The close is turned into a hide: the form is neither visible nor disposed.
					Assert.False(form.Visible);
					Assert.False(form.IsDisposed);
					Assert.False(form.CloseFor(CloseReason.ApplicationExitCall));
					// The handler counted both the Close call and the ApplicationExitCall closing
					// raised by CloseFor.
					Assert.Equal(2, closing);
					return 0;
				});
			}
		}
	}
}
