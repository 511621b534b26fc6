using System;
using System.Xml.Serialization;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemButton.
	/// </summary>
	[Serializable]
	public class DataItemButton : DataItemGeneric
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
		/// <summary>
		/// Sets or gets current value is generic dataItemSwitch type 
		/// </summary>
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

		/// <summary>
		/// Returns a string formatted in the value of the dataItemSwitch
		/// </summary>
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
		/// <param name="dataItemButton">The generic dataItemSwitch to change values 
		/// to match</param>
		public override void CopyAllTo(DataItemGeneric dataItemButton)
		{
			((DataItemButton)dataItemButton).Value = this.Value;
		}

		/// <summary>
		/// A button copies no values to another
		/// </summary>
		/// <param name="dataItemButton">The generic dataItemSwitch that is left 
		/// unchanged</param>
		public override void CopyValueTo(DataItemGeneric dataItemButton)
		{
		}
		#endregion

	}
}
