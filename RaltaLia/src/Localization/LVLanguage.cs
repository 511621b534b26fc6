/*
 * Texts of the user's language. Each assembly keeps its texts in the string table
 * <assembly name>.Resources.Translation.Strings; GetText looks a key up there in the current UI
 * culture. SetLanguage changes that culture for every thread and raises Translate, so the open
 * forms can put their texts again.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace RaltaLia.Localization
{
	public class LVLanguage
	{
		private static Hashtable mManagers = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Raised after the language has changed.
		/// </summary>
		public static event EventHandler Translate;

		protected LVLanguage()
		{
		}

		/// <summary>
		/// Returns the text of key from the string table of asm, or "" when there is none.
		/// </summary>
		public static string GetText(string key, Assembly asm)
		{
			if (key == null || key == "" || asm == null)
				return "";
			try
			{
				ResourceManager rm = (ResourceManager)mManagers[asm];
				if (rm == null)
				{
					rm = new ResourceManager(asm.GetName().Name + ".Resources.Translation.Strings", asm);
					mManagers[asm] = rm;
				}
				string text = rm.GetString(key, CultureInfo.CurrentUICulture);
				return text == null ? "" : text;
			}
			catch (Exception)
			{
				// No string table in that assembly.
				return "";
			}
		}

		/// <summary>
		/// Sets the language (a culture name such as "fr-FR") and raises Translate.
		/// </summary>
		public static void SetLanguage(string language)
		{
			CultureInfo culture = new CultureInfo(language);
			CultureInfo.DefaultThreadCurrentUICulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			if (Translate != null)
				Translate(null, EventArgs.Empty);
		}
	}
}
