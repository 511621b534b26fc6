using System;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemLed.
	/// </summary>
	[Serializable]
	public class DataItemLed : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private Object itemValue = new Object();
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
		public virtual Object Value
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

		public override string FormattedValue
		{
			get 
			{
				return Value.ToString();			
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
		/// current value, etc.) from one dataItemLed to another
		/// </summary>
		/// <param name="dataItemLed">The generic dataItemLed to change values to 
		/// match</param>
		public override void CopyAllTo(DataItemGeneric dataItemLed)
		{
			((DataItemLed)dataItemLed).Value = this.Value;
		}

		/// <summary>
		/// Copies just the values (timing and current) from one dataItemLed to 
		/// another
		/// </summary>
		/// <param name="dataItemLed">The generic dataItemLed to change values to 
		/// match</param>
		public override void CopyValueTo(DataItemGeneric dataItemLed)
		{
			((DataItemLed)dataItemLed).Value = this.Value;
		}
		#endregion
	}
}
