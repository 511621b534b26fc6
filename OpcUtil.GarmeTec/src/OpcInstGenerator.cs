/*
 * Binds the generator instrument's controls to nodes on an OPC UA server. The constructor takes
 * one live Session and wraps NodeId strings into OPC item objects of the matching kind: meters,
 * LEDs, a switch, knobs and a combo box. It stores them in fields inherited from DataInstGenerator
 * and then calls AddControlToList. ConvertOpcToData later turns the instance back into the plain
 * data form by copying everything into a new DataApp and returning its Generator part. Every item
 * built here receives the same session reference, so they all use one server connection.
 */
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;
using System;

namespace OpcUtil.GarmeTec {
	[Serializable]
	public class OpcInstGenerator : DataInstGenerator{
		/// <summary>
		/// Each string is an OPC UA NodeId in text form: ns=2 picks namespace index 2 and s= gives
		/// a string identifier, so the server node is found by this exact text. Changing a value
		/// here changes which node is read, even if the constant's name stays the same. Meter nodes
		/// come in Value/Units pairs.
		/// </summary>
		public const string NODE_GENVOLTAGE_METER_VALUE="ns=2;s=Generator_GenVoltage_Meter_Value";
		public const string NODE_GENVOLTAGE_METER_UNITS="ns=2;s=Generator_GenVoltage_Meter_Units";
		public const string NODE_GENFREQUENCY_METER_VALUE="ns=2;s=Generator_GenFrequency_Meter_Value";
		public const string NODE_GENFREQUENCY_METER_UNITS="ns=2;s=Generator_GenFrequency_Meter_Units";
		public const string NODE_SPEED_METER_VALUE="ns=2;s=Generator_Speed_Meter_Value";
		public const string NODE_SPEED_METER_UNITS="ns=2;s=Generator_Speed_Meter_Units";
		public const string NODE_PGEN_METER_VALUE="ns=2;s=Generator_PGen_Meter_Value";
		public const string NODE_PGEN_METER_UNITS="ns=2;s=Generator_PGen_Meter_Units";
		public const string NODE_QGEN_METER_VALUE="ns=2;s=Generator_QGen_Meter_Value";
		public const string NODE_QGEN_METER_UNITS="ns=2;s=Generator_QGen_Meter_Units";
		public const string NODE_GRIDVOLTAGE_METER_VALUE="ns=2;s=Generator_GridVoltage_Meter_Value";
		public const string NODE_GRIDVOLTAGE_METER_UNITS="ns=2;s=Generator_GridVoltage_Meter_Units";
		public const string NODE_FILEDCURRENT_METER_VALUE="ns=2;s=Generator_FieldCurrent_Meter_Value";
		public const string NODE_FIELDCURRENT_METER_UNITS="ns=2;s=Generator_FieldCurrent_Meter_Units";
		public const string NODE_FIRINGANGLE_METER_VALUE="ns=2;s=Generator_FiringAngle_Value";
		public const string NODE_FIRINGANGLE_METER_UNITS="ns=2;s=Generator_FiringAngle_Units";
		/// <summary>
		/// LEDs have one node each, with no units or range, which matches the single-node
		/// OpcItemLed constructor used below.
		/// </summary>
		public const string NODE_EGENLIVE_LED_VALUE="ns=2;s=Generator_EGenLive_Led";
		public const string NODE_EBUSLIVE_LED_VALUE="ns=2;s=Generator_EBusLive_Led";
		public const string NODE_EGENDEAD_LED_VALUE="ns=2;s=Generator_EGenDead_Led";
		public const string NODE_EBUSDEAD_LED_VALUE="ns=2;s=Generator_EBusDead_Led";
		public const string NODE_DELTAE_LED_VALUE="ns=2;s=Generator_DeltaE_Led";
		public const string NODE_DELTAF_LED_VALUE="ns=2;s=Generator_DeltaF_Led";
		public const string NODE_DELTAPHI_LED_VALUE="ns=2;s=Generator_DelatPhi_Led";
		public const string NODE_TCB_LED_VALUE="ns=2;s=Generator_TCb_Led";
		public const string NODE_TDEAD_LED_VALUE="ns=2;s=Generator_TDead_Led";
		public const string NODE_SYNC_LED_VALUE="ns=2;s=Generator_Sync_Led";
		/// <summary>
		/// The run state is a single node, wrapped by OpcItemSwitch as startStopSwitch.
		/// </summary>
		public const string NODE_STARTED_VALUE="ns=2;s=Generator_Started_Switch";
		/// <summary>
		/// Each knob uses four nodes: current value, units, and the Min and Max of its range.
		/// OpcItemKnob receives them in that order.
		/// </summary>
		public const string NODE_SPEED_COMMAND_KNOB_VALUE="ns=2;s=Generator_SpeedCommand_Knob_Value";
		public const string NODE_SPEED_COMMAND_KNOB_UNITS="ns=2;s=Generator_SpeedCommand_Knob_Units";
		public const string NODE_SPEED_COMMAND_KNOB_MIN="ns=2;s=Generator_SpeedCommand_Knob_Min";
		public const string NODE_SPEED_COMMAND_KNOB_MAX="ns=2;s=Generator_SpeedCommand_Knob_Max";
		public const string NODE_SPEED_DROOP_KNOB_VALUE="ns=2;s=Generator_SpeedDroop_Knob_Value";
		public const string NODE_SPEED_DROOP_KNOB_UNITS="ns=2;s=Generator_SpeedDroop_Knob_Units";
		public const string NODE_SPEED_DROOP_KNOB_MIN="ns=2;s=Generator_SpeedDroop_Knob_Min";
		public const string NODE_SPEED_DROOP_KNOB_MAX="ns=2;s=Generator_SpeedDroop_Knob_Max";
		public const string NODE_VOLTAGE_COMMAND_KNOB_VALUE="ns=2;s=Generator_VoltageCommand_Knob_Value";
		public const string NODE_VOLTAGE_COMMAND_KNOB_UNITS="ns=2;s=Generator_VoltageCommand_Knob_Units";
		public const string NODE_VOLTAGE_COMMAND_KNOB_MIN="ns=2;s=Generator_VoltageCommand_Knob_Min";
		public const string NODE_VOLTAGE_COMMAND_KNOB_MAX="ns=2;s=Generator_VoltageCommand_Knob_Max";
		public const string NODE_VOLTAGE_DROOP_KNOB_VALUE="ns=2;s=Generator_VoltageDroop_Knob_Value";
		public const string NODE_VOLTAGE_DROOP_KNOB_UNITS="ns=2;s=Generator_VoltageDroop_Knob_Units";
		public const string NODE_VOLTAGE_DROOP_KNOB_MIN="ns=2;s=Generator_VoltageDroop_Knob_Min";
		public const string NODE_VOLTAGE_DROOP_KNOB_MAX="ns=2;s=Generator_VoltageDroop_Knob_Max";
		public const string NODE_VOLTAGE_RAMP_KNOB_VALUE="ns=2;s=Generator_VoltageRamp_Knob_Value";
		public const string NODE_VOLTAGE_RAMP_KNOB_UNITS="ns=2;s=Generator_VoltageRamp_Knob_Units";
		public const string NODE_VOLTAGE_RAMP_KNOB_MIN="ns=2;s=Generator_VoltageRamp_Knob_Min";
		public const string NODE_VOLTAGE_RAMP_KNOB_MAX="ns=2;s=Generator_VoltageRamp_Knob_Max";
		/// <summary>
		/// The relay output selector is one node, wrapped by OpcItemComboBox rather than a meter or
		/// knob.
		/// </summary>
		public const string NODE_RELAY_OUTPUT_COMBOBOX_VALUE="ns=2;s=Generator_RelayOutput_SettingInt_Value";


		/// <summary>
		/// Builds all 25 controls: 8 meters, 10 LEDs, 1 switch, 5 knobs and 1 combo box. Each one
		/// is given the same session, so that session must be usable for every item.
		/// </summary>
		public OpcInstGenerator(Session session){
			// Argument order matters for every item: the value node comes first, then the units
			// node. Knobs then take their Min and Max nodes. Swapping two of them would bind a
			// control to the wrong node.
			this.genVoltageMeter=new OpcItemMeter(session, NODE_GENVOLTAGE_METER_VALUE, NODE_GENVOLTAGE_METER_UNITS);
			this.genFrequencyMeter=new OpcItemMeter(session, NODE_GENFREQUENCY_METER_VALUE, NODE_GENFREQUENCY_METER_UNITS);
			this.speedMeter=new OpcItemMeter(session, NODE_SPEED_METER_VALUE, NODE_SPEED_METER_UNITS);
			this.pGenMeter=new OpcItemMeter(session, NODE_PGEN_METER_VALUE, NODE_PGEN_METER_UNITS);
			this.qGenMeter=new OpcItemMeter(session, NODE_QGEN_METER_VALUE, NODE_QGEN_METER_UNITS);
			this.gridVoltageMeter=new OpcItemMeter(session, NODE_GRIDVOLTAGE_METER_VALUE, NODE_GRIDVOLTAGE_METER_UNITS);
			this.fieldCurrentMeter=new OpcItemMeter(session, NODE_FILEDCURRENT_METER_VALUE, NODE_FIELDCURRENT_METER_UNITS);
			this.firingAngleMeter=new OpcItemMeter(session, NODE_FIRINGANGLE_METER_VALUE, NODE_FIRINGANGLE_METER_UNITS);
			this.eGenLiveLed=new OpcItemLed(session, NODE_EGENLIVE_LED_VALUE);
			this.eBusLiveLed=new OpcItemLed(session, NODE_EBUSLIVE_LED_VALUE);
			this.eGenDeadLed=new OpcItemLed(session, NODE_EGENDEAD_LED_VALUE);
			this.eBusDeadLed=new OpcItemLed(session, NODE_EBUSDEAD_LED_VALUE);
			this.deltaELed=new OpcItemLed(session, NODE_DELTAE_LED_VALUE);
			this.deltaFLed=new OpcItemLed(session, NODE_DELTAF_LED_VALUE);
			this.deltaPhiLed=new OpcItemLed(session, NODE_DELTAPHI_LED_VALUE);
			this.tCbLed=new OpcItemLed(session, NODE_TCB_LED_VALUE);
			this.tDeadLed=new OpcItemLed(session, NODE_TDEAD_LED_VALUE);
			this.syncLed=new OpcItemLed(session, NODE_SYNC_LED_VALUE);
			this.startStopSwitch=new OpcItemSwitch(session, NODE_STARTED_VALUE);
			this.speedCommandKnob=new OpcItemKnob(session, NODE_SPEED_COMMAND_KNOB_VALUE, NODE_SPEED_COMMAND_KNOB_UNITS, NODE_SPEED_COMMAND_KNOB_MIN, NODE_SPEED_COMMAND_KNOB_MAX);
			this.speedDroopKnob=new OpcItemKnob(session, NODE_SPEED_DROOP_KNOB_VALUE, NODE_SPEED_DROOP_KNOB_UNITS, NODE_SPEED_DROOP_KNOB_MIN, NODE_SPEED_DROOP_KNOB_MAX);
			this.voltageCommandKnob=new OpcItemKnob(session, NODE_VOLTAGE_COMMAND_KNOB_VALUE, NODE_VOLTAGE_COMMAND_KNOB_UNITS, NODE_VOLTAGE_COMMAND_KNOB_MIN, NODE_VOLTAGE_COMMAND_KNOB_MAX);
			this.voltageDroopKnob=new OpcItemKnob(session, NODE_VOLTAGE_DROOP_KNOB_VALUE, NODE_VOLTAGE_DROOP_KNOB_UNITS, NODE_VOLTAGE_DROOP_KNOB_MIN, NODE_VOLTAGE_DROOP_KNOB_MAX);
			this.voltageRampKnob=new OpcItemKnob(session, NODE_VOLTAGE_RAMP_KNOB_VALUE, NODE_VOLTAGE_RAMP_KNOB_UNITS, NODE_VOLTAGE_RAMP_KNOB_MIN, NODE_VOLTAGE_RAMP_KNOB_MAX);
			// Last control assignment; any new control should also be assigned before the
			// AddControlToList call below.
			this.relayOutputComboBox=new OpcItemComboBox(session, NODE_RELAY_OUTPUT_COMBOBOX_VALUE);

			// Runs only after every control field has been assigned, so the inherited
			// AddControlToList works on fully populated fields.
			this.AddControlToList();
		}


		/// <summary>
		/// Produces the plain data form of this generator. A new DataApp is built on each call and
		/// filled by the inherited CopyAllTo. Only its Generator member is returned, and the rest
		/// of that DataApp is dropped.
		/// </summary>
		public override IDataInstrument ConvertOpcToData(){
			var dataApp=new DataApp();
			this.CopyAllTo(dataApp);
			return dataApp.Generator;
		}
	}
}
