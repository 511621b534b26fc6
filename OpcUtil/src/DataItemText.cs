using System;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemText.
	/// </summary>
	[Serializable]
	public class DataItemText : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private String itemValue = "";
		#endregion

		#region -Class Event(s)-----------------------------------------------------------
		// bubble events for value on change events
		public event EventHandler ValueChanged;
		#endregion

		#region -Handler(s)---------------------------------------------------------------
		protected void OnValueChanged(object sender, EventArgs e)
		{
			if( ValueChanged != null)
				ValueChanged(this, new EventArgs());
		}
		#endregion

		#region -Propert(ies)-------------------------------------------------------------
		public virtual String Value
		{
			get
			{
				return itemValue;
			}
			set 
			{
				itemValue = value;
			}
		}
		#endregion
		#region -Methods Override(s)------------------------------------------------------
		/// <summary>
		/// Clean up: there is nothing to do in this base class but we need to implement as
		/// a derived class may actually need to perform some clean up
		/// </summary>
		public override void Disconnect() { }
		/// <summary>
		/// Copies all of the properties (type, config settings, variable address, 
		/// current value, etc.) from one dataItemText to another
		/// </summary>
		/// <param name="dataItemText">The generic dataItemText to change values to 
		/// match</param>
		public override void CopyAllTo(DataItemGeneric dataItemText)
		{
			((DataItemText)dataItemText).Value = this.Value;
		}

		/// <summary>
		/// Copies just the values (timing and current) from one dataItemText to 
		/// another
		/// </summary>
		/// <param name="dataItemText">The generic dataItemText to change values to 
		/// match</param>
		public override void CopyValueTo(DataItemGeneric dataItemText)
		{
			((DataItemText)dataItemText).Value = this.Value;
		}
		#endregion

	}
}
