/*
 * A pop-up variant whose window carries one button. A click raises the static ButtonClick event
 * and then closes the pop-up. It reuses the base class's static fields and Close, but starts its
 * own ShowThread, which builds an LVMessageWindowEx on an STA thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RaltaLia
{

	/// <summary>	
	/// Message window with a button to do something. Exemple : Retry.
	/// </summary>
	public class LVMessagePopperEx : LVMessagePopper
	{
		private static string mButtonText;

		public delegate void LVMessagePopperExEvent();
		public static event LVMessagePopperExEvent ButtonClick;

		/// <summary>
		/// The owner is kept between calls, and the two-argument Show does not clear it, so later
		/// pop-ups still use the last form passed in.
		/// </summary>
		private static Form owner;

		public LVMessagePopperEx()
		{
		}

		public static void Show(string message, string buttonText)
		{
			if(mThread == null)
			{
				if(mMessage == null)
					mMessage = "";
				mMessage = message;
				mButtonText = buttonText;
				mType = LVMessagePopper.Type.Message;
				mIsClosing = false;
				mThread = new Thread(new ThreadStart(ShowThread));
				mThread.Name = "LVMessagePopperEx thread";
				mThread.IsBackground = true; 
				// The apartment state has to be set before Start; the thread cannot change it
				// afterwards.
				mThread.SetApartmentState(ApartmentState.STA);
				mThread.Start();
				System.Threading.Thread.Sleep(200);
			}
		}

		public static void Show(Form form, string message, string buttonText)
		{
			owner = form;
			Show(message, buttonText);
		}

		private static void ShowThread()
		{
			mCanClose = false;
			// This hides the base ShowThread: Show here starts this method, so the window gets the
			// owner, the button text and the click hook.
			mMessageWindow = new LVMessageWindowEx(owner, mMessage, mButtonText, mType);
			((LVMessageWindowEx)mMessageWindow).ButtonClick += new LVMessageWindowEx.LVMessageWindowExEvent(LVMessagePopperEx_ButtonClick);
			mCanClose = true;
			mMessageWindow.TopMost = true;

			while(!mElapsed)
				System.Threading.Thread.Sleep(50);

			if(!mIsClosing)
				Application.Run(mMessageWindow);
		}

		private static void LVMessagePopperEx_ButtonClick()
		{
			if(ButtonClick != null)
				ButtonClick();
			// This runs from the window's own click, so Close's Invoke runs directly on this
			// thread. ButtonClick handlers run before the window is closed.
			Close();
		}
	}
}
