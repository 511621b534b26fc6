/*
 * Holds the three data items of one DFIG instrument (a knob, an LED and a switch) and registers
 * them in the inherited control list, so the base class can copy or disconnect them as a group.
 * The constructor creates each item and then fills the list. The DataApp-based copy methods pick
 * this instrument's counterpart from the application data and hand it to the index-paired copies
 * in DataInstrument.
 */
using System;

namespace OpcUtil.GarmeTec
{
	[Serializable]
    public class DataInstDfig : DataInstrument
    {
        #region Instrument Data Items
		// Knobs
        protected DataItemKnob speedCommandKnob;

		// Led
        protected DataItemLed encoderLed;

        // Switch
        protected DataItemSwitch startStopSwitch;
		#endregion

        public DataInstDfig()
		{
			//
			// Knobs
			//
            speedCommandKnob = new DataItemKnob();

			//
			// Leds
			//
            encoderLed = new DataItemLed();

			//
			// Switches
			//
            startStopSwitch = new DataItemSwitch();

			// Must run after every item is created; otherwise the list would hold null entries,
			// and the base copy and Disconnect loops call methods on each entry.
			AddControlToList();
		}

		#region Properties
        public DataItemKnob SpeedCommandKnob
		{
            get { return speedCommandKnob; }
		}

        public DataItemLed EncoderLed
		{
            get { return encoderLed; }
		}

        public DataItemSwitch StartStopSwitch
		{
			get { return startStopSwitch; }
		}
		#endregion

        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
		{
            DataInstrument inst = ((DataApp)dataApp).Dfig;
			this.CopyAllTo(inst);
		}

        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
		{
            DataInstrument inst = ((DataApp)dataApp).Dfig;
			this.CopyValuesTo(inst);
		}

        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
		{
			return this;
		}

        public override Type GetProxyType()
		{
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcDfigProxy);
		}

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			controlList.Clear();

			// Knobs
            controlList.Add(speedCommandKnob);

			// Leds
            controlList.Add(encoderLed);
            
			// Switches
			controlList.Add(startStopSwitch);
		}
		#endregion
    }
}
