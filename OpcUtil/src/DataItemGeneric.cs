using System;
using System.Xml.Serialization;


namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemGeneric.
	/// </summary>
	[Serializable]
	public abstract class DataItemGeneric
	{

		#region -Methods------------------------------------------------------------------
		/// <summary>
		/// Clean up
		/// </summary>
		public abstract void Disconnect();
		/// <summary>
		/// Copies all of the generic properties from one dataItem to another
		/// </summary>
		/// <param name="dataItem">The destination generic dataItem to change 
		/// properties to match</param>
		public abstract void CopyAllTo(DataItemGeneric dataItem);
		/// <summary>
		/// Copies just the values from one generic dataItem to another
		/// </summary>
		/// <param name="dataItem">The destination generic dataItem to change 
		/// values to match</param>
		public abstract void CopyValueTo(DataItemGeneric dataItem);
		#endregion
		#region -Propert(ies)-------------------------------------------------------------
		/// <summary>
		/// Gets value as a formatted string
		/// </summary>
		public virtual string FormattedValue
		{
			get
			{
				return this.ToString();	
			}
		}
		#endregion
	}
}
