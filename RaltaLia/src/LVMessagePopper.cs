/*
 * Shows one message window or tooltip at a time, each on its own background thread with its own
 * message loop, so the caller is not blocked. All state is static and shared. Show and ShowToolTip
 * fill the fields and start a thread only when none is running. ShowThread builds the window from
 * those fields and runs it. Close waits until the window exists, closes it on its own thread and
 * clears the fields so a new pop-up can start.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RaltaLia
{

	/// <summary>	
	/// The class is used to show messages with in a child thread. 
	/// The thread also runs the alert window.
	/// </summary>
	public class LVMessagePopper
	{	
		/// <summary>	
		///	Arguments passed to the class at initialisation.
		///	<para>Message is a pop-up window that stays on top of application once it
		///		started, but don't run the application until it receive a reply from user</para>
		///	<para>Tooltip is a pop-up window near mouse, that stays open for about 5 seconds</para>
		/// </summary>	
		public enum Type 
		{
			/// <summary>message type</summary>
			Message,
			/// <summary>tooltip type</summary>
			Tooltip
		}

		/// <summary>
		/// SetMessage uses this delegate to call itself again on the window's thread.
		/// </summary>
		private delegate void SetMessageDelegate(string message);

		/// <summary>	Reference to alert window	</summary>
		protected static LVMessageWindow mMessageWindow;
		/// <summary>	Alert window thread			 </summary>
		protected static Thread mThread = null;
		/// <summary>	Message to display			 </summary>
		protected static string mMessage;
		/// <summary>	Type of window				</summary>
		protected static LVMessagePopper.Type mType;
		/// <summary>	False, will stop thread anytime	</summary>
		protected static bool mCanClose = false;
		/// <summary>	If we are closing thread.		</summary>
		protected static bool mIsClosing = false;
		/// <summary>	Exposure time for Tooltips			</summary>
		protected static int mDelay;
		/// <summary>	Timer </summary>
		protected static System.Timers.Timer mTimer;
		/// <summary>	Flag of reset timer </summary>
		protected static bool mElapsed = true;

		/// <summary>	
		/// Default constructor
		/// </summary>
		public LVMessagePopper()
		{
		}

		/// <summary>	
		/// Show a pop-up message and waits for closing.
		/// Mustn't be called when already calling Show method	
		/// </summary>
		/// <param name="message"> Message to display.</param>		
		/// <example>		
		///	Example:
		///	<code>LVMessagePopper.Show("Program Canceled");</code>
		/// </example>
		public static void Show(string message)
		{
			if(mThread == null)
			{
				if(mMessage == null)
					mMessage = "";
				mMessage = message;
				mType = LVMessagePopper.Type.Message;
				mIsClosing = false;
				mThread = new Thread(new ThreadStart(ShowThread));
				mThread.Name = "LVMessagePopper thread 1";
				mThread.IsBackground = true;
				mThread.Start();
				// The pause gives the new thread time to create the window before the caller goes
				// on. Nothing waits for the window itself, so a call made right after can still
				// find mMessageWindow null.
				System.Threading.Thread.Sleep(200);
			}
		}

		/// <summary>	
		/// Show a tooltip near mouse without delay 
		/// </summary>
		/// <param name="tip"> Message to display.</param>
		public static void ShowToolTip(string tip)
		{
			if(mThread == null)
			{
				if(mMessage == null)
					mMessage = "";
				mMessage = tip;
				mType = LVMessagePopper.Type.Tooltip;
				mIsClosing = false;
				mThread = new Thread(new ThreadStart(ShowThread));
				mThread.Name = "LVMessagePopper thread 2";
				mThread.IsBackground = true;
				mThread.Start();
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>	
		/// Show a tooltip near mouse after a specific time
		/// </summary>
		/// <param name="tip"> Message to display.</param>
		/// <param name="delay"> Time to wait before showing (ms).</param>
		public static void ShowToolTip(string tip, int delay)
		{
			if(mThread == null)
			{
				if(mMessage == null)
					mMessage = "";

				mMessage = tip;
				mType = LVMessagePopper.Type.Tooltip;
				mIsClosing = false;
				mDelay = delay;
				// A new timer is created on each call, and its Elapsed handler ends ShowThread's
				// wait after delay ms. The window is built at once but shown only when the delay
				// has passed. The timer keeps firing until Close disables it.
				mTimer = new System.Timers.Timer();
				mElapsed = false;
				mTimer.Interval = delay;
				mTimer.Enabled = true;
				mTimer.Elapsed+=new System.Timers.ElapsedEventHandler(mTimer_Elapsed);
				mThread = new Thread(new ThreadStart(ShowThread));
				mThread.Name = "LVMessagePopper thread 3";
				mThread.IsBackground = true;
				mThread.Start();
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>	
		/// Close message box and stops thread.
		/// </summary>
		public static void Close()
		{
			// This does nothing unless both a window and a thread exist, so a Close issued before
			// ShowThread has assigned the window is ignored.
			if(mMessageWindow != null && mThread != null)
			{
				mIsClosing = true;
				while(!mCanClose)
					System.Threading.Thread.Sleep(50);
				// A window that is to be run gets its handle on its thread, unless that thread ends.
				while(mElapsed && !mMessageWindow.IsHandleCreated && mThread.IsAlive)
					System.Threading.Thread.Sleep(50);
					
				// Close pop-up message.
				try
				{
					// The window belongs to the pop-up thread, so its Close runs through Invoke.
					// Exceptions are swallowed, for example when the window has no handle because
					// its delay has not passed. Closing the form ends Application.Run and with it
					// the thread.
					mMessageWindow.Invoke(new MethodInvoker(mMessageWindow.Close));
				}
				catch
				{}
				if(mTimer != null)
				{
					mTimer.Enabled = false;
					mTimer = null;
				}
				mElapsed = true;

				// Clearing these fields is what allows the next Show call to start a new thread.
				mMessageWindow = null;
				mThread = null;
				mIsClosing = false;
			}
		}

		/// <summary>	
		/// Change message currently display.
		/// Must be called in a different thread from Show (avoid callbacks)
		/// </summary>
		/// <param name="message"> New message.</param>
		public static void SetMessage(string message)
		{
			if(mMessageWindow == null)
				return;

			if(mMessageWindow.InvokeRequired)
				mMessageWindow.Invoke(new SetMessageDelegate(SetMessage), new object[] { message });
			else
				mMessageWindow.ChangeMessage(message);			
		}

		/// <summary>	
		/// Change font of message displayed.
		/// </summary>
		/// <param name="font"> New font.</param>
		public static void SetFont(System.Drawing.Font font)
		{
			if (mMessageWindow != null && font != null)
				mMessageWindow.ChangeFont(font);
		}

		/// <summary>	
		/// Change window size.
		/// </summary>
		/// <param name="width"> Width.</param>
		/// <param name="height"> Height.</param>
		public static void SetSize(int width, int height)
		{
			// Only message windows are resized here; a tooltip sizes itself to its text each time
			// it becomes visible.
			if (mMessageWindow != null && mType == LVMessagePopper.Type.Message)
				mMessageWindow.ChangeSize(new System.Drawing.Size(width, height));
		}

		/// <summary>	
		/// Change maximum exposure time.
		/// </summary>
		/// <param name="milliseconds"> Time in millesconds.</param>
		public static void SetMaxExposure(int milliseconds)
		{
			// Only tooltips take this; the window starts its own timer, which calls Close when it
			// fires.
			if (mMessageWindow != null && mType == LVMessagePopper.Type.Tooltip)
				mMessageWindow.SetMaxExposure(milliseconds);
		}

		
		private static void mTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			mElapsed = true;
		}

		/// <summary>	
		/// Thread for window.
		/// </summary>
		private static void ShowThread()
		{
			// The flag is reset before construction, so Close cannot see a true value left over
			// from an earlier pop-up.
			mCanClose = false;
			LVMessageWindow window = mMessageWindow = new LVMessageWindow(mMessage, mType);
			mCanClose = true;
			mMessageWindow.TopMost = true;

			while(!mElapsed)
				System.Threading.Thread.Sleep(50);

			// Application.Run blocks this thread until the window closes. A window closed before its
			// delay passed is not run, nor is the next pop-up's window.
			if(!mIsClosing && window == mMessageWindow)
				Application.Run(window);
		}
	}
}
