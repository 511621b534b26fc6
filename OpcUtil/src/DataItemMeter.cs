using System;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemMeter.
	/// </summary>
	[Serializable]
	public class DataItemMeter : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private double itemValue;
		private string units = "";
		#endregion

		#region -Class Event(s)-----------------------------------------------------------
		// bubble events for value on change events
		public event EventHandler ValueChanged;
		public event EventHandler UnitsChanged;
		#endregion

		#region -Handler(s)---------------------------------------------------------------
		protected void OnValueChanged(object sender, EventArgs e)
		{
			if( ValueChanged != null)
				ValueChanged(this, new EventArgs());
		}
		protected void OnUnitsChanged(object sender, EventArgs e)
		{
			if( UnitsChanged != null)
				UnitsChanged(this, new EventArgs());
		}
		#endregion

		#region -Propert(ies)-------------------------------------------------------------
		public virtual double Value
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
		public virtual string Units
		{
			get
			{
				return units;
			}
			set 
			{
				units = value;
			}
		}

		public override string FormattedValue
		{
			get
			{
				string format;
				// Large values are displayed without decimals
				if (Math.Abs(Value) >= 1000)
				{
					format = "###0";
				}
					// If it needs more than 3 digits, display 1 decimal place
				else if (Math.Abs(Value) >= 100)
				{
					format = "N1";
				}
					// If it needs more than 2 digits, display 2 decimal places
				else if (Math.Abs(Value) >= 10)
				{
					format = "N2";
				}
					// else display 3 places after decimal
				else
				{
					format = "N3";
				}
				return Value.ToString(format);	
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
		/// current value, etc.) from one dataItemMeter to another
		/// </summary>
		/// <param name="dataItemMeter">The generic dataItemMeter to change values to 
		/// match</param>
		public override void CopyAllTo(DataItemGeneric dataItemMeter)
		{
			((DataItemMeter)dataItemMeter).Value = this.Value;
			((DataItemMeter)dataItemMeter).Units = this.Units;
		}

		/// <summary>
		/// Copies just the values (timing and current) from one dataItemMeter to 
		/// another
		/// </summary>
		/// <param name="dataItemMeter">The generic dataItemMeter to change values to 
		/// match</param>
		public override void CopyValueTo(DataItemGeneric dataItemMeter)
		{
			((DataItemMeter)dataItemMeter).Value = this.Value;
		}

		#endregion

	}
}
