/*
 * Checks that a string holds only the digits 0 and 1, plus spaces when allowed, by deleting those
 * characters and testing whether anything remains. Null, non-string or empty input returns false,
 * and any leftover character throws a localized validation error.
 */
using System;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	public class BinaryNumberValidator : IValidater
	{
		protected bool acceptSpaces = false;

		public BinaryNumberValidator()
        {
		}

		public BinaryNumberValidator(bool acceptSpaces)
		{
			this.acceptSpaces = acceptSpaces;
		}
		
		public bool Validate(object val)
		{
			bool result = false;
			if (val != null && val is string)
			{
				string binStr = (string)val;
				if (binStr != "")
				{
					// Example: "10 1" reduces to "" when spaces are accepted and passes; without
					// that option a space remains and the call throws.
					binStr = binStr.Replace("0", "");
					binStr = binStr.Replace("1", "");
					if (acceptSpaces)
						binStr = binStr.Replace(" ", "");
					if (binStr.Length == 0)
						return true;
					else
						throw new LVValidaterException(LVLanguage.GetText("LKEY_17", Assembly.GetExecutingAssembly()));
				}
			}
			return result;
		}
	}
}
