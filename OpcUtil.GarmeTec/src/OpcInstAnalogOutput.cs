using Advosol.EasyUA;
using RaltaLia.Instruments;
using System;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// OPC instrument holding the data items related to ANALOG OUTPUT module controls.
    /// Both Ao1 and Ao2 are covered here.
    /// </summary>
    [Serializable]
    public class OpcInstAnalogOutput : DataInstAnalogOutput
    {
        /// <summary>
        /// The OPC node that holds the value of the command knob.
        /// </summary>
        protected string nodeCommandValue;

        /// <summary>
        /// The OPC node that holds the unit of the command knob.
        /// </summary>
        protected string nodeCommandUnits;

        /// <summary>
        /// The OPC node that holds the minimum value of the command knob.
        /// </summary>
        protected string nodeCommandMin;

        /// <summary>
        /// The OPC node that holds the maximum value of the command knob.
        /// </summary>
        protected string nodeCommandMax;

        /// <summary>
        /// The OPC node that holds the value of the amplitude knob.
        /// </summary>
        protected string nodeAmplitudeValue;

        /// <summary>
        /// The OPC node that holds the unit of the amplitude knob.
        /// </summary>
        protected string nodeAmplitudeUnits;

        /// <summary>
        /// The OPC node that holds the minimum value of the amplitude knob.
        /// </summary>
        protected string nodeAmplitudeMin;

        /// <summary>
        /// The OPC node that holds the maximum value of the amplitude knob.
        /// </summary>
        protected string nodeAmplitudeMax;

        /// <summary>
        /// The OPC node that holds the value of the frequency knob.
        /// </summary>
        protected string nodeFrequencyValue;

        /// <summary>
        /// The OPC node that holds the unit of the frequency knob.
        /// </summary>
        protected string nodeFrequencyUnits;

        /// <summary>
        /// The OPC node that holds the minimum value of the frequency knob.
        /// </summary>
        protected string nodeFrequencyMin;

        /// <summary>
        /// The OPC node that holds the maximum value of the frequency knob.
        /// </summary>
        protected string nodeFrequencyMax;

        /// <summary>
        /// The OPC node that holds the value of the togle indicating whether the function generator is started or stopped.
        /// </summary>
        protected string nodeStarted;

        //
        // AO1 nodes
        //

        /// <summary>
        /// The OPC node that holds the value of the command knob of the AO1 module.
        /// </summary>
        public const string NODE_COMMAND_AO1_VALUE = "ns=2;s=AO1_Command_Knob_Value";

        /// <summary>
        /// The OPC node that holds the unit of the command knob of the AO1 module.
        /// </summary>
        public const string NODE_COMMAND_AO1_UNITS = "ns=2;s=AO1_Command_Knob_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the command knob of the AO1 module.
        /// </summary>
        public const string NODE_COMMAND_AO1_MIN = "ns=2;s=AO1_Command_Knob_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the command knob of the AO1 module.
        /// </summary>
        public const string NODE_COMMAND_AO1_MAX = "ns=2;s=AO1_Command_Knob_Max";

        /// <summary>
        /// The OPC node that holds the value of the amplitude knob of the AO1 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO1_VALUE = "ns=2;s=AO1_Amplitude_Value";

        /// <summary>
        /// The OPC node that holds the unit of the amplitude knob of the AO1 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO1_UNITS = "ns=2;s=AO1_Amplitude_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the amplitude knob of the AO1 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO1_MIN = "ns=2;s=AO1_Amplitude_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the amplitude knob of the AO1 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO1_MAX = "ns=2;s=AO1_Amplitude_Max";

        /// <summary>
        /// The OPC node that holds the value of the frequency knob of the AO1 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO1_VALUE = "ns=2;s=AO1_Frequency_Value";

        /// <summary>
        /// The OPC node that holds the unit of the frequency knob of the AO1 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO1_UNITS = "ns=2;s=AO1_Frequency_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the frequency knob of the AO1 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO1_MIN = "ns=2;s=AO1_Frequency_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the frequency knob of the AO1 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO1_MAX = "ns=2;s=AO1_Frequency_Max";

        /// <summary>
        /// The OPC node that holds the value of the toggle indicating whether the function generator of the AO1 module is started or stopped.
        /// </summary>
        public const string NODE_STARTED_AO1 = "ns=2;s=AO1_Started";

        //
        // AO2 nodes
        //

        /// <summary>
        /// The OPC node that holds the value of the command knob of the AO2 module.
        /// </summary>
        public const string NODE_COMMAND_AO2_VALUE = "ns=2;s=AO2_Command_Knob_Value";

        /// <summary>
        /// The OPC node that holds the unit of the command knob of the AO2 module.
        /// </summary>
        public const string NODE_COMMAND_AO2_UNITS = "ns=2;s=AO2_Command_Knob_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the command knob of the AO2 module.
        /// </summary>
        public const string NODE_COMMAND_AO2_MIN = "ns=2;s=AO2_Command_Knob_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the command knob of the AO2 module.
        /// </summary>
        public const string NODE_COMMAND_AO2_MAX = "ns=2;s=AO2_Command_Knob_Max";

        /// <summary>
        /// The OPC node that holds the value of the amplitude knob of the AO2 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO2_VALUE = "ns=2;s=AO2_Amplitude_Value";

        /// <summary>
        /// The OPC node that holds the unit of the amplitude knob of the AO2 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO2_UNITS = "ns=2;s=AO2_Amplitude_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the amplitude knob of the AO2 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO2_MIN = "ns=2;s=AO2_Amplitude_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the amplitude knob of the AO2 module.
        /// </summary>
        public const string NODE_AMPLITUDE_AO2_MAX = "ns=2;s=AO2_Amplitude_Max";

        /// <summary>
        /// The OPC node that holds the value of the frequency knob of the AO2 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO2_VALUE = "ns=2;s=AO2_Frequency_Value";

        /// <summary>
        /// The OPC node that holds the unit of the frequency knob of the AO2 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO2_UNITS = "ns=2;s=AO2_Frequency_Units";

        /// <summary>
        /// The OPC node that holds the minimum value of the frequency knob of the AO2 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO2_MIN = "ns=2;s=AO2_Frequency_Min";

        /// <summary>
        /// The OPC node that holds the maximum value of the frequency knob of the AO2 module.
        /// </summary>
        public const string NODE_FREQUENCY_AO2_MAX = "ns=2;s=AO2_Frequency_Max";

        /// <summary>
        /// The OPC node that holds the value of the toggle indicating whether the function generator of the AO2 module is started or stopped.
        /// </summary>
        public const string NODE_STARTED_AO2 = "ns=2;s=AO2_Started";

        //
        // Public methods.
        //

        /// <summary>
        /// Constructor. Initializes the various controls with the session object and node identifiers.
        /// </summary>
        /// <param name="session">The session that represents the OPC server.</param>
        /// <param name="index">AO1 or AO2, for which OPC nodes to fetch.</param>
        public OpcInstAnalogOutput(Session session, AoIndex index)
            : base(index)
        {
            InitializeNodes(index);

            this.commandKnob = new OpcItemKnob(session, this.nodeCommandValue, this.nodeCommandUnits, this.nodeCommandMin, this.nodeCommandMax);
            this.amplitudeKnob = new OpcItemKnob(session, this.nodeAmplitudeValue, this.nodeAmplitudeUnits, this.nodeAmplitudeMin, this.nodeAmplitudeMax);
            this.frequencyKnob = new OpcItemKnob(session, this.nodeFrequencyValue, this.nodeFrequencyUnits, this.nodeFrequencyMin, this.nodeFrequencyMax);
            this.startedSwitch = new OpcItemSwitch(session, this.nodeStarted);

            AddControlToList();
        }

        /// <summary>
        /// Converts an OPC instrument to a data instrument.
        /// Primarily used in conjunction with other methods that may need to convert the other way around.
        /// </summary>
        /// <returns>The corresponding data type instrument instance of this instrument.</returns>
        public override IDataInstrument ConvertOpcToData()
        {
            // Instantiate a data application that will hold the copied data.
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);

            // Return the proper instrument.
            if(this.indexAO == AoIndex.AO1)
            {
                return dataApp.AnalogOutput1;
            }
            return dataApp.AnalogOutput2;
        }

        /// <summary>
        /// Initializes the various node names depending on the analog output module (AO1 or AO2).
        /// </summary>
        /// <param name="index">AO1 or AO2.</param>
        private void InitializeNodes(AoIndex index)
        {
            if (index == AoIndex.AO1)
            {
                this.nodeCommandValue = OpcInstAnalogOutput.NODE_COMMAND_AO1_VALUE;
                this.nodeCommandUnits = OpcInstAnalogOutput.NODE_COMMAND_AO1_UNITS;
                this.nodeCommandMin = OpcInstAnalogOutput.NODE_COMMAND_AO1_MIN;
                this.nodeCommandMax = OpcInstAnalogOutput.NODE_COMMAND_AO1_MAX;
                this.nodeAmplitudeValue = OpcInstAnalogOutput.NODE_AMPLITUDE_AO1_VALUE;
                this.nodeAmplitudeUnits = OpcInstAnalogOutput.NODE_AMPLITUDE_AO1_UNITS;
                this.nodeAmplitudeMin = OpcInstAnalogOutput.NODE_AMPLITUDE_AO1_MIN;
                this.nodeAmplitudeMax = OpcInstAnalogOutput.NODE_AMPLITUDE_AO1_MAX;
                this.nodeFrequencyValue = OpcInstAnalogOutput.NODE_FREQUENCY_AO1_VALUE;
                this.nodeFrequencyUnits = OpcInstAnalogOutput.NODE_FREQUENCY_AO1_UNITS;
                this.nodeFrequencyMin = OpcInstAnalogOutput.NODE_FREQUENCY_AO1_MIN;
                this.nodeFrequencyMax = OpcInstAnalogOutput.NODE_FREQUENCY_AO1_MAX;
                this.nodeStarted = OpcInstAnalogOutput.NODE_STARTED_AO1;
            }
            else
            {
                this.nodeCommandValue = OpcInstAnalogOutput.NODE_COMMAND_AO2_VALUE;
                this.nodeCommandUnits = OpcInstAnalogOutput.NODE_COMMAND_AO2_UNITS;
                this.nodeCommandMin = OpcInstAnalogOutput.NODE_COMMAND_AO2_MIN;
                this.nodeCommandMax = OpcInstAnalogOutput.NODE_COMMAND_AO2_MAX;
                this.nodeAmplitudeValue = OpcInstAnalogOutput.NODE_AMPLITUDE_AO2_VALUE;
                this.nodeAmplitudeUnits = OpcInstAnalogOutput.NODE_AMPLITUDE_AO2_UNITS;
                this.nodeAmplitudeMin = OpcInstAnalogOutput.NODE_AMPLITUDE_AO2_MIN;
                this.nodeAmplitudeMax = OpcInstAnalogOutput.NODE_AMPLITUDE_AO2_MAX;
                this.nodeFrequencyValue = OpcInstAnalogOutput.NODE_FREQUENCY_AO2_VALUE;
                this.nodeFrequencyUnits = OpcInstAnalogOutput.NODE_FREQUENCY_AO2_UNITS;
                this.nodeFrequencyMin = OpcInstAnalogOutput.NODE_FREQUENCY_AO2_MIN;
                this.nodeFrequencyMax = OpcInstAnalogOutput.NODE_FREQUENCY_AO2_MAX;
                this.nodeStarted = OpcInstAnalogOutput.NODE_STARTED_AO2;
            }
        }
    }
}
