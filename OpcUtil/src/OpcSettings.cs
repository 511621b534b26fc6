using RaltaLia.Settings;
using System;
using System.IO;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for OpcSettings.
	/// </summary>
	public class OpcSettings : Setting
	{
		private bool activated = false;
		protected static string companyName = "\\Zallevia Didactic";
		protected static string softwareName = "\\Electric Power Substation SCADA Application";
		protected static string settingsFileName = "\\Settings.xml";

		public OpcSettings()
		{
		}
		

		/// <summary>
		/// Gets or sets a value indicating whether the device is activated or not.
		/// </summary>
		public bool Activated
		{
			get
			{
				return this.activated;
			}
			set
			{
				this.activated = value;
			}
		}

		/// <summary>
		/// Returns the total file path to our custom settings file.  
		/// </summary>
		public static string GetSettingsFilePath()
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
			int index = path.LastIndexOf("\\");
			path = path.Substring(0, index + 1);
			
			path += OpcSettings.companyName;
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			path += OpcSettings.softwareName;
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			
			path += settingsFileName;

			return path;
		}
	}
}
