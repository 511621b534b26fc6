/*
 * Models the synchronous generator instrument as eight meters, ten LEDs, one start/stop switch,
 * five knobs and one combo box, each a separate data item exposed through a read-only property.
 * The constructor builds every item and then registers them in the inherited control list.
 * DataInstrument uses the fixed order of that list to pair items with another generator instance
 * when copying. The two DataApp overloads look up the Generator instrument of the application data
 * and delegate to those base copies, while GetProxyType names the proxy interface for this
 * instrument.
 */
using System;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// This instrument data (synchronous generator).
	/// </summary>
	[Serializable]
	public class DataInstGenerator : DataInstrument
	{
		#region Instrument Data Items
		// Meters
		protected DataItemMeter genVoltageMeter;
		protected DataItemMeter genFrequencyMeter;
		protected DataItemMeter speedMeter;
		protected DataItemMeter pGenMeter;
		protected DataItemMeter qGenMeter;
		protected DataItemMeter gridVoltageMeter;
		protected DataItemMeter fieldCurrentMeter;
		protected DataItemMeter firingAngleMeter;

		// Led
		protected DataItemLed eGenLiveLed;
		protected DataItemLed eBusLiveLed;
		protected DataItemLed eGenDeadLed;
		protected DataItemLed eBusDeadLed;
		protected DataItemLed deltaELed;
		protected DataItemLed deltaFLed;
		protected DataItemLed deltaPhiLed;
		protected DataItemLed tCbLed;
		protected DataItemLed tDeadLed;
		protected DataItemLed syncLed;

		// Switch
		protected DataItemSwitch startStopSwitch;

		// Knobs
		protected DataItemKnob speedCommandKnob;
		protected DataItemKnob speedDroopKnob;
		protected DataItemKnob voltageCommandKnob;
		protected DataItemKnob voltageDroopKnob;
		protected DataItemKnob voltageRampKnob;

		// Combo Box
		protected DataItemComboBox relayOutputComboBox;
		#endregion

		/// <summary>
		/// Creates each item before AddControlToList runs, so no list entry is an unset field. A
		/// generator built this way has 25 entries in controlList (8 + 10 + 1 + 5 + 1).
		/// </summary>
		public DataInstGenerator()
		{
			//
			// Meters
			//
			genVoltageMeter = new DataItemMeter();
			genFrequencyMeter = new DataItemMeter();
			speedMeter = new DataItemMeter();
			pGenMeter = new DataItemMeter();
			qGenMeter = new DataItemMeter();
			gridVoltageMeter = new DataItemMeter();
			fieldCurrentMeter = new DataItemMeter();
			firingAngleMeter = new DataItemMeter();

			//
			// Led
			//
			eGenLiveLed = new DataItemLed();
			eBusLiveLed = new DataItemLed();
			eGenDeadLed = new DataItemLed();
			eBusDeadLed = new DataItemLed();
			deltaELed = new DataItemLed();
			deltaFLed = new DataItemLed();
			deltaPhiLed = new DataItemLed();
			tCbLed = new DataItemLed();
			tDeadLed = new DataItemLed();
			syncLed = new DataItemLed();

			//
			// Switches
			//
			startStopSwitch = new DataItemSwitch();

			//
			// Knobs
			//
			speedCommandKnob = new DataItemKnob();
			speedDroopKnob = new DataItemKnob();
			voltageCommandKnob = new DataItemKnob();
			voltageDroopKnob = new DataItemKnob();
			voltageRampKnob = new DataItemKnob();

			//
			// Combo Box
			//
			relayOutputComboBox = new DataItemComboBox();

			AddControlToList();
		}

		#region Properties
		/// <summary>
		/// The properties only return item references and have no setters, so outside callers can
		/// change an item's state but cannot swap the item out of controlList.
		/// </summary>
		public DataItemMeter GenVoltageMeter
		{
			get { return genVoltageMeter; }
		}
		public DataItemMeter GenFrequencyMeter
		{
			get { return genFrequencyMeter; }
		}
		public DataItemMeter SpeedMeter
		{
			get { return speedMeter; }
		}
		public DataItemMeter PGenMeter
		{
			get { return pGenMeter; }
		}
		public DataItemMeter QGenMeter
		{
			get { return qGenMeter; }
		}
		public DataItemMeter GridVoltageMeter
		{
			get { return gridVoltageMeter; }
		}
		public DataItemMeter FieldCurrentMeter
		{
			get { return fieldCurrentMeter; }
		}
		public DataItemMeter FiringAngleMeter
		{
			get { return firingAngleMeter; }
		}

		public DataItemLed EGenLiveLed
		{
			get { return eGenLiveLed; }
		}
		public DataItemLed EBusLiveLed
		{
			get { return eBusLiveLed; }
		}
		public DataItemLed EGenDeadLed
		{
			get { return eGenDeadLed; }
		}
		public DataItemLed EBusDeadLed
		{
			get { return eBusDeadLed; }
		}
		public DataItemLed DeltaELed
		{
			get { return deltaELed; }
		}
		public DataItemLed DeltaFLed
		{
			get { return deltaFLed; }
		}
		public DataItemLed DeltaPhiLed
		{
			get { return deltaPhiLed; }
		}
		public DataItemLed TCbLed
		{
			get { return tCbLed; }
		}
		public DataItemLed TDeadLed
		{
			get { return tDeadLed; }
		}
		public DataItemLed SyncLed
		{
			get { return syncLed; }
		}

		public DataItemSwitch StartStopSwitch
		{
			get { return startStopSwitch; }
		}

		public DataItemKnob SpeedCommandKnob
		{
			get { return speedCommandKnob; }
		}
		public DataItemKnob SpeedDroopKnob
		{
			get { return speedDroopKnob; }
		}
		public DataItemKnob VoltageCommandKnob
		{
			get { return voltageCommandKnob; }
		}
		public DataItemKnob VoltageDroopKnob
		{
			get { return voltageDroopKnob; }
		}
		public DataItemKnob VoltageRampKnob
		{
			get { return voltageRampKnob; }
		}

		public DataItemComboBox RelayOutputComboBox
		{
			get { return relayOutputComboBox; }
		}
		#endregion

		/// <summary>
		/// Casts the argument to DataApp, so passing any other IDataApp implementation throws
		/// InvalidCastException. The Generator member of that DataApp then receives a full copy of
		/// every item, matched by position in controlList.
		/// </summary>
		public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Generator;
			this.CopyAllTo(inst);
		}

		/// <summary>
		/// Uses the same lookup as CopyAllTo, but the base CopyValuesTo copies only meter and LED
		/// values here. If ExternControl was set, the switch, knob and combo box values go across
		/// too.
		/// </summary>
		public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Generator;
			this.CopyValuesTo(inst);
		}

		/// <summary>
		/// Returns this same object rather than a converted copy, so changes made through the
		/// result affect this instance.
		/// </summary>
		public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
		{
			return this;
		}

		/// <summary>
		/// Only returns the interface type; nothing is created or connected here.
		/// </summary>
		public override Type GetProxyType()
		{
			return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcGeneratorCtrlProxy);
		}

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			// Clearing first keeps the list at exactly 25 entries even if this method runs more
			// than once. The order of the Add calls fixes each item's index, and copies between
			// two generators pair items by that index, so source and target must have been built
			// with this same order.
			controlList.Clear();

			// Meters
			controlList.Add(genVoltageMeter);
			controlList.Add(genFrequencyMeter);
			controlList.Add(speedMeter);
			controlList.Add(pGenMeter);
			controlList.Add(qGenMeter);
			controlList.Add(gridVoltageMeter);
			controlList.Add(fieldCurrentMeter);
			controlList.Add(firingAngleMeter);

			// Leds
			controlList.Add(eGenLiveLed);
			controlList.Add(eBusLiveLed);
			controlList.Add(eGenDeadLed);
			controlList.Add(eBusDeadLed);
			controlList.Add(deltaELed);
			controlList.Add(deltaFLed);
			controlList.Add(deltaPhiLed);
			controlList.Add(tCbLed);
			controlList.Add(tDeadLed);
			controlList.Add(syncLed);

			// Switches
			controlList.Add(startStopSwitch);

			// Knobs
			controlList.Add(speedCommandKnob);
			controlList.Add(speedDroopKnob);
			controlList.Add(voltageCommandKnob);
			controlList.Add(voltageDroopKnob);
			controlList.Add(voltageRampKnob);

			// Combo Box
			controlList.Add(relayOutputComboBox);
		}
		#endregion
	}
}
