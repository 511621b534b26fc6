/*
 * A type converter that turns typed text into a float. It filters out stray characters and adapts
 * the decimal separator to the current culture. When the text still cannot be parsed, it keeps the
 * property's current value and shows a non-modal error box, recreating that box if its OK button
 * has disposed it.
 */
namespace RaltaLia
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Reflection;
	using RaltaLia.Localization;

	/// <summary>
	/// Summary description for LVFloatTypeConverter.
	/// </summary>
	public class LVFloatTypeConverter : TypeConverter    
	{
		private LVErrorMessageBox lvmb;
		public LVFloatTypeConverter()
		{
			lvmb = new LVErrorMessageBox("");
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
		{
			if(value.GetType() == typeof(string))
			{
				string vString = this.StringAjusteToFloat((string)value);
				float retVal = 0;
        
				try
				{
					retVal = float.Parse(vString);
				}
				catch
				{
					// Falls back to the value the property already has. For example, an input of
					// "-" alone survives filtering but fails to parse.
					retVal = (float)context.PropertyDescriptor.GetValue(context.Instance);
					if(this.lvmb.IsDisposed) this.lvmb = new LVErrorMessageBox("");
					// Shows at most one box at a time.
					if(!this.lvmb.Visible) 
					{
            lvmb.Message = LVLanguage.GetText("LKEY_2",Assembly.GetExecutingAssembly());
						lvmb.Show();
					}
				}
				return retVal;
			}
      return base.ConvertFrom(context, info, value);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(string))
				return true;
			
      return base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// For example, "-1a2,5.3" is filtered to "-12,53" and becomes "-12.53" in a culture that
		/// uses '.'. Text in a culture with any other separator is left unchanged. float.Parse
		/// above also uses the current culture.
		/// </summary>
		private string StringAjusteToFloat(string s)
		{
			string tempString = ValidateString(s);
			string vArg = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if(tempString == "") tempString = "0";
			if(vArg == ".")
      {
        tempString = tempString.Replace(",", ".");
      }
      else if(vArg == ",")
			{
        tempString = tempString.Replace(".", ",");
      }
			return tempString;
		}

		private string ValidateString(string s)
		{
			bool okMinus = true, okDecimal = true;
			char[] schar;
			string retString = "";
			bool decimalSet = false;

			schar = s.ToCharArray();
			for(int i = 0; i < schar.Length; i++)
			{
				// Keeps a minus only as the first character, the first '.' or ',', and digits, and
				// drops everything else.
				if(okMinus && schar[i] == '-' && i == 0)
				{
					retString += schar[i];
				}
				else if(!decimalSet && okDecimal && (schar[i] == '.' || schar[i] == ','))
				{
					retString += schar[i];
					decimalSet = true;
				}
				else if(schar[i] == '0' ||  schar[i] == '1' ||
					schar[i] == '2' ||  schar[i] == '3' ||
					schar[i] == '4' ||  schar[i] == '5' ||
					schar[i] == '6' ||  schar[i] == '7' ||
					schar[i] == '8' ||  schar[i] == '9')
				{
					retString += schar[i];
				}
			}
			return retString;
		}
	}
}
