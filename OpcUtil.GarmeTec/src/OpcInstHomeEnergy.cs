/*
 * Binds the home energy instrument's controls to OPC UA server nodes. The constructor wraps NodeId
 * strings into OPC item objects on one shared Session: knobs, meters, LEDs and a start switch. It
 * stores them in fields inherited from DataInstHomeEnergy, then calls AddControlToList.
 * ConvertOpcToData copies the instance into a new DataApp and returns only its HomeEnergy part.
 */
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;
using System;

namespace OpcUtil.GarmeTec {
	[Serializable]
	public class OpcInstHomeEnergy : DataInstHomeEnergy{
		/// <summary>
		/// Knobs take four nodes each: value, units, Min and Max, passed to OpcItemKnob in that
		/// order.
		/// </summary>
		public const string NODE_ACTIVE_CURRENT_KNOB_VALUE="ns=2;s=HomeEnergy_ActiveCurrent_Knob_Value";
		public const string NODE_ACTIVE_CURRENT_KNOB_UNITS="ns=2;s=HomeEnergy_ActiveCurrent_Knob_Units";
		public const string NODE_ACTIVE_CURRENT_KNOB_MIN="ns=2;s=HomeEnergy_ActiveCurrent_Knob_Min";
		public const string NODE_ACTIVE_CURRENT_KNOB_MAX="ns=2;s=HomeEnergy_ActiveCurrent_Knob_Max";
		public const string NODE_REACTIVE_CURRENT_KNOB_VALUE="ns=2;s=HomeEnergy_ReactiveCurrent_Knob_Value";
		public const string NODE_REACTIVE_CURRENT_KNOB_UNITS="ns=2;s=HomeEnergy_ReactiveCurrent_Knob_Units";
		public const string NODE_REACTIVE_CURRENT_KNOB_MIN="ns=2;s=HomeEnergy_ReactiveCurrent_Knob_Min";
		public const string NODE_REACTIVE_CURRENT_KNOB_MAX="ns=2;s=HomeEnergy_ReactiveCurrent_Knob_Max";
		/// <summary>
		/// Meter nodes are Value/Units pairs, with the value node given first to OpcItemMeter.
		/// </summary>
		public const string NODE_DUTYCYCLE_METER_VALUE="ns=2;s=HomeEnergy_DutyCycle_Value";
		public const string NODE_DUTYCYCLE_METER_UNITS="ns=2;s=HomeEnergy_DutyCycle_Units";
		public const string NODE_DC_BUS_VOLTAGE_METER_VALUE="ns=2;s=HomeEnergy_DcBusVoltage_Value";
		public const string NODE_DC_BUS_VOLTAGE_METER_UNITS="ns=2;s=HomeEnergy_DcBusVoltage_Units";
		public const string NODE_BATTERY_VOLTAGE_METER_VALUE="ns=2;s=HomeEnergy_BatteryVoltage_Value";
		public const string NODE_BATTERY_VOLTAGE_METER_UNITS="ns=2;s=HomeEnergy_BatteryVoltage_Units";
		public const string NODE_INPUT_VOLTAGE_METER_VALUE="ns=2;s=HomeEnergy_InputVoltage_Value";
		public const string NODE_INPUT_VOLTAGE_METER_UNITS="ns=2;s=HomeEnergy_InputVoltage_Units";
		public const string NODE_INPUT_CURRENT_METER_VALUE="ns=2;s=HomeEnergy_InputCurrent_Value";
		public const string NODE_INPUT_CURRENT_METER_UNITS="ns=2;s=HomeEnergy_InputCurrent_Units";
		public const string NODE_INPUT_POWER_METER_VALUE="ns=2;s=HomeEnergy_InputPower_Value";
		public const string NODE_INPUT_POWER_METER_UNITS="ns=2;s=HomeEnergy_InputPower_Units";
		public const string NODE_INPUT_ENERGY_METER_VALUE="ns=2;s=HomeEnergy_InputEnergy_Value";
		public const string NODE_INPUT_ENERGY_METER_UNITS="ns=2;s=HomeEnergy_InputEnergy_Units";
		/// <summary>
		/// The two LEDs each have a single node.
		/// </summary>
		public const string NODE_OVERLOAD_LED_VALUE="ns=2;s=HomeEnergy_OverloadLed";
		public const string NODE_MPPTSEARCHING_LED_VALUE="ns=2;s=HomeEnergy_MpptSearchingLed";
		/// <summary>
		/// A single node holding the run state; it feeds the startStopToggle field through
		/// OpcItemSwitch.
		/// </summary>
		public const string NODE_STARTED_VALUE="ns=2;s=HomeEnergy_Started";


		/// <summary>
		/// Creates 12 controls: 2 knobs, 7 meters, 2 LEDs and 1 switch, all on the same session.
		/// </summary>
		public OpcInstHomeEnergy(Session session){
			this.activeCurrentKnob=new OpcItemKnob(session, NODE_ACTIVE_CURRENT_KNOB_VALUE, NODE_ACTIVE_CURRENT_KNOB_UNITS, NODE_ACTIVE_CURRENT_KNOB_MIN, NODE_ACTIVE_CURRENT_KNOB_MAX);
			this.reactiveCurrentKnob=new OpcItemKnob(session, NODE_REACTIVE_CURRENT_KNOB_VALUE, NODE_REACTIVE_CURRENT_KNOB_UNITS, NODE_REACTIVE_CURRENT_KNOB_MIN, NODE_REACTIVE_CURRENT_KNOB_MAX);
			this.dutyCycleMeter=new OpcItemMeter(session, NODE_DUTYCYCLE_METER_VALUE, NODE_DUTYCYCLE_METER_UNITS);
			this.dcBusVoltageMeter=new OpcItemMeter(session, NODE_DC_BUS_VOLTAGE_METER_VALUE, NODE_DC_BUS_VOLTAGE_METER_UNITS);
			this.batteryVoltageMeter=new OpcItemMeter(session, NODE_BATTERY_VOLTAGE_METER_VALUE, NODE_BATTERY_VOLTAGE_METER_UNITS);
			this.inputVoltageMeter=new OpcItemMeter(session, NODE_INPUT_VOLTAGE_METER_VALUE, NODE_INPUT_VOLTAGE_METER_UNITS);
			this.inputCurrentMeter=new OpcItemMeter(session, NODE_INPUT_CURRENT_METER_VALUE, NODE_INPUT_CURRENT_METER_UNITS);
			this.inputPowerMeter=new OpcItemMeter(session, NODE_INPUT_POWER_METER_VALUE, NODE_INPUT_POWER_METER_UNITS);
			this.inputEnergyMeter=new OpcItemMeter(session, NODE_INPUT_ENERGY_METER_VALUE, NODE_INPUT_ENERGY_METER_UNITS);
			this.overloadLed=new OpcItemLed(session, NODE_OVERLOAD_LED_VALUE);
			this.mpptSearchingLed=new OpcItemLed(session, NODE_MPPTSEARCHING_LED_VALUE);
			// The field here is named startStopToggle, but it receives the same OpcItemSwitch kind
			// as the other instruments' start switches.
			this.startStopToggle=new OpcItemSwitch(session, NODE_STARTED_VALUE);

			// Called after all 12 fields are set, so AddControlToList works on populated fields;
			// new controls go above it.
			this.AddControlToList();
		}


		/// <summary>
		/// Each call builds a fresh DataApp, fills it through CopyAllTo and returns only the
		/// HomeEnergy member.
		/// </summary>
		public override IDataInstrument ConvertOpcToData(){
			var dataApp=new DataApp();
			this.CopyAllTo(dataApp);
			return dataApp.HomeEnergy;
		}
	}
}
