/*
 * Shows one splash screen at a time from static state. Show builds an LVSplashScreen on the
 * caller's thread and runs it on a background STA thread with its own message loop. The static
 * setters forward to that form while it exists and do nothing before Show or after Close. Close
 * marshals the form's Close onto the splash thread and clears the state so Show can run again.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia
{
	
	/// <summary>
	/// Description résumée de LVSplasher.
	/// </summary>
	public class LVSplasher
	{

		/// <summary>
		/// Selects which label a setter acts on; All applies to every label, though SetLocation
		/// ignores it.
		/// </summary>
		public enum Zone
		{
			Name,
			Version,
			Status,
			Copyright,
			All
		}

		static LVSplashScreen mSplashScreen;
		/// <summary>
		/// Non-null from Show until Close; Show does nothing while it is set.
		/// </summary>
		static Thread mThread;

		static string mName;				
		static string mVersion;
		static string mStatus;
		static string mCopyright;
		static Image mBitmap;
		static string mBitmapString;

		public LVSplasher()
		{}

		/// <summary>
		/// Affiche le splasher.
		/// </summary>
		public static void Show(string name, string ver, string status, string copyright, string bitmap)
		{
			// A second Show before Close is ignored and keeps the first texts and image.
			if (mThread == null)
			{
				// On remplace les valeurs null en chaîne vides.
				if (name == null)	name = "";
				if (ver == null)	ver = "";
				if (status == null)	status = "";
				if (copyright == null)	copyright = "";

				mName = name;
				mVersion = ver;
				mStatus = status;
				mCopyright = copyright;
				mBitmapString = bitmap;

				// An image left by an earlier call of the Image overload takes precedence over the
				// file name given here, because Close does not clear it.
				if (mBitmap != null)
					mSplashScreen = new LVSplashScreen(mName, mVersion, mStatus, mCopyright, mBitmap);
				else
					mSplashScreen = new LVSplashScreen(mName, mVersion, mStatus, mCopyright, mBitmapString);

				// The form is built on this thread but shown by ShowThread on the new one.
				mThread = new Thread(new ThreadStart(ShowThread));

				mThread.Name = "LVSplasher thread 1";
				// A background thread does not keep the process alive if Close is never called;
				// STA is required for a Windows Forms message loop.
				mThread.IsBackground = true;
				mThread.SetApartmentState(ApartmentState.STA);
				mThread.Start();

				// Gives the splash thread half a second to start its message loop before callers
				// reach the setters or Close.
				Thread.Sleep(500);

			}
		}
		/// <summary>
		/// Affiche le splasher.
		/// </summary>
		public static void Show(string name, string ver, string status, string copyright, Image bitmap)
		{
			if (mThread == null)
			{
				// On remplace les valeurs null en chaîne vides.
				if (name == null)	name = "";
				if (ver == null)	ver = "";
				if (status == null)	status = "";
				if (copyright == null)	copyright = "";

				mName = name;
				mVersion = ver;
				mStatus = status;
				mCopyright = copyright;
				// A null image clears any stored one, so the file name from an earlier
				// string-overload call is used instead.
				mBitmap = bitmap;

				if (mBitmap != null)
					mSplashScreen = new LVSplashScreen(mName, mVersion, mStatus, mCopyright, mBitmap);
				else
					mSplashScreen = new LVSplashScreen(mName, mVersion, mStatus, mCopyright, mBitmapString);

				mThread = new Thread(new ThreadStart(ShowThread));

				mThread.Name = "LVSplasher thread 2";
				mThread.IsBackground = true;
				mThread.SetApartmentState(ApartmentState.STA);
				mThread.Start();

				Thread.Sleep(500);

			}
		}

		/// <summary>
		/// Ferme le splasher.
		/// </summary>
		public static void Close()
		{
			if ((mSplashScreen != null) && (mThread != null))
			{
				// Waits until the splash thread has created the form's handle, unless that thread
				// has ended.
				while (!mSplashScreen.IsHandleCreated && (mThread.ThreadState & ThreadState.Stopped) == 0)
					Thread.Sleep(50);
				try
				{
					// Invoke runs Close on the splash thread and waits for it, and the form's
					// Closing handler may block until the minimum display time passes. Exceptions,
					// such as Invoke on a form the user has already closed, are ignored.
					mSplashScreen.Invoke(new MethodInvoker(mSplashScreen.Close));
				}
				catch{}

				// Cleared even if closing failed, so the next Show starts a new screen.
				mThread = null;
				mSplashScreen = null;
			}
		}

		/// <summary>
		/// Assigne une valeur de status.
		/// </summary>
		/// <param name="status"></param>
		public static void SetStatus(string status)
		{
			// Does nothing before Show or after Close; the other setters follow the same rule.
			if (mSplashScreen != null)
				mSplashScreen.SetStatus(status);
		}

		/// <summary>
		/// Assigne la police d'une zone d'affichage
		/// </summary>
		/// <param name="zone"></param>
		/// <param name="font"></param>
		public static void SetFont(LVSplasher.Zone zone, Font font)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetFont(zone, font);
		}

		/// <summary>
		/// Assigne la couleur des caractères d'une zone d'affichage
		/// </summary>
		/// <param name="zone"></param>
		/// <param name="color"></param>
		public static void SetFontColor(LVSplasher.Zone zone, Color color)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetFontColor(zone, color);
		}

		/// <summary>
		/// Assigne la position d'une zone d'affichage.
		/// </summary>
		/// <param name="zone"></param>
		/// <param name="location"></param>
		public static void SetLocation(LVSplasher.Zone zone, Point location)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetLocation(zone, location);
		}

		/// <summary>
		/// Assigne la dimension d'une zone d'affichage
		/// </summary>
		/// <param name="zone"></param>
		/// <param name="size"></param>
		public void SetZoneSize(LVSplasher.Zone zone, System.Drawing.Size size)
		{
			// An instance method, unlike the other setters, but it acts on the same static form.
			if (mSplashScreen != null)
				mSplashScreen.SetZoneSize(zone, size);
		}

		/// <summary>
		/// Assigne le temps minimum d'affichage
		/// </summary>
		/// <param name="milliseconds"></param>
		public static void SetMinimumTime(int milliseconds)
		{
			// Makes Close wait until this many milliseconds have passed since this call.
			if (mSplashScreen != null)
				mSplashScreen.SetMinimumTime(milliseconds);
		}

		/// <summary>
		/// Assigne une image de fond.
		/// </summary>
		/// <param name="filename"></param>
		public static void SetBackgroundImage(string filename)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetBackgroundImage(filename);
		}
		/// <summary>
		/// Assigne une image de fond.
		/// </summary>
		/// <param name="image"></param>
		public static void SetBackgroundImage(Image image)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetBackgroundImage(image);
		}

		/// <summary>
		/// Assigne une couleur de fond.
		/// </summary>
		/// <param name="color"></param>
		public static void SetBackgroundColor(Color color)
		{
			if (mSplashScreen != null)
				mSplashScreen.SetBackgroundColor(color);
		}

		/// <summary>
		/// Assigne les dimensions de la fenêtre.
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public static void SetSize(int width, int height)
		{
			// The form ignores this while it has a background image and keeps the image's size.
			if (mSplashScreen != null)
				mSplashScreen.SetSize(width, height);
		}

		private static void ShowThread()
		{
			// Application.Run shows the form and pumps messages on this thread until the form
			// closes.
			Application.DoEvents();
			Application.Run(mSplashScreen);
		}
	}
}
