using System;
using System.Xml.Serialization;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemKnob.
	/// </summary>
	[Serializable]
	public class DataItemKnob : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private double itemValue;
		private string units = "";
		private double min;
		private double max;
		#endregion

		#region -Class Event(s)-----------------------------------------------------------
		// bubble events for value on change events
		public event EventHandler ValueChanged;
		public event EventHandler MinChanged;
		public event EventHandler MaxChanged;
		public event EventHandler UnitsChanged;
		#endregion

		#region -DataItemKnob Handler(s)--------------------------------------------------
		protected void OnValueChanged(object sender, EventArgs e)
		{
			if( ValueChanged != null)
				ValueChanged(this, new EventArgs());
		}
		
		protected void OnMinChanged(object sender, EventArgs e)
		{
			if( MinChanged != null)
				MinChanged(this, new EventArgs());
		}
		
		protected void OnMaxChanged(object sender, EventArgs e)
		{
			if( MaxChanged != null)
				MaxChanged(this, new EventArgs());
		}

		protected void OnUnitsChanged(object sender, EventArgs e)
		{
			if( UnitsChanged != null)
				UnitsChanged(this, new EventArgs());
		}
		#endregion

		#region -Propert(ies)-------------------------------------------------------------
		/// <summary>
		/// Sets or gets current value in generic dataItemKnob type
		/// </summary>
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

		/// <summary>
		/// Sets or gets current units in generic dataItemKnob type
		/// </summary>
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
		/// <summary>
		/// Sets or gets current minimum setting in generic dataItemKnob type
		/// </summary>
		public virtual double Min
		{
			get
			{
				return min;
			}
			set 
			{
				min = value;
			}
		}
		/// <summary>
		/// Sets or gets current maximum setting in generic dataItemKnob type
		/// </summary>
		public virtual double Max
		{
			get
			{
				return max;
			}
			set 
			{
				max = value;
			}
		}

		/// <summary>
		/// Gets a properly formatted string based on the value of the dataItemKnob
		/// </summary>
		public override string FormattedValue
		{
			get
			{
				string format;
				// Large ranges are displayed without decimals
				if (Math.Abs(Min) >= 1000 || Math.Abs(Max) >= 1000)
				{
					format = "0";
				}
					// If it needs more than 3 digits, display 1 decimal place
				else if (Math.Abs(Min) >= 100 || Math.Abs(Max) >= 100)
				{
					format = "N1";
				}
					// If it needs more than 2 digits, display 2 decimal places
				else if (Math.Abs(Min) >= 10 || Math.Abs(Max) >= 10)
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
		/// Copies all of the generic properties from one dataItemKnob to another
		/// </summary>
		/// <param name="dataItemKnob">The generic dataItemKnob to change properties 
		/// to match</param>
		public override void CopyAllTo(DataItemGeneric dataItemKnob)
		{
			((DataItemKnob)dataItemKnob).Value = this.Value;
			((DataItemKnob)dataItemKnob).Units = this.Units;
			((DataItemKnob)dataItemKnob).Min = this.Min;
			((DataItemKnob)dataItemKnob).Max = this.Max;
		}

		/// <summary>
		/// Copies just the values from one dataItemKnob to another
		/// </summary>
		/// <param name="dataItemKnob">The generic dataItemKnob to change values to match</param>
		public override void CopyValueTo(DataItemGeneric dataItemKnob)
		{
			((DataItemKnob)dataItemKnob).Value = this.Value;
		}
		#endregion

	}
}
