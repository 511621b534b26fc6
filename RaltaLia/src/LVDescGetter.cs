/*
 * Reads the Description attribute of an enum member. GetDesc returns the text as written, and
 * GetTranslateDesc uses it as a lookup key for localized text from the enum's own assembly.
 * Non-enum values, values that match no single member and members without the attribute give an
 * empty string.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace RaltaLia
{
	public class LVDescGetter
	{
		protected LVDescGetter()
		{
		}

        /// <summary>
        /// Permet de retrouver la description de l'lment pass en parametre
        /// </summary>
		public static string GetDesc(object value) 
		{
			// A null argument throws here.
			Type valueType = value.GetType();
			if (valueType.IsEnum && Enum.IsDefined(valueType, value)) 
			{
				FieldInfo fi = valueType.GetField(Enum.GetName(valueType, value));
				object[] descs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (descs.Length > 0) 
				{
					return ((DescriptionAttribute)(descs[0])).Description;
				}
			}
			return "";
		}
		
        /// <summary>
        /// Cherche la description du paramtre fourni et la conjugue selon la langue selectionne par l'utilisateur
        /// </summary>
        /// <returns>La traduction de la description</returns>
		public static string GetTranslateDesc(object Value) 
		{
			Type valueType = Value.GetType();
			// A value that matches no single member, such as a combined flag value, has no name
			// for GetField and gives an empty string.
			if (valueType.IsEnum && Enum.IsDefined(valueType, Value)) 
			{
				FieldInfo fi = valueType.GetField(Enum.GetName(valueType, Value));
				object[] descs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (descs.Length > 0) 
				{
					return (RaltaLia.Localization.LVLanguage.GetText(((DescriptionAttribute)(descs[0])).Description, Value.GetType().Assembly));
				}
			}
			return "";
		}
	}
}
