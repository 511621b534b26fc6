/*
 * Base class for application objects that keeps static registries keyed by concrete type. The
 * constructor stores the first instance of each type in one table and counts instances in another,
 * GetApp finds an app by its type or a base type, and Dispose or the finalizer lowers the count
 * and drops both entries when the last instance goes. It also opens URLs and mailto links with a
 * registry fallback, and reads or writes a per-user language choice in an XML file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using RaltaLia.Util;

namespace RaltaLia
{
	/// <summary>
	/// Classe generique pour les applications
	/// </summary>
	public abstract class LVApp : MarshalByRefObject, IDisposable
	{
		#region Private nested classes
		/// <summary>
		/// Reference-type counter whose operators change the left operand and return it, so c += 1
		/// on a local reference still updates the object held in the count table; a new counter
		/// starts at 1 for the instance that creates it.
		/// </summary>
		private sealed class InstanceCounter
		{
			private int mCount;
			
			public InstanceCounter(){mCount = 1;}
			
			public int Count{get{return mCount;}}
			
			public static InstanceCounter operator+(InstanceCounter c1, InstanceCounter c2)
			{
				c1.mCount += c2.mCount;
				return c1;
			}
			
			public static InstanceCounter operator+(InstanceCounter c, int n)
			{
				c.mCount += n;
				return c;
			}
			
			public static InstanceCounter operator-(InstanceCounter c, int n)
			{
				c.mCount -= n;
				return c;
			}
		}
		#endregion

		#region Attributes
		protected ApplicationContext ApplicationContext;
		protected Form mMainForm;
		protected IntPtr mhMainWnd;
		protected LVCommonSettings mSettings;
		protected ExecutingMode programMode;
        public const string QCMODE_ARG = "-lvqcmode";
        public const string QCMODE_CALIB_ARG = "-lvqcmodecalib";
        public const string QCMODE_DEBUG_FILE = "-lvqcmodedbgfile";
		private bool disposed;
		#endregion
		
		#region Class members
		// active instances
		private static System.Collections.Hashtable mAppInstances = new System.Collections.Hashtable();
		// contains # of instances for apps of a given type
		private static System.Collections.Hashtable mAppInstancesCounts = new System.Collections.Hashtable();		
		#endregion

		#region Selection Mode
		public enum ExecutingMode
		{
			Normal = 0,
			QCMode = 1,
			QCModeCalib = 2,
			QCModeDbgFile = 3
		}
		#endregion

		#region Methods
		public LVApp():this(null, null){}
		public LVApp(Form mainForm):this(mainForm, null){}
		public LVApp(Form mainForm, LVCommonSettings settings)
		{
			mMainForm = mainForm;
			mSettings = settings;
			// Only the first instance of each exact runtime type is registered; later instances
			// are counted, but lookups keep returning the first one.
			if(mAppInstances[this.GetType()] == null) 
				mAppInstances.Add(this.GetType(), this);
			    
			InstanceCounter c = (InstanceCounter)mAppInstancesCounts[this.GetType()];
			if(mAppInstancesCounts[this.GetType()] != null)
				c += 1;
			else
				mAppInstancesCounts.Add(this.GetType(), new InstanceCounter());
		}

		/// <summary>
		/// Runs only when Dispose was not called, so the count still drops for apps that are never
		/// disposed.
		/// </summary>
		~LVApp()
		{
			Dispose(false);
		}

		public virtual void Dispose()
		{
			Dispose(true);
		}
		
		/// <summary>
		/// Returns the first registered app whose type equals t or derives from it. Hashtable order
		/// is not fixed, so when several apps match, which one comes back is not defined; a null t
		/// reaches IsSubclassOf, which throws.
		/// </summary>
		public static LVApp GetApp(Type t)
		{
			System.Collections.IDictionaryEnumerator i = mAppInstances.GetEnumerator();

			// first try to see if app for given type is stored:
			while(i.MoveNext())
			{
				if(((LVApp)i.Value).GetType().IsSubclassOf(t))
					return (LVApp)i.Value;
				else if(((LVApp)i.Value).GetType() == t)
					return (LVApp)i.Value;
			}
			// app not found:
			return null;
		}
		
		public static LVApp GetDerivedApp(Type t)
		{
			if(t != null)
			{
				System.Collections.IDictionaryEnumerator i = mAppInstances.GetEnumerator();

				// first try to see if app for given type is stored:
				while(i.MoveNext())
				{
					if(((LVApp)i.Value).GetType().IsSubclassOf(t))
						return (LVApp)i.Value;
					else if(((LVApp)i.Value).GetType() == t)
						return (LVApp)i.Value;
				}
			}
			// app not found:
			return null;
		}
		
		/// <summary>
		/// Keyed by exact type, unlike the lookups above, so a base type reports 0 unless it was
		/// instantiated itself.
		/// </summary>
		public static int InstanceCount(Type t)
		{
			InstanceCounter c = (InstanceCounter)mAppInstancesCounts[t];
			if(c != null)
				return c.Count;
			else
				return 0;
		}
		
		/// <summary>
		/// A null lease keeps the object alive for remoting clients until its application domain
		/// ends.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
		#endregion
		
		#region Properties
		public LVCommonSettings Settings
		{
			get{return mSettings;}
		}

		public Form MainForm
		{
			get{return mMainForm;}
			set{mMainForm = value;}
		}
		
		public ExecutingMode ProgramMode
		{
			get{return programMode;}
			set{programMode = value;}
		}
		#endregion
		
		#region Helper functions for apps
		/// <summary>
		/// Tries the shell first, which opens the URL with its registered handler; on any failure
		/// it launches the program named by the htmlfile open command. Fallback errors are
		/// swallowed, so the call never throws.
		/// </summary>
		public void OpenBrowser(string url)
		{
			bool exception = false;
			try
			{
                ProcessStartInfo processInfo = new ProcessStartInfo(url);
                processInfo.UseShellExecute = true;
				Process.Start(processInfo);
			}
			catch
			{
				exception = true;
			}
			if (exception)
			{
				try
				{
					// The command is cut back to the executable: a leading quote is removed and
					// everything after ".exe" dropped, so "C:\b\b.exe" -x "%1" becomes C:\b\b.exe.
					string path;
					using(RegistryKey key = Registry.ClassesRoot.OpenSubKey("htmlfile\\shell\\open\\command"))
						path = key.GetValue("").ToString();
					if (path.Length > 1)
					{
						if (path[0] == '"') 
							path = path.Remove(0, 1);
					}
					int i = path.IndexOf(".exe");
					path = path.Remove(i + 4, path.Length - i - 4);
                    ProcessStartInfo processInfo = new ProcessStartInfo(path, url);
                    processInfo.UseShellExecute = true;
					Process.Start(processInfo);
				}
				catch {}
			}
		}

		/// <summary>
		/// Builds a mailto URI with to as the address and each non-null cc, bcc, subject and body
		/// appended as a field. The flag first records whether a field has been added, so the first
		/// field gets ? and later ones get &amp;. For to "x", subject "Hi" and body "Yo" the result
		/// is mailto:x?subject=Hi&amp;body=Yo.
		/// </summary>
		public void OpenEmailClient(string to, string cc, string bcc, string subject, string body)
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			if (to != null)
				s.Append("mailto:"+to);
			bool first = false;
			if (cc != null)
			{
				s.Append((first==false ? "?":"&")+"cc="+cc);
				first = true;
			}
			if (bcc != null)
			{
				s.Append((first==false ? "?":"&")+"bcc="+bcc);
				first = true;
			}
			if (subject != null)
			{
				s.Append((first==false ? "?":"&")+"subject="+Uri.EscapeDataString(subject));
				first = true;
			}
			if (body != null)
			{
				s.Append((first==false ? "?":"&")+"body="+Uri.EscapeDataString(body));
				first = true;
			}
			bool avecException = false;
			try
			{
                ProcessStartInfo processInfo = new ProcessStartInfo(s.ToString());
                processInfo.UseShellExecute = true;

				Process prMailClient = new Process();

                prMailClient.StartInfo = processInfo;
				prMailClient.Start();
				// Disposing the Process object only releases its handle; the mail client keeps
				// running.
				prMailClient.Dispose();
			}
			catch
			{
				avecException = true;
			}
			if (avecException) 
			{
				try
				{
					// Same fallback as in OpenBrowser, using the mailto open command and passing
					// the whole mailto string as its argument.
					string path;
					using(RegistryKey key = Registry.ClassesRoot.OpenSubKey("mailto\\shell\\open\\command"))
						path = key.GetValue("").ToString();
					if (path.Length > 1)
					{
						if (path[0] == '"') 
							path = path.Remove(0, 1);
					}
					int i = path.IndexOf(".exe");
					path = path.Remove(i + 4, path.Length - i - 4);
                    ProcessStartInfo processInfo = new ProcessStartInfo(path, s.ToString());
                    processInfo.UseShellExecute = true;
					Process.Start(processInfo);
				}
				catch {}
			}
		}

		public IntPtr GetWndParent()
		{
			return mhMainWnd;
		}

		/// <summary>
		/// Returns null unless a derived app overrides it.
		/// </summary>
		public virtual LVXmlFileSettings GetXMLAdminSettings()
		{
			return null;
		}
		#endregion
		#region Language File functions
		/// <summary>
		/// Retourne la valeur de la dernire langue utilise pour commuter entre plusieurs langages
		/// </summary>
		public static string getLanguageFromFile(string appName)
		{
			// Reads the valeur attribute of the Language element from Settings.xml, in a per-app
			// folder under the user's roaming application data. Any exception is swallowed, so the
			// caller then gets null.
			string res = null;
			string FDsSettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			FDsSettingsPath = FDsSettingsPath + "\\Zallevia Didactic\\" + appName + "\\Settings.xml";

			try
            {
                res = LVXmlFileSettings.GetAttribute(FDsSettingsPath, "LanguageSettings", "Language", "valeur");
			}
			catch (Exception)
			{
			}

			return res;
		}
		/// <summary>
		/// Crit le fichier contenant la langue utilis au dmarage d'une application
		/// </summary>
		public static void setLanguageToFile(string appName, string langue)
		{
			string FDsSettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			FDsSettingsPath = FDsSettingsPath + "\\Zallevia Didactic\\" + appName + "\\Settings.xml";

			// When the file is missing, the shared parent folder and the app folder are created,
			// and a LanguageSettings/Language skeleton is written before the attribute is set.
			if(!File.Exists(FDsSettingsPath)) //Cas du premier lancement
			{
				if(!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Zallevia Didactic"))
				{
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Zallevia Didactic");
				}
				if(!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Zallevia Didactic\\" + appName))
				{
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Zallevia Didactic\\" + appName);
				}
                LVXmlFileSettings.CreateNode(FDsSettingsPath, "", "LanguageSettings", null);
                LVXmlFileSettings.CreateNode(FDsSettingsPath, "LanguageSettings", "Language", new string[] { "valeur" });
			}
			// If the attribute cannot be changed, the file is deleted, the skeleton is rebuilt and
			// the attribute is set again.
			if(!LVXmlFileSettings.ChangeAttribute(FDsSettingsPath, "LanguageSettings", "Language", "valeur", langue))
			{
				File.Delete(FDsSettingsPath);
                LVXmlFileSettings.CreateNode(FDsSettingsPath, "", "LanguageSettings", null);
                LVXmlFileSettings.CreateNode(FDsSettingsPath, "LanguageSettings", "Language", new string[] { "valeur" });
                LVXmlFileSettings.ChangeAttribute(FDsSettingsPath, "LanguageSettings", "Language", "valeur", langue);
			}
		}
		#endregion

		/// <summary>
		/// The disposed flag turns repeat calls into no-ops. Otherwise the count for this type
		/// drops by one, or both table entries are removed at the last instance. SuppressFinalize
		/// runs only on an explicit Dispose, so the finalizer cannot decrement a second time.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposed)
			{
				InstanceCounter c = (InstanceCounter)mAppInstancesCounts[this.GetType()];
				if(c.Count > 1) 
					c -= 1;
				else
				{
					mAppInstancesCounts.Remove(this.GetType());
					mAppInstances.Remove(this.GetType());
				}
				
				disposed = true;
				
				if(disposing)
					GC.SuppressFinalize(this);
			}
		}
	}
}
