/*
 * Describes the HomeEnergy instrument as two current knobs, seven meters, two LEDs and a
 * start/stop toggle switch, each exposed through a getter. After creating the items, the
 * constructor registers them in the inherited control list, giving 12 entries in a fixed order.
 * The CopyAllTo and CopyValues overloads look up the HomeEnergy instrument of a DataApp and
 * delegate to the base class, which copies item by item according to that order.
 */
using System;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// This instrument data (HomeEnergy).
	/// </summary>
	[Serializable]
	public class DataInstHomeEnergy : DataInstrument
	{
		#region Instrument Data Items
		// Knobs
		protected DataItemKnob activeCurrentKnob;
		protected DataItemKnob reactiveCurrentKnob;

		// Meters
		protected DataItemMeter dutyCycleMeter;
		protected DataItemMeter dcBusVoltageMeter;
		protected DataItemMeter batteryVoltageMeter;
		protected DataItemMeter inputVoltageMeter;
		protected DataItemMeter inputCurrentMeter;
		protected DataItemMeter inputPowerMeter;
		protected DataItemMeter inputEnergyMeter;

		// Leds
		protected DataItemLed overloadLed;
		protected DataItemLed mpptSearchingLed;

		// Switches
		protected DataItemSwitch startStopToggle;
		#endregion

		public DataInstHomeEnergy()
		{
			//
			// Knobs
			//
			activeCurrentKnob = new DataItemKnob();
			reactiveCurrentKnob = new DataItemKnob();

			//
			// Meters
			//
			dutyCycleMeter = new DataItemMeter();
			dcBusVoltageMeter = new DataItemMeter();
			batteryVoltageMeter = new DataItemMeter();
			inputVoltageMeter = new DataItemMeter();
			inputCurrentMeter = new DataItemMeter();
			inputPowerMeter = new DataItemMeter();
			inputEnergyMeter = new DataItemMeter();

			//
			// Leds
			//
			overloadLed = new DataItemLed();
			mpptSearchingLed = new DataItemLed();

			//
			// Switches
			//
			startStopToggle = new DataItemSwitch();

			AddControlToList();
		}

		#region Properties
		public DataItemKnob ActiveCurrentKnob
		{
			get { return activeCurrentKnob; }
		}
		public DataItemKnob ReactiveCurrentKnob
		{
			get { return reactiveCurrentKnob; }
		}

		public DataItemMeter DutyCycleMeter
		{
			get { return dutyCycleMeter; }
		}
		public DataItemMeter DcBusVoltageMeter
		{
			get { return dcBusVoltageMeter; }
		}
		public DataItemMeter BatteryVoltageMeter
		{
			get { return batteryVoltageMeter; }
		}
		public DataItemMeter InputVoltageMeter
		{
			get { return inputVoltageMeter; }
		}
		public DataItemMeter InputCurrentMeter
		{
			get { return inputCurrentMeter; }
		}
		public DataItemMeter InputPowerMeter
		{
			get { return inputPowerMeter; }
		}
		public DataItemMeter InputEnergyMeter
		{
			get { return inputEnergyMeter; }
		}

		public DataItemLed OverloadLed
		{
			get { return overloadLed; }
		}
		public DataItemLed MpptSearchingLed
		{
			get { return mpptSearchingLed; }
		}

		public DataItemSwitch StartStopToggle
		{
			get { return startStopToggle; }
		}
		#endregion

		/// <summary>
		/// Throws InvalidCastException if dataApp is not a DataApp. Otherwise each of the 12 items
		/// is fully copied into the HomeEnergy counterpart at the same index.
		/// </summary>
		public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).HomeEnergy;
			this.CopyAllTo(inst);
		}

		/// <summary>
		/// Under the base filter only the seven meters and two LEDs are copied. The knobs and
		/// startStopToggle are copied only after ExternControl has been set to true.
		/// </summary>
		public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).HomeEnergy;
			this.CopyValuesTo(inst);
		}

		/// <summary>
		/// No conversion happens: the method returns the object it is called on.
		/// </summary>
		public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
		{
			return this;
		}

		public override Type GetProxyType()
		{
			return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcHomeEnergyProxy);
		}

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			// Clears before adding so a repeated call does not duplicate entries. The knobs take
			// indexes 0 and 1, the meters 2 to 8, the LEDs 9 and 10, and the toggle 11. Keep this
			// order in step with any instance this one is copied to or from.
			controlList.Clear();

			// Knobs
			controlList.Add(activeCurrentKnob);
			controlList.Add(reactiveCurrentKnob);

			// Meters
			controlList.Add(dutyCycleMeter);
			controlList.Add(dcBusVoltageMeter);
			controlList.Add(batteryVoltageMeter);
			controlList.Add(inputVoltageMeter);
			controlList.Add(inputCurrentMeter);
			controlList.Add(inputPowerMeter);
			controlList.Add(inputEnergyMeter);

			// Leds
			controlList.Add(overloadLed);
			controlList.Add(mpptSearchingLed);

			// Switches
			controlList.Add(startStopToggle);
		}
		#endregion
	}
}
