/*
 * Binds a chopper controller instrument to an OPC UA server. Each control field inherited from
 * DataInstChopperCtrl gets an OPC item tied to named server nodes through the given Session: knobs
 * take four node ids (value, units, min, max), meters take two (value, units) and the start/stop
 * toggle takes one. The constructor builds every item and then calls AddControlToList.
 * ConvertOpcToData later produces plain data by copying the instrument into a fresh DataApp and
 * returning that app's chopper part.
 */
using RaltaLia.Instruments;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Marks the type for runtime serialization; the Session passed to the constructor is not kept
    /// in a field of this class, only handed on to the items.
    /// </summary>
    [System.Serializable]
    public class OpcInstChopperCtrl : DataInstChopperCtrl
    {
        #region Nodes

        /// <summary>
        /// Node ids use the OPC UA string notation: ns=2 selects namespace index 2 on the server,
        /// and s= gives a string identifier that must match the server's node name exactly,
        /// including case.
        /// </summary>
        public const string NODE_DUTYCYCLE_KNOB_VALUE = "ns=2;s=Chopper_DutyCycle_Knob_Value";
        public const string NODE_DUTYCYCLE_KNOB_UNITS = "ns=2;s=Chopper_DutyCycle_Knob_Units";
        public const string NODE_DUTYCYCLE_KNOB_MIN = "ns=2;s=Chopper_DutyCycle_Knob_Min";
        public const string NODE_DUTYCYCLE_KNOB_MAX = "ns=2;s=Chopper_DutyCycle_Knob_Max";
        
        /// <summary>
        /// The switching-frequency ids leave out the word Knob that the other knob ids carry, so
        /// these names cannot be rebuilt from one pattern; each constant holds the exact server
        /// name.
        /// </summary>
        public const string NODE_SWITCHINGFREQ_KNOB_VALUE = "ns=2;s=Chopper_SwitchingFreq_Value";
        public const string NODE_SWITCHINGFREQ_KNOB_UNITS = "ns=2;s=Chopper_SwitchingFreq_Units";
        public const string NODE_SWITCHINGFREQ_KNOB_MIN = "ns=2;s=Chopper_SwitchingFreq_Min";
        public const string NODE_SWITCHINGFREQ_KNOB_MAX = "ns=2;s=Chopper_SwitchingFreq_Max";
        
        public const string NODE_COMMAND_KNOB_VALUE = "ns=2;s=Chopper_Command_Knob_Value";
        public const string NODE_COMMAND_KNOB_UNITS = "ns=2;s=Chopper_Command_Knob_Units";
        public const string NODE_COMMAND_KNOB_MIN = "ns=2;s=Chopper_Command_Knob_Min";
        public const string NODE_COMMAND_KNOB_MAX = "ns=2;s=Chopper_Command_Knob_Max";

        public const string NODE_FREQUENCY_KNOB_VALUE = "ns=2;s=Chopper_Frequency_Knob_Value";
        public const string NODE_FREQUENCY_KNOB_UNITS = "ns=2;s=Chopper_Frequency_Knob_Units";
        public const string NODE_FREQUENCY_KNOB_MIN = "ns=2;s=Chopper_Frequency_Knob_Min";
        public const string NODE_FREQUENCY_KNOB_MAX = "ns=2;s=Chopper_Frequency_Knob_Max";
        
        public const string NODE_PEAKVOLTAGE_KNOB_VALUE = "ns=2;s=Chopper_Voltage_Knob_Value";
        public const string NODE_PEAKVOLTAGE_KNOB_UNITS = "ns=2;s=Chopper_Voltage_Knob_Units";
        public const string NODE_PEAKVOLTAGE_KNOB_MIN = "ns=2;s=Chopper_Voltage_Knob_Min";
        public const string NODE_PEAKVOLTAGE_KNOB_MAX = "ns=2;s=Chopper_Voltage_Knob_Max";

        public const string NODE_SPEED_KNOB_VALUE = "ns=2;s=Chopper_Speed_Knob_Value";
        public const string NODE_SPEED_KNOB_UNITS = "ns=2;s=Chopper_Speed_Knob_Units";
        public const string NODE_SPEED_KNOB_MIN = "ns=2;s=Chopper_Speed_Knob_Min";
        public const string NODE_SPEED_KNOB_MAX = "ns=2;s=Chopper_Speed_Knob_Max";
  
          
        /// <summary>
        /// Meter ids come only in value and units pairs, because the meter items built below take
        /// no min or max node.
        /// </summary>
        public const string NODE_DUTYCYCLE_METER_VALUE = "ns=2;s=Chopper_DutyCycle_Meter_Value";
        public const string NODE_DUTYCYCLE_METER_UNITS = "ns=2;s=Chopper_DutyCycle_Meter_Units";
        
        public const string NODE_NREF_METER_VALUE = "ns=2;s=Chopper_NRef_Value";
        public const string NODE_NREF_METER_UNITS = "ns=2;s=Chopper_NRef_Units";
   
        public const string NODE_NREFLIMITED_METER_VALUE = "ns=2;s=Chopper_NRef_Limited_Value";
        public const string NODE_NREFLIMITED_METER_UNITS = "ns=2;s=Chopper_NRef_Limited_Units";
   
        public const string NODE_IREF_METER_VALUE = "ns=2;s=Chopper_IRef_Value";
        public const string NODE_IREF_METER_UNITS = "ns=2;s=Chopper_IRef_Units";

        public const string NODE_IREFLIMITED_METER_VALUE = "ns=2;s=Chopper_IRef_Limited_Value";
        public const string NODE_IREFLIMITED_METER_UNITS = "ns=2;s=Chopper_IRef_Units";

        /// <summary>
        /// The one node for the run state, bound to the start/stop toggle below.
        /// </summary>
        public const string NODE_STARTED_VALUE = "ns=2;s=Chopper_Started";

        #endregion Nodes

        /// <summary>
        /// The same session object is passed to every item, so all knobs, meters and the toggle
        /// work through one connection.
        /// </summary>
        public OpcInstChopperCtrl(Session session)
        {
            // Knob arguments go in the order value, units, min, max; swapping two constants still
            // compiles but binds the wrong node.
            dutyCycleKnob = new OpcItemKnob(session, NODE_DUTYCYCLE_KNOB_VALUE, NODE_DUTYCYCLE_KNOB_UNITS, 
                NODE_DUTYCYCLE_KNOB_MIN, NODE_DUTYCYCLE_KNOB_MAX);

            switchingFreqKnob = new OpcItemKnob(session, NODE_SWITCHINGFREQ_KNOB_VALUE, NODE_SWITCHINGFREQ_KNOB_UNITS, 
                NODE_SWITCHINGFREQ_KNOB_MIN, NODE_SWITCHINGFREQ_KNOB_MAX);

            commandKnob = new OpcItemKnob(session, NODE_COMMAND_KNOB_VALUE, NODE_COMMAND_KNOB_UNITS, 
                NODE_COMMAND_KNOB_MIN, NODE_COMMAND_KNOB_MAX);

            frequencyKnob = new OpcItemKnob(session, NODE_FREQUENCY_KNOB_VALUE, NODE_FREQUENCY_KNOB_UNITS, 
                NODE_FREQUENCY_KNOB_MIN, NODE_FREQUENCY_KNOB_MAX);

            peakVoltageKnob = new OpcItemKnob(session, NODE_PEAKVOLTAGE_KNOB_VALUE, NODE_PEAKVOLTAGE_KNOB_UNITS, 
                NODE_PEAKVOLTAGE_KNOB_MIN, NODE_PEAKVOLTAGE_KNOB_MAX);
            
            speedKnob = new OpcItemKnob(session, NODE_SPEED_KNOB_VALUE, NODE_SPEED_KNOB_UNITS, 
                NODE_SPEED_KNOB_MIN, NODE_SPEED_KNOB_MAX);
            
            dutyCycleMeter = new OpcItemMeter(session, NODE_DUTYCYCLE_METER_VALUE, NODE_DUTYCYCLE_METER_UNITS);
       
            nRefMeter = new OpcItemMeter(session, NODE_NREF_METER_VALUE, NODE_NREF_METER_UNITS);
       
            nRefLimitedMeter = new OpcItemMeter(session, NODE_NREFLIMITED_METER_VALUE, NODE_NREFLIMITED_METER_UNITS);
  
            iRefMeter = new OpcItemMeter(session, NODE_IREF_METER_VALUE, NODE_IREF_METER_UNITS);

            iRefLimitedMeter = new OpcItemMeter(session, NODE_IREFLIMITED_METER_VALUE, NODE_IREFLIMITED_METER_UNITS);

            startStopToggle = new OpcItemSwitch(session, NODE_STARTED_VALUE);

            // Called after every item field has been assigned, so anything it does with those
            // fields sees the new items; a field assigned after this call would be missed by it.
            AddControlToList();
        }
        
        #region Methods in IDataInstrument

        /// <summary>
        /// Each call makes a new DataApp, hands it to CopyAllTo and returns only its ChopperCtrl,
        /// so the rest of the app is dropped and no two calls share a result.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp app = new DataApp();

            CopyAllTo(app);

            return app.ChopperCtrl;
        }
        #endregion

    }
}
