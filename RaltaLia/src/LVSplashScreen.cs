using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace RaltaLia
{
	/// <summary>
	/// Description résumée de LVSplashScreen.
	/// </summary>
	public class LVSplashScreen : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label mAppName;
		private System.Windows.Forms.Label mAppVersion;
		private System.Windows.Forms.Label mAppStatus;
		private System.Windows.Forms.Label mAppCopyright;

		/// <summary>
		/// Margin in pixels between the labels and the window edges.
		/// </summary>
		private int mFrame;

		/// <summary>
		/// Starts signaled, so closing waits only after SetMinimumTime has been called.
		/// </summary>
		private System.Threading.ManualResetEvent mShouldWait;
		/// <summary>
		/// Its Elapsed event runs on a thread-pool thread, not on the form's thread.
		/// </summary>
		private System.Timers.Timer mTimer = new System.Timers.Timer();

		public LVSplashScreen(string appName, string appVersion, string appStatus, string appCopyright, string bitmap)
		{
			mShouldWait = new ManualResetEvent(true);
			if (bitmap != null)
			{
				// A file that cannot be loaded is ignored, and the window keeps its default size
				// and color.
				try{BackgroundImage = Image.FromFile(bitmap);}
				catch{}
			}

			// Set before PostInitializeComponent, which uses it for the layout.
			mFrame = 10;

			InitializeComponent();
			// Runs after InitializeComponent so the labels exist and the image set above can size
			// the window.
			PostInitializeComponent();

			mAppName.Text = appName;

			// A non-empty version is prefixed with the localized LKEY_18 text; an empty one stays
			// empty.
			if(appVersion != "")
				mAppVersion.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_18", System.Reflection.Assembly.GetExecutingAssembly()) + appVersion;
			else
				mAppVersion.Text = appVersion;


			mAppStatus.Text = appStatus;
			mAppCopyright.Text = appCopyright;
		}
		/// <summary>
		/// The cast selects the Image overload, since a bare null would match both the string and
		/// the Image constructor.
		/// </summary>
		public LVSplashScreen(string appName, string appVersion, string appStatus, string appCopyright) : this(appName, appVersion, appStatus, appCopyright, (Image)null)
		{

		}
		public LVSplashScreen(string appName, string appVersion, string appStatus, string appCopyright, Image bitmap)
		{
			mShouldWait = new ManualResetEvent(true);
			if (bitmap != null)
			{
				try{BackgroundImage = bitmap;}
				catch{}
			}

			mFrame = 10;
			
			InitializeComponent();
			PostInitializeComponent();

			mAppName.Text = appName;

			if(appVersion != "")
				mAppVersion.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY_18", System.Reflection.Assembly.GetExecutingAssembly()) + appVersion;
			else
				mAppVersion.Text = appVersion;

			mAppStatus.Text = appStatus;
			mAppCopyright.Text = appCopyright;
		}


		public void SetStatus(string newStatus)
		{
			mAppStatus.Text = newStatus;
		}

		public void SetFont(LVSplasher.Zone zone, Font font)
		{
			switch(zone)
			{
				case LVSplasher.Zone.Name:
					mAppName.Font = font;
					break;
				case LVSplasher.Zone.Version:
					mAppVersion.Font = font;
					break;
				case LVSplasher.Zone.Status:
					mAppStatus.Font = font;
					break;
				case LVSplasher.Zone.Copyright:
					mAppCopyright.Font = font;
					break;
				case LVSplasher.Zone.All:
					mAppName.Font = font;
					mAppVersion.Font = font;
					mAppStatus.Font = font;
					mAppCopyright.Font = font;
					break;
			}
		}

		public void SetFontColor(LVSplasher.Zone zone, Color color)
		{
			switch(zone)
			{
				case LVSplasher.Zone.Name:
					mAppName.ForeColor = color;
					break;
				case LVSplasher.Zone.Version:
					mAppVersion.ForeColor = color;
					break;
				case LVSplasher.Zone.Status:
					mAppStatus.ForeColor = color;
					break;
				case LVSplasher.Zone.Copyright:
					mAppCopyright.ForeColor = color;
					break;
				case LVSplasher.Zone.All:
					mAppName.ForeColor = color;
					mAppVersion.ForeColor = color;
					mAppStatus.ForeColor = color;
					mAppCopyright.ForeColor = color;
					break;
			}
		}

		/// <summary>
		/// Zone.All has no case here, so it changes nothing.
		/// </summary>
		public void SetLocation(LVSplasher.Zone zone, Point location)
		{
			switch(zone)
			{
				case LVSplasher.Zone.Name:
					mAppName.Location = location;
					break;
				case LVSplasher.Zone.Version:
					mAppVersion.Location = location;
					break;
				case LVSplasher.Zone.Status:
					mAppStatus.Location = location;
					break;
				case LVSplasher.Zone.Copyright:
					mAppCopyright.Location = location;
					break;
			}
		}

		public void SetZoneSize(LVSplasher.Zone zone, Size size)
		{
			switch(zone)
			{
				case LVSplasher.Zone.Name:
					mAppName.Size = size;
					break;
				case LVSplasher.Zone.Version:
					mAppVersion.Size = size;
					break;
				case LVSplasher.Zone.Status:
					mAppStatus.Size = size;
					break;
				case LVSplasher.Zone.Copyright:
					mAppCopyright.Size = size;
					break;
				case LVSplasher.Zone.All:
					mAppName.Size = size;
					mAppVersion.Size = size;
					mAppStatus.Size = size;
					mAppCopyright.Size = size;
					break;
			}
		}

		public void SetMinimumTime(int milliseconds)
		{
			// Reset first, so a close that arrives before the timer fires waits for it.
			mShouldWait.Reset();
			mTimer.Interval = milliseconds;
			mTimer.Elapsed += new ElapsedEventHandler(OnTimer);
			mTimer.Start();
		}

		public void SetBackgroundImage(string image)
		{
			if (image != null)
			{
				try
				{
					BackgroundImage = Image.FromFile(image);
					// Fitting the client area to the image resizes the window and reruns the
					// resize layout; a file that cannot be loaded is ignored.
					ClientSize = BackgroundImage.Size;
				}
				catch{}
			}
		}
		public void SetBackgroundImage(Image image)
		{
			if (image != null)
			{
				try
				{
					BackgroundImage = image;
					ClientSize = BackgroundImage.Size;
				}
				catch{}
			}
		}

		public void SetBackgroundColor(Color color)
		{
			this.BackColor = color;
		}

		public void SetSize(int width, int height)
		{
			// A background image's size wins over an explicit size.
			if (BackgroundImage == null)
				this.Size = new Size(width, height);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Gives the labels fixed starting positions. Resize is hooked here, so every later size
		/// change, including the one PostInitializeComponent makes for an image, replaces most of
		/// these sizes and positions.
		/// </summary>
		private void InitializeComponent()
		{
			this.mAppName = new Label();
			this.mAppVersion = new Label();
			this.mAppStatus = new Label();
			this.mAppCopyright = new Label();
			this.SuspendLayout();
			// 
			// mAppName
			// 
			this.mAppName.BackColor = Color.Transparent;
			this.mAppName.Location = new Point(8, 8);
			this.mAppName.Name = "mAppName";
			this.mAppName.TabIndex = 0;
			// 
			// mAppVersion
			// 
			this.mAppVersion.Anchor = (AnchorStyles.Right);
			this.mAppVersion.BackColor = Color.Transparent;
			this.mAppVersion.Font = new Font("Arial", 10F);
			this.mAppVersion.Location = new Point(8, 32);
			this.mAppVersion.Name = "mAppVersion";
			this.mAppVersion.TabIndex = 0;
			this.mAppVersion.TextAlign = ContentAlignment.TopRight;
			// 
			// mAppStatus
			// 
			this.mAppStatus.BackColor = Color.Transparent;
			this.mAppStatus.Font = new Font("Arial", 12F);
			this.mAppStatus.Location = new Point(8, 128);
			this.mAppStatus.Name = "mAppStatus";
			this.mAppStatus.TabIndex = 0;
			// 
			// mAppCopyright
			// 
			this.mAppCopyright.Anchor = (AnchorStyles.Right);
			this.mAppCopyright.BackColor = Color.Transparent;
			this.mAppCopyright.Font = new Font("Arial", 8F);
			this.mAppCopyright.Location = new Point(400, 272);
			this.mAppCopyright.Name = "mAppCopyright";
			this.mAppCopyright.Size = new Size(128, 24);
			this.mAppCopyright.TabIndex = 0;
			this.mAppCopyright.TextAlign = ContentAlignment.BottomRight;

			// 
			// LVSplashScreen
			// 
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(530, 298);
			this.ControlBox = false;
			this.Controls.Add(this.mAppName);
			this.Controls.Add(this.mAppStatus);
			this.Controls.Add(this.mAppVersion);
			this.Controls.Add(this.mAppCopyright);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVSplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;

			this.Resize += new System.EventHandler(this.LVSplashScreen_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LVSplashScreen_Closing);
			this.ResumeLayout(false);
		}

		protected void PostInitializeComponent()
		{
			if (BackgroundImage != null)
			{
                ClientSize = BackgroundImage.Size;
			}

			mAppName.Size = new Size(this.Width * 3 / 5, this.Height / 4);
            mAppVersion.Size = new Size(this.Width * 2 / 5, mAppName.Height / 2);
			mAppVersion.Location = new Point(this.Width - mFrame - mAppVersion.Width, mFrame);
            mAppStatus.Size = new Size(this.Width * 3 / 4, this.Height / 4);
			mAppStatus.Location = new Point(2 * mFrame, 2 * mFrame + mAppName.Height);
			mAppCopyright.Size = new Size(this.Width * 3 / 4, this.Height / 5);
			mAppCopyright.Location = new Point(this.Width - mFrame - mAppCopyright.Width, this.Height - mFrame - mAppCopyright.Height);
		}

		#region Évènement

		private void OnTimer(object sender, ElapsedEventArgs e)
		{
			// Stops the timer so it fires only once, then releases any waiting Closing handler.
			mTimer.Stop();
			mShouldWait.Set();
		}

		private void LVSplashScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Blocks the splash thread, and with it the Invoke in LVSplasher.Close, until the
			// minimum time has passed.
			mShouldWait.WaitOne();
		}

		private void LVSplashScreen_Resize(object sender, System.EventArgs e)
		{
			int fontSize = 0;

			// The name font is a tenth of the smaller dimension, capped at 25: 600 by 300 gives
			// 30, capped to 25; 200 by 150 gives 15.
			if (this.Width > this.Height)
				fontSize = this.Height / 10;
			else
				fontSize = this.Width / 10;

			if (fontSize > 25)	fontSize = 25;

			// Overwrites the name font here and every label's size and position below, so values
			// set through SetFont, SetZoneSize or SetLocation are lost on the next resize.
			mAppName.Font = new Font("Arial", fontSize);

			mAppName.Size = new Size(this.Width * 3 / 5, this.Height / 4);
			mAppName.Location = new Point(mFrame, mFrame);
            mAppVersion.Size = new Size(this.Width * 2 / 5, mAppName.Height / 2);
			mAppVersion.Location = new Point(this.Width - mFrame - mAppVersion.Width, mFrame);
            mAppStatus.Size = new Size(this.Width * 3 / 4, this.Height / 4);
			mAppStatus.Location = new Point(2 * mFrame, 2 * mFrame + mAppName.Height);
			mAppCopyright.Size = new Size(this.Width * 3 / 4, this.Height / 5);
			mAppCopyright.Location = new Point(this.Width - mFrame - mAppCopyright.Width, this.Height - mFrame - mAppCopyright.Height);
		}

		#endregion
	}
}
