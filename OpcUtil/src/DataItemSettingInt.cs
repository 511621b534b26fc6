using System;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil
{
	/// <summary>
	/// Summary description for DataItemSettingInt.
	/// </summary>
	[Serializable]
	public class DataItemSettingInt : DataItemGeneric
	{
		#region -Member Variable(s)-------------------------------------------------------
		private int itemValue;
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
		public virtual int Value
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
		/// current value, etc.) from one dataItemSettingInt to another
		/// </summary>
		/// <param name="dataItemSettingInt">The generic dataItemSettingInt to change values to 
		/// match</param>
		public override void CopyAllTo(DataItemGeneric dataItemSettingInt)
		{
			((DataItemSettingInt)dataItemSettingInt).Value = this.Value;
		}

		/// <summary>
		/// Copies just the values (timing and current) from one dataItemSettingInt to 
		/// another
		/// </summary>
		/// <param name="dataItemSettingInt">The generic dataItemSettingInt to change values to 
		/// match</param>
		public override void CopyValueTo(DataItemGeneric dataItemSettingInt)
		{
			((DataItemSettingInt)dataItemSettingInt).Value = this.Value;
		}
		#endregion

	}
}
