/*
 * Holds the four controls of one analog output channel, tagged with an AoIndex that picks AO1 or
 * AO2, and registers them in the inherited controlList in a fixed order. The copy methods read
 * that index to choose the matching AnalogOutput1 or AnalogOutput2 instance of a DataApp and hand
 * it to the base-class copy overloads. A source tagged AO2 therefore only ever writes into
 * AnalogOutput2.
 */
using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// The analog output type
    /// </summary>
    [Serializable]
    public class DataInstAnalogOutput : DataInstrument
    {
        /// <summary>
        /// Set from the constructor argument and changeable through IndexAO; both copy methods
        /// branch on it, and a value other than AO1 or AO2 makes them copy nothing at all.
        /// </summary>
        protected AoIndex indexAO;

        protected DataItemKnob commandKnob;
        protected DataItemKnob amplitudeKnob;
        protected DataItemKnob frequencyKnob;
        protected DataItemSwitch startedSwitch;


        /// <summary>
        /// Constructor
        /// </summary>
        public DataInstAnalogOutput(AoIndex index)
                    : base()
        {
            // The index is stored first, then the four controls are created, and AddControlToList
            // runs last so each list entry is taken from an assigned field.
            indexAO = index;
            commandKnob = new DataItemKnob();
            amplitudeKnob = new DataItemKnob();
            frequencyKnob = new DataItemKnob();
            startedSwitch = new DataItemSwitch();
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The index of the analog output
        /// </summary>
        public AoIndex IndexAO
        {  
            get { return indexAO; }
            set { indexAO = value; }
        }

        /// <summary>
        /// The command knob.
        /// </summary>
        public DataItemKnob Command
        {
            get { return commandKnob; }
        }

        /// <summary>
        /// The amplitude knob.
        /// </summary>
        public DataItemKnob Amplitude
        {
            get { return amplitudeKnob; }
        }

        /// <summary>
        /// The frequency knob.
        /// </summary>
        public DataItemKnob Frequency
        {
            get { return frequencyKnob; }
        }

        /// <summary>
        /// The started switch.
        /// </summary>
        public DataItemSwitch Started
        {
            get { return startedSwitch; }
        }
        	
        #endregion
        #region Methods

        /// <summary>
        /// CopyValues All from an Instrument to another one
        /// </summary>
        public override void CopyAllTo(IDataApp dataApp)
        {
            // The target's IndexAO is overwritten with this one's before the base copy runs; for
            // the instances DataApp creates, the AO1 target already holds AO1, so this only
            // changes anything if IndexAO was altered on the target.
            if (indexAO == AoIndex.AO1)
            {
                ((DataApp)dataApp).AnalogOutput1.IndexAO = indexAO;
                DataInstrument dataInstrument = ((DataApp)dataApp).AnalogOutput1;
                CopyAllTo(dataInstrument);
            }
            else if (indexAO == AoIndex.AO2)
            {
                ((DataApp)dataApp).AnalogOutput2.IndexAO = indexAO;
                DataInstrument dataInstrument = ((DataApp)dataApp).AnalogOutput2;
                CopyAllTo(dataInstrument);
            }
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            // Unlike CopyAllTo, this branch leaves the target's IndexAO as it is and calls
            // CopyValuesTo instead of the CopyAllTo overload.
            if (indexAO == AoIndex.AO1)
            {
                DataInstrument dataInstrument = ((DataApp)dataApp).AnalogOutput1;
                CopyValuesTo(dataInstrument);
            }
            else if (indexAO == AoIndex.AO2)
            {
                DataInstrument dataInstrument = ((DataApp)dataApp).AnalogOutput2;
                CopyValuesTo(dataInstrument);
            }
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            // No conversion happens here: the caller gets back this same object.
            return this;
        }

          /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            return typeof(IEmsOpcAnalogOutputProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing first stops a second call from duplicating entries; afterwards Command is
            // at index 0, Amplitude at 1, Frequency at 2 and Started at 3.
            controlList.Clear();

            controlList.Add(commandKnob);
            controlList.Add(amplitudeKnob);
            controlList.Add(frequencyKnob);
            controlList.Add(startedSwitch);
        }
        #endregion
    }
}
