using System;
using System.IO;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// Summary description for LVFileValidater.
	/// </summary>
	public class LVFileValidater: IValidater
	{
		#region IValidater implementation
		/// <summary>
		/// Check the validity of the file indicated by the path passed in parameter.
    /// A file with a path that points to an existing file is valid.
    /// An empty path is valid.
    /// </summary>
		/// <param name="val">The path of the file to validate.</param>
		/// <returns>True if the file is validated</returns>
		public bool Validate(object val)
		{
			bool retVal = false;
      
      if(val != null)
      {
        if(val.ToString() != "") 
        {
          if(!File.Exists((string)val))
          {
            throw new LVValidaterException(String.Format(LVLanguage.GetText("LKEY_16",Assembly.GetExecutingAssembly()), (string)val));
          }
          retVal = true;
        }
        else retVal = true;
      }

			return retVal;
		}
		#endregion IValidater implementation
	}
}
