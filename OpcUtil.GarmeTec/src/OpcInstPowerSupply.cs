/*
 * Binds a power supply instrument to an OPC UA server. Each control field inherited from
 * DataInstPowerSupply gets an OPC item tied to string node ids in namespace 2, all through the
 * Session given to the constructor. Voltage, current and irradiance each take four nodes (value,
 * units, min, max), the five meters take two, and the overheat LED and start/stop switch take one.
 * After the items are built, AddControlToList runs, and ConvertOpcToData returns the PowerSupply
 * part of a freshly filled DataApp.
 */
using RaltaLia.Instruments;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Marks the type for runtime serialization; the session reaches only the items and is not kept
    /// in a field here.
    /// </summary>
    [System.Serializable]
    public class OpcInstPowerSupply : DataInstPowerSupply
    {
        #region Nodes

        /// <summary>
        /// Knob ids come in sets of four so each knob item can find its value, units and range
        /// bounds on the server.
        /// </summary>
        public const string NODE_VOLTAGE_KNOB_VALUE = "ns=2;s=PowerSupply_Voltage_Knob_Value";
        public const string NODE_VOLTAGE_KNOB_UNITS = "ns=2;s=PowerSupply_Voltage_Knob_Units";
        public const string NODE_VOLTAGE_KNOB_MIN = "ns=2;s=PowerSupply_Voltage_Knob_Min";
        public const string NODE_VOLTAGE_KNOB_MAX = "ns=2;s=PowerSupply_Voltage_Knob_Max";

        public const string NODE_CURRENT_KNOB_VALUE = "ns=2;s=PowerSupply_Current_Knob_Value";
        public const string NODE_CURRENT_KNOB_UNITS = "ns=2;s=PowerSupply_Current_Knob_Units";
        public const string NODE_CURRENT_KNOB_MIN = "ns=2;s=PowerSupply_Current_Knob_Min";
        public const string NODE_CURRENT_KNOB_MAX = "ns=2;s=PowerSupply_Current_Knob_Max";

        /// <summary>
        /// The irradiance slider uses the same four-node layout as the knobs and is built below as
        /// a knob item.
        /// </summary>
        public const string NODE_IRRADIANCE_SLIDER_VALUE = "ns=2;s=PowerSupply_Irradiance_Slider_Value";
        public const string NODE_IRRADIANCE_SLIDER_UNITS = "ns=2;s=PowerSupply_Irradiance_Slider_Units";
        public const string NODE_IRRADIANCE_SLIDER_MIN = "ns=2;s=PowerSupply_Irradiance_Slider_Min";
        public const string NODE_IRRADIANCE_SLIDER_MAX = "ns=2;s=PowerSupply_Irradiance_Slider_Max";

        public const string NODE_VOLTAGE_METER_VALUE = "ns=2;s=PowerSupply_Voltage_Meter_Value";
        public const string NODE_VOLTAGE_METER_UNITS = "ns=2;s=PowerSupply_Voltage_Meter_Units";
        
        /// <summary>
        /// Unlike the voltage meter, the current meter ids leave out the word Meter; each string
        /// must match the server name exactly.
        /// </summary>
        public const string NODE_CURRENT_METER_VALUE = "ns=2;s=PowerSupply_Current_Value";
        public const string NODE_CURRENT_METER_UNITS = "ns=2;s=PowerSupply_Current_Units";
        
        public const string NODE_POWER_METER_VALUE = "ns=2;s=PowerSupply_Power_Value";
        public const string NODE_POWER_METER_UNITS = "ns=2;s=PowerSupply_Power_Units";

        public const string NODE_ENERGY_METER_VALUE = "ns=2;s=PowerSupply_Energy_Value";
        public const string NODE_ENERGY_METER_UNITS = "ns=2;s=PowerSupply_energy_Units";
        
        public const string NODE_TEMPERATURE_METER_VALUE = "ns=2;s=PowerSupply_Temperature_Value";
        public const string NODE_TEMPERATURE_METER_UNITS = "ns=2;s=PowerSupply_Temperature_Units";


        /// <summary>
        /// The LED and the run state each use one node with no units or range.
        /// </summary>
        public const string NODE_OVERHEAT_LED_VALUE = "ns=2;s=PowerSupply_Overheat_Led";

        public const string NODE_STARTED_VALUE = "ns=2;s=PowerSupply_Started";

        #endregion Nodes

        /// <summary>
        /// All eleven items share the one session passed in here.
        /// </summary>
        public OpcInstPowerSupply(Session session)
        {
            voltageKnob = new OpcItemKnob(session, NODE_VOLTAGE_KNOB_VALUE, NODE_VOLTAGE_KNOB_UNITS, 
                NODE_VOLTAGE_KNOB_MIN, NODE_VOLTAGE_KNOB_MAX);

            currentKnob = new OpcItemKnob(session, NODE_CURRENT_KNOB_VALUE, NODE_CURRENT_KNOB_UNITS, 
                NODE_CURRENT_KNOB_MIN, NODE_CURRENT_KNOB_MAX);
            
            // Built as OpcItemKnob, so the slider's value is handled with its units, min and max
            // nodes just like the two knobs.
            irradianceSlider = new OpcItemKnob(session, NODE_IRRADIANCE_SLIDER_VALUE, NODE_IRRADIANCE_SLIDER_UNITS, 
                NODE_IRRADIANCE_SLIDER_MIN, NODE_IRRADIANCE_SLIDER_MAX);

            voltageMeter = new OpcItemMeter(session, NODE_VOLTAGE_METER_VALUE, NODE_VOLTAGE_METER_UNITS);

            currentMeter = new OpcItemMeter(session, NODE_CURRENT_METER_VALUE, NODE_CURRENT_METER_UNITS);
            
            powerMeter = new OpcItemMeter(session, NODE_POWER_METER_VALUE, NODE_POWER_METER_UNITS);

            energyMeter = new OpcItemMeter(session, NODE_ENERGY_METER_VALUE, NODE_ENERGY_METER_UNITS);

            temperatureMeter = new OpcItemMeter(session, NODE_TEMPERATURE_METER_VALUE, NODE_TEMPERATURE_METER_UNITS);

            overheatLed = new OpcItemLed(session, NODE_OVERHEAT_LED_VALUE);

            startStopSwitch = new OpcItemSwitch(session, NODE_STARTED_VALUE);
 
            // Runs after every field is assigned, so anything it does with them sees the full set
            // of items.
            AddControlToList();
        }
        
        #region Methods in IDataInstrument

        /// <summary>
        /// Each call fills a new DataApp through CopyAllTo and returns only its PowerSupply, so the
        /// result is separate from this OPC-bound instance.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp app = new DataApp();

            CopyAllTo(app);

            return app.PowerSupply;
        }
        #endregion

    }
}
