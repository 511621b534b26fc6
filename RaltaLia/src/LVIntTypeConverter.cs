/*
 * Converts text typed for a property into an int and tolerates stray characters. ConvertFrom
 * reduces the text to digits and at most one decimal separator, then cuts it at the current
 * culture's separator and parses the rest. If parsing still fails, it returns the property's
 * current value and shows an error box.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	public class LVIntTypeConverter : TypeConverter
	{
		private LVErrorMessageBox lvmb;

		public LVIntTypeConverter()
		{
			lvmb = new LVErrorMessageBox("");
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
		{
			if (value.GetType() == typeof(string))
			{
				// Traced for "12,7abc" in a culture whose separator is ".". ValidateString gives
				// "12,7", the mapping gives "12.7", and cutting at "." leaves "12", which parses
				// to 12. The fraction is dropped, not rounded.
				string s = StringAjusteToInt((string)value);

				int result = 0;
				try
				{
					result = int.Parse(s);
				}
				catch
				{
					// Empty or separator-only text has already become "0", so this path is reached
					// mainly when the digits overflow an int. The current value is read through the
					// context's property descriptor, so the context must be non-null and the
					// property hold an int.
					result = (int)context.PropertyDescriptor.GetValue(context.Instance);

					// The box is recreated only after it has been disposed and is shown only when
					// hidden, so repeated bad input does not open several windows.
					if (lvmb.IsDisposed)
						lvmb = new LVErrorMessageBox("");
					if (!lvmb.Visible)
					{
						lvmb.Message = LVLanguage.GetText("LKEY_19", Assembly.GetExecutingAssembly());
						lvmb.Show();
					}
				}
				return result;
			}
			else
				return base.ConvertFrom (context, info, value);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			if ( sourceType == typeof( string ) ) 
			{
				return true;
			}
			return base.CanConvertFrom( context, sourceType );
		}

		private string StringAjusteToInt (string s)
		{
			string validee = ValidateString(s);
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

			if(validee == "")
				validee = "0";
			// Both ',' and '.' are mapped to the culture's separator, so either one is accepted as
			// a decimal point.
			if (sep == ".")
				validee = validee.Replace(",", ".");
			else if (sep == ",")
				validee = validee.Replace(".", ",");

			// arrondi
			int index = validee.IndexOf(sep);
			// Everything from the separator onward is dropped. A leading separator, as in ".5",
			// leaves an empty string, which becomes "0".
			if(index >= 0)
			{
				validee = validee.Substring(0, index);
				if(validee == "")
					validee = "0";
			}

			return validee;
		}

		private string ValidateString (string s)
		{
			bool bSigne = false;
			bool bPoint = true;
			char[] tableau;
			string validee = "";
			bool bDejaPoint = false;

			tableau = s.ToCharArray();
			for (int i = 0; i < tableau.Length; i++)
			{
				if(bSigne && tableau[i] == '-' && i == 0)
				{
					validee += tableau[i].ToString();
					continue;
				}

				// Only the first '.' or ',' is kept. Later separators and every non-digit
				// character are skipped.
				if(!bDejaPoint && bPoint)
				{
					if(tableau[i] == '.' || tableau[i] == ',')
					{
						validee += tableau[i].ToString();
						bDejaPoint = true;
						continue;
					}
				}

				if (tableau[i] == '0' || tableau[i] == '1' || tableau[i] == '2' || tableau[i] == '3'
					|| tableau[i] == '4' || tableau[i] == '5' || tableau[i] == '6' || tableau[i] == '7'
					|| tableau[i] == '8' || tableau[i] == '9')
				{
					validee += tableau[i].ToString();
				}
			}

			return validee;
		}
	}
}
