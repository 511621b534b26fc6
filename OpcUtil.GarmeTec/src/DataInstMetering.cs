/*
 * Groups 18 identical meter items in a fixed-size array and registers them, in array order, in the
 * inherited control list. Meter i of one Metering instance is therefore copied to meter i of
 * another. The DataApp overloads look up the Metering instrument and delegate to the base copy
 * routines.
 */
using System;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// This instrument data (Metering).
	/// </summary>
	[Serializable]
	public class DataInstMetering : DataInstrument
	{
		#region Instrument Data Items
		public const int NB_METERS = 18;

		// Meters
		protected DataItemMeter[] meters = new DataItemMeter[NB_METERS];
		#endregion

		public DataInstMetering()
		{
			for (int i=0; i<NB_METERS; i++) 
				meters[i] = new DataItemMeter();

			AddControlToList();
		}

		#region Properties
		/// <summary>
		/// Returns the array itself, not a copy.
		/// </summary>
		public DataItemMeter[] Meters
		{
			get { return meters; }
		}
		#endregion

		public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Metering;
			this.CopyAllTo(inst);
		}

		/// <summary>
		/// Every entry here is a meter, so the base filter copies all 18 values whether or not
		/// ExternControl is set.
		/// </summary>
		public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Metering;
			this.CopyValuesTo(inst);
		}

		public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
		{
			return this;
		}

		public override Type GetProxyType()
		{
			return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcMeteringProxy);
		}

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			controlList.Clear();

			// Meters
			for (int i=0; i<NB_METERS; i++) 
				controlList.Add(meters[i]);
		}
		#endregion
	}
}
