using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;
using System;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// OPC instrument holding the data items related to battery module controls.
    /// </summary>
    [Serializable]
    public class OpcInstBatteryModule : DataInstBatteryModule
    {
        public const string NODE_VOLTAGE_METER_VALUE = "ns=2;s=BatteryModule_Voltage_Meter_Value";
        public const string NODE_VOLTAGE_METER_UNITS = "ns=2;s=BatteryModule_Voltage_Meter_Units";
        public const string NODE_CURRENT_METER_VALUE = "ns=2;s=BatteryModule_Current_Meter_Value";
        public const string NODE_CURRENT_METER_UNITS = "ns=2;s=BatteryModule_Current_Meter_Units";
        public const string NODE_POWER_METER_VALUE = "ns=2;s=BatteryModule_Power_Meter_Value";
        public const string NODE_POWER_METER_UNITS = "ns=2;s=BatteryModule_Power_Meter_Units";
        public const string NODE_ENERGY_METER_VALUE = "ns=2;s=BatteryModule_Energy_Meter_Value";
        public const string NODE_ENERGY_METER_UNITS = "ns=2;s=BatteryModule_Energy_Meter_Units";
        public const string NODE_TEMPERATURE_METER_VALUE = "ns=2;s=BatteryModule_Temperature_Meter_Value";
        public const string NODE_TEMPERATURE_METER_UNITS = "ns=2;s=BatteryModule_Temperature_Meter_Units";
        public const string NODE_SOCVALUE_METER_VALUE = "ns=2;s=BatteryModule_SocValue_Meter_Value";
        public const string NODE_SOCVALUE_METER_UNITS = "ns=2;s=BatteryModule_SocValue_Meter_Units";
        public const string NODE_STARTED_VALUE = "ns=2;s=BatteryModule_Started";

        /// <summary>
        /// Constructor. Initializes the various controls with the session object and node identifiers.
        /// </summary>
        /// <param name="session">The session to which members are connected to (used to get / set values).</param>
        public OpcInstBatteryModule(Session session)
        {
            // Battery module meter controls.
            this.voltageValueMeter = new OpcItemMeter(session, NODE_VOLTAGE_METER_VALUE, NODE_VOLTAGE_METER_UNITS);
            this.currentValueMeter = new OpcItemMeter(session, NODE_CURRENT_METER_VALUE, NODE_CURRENT_METER_UNITS);
            this.powerValueMeter = new OpcItemMeter(session, NODE_POWER_METER_VALUE, NODE_POWER_METER_UNITS);
            this.energyValueMeter = new OpcItemMeter(session, NODE_ENERGY_METER_VALUE, NODE_ENERGY_METER_UNITS);
            this.temperatureValueMeter = new OpcItemMeter(session, NODE_TEMPERATURE_METER_VALUE, NODE_TEMPERATURE_METER_UNITS);
            this.socValueMeter = new OpcItemMeter(session, NODE_SOCVALUE_METER_VALUE, NODE_SOCVALUE_METER_UNITS);
            this.startStopToggle = new OpcItemSwitch(session, NODE_STARTED_VALUE);

            AddControlToList();
        }


        //
        // Public methods.
        //

        /// <summary>
        /// Converts an OPC instrument to a data instrument.
        /// Primarily used in conjunction with other methods that may need to convert the other way around.
        /// </summary>
        /// <returns>The corresponding data type instrument instance of this instrument..</returns>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            return dataApp.BatteryModule;
        }
    }
}
