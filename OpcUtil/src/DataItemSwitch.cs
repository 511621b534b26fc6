using System;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemSwitch.
	/// </summary>
	[Serializable]
	public class DataItemSwitch : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private bool itemValue;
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
		public virtual bool Value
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
		/// current value, etc.) from one dataItemSwitch to another
		/// </summary>
		/// <param name="dataItemSwitch">The generic dataItemSwitch to change values to 
		/// match</param>
		public override void CopyAllTo(DataItemGeneric dataItemSwitch)
		{
			((DataItemSwitch)dataItemSwitch).Value = this.Value;
		}

		/// <summary>
		/// Copies just the values (timing and current) from one dataItemSwitch to 
		/// another
		/// </summary>
		/// <param name="dataItemSwitch">The generic dataItemSwitch to change values to 
		/// match</param>
		public override void CopyValueTo(DataItemGeneric dataItemSwitch)
		{
			((DataItemSwitch)dataItemSwitch).Value = this.Value;
		}
		#endregion

	}
}
