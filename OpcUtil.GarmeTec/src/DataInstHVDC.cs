/*
 * Represents the HVDC instrument with five knobs, two alpha meters and a start/stop switch, each
 * wrapped in a read-only property. The constructor creates the items and registers them in the
 * inherited control list. The DataApp overloads fetch the Hvdc instrument from the application
 * data and pass it to the base copy routines, which match items by list position.
 */
using System;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class DataInstHvdc : DataInstrument
    {
        #region Instrument Data Items
        // FiringAngle Knob
        protected DataItemKnob firingAngle1Knob;
        protected DataItemKnob firingAngle2Knob;
        protected DataItemKnob firingAngleKnob;
        // Command Knob
        protected DataItemKnob command1Knob;
        protected DataItemKnob command2Knob;
        // Alpha meter
        protected DataItemMeter alpha1Meter;
        protected DataItemMeter alpha2Meter;
        // Start Stop Switch
        protected DataItemSwitch startStopSwitch;
        #endregion

        public DataInstHvdc()
		{
			firingAngle1Knob = new DataItemKnob();
            firingAngle2Knob = new DataItemKnob();
            command1Knob = new DataItemKnob();
            command2Knob = new DataItemKnob();
            firingAngleKnob = new DataItemKnob();

            alpha1Meter = new DataItemMeter();
            alpha2Meter = new DataItemMeter();

            startStopSwitch = new DataItemSwitch();

			AddControlToList();
		}

        #region Properties
        public DataItemKnob FiringAngle1Knob
		{
            get { return firingAngle1Knob; }
		}

        public DataItemKnob FiringAngle2Knob
		{
            get { return firingAngle2Knob; }
		}
        public DataItemKnob FiringAngleKnob
        {
            get { return firingAngleKnob; }
        }
        public DataItemKnob Command1Knob
        {
            get { return command1Knob; }
        }
        public DataItemKnob Command2Knob
        {
            get { return command2Knob; }
        }
        public DataItemMeter Alpha1Meter
        {
            get { return alpha1Meter; }
        }
        public DataItemMeter Alpha2Meter
        {
            get { return alpha2Meter; }
        }

        public DataItemSwitch StartStopSwitch
		{
			get { return startStopSwitch; }
		}
		
		#endregion

        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Hvdc;
			this.CopyAllTo(inst);
		}

        /// <summary>
        /// By default only alpha1Meter and alpha2Meter are copied, since the base filter passes
        /// meters, LEDs and gauges. The knobs and the switch follow only when ExternControl is set.
        /// </summary>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
		{
			DataInstrument inst = ((DataApp)dataApp).Hvdc;
			this.CopyValuesTo(inst);
		}

        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
		{
			return this;
		}

        /// <summary>
        /// Returns the HVDC proxy interface type without creating anything.
        /// </summary>
        public override Type GetProxyType()
		{
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcHvdcProxy);
		}

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			controlList.Clear();

			// FiringAnlge Knob
            controlList.Add(firingAngle1Knob);
            controlList.Add(firingAngle2Knob);
            // Command Knob
            controlList.Add(command1Knob);
            controlList.Add(command2Knob);
            // firingAngleKnob is declared with the other firing angle knobs but sits fifth in the
            // list, after the two command knobs. Its index is 4, and copies to another HVDC
            // instance rely on that position.
            controlList.Add(firingAngleKnob);
            // Alpha Meter
            controlList.Add(alpha1Meter);
            controlList.Add(alpha2Meter);
			// Start Stop Switch
			controlList.Add(startStopSwitch);
           
		}
		#endregion

	}
}
