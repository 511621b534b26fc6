/*
 * A sizable window without a caption or control box that shows one centred label, used by LVMessagePopper as
 * either a message or a tooltip. The type given at construction decides the behaviour. A tooltip
 * resizes itself to its text and moves next to the cursor whenever it becomes visible.
 * SetMaxExposure can arm a timer that closes the tooltip through LVMessagePopper.Close. WndProc
 * drops cursor and hit-test messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace RaltaLia
{
	/// <summary>	
	/// Window used to display messages to user.
	/// </summary>
	public class LVMessageWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label mMessageLabel;
		
		private LVMessagePopper.Type mType;

		/// <summary>
		/// Created by SetMaxExposure and used only for tooltips.
		/// </summary>
		private System.Timers.Timer mTimer;

		/// <summary>
		/// Windows message ids for cursor setting and non-client hit testing; WndProc drops both.
		/// </summary>
		private const int WM_SETCURSOR = 0x0020;
        private const int WM_NCHITTEST = 132;

		/// <summary>	Default constructor					</summary>
		public LVMessageWindow()
		{
			InitializeComponent();
			mType = LVMessagePopper.Type.Message;
		}

		/// <summary>	
		/// Initialize members using passed varables.
		/// </summary>
		/// <param name="message"> Message to display.</param>
		/// <param name="type"> Type of pop-up.</param>
		public LVMessageWindow(string message, LVMessagePopper.Type type)
		{
			InitializeComponent();
			mMessageLabel.Text = message;
			mType = type;
		}

		/// <summary>	
		/// Initialize members using passed varables.
		/// </summary>
		/// <param name="owner"> Owner form.</param>
		/// <param name="message"> Message to display.</param>
		/// <param name="type"> Type of pop-up.</param>
		public LVMessageWindow(System.Windows.Forms.Form owner, string message, LVMessagePopper.Type type)
		{
			InitializeComponent();
			this.Owner = owner;
			mMessageLabel.Text = message;
			mType = type;
		}

		/// <summary>	
		/// Change message display.
		/// </summary>
		/// <param name="message"> Message to display.</param>
		public void ChangeMessage(string message)
		{
			// A null message is turned into an empty string.
			if(message == null)
				message = "";
			mMessageLabel.Text = message;
		}
		
		/// <summary>	
		/// Change font of window.
		/// </summary>
		/// <param name="font"> New font.</param>
		public void ChangeFont (System.Drawing.Font font)
		{
			mMessageLabel.Font = font;
		}
		
		/// <summary>	
		/// Change size.
		/// </summary>
		/// <param name="size"> New size.</param>
		public void ChangeSize (System.Drawing.Size size)
		{
			// The label gets the same size as the window so that its centred text stays centred.
			mMessageLabel.Size = size;
			this.Size = size;
		}
		
		/// <summary>	
		/// Change time in milli-second before closing.
		/// </summary>
		/// <param name="milliseconds"> Time before closing in milli-second.</param>
		public void SetMaxExposure (int milliseconds)
		{
			// Message windows ignore this call. The timer's Elapsed event fires on a thread-pool
			// thread, which is why closing goes through LVMessagePopper.Close and its Invoke.
			if (mType == LVMessagePopper.Type.Tooltip)
			{
				mTimer = new System.Timers.Timer ();
				mTimer.Interval = milliseconds;
				mTimer.Enabled = true;
				mTimer.Elapsed += new System.Timers.ElapsedEventHandler(mTimer_Elapsed);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// A close by another path stops the exposure timer, so it closes no later pop-up.
				if(mTimer != null)
					mTimer.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mMessageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mMessageLabel
			// 
			this.mMessageLabel.BackColor = System.Drawing.Color.Transparent;
			this.mMessageLabel.Location = new System.Drawing.Point(0, 0);
			this.mMessageLabel.Name = "mMessageLabel";
			this.mMessageLabel.Size = new System.Drawing.Size(440, 64);
			this.mMessageLabel.TabIndex = 0;
			this.mMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LVMessageWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 64);
			this.ControlBox = false;
			this.Controls.Add(this.mMessageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVMessageWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.VisibleChanged += new System.EventHandler(this.LVMessageWindow_VisibleChanged);
			this.ResumeLayout(false);

		}

		private void LVMessageWindow_VisibleChanged(object sender, System.EventArgs e)
		{
			if( mType == LVMessagePopper.Type.Tooltip && Visible == true)
			{
				// This runs each time the tooltip is shown. The tooltip is placed 20 px right of
				// and 10 px below the cursor, with a client area 8 px wide per character and 20 px
				// high. For example, 25 characters give 200 x 20.
				this.DesktopLocation = new System.Drawing.Point(Cursor.Position.X + 20, Cursor.Position.Y + 10);
				this.MinimumSize = new System.Drawing.Size(0,0);
				this.Font		=	new Font("Times New Roman", 10);
				this.ClientSize = new System.Drawing.Size(mMessageLabel.Text.Length * 8,20);
				this.BackColor = Color.Beige;
				
				mMessageLabel.Size = ClientSize;

				//Screen being displayed on.
				System.Drawing.Rectangle rectScreen;

				// Get the bounds of the display containing the window.
				rectScreen = Screen.GetBounds(this);

				// Ensure the tooltip isn't off the edge of the screen
				if (Location.X + Width >  rectScreen.Right)
				{
					// Offset the tooltip back onto (or towards) the screen
					this.DesktopLocation = new System.Drawing.Point(Cursor.Position.X - 20 - Width, Cursor.Position.Y + 10);
				}
			}
		}

		private void mTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The timer is disabled and dropped so that it fires only once. Close then closes the
			// window on the window's own thread.
			mTimer.Enabled = false;
			mTimer = null;
			LVMessagePopper.Close();
		}

        // metodo per eliminare il cambio di cursore 
		// Ignores hit-test and cursor messages so the cursor does not change
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Returning without calling the base handler leaves m.Result at its default, so
			// Windows gets no hit-test answer for the form itself.
			if(m.Msg == WM_NCHITTEST || m.Msg == WM_SETCURSOR)
				return;

			base.WndProc (ref m);
		} 
	}
}
