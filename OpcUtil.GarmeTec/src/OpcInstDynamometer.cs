/*
 * Binds a dynamometer instrument to an OPC UA server. Each control field inherited from
 * DataInstDynamometer gets an OPC item tied to string node ids in namespace 2 through one shared
 * Session. Knobs and sliders both use four nodes (value, units, min, max), meters use two, and the
 * overheat LED and start/stop switch use one each. The constructor builds all items before calling
 * AddControlToList, and ConvertOpcToData returns the Dynamometer part of a freshly filled DataApp.
 */
using RaltaLia.Instruments;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Marks the type for runtime serialization; the session is only handed to the items and not
    /// stored in a field of this class.
    /// </summary>
    [System.Serializable]
    public class OpcInstDynamometer : DataInstDynamometer
    {
        #region Nodes

        /// <summary>
        /// Each knob needs all four ids, since the knob item built below is given the value node
        /// plus its units, min and max nodes.
        /// </summary>
        public const string NODE_TORQUE_KNOB_VALUE = "ns=2;s=Dynamometer_Torque_Knob_Value";
        public const string NODE_TORQUE_KNOB_UNITS = "ns=2;s=Dynamometer_Torque_Knob_Units";
        public const string NODE_TORQUE_KNOB_MIN = "ns=2;s=Dynamometer_Torque_Knob_Min";
        public const string NODE_TORQUE_KNOB_MAX = "ns=2;s=Dynamometer_Torque_Knob_Max";

        public const string NODE_SPEED_KNOB_VALUE = "ns=2;s=Dynamometer_Speed_Knob_Value";
        public const string NODE_SPEED_KNOB_UNITS = "ns=2;s=Dynamometer_Speed_Knob_Units";
        public const string NODE_SPEED_KNOB_MIN = "ns=2;s=Dynamometer_Speed_Knob_Min";
        public const string NODE_SPEED_KNOB_MAX = "ns=2;s=Dynamometer_Speed_Knob_Max";

        /// <summary>
        /// Slider ids keep the same four-node layout as knob ids, which is why the sliders below
        /// are built as OpcItemKnob as well.
        /// </summary>
        public const string NODE_WINDSPEED_SLIDER_VALUE = "ns=2;s=Dynamometer_WindSpeed_Slider_Value";
        public const string NODE_WINDSPEED_SLIDER_UNITS = "ns=2;s=Dynamometer_WindSpeed_Slider_Units";
        public const string NODE_WINDSPEED_SLIDER_MIN = "ns=2;s=Dynamometer_WindSpeed_Slider_Min";
        public const string NODE_WINDSPEED_SLIDER_MAX = "ns=2;s=Dynamometer_WindSpeed_Slider_Max";

        public const string NODE_VANESPEED_SLIDER_VALUE = "ns=2;s=Dynamometer_VaneSpeed_Slider_Value";
        public const string NODE_VANESPEED_SLIDER_UNITS = "ns=2;s=Dynamometer_VaneSpeed_Slider_Units";
        public const string NODE_VANESPEED_SLIDER_MIN = "ns=2;s=Dynamometer_VaneSpeed_Slider_Min";
        public const string NODE_VANESPEED_SLIDER_MAX = "ns=2;s=Dynamometer_VaneSpeed_Slider_Max";


        public const string NODE_FUELRACKPOSITION_SLIDER_VALUE = "ns=2;s=Dynamometer_FuelRackPosition_Slider_Value";
        public const string NODE_FUELRACKPOSITION_SLIDER_UNITS = "ns=2;s=Dynamometer_FuelRackPosition_Slider_Units";
        public const string NODE_FUELRACKPOSITION_SLIDER_MIN = "ns=2;s=Dynamometer_FuelRackPosition_Slider_Min";
        public const string NODE_FUELRACKPOSITION_SLIDER_MAX = "ns=2;s=Dynamometer_FuelRackPosition_Slider_Max";

        


        /// <summary>
        /// Meters read back values through a value node and a units node only; no range node is
        /// given for them.
        /// </summary>
        public const string NODE_VANEOPENING_METER_VALUE = "ns=2;s=Dynamometer_VaneOpening_Meter_Value";
        public const string NODE_VANEOPENING_METER_UNITS = "ns=2;s=Dynamometer_VaneOpening_Meter_Units";

        public const string NODE_SPEED_METER_VALUE = "ns=2;s=Dynamometer_Speed_Meter_Value";
        public const string NODE_SPEED_METER_UNITS = "ns=2;s=Dynamometer_Speed_Meter_Units";

        /// <summary>
        /// From torque on, the meter ids drop the word Meter, so constant names and node names do
        /// not follow one pattern and each string must be checked against the server.
        /// </summary>
        public const string NODE_TORQUE_METER_VALUE = "ns=2;s=Dynamometer_Torque_Value";
        public const string NODE_TORQUE_METER_UNITS = "ns=2;s=Dynamometer_Torque_Units";
        
        public const string NODE_POWER_METER_VALUE = "ns=2;s=Dynamometer_Power_Value";
        public const string NODE_POWER_METER_UNITS = "ns=2;s=Dynamometer_Power_Units";

        public const string NODE_ENERGY_METER_VALUE = "ns=2;s=Dynamometer_Energy_Value";
        public const string NODE_ENERGY_METER_UNITS = "ns=2;s=Dynamometer_energy_Units";
        
        public const string NODE_TEMPERATURE_METER_VALUE = "ns=2;s=Dynamometer_Temperature_Value";
        public const string NODE_TEMPERATURE_METER_UNITS = "ns=2;s=Dynamometer_Temperature_Units";

        public const string NODE_FUELRACKPOSITION_METER_VALUE = "ns=2;s=Dynamometer_FuelRackPosition_Value";
        public const string NODE_FUELRACKPOSITION_METER_UNITS = "ns=2;s=Dynamometer_FuelRackPosition_Units";


        /// <summary>
        /// The overheat indicator and the run state each sit on one node.
        /// </summary>
        public const string NODE_OVERHEAT_LED_VALUE = "ns=2;s=Dynamometer_Overheat_Led";

        public const string NODE_STARTED_VALUE = "ns=2;s=Dynamometer_Started";
        
        #endregion Nodes

        /// <summary>
        /// Every item gets the same session, so all controls of this instrument go through one
        /// connection to the server.
        /// </summary>
        public OpcInstDynamometer(Session session)
        {
            torqueKnob = new OpcItemKnob(session, NODE_TORQUE_KNOB_VALUE, NODE_TORQUE_KNOB_UNITS, 
                NODE_TORQUE_KNOB_MIN, NODE_TORQUE_KNOB_MAX);

            speedKnob = new OpcItemKnob(session, NODE_SPEED_KNOB_VALUE, NODE_SPEED_KNOB_UNITS, 
                NODE_SPEED_KNOB_MIN, NODE_SPEED_KNOB_MAX);
            
            // The wind-speed, vane-speed and fuel-rack sliders are created as knob items, so they
            // get the same value, units, min and max handling as the two knobs above.
            windSpeedSlider = new OpcItemKnob(session, NODE_WINDSPEED_SLIDER_VALUE, NODE_WINDSPEED_SLIDER_UNITS, 
                NODE_WINDSPEED_SLIDER_MIN, NODE_WINDSPEED_SLIDER_MAX);

            vaneSpeedSlider = new OpcItemKnob(session, NODE_VANESPEED_SLIDER_VALUE, NODE_VANESPEED_SLIDER_UNITS, 
                NODE_VANESPEED_SLIDER_MIN, NODE_VANESPEED_SLIDER_MAX);

            fuelRackPositionSlider = new OpcItemKnob(session, NODE_FUELRACKPOSITION_SLIDER_VALUE, NODE_FUELRACKPOSITION_SLIDER_UNITS,
                NODE_FUELRACKPOSITION_SLIDER_MIN, NODE_FUELRACKPOSITION_SLIDER_MAX);

            vaneOpeningMeter = new OpcItemMeter(session, NODE_VANEOPENING_METER_VALUE, NODE_VANEOPENING_METER_UNITS);

            speedMeter = new OpcItemMeter(session, NODE_SPEED_METER_VALUE, NODE_SPEED_METER_UNITS);

            torqueMeter = new OpcItemMeter(session, NODE_TORQUE_METER_VALUE, NODE_TORQUE_METER_UNITS);

            powerMeter = new OpcItemMeter(session, NODE_POWER_METER_VALUE, NODE_POWER_METER_UNITS);

            energyMeter = new OpcItemMeter(session, NODE_ENERGY_METER_VALUE, NODE_ENERGY_METER_UNITS);

            temperatureMeter = new OpcItemMeter(session, NODE_TEMPERATURE_METER_VALUE, NODE_TEMPERATURE_METER_UNITS);

            fuelRackPositionMeter = new OpcItemMeter(session, NODE_FUELRACKPOSITION_METER_VALUE, NODE_FUELRACKPOSITION_METER_UNITS);

            // The LED takes one node and is built as its own item type, separate from the switch
            // below.
            overheatLed = new OpcItemLed(session, NODE_OVERHEAT_LED_VALUE);

            startStopSwitch = new OpcItemSwitch(session, NODE_STARTED_VALUE);
  
            // Called only after every item field is set, so whatever it does with the fields sees
            // all fifteen items.
            AddControlToList();
        }

        #region Methods in IDataInstrument

        /// <summary>
        /// Makes a new DataApp on each call, lets CopyAllTo fill it and returns only its
        /// Dynamometer, dropping the rest of the app.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp app = new DataApp();

            CopyAllTo(app);

            return app.Dynamometer;
        }
        #endregion

    }
}
