/*
 * Binds the PWM rectifier's controls, readouts, MPPT indicator, start switch and error text to
 * nodes on an OPC UA server. It can also hand those values over as a plain data instrument. The
 * constructor turns each group of node ids into an item object on one session: knobs and input
 * boxes take value, units, min and max ids, meters take value and units, and the combo box, LED,
 * switch and text take a single id. Each item lands in an inherited field before AddControlToList
 * is called. ConvertOpcToData copies this instance into a fresh DataApp and returns only its
 * PwmRectifier member.
 */
using System;


using RaltaLia.Instruments;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// Serializable marks instances for the runtime serializer. All item fields set in the
	/// constructor come from DataInstPwmRectifier or above, since this class declares only node id
	/// constants, the constructor and the conversion method.
	/// </summary>
	[Serializable()]
	public class OpcInstPwmRectifier : DataInstPwmRectifier
	{

		#region Constants

		//
		// Knobs General:
		//
		public const string NODE_ACTIVECURRENT_KNOB_VALUE = "ns=2;s=PwmRectifier_ActiveCurrent_Knob_Value";
		/// <summary>
		/// Every id carries the PwmRectifier_ prefix. Constants here with the same C# names as in
		/// the PMSM class, such as NODE_DUTYCYCLE_KNOB_VALUE, therefore point at different server
		/// nodes, because each is resolved through its own class.
		/// </summary>
		public const string NODE_ACTIVECURRENT_KNOB_UNITS = "ns=2;s=PwmRectifier_ActiveCurrent_Knob_Units";
		public const string NODE_ACTIVECURRENT_KNOB_MIN = "ns=2;s=PwmRectifier_ActiveCurrent_Knob_Min";
		public const string NODE_ACTIVECURRENT_KNOB_MAX = "ns=2;s=PwmRectifier_ActiveCurrent_Knob_Max";

		public const string NODE_REACTIVECURRENT_KNOB_VALUE = "ns=2;s=PwmRectifier_ReactiveCurrent_Knob_Value";
		public const string NODE_REACTIVECURRENT_KNOB_UNITS = "ns=2;s=PwmRectifier_ReactiveCurrent_Knob_Units";
		public const string NODE_REACTIVECURRENT_KNOB_MIN = "ns=2;s=PwmRectifier_ReactiveCurrent_Knob_Min";
		public const string NODE_REACTIVECURRENT_KNOB_MAX = "ns=2;s=PwmRectifier_ReactiveCurrent_Knob_Max";

		public const string NODE_DUTYCYCLE_KNOB_VALUE = "ns=2;s=PwmRectifier_DutyCycle_Knob_Value";
		public const string NODE_DUTYCYCLE_KNOB_UNITS = "ns=2;s=PwmRectifier_DutyCycle_Knob_Units";
		public const string NODE_DUTYCYCLE_KNOB_MIN = "ns=2;s=PwmRectifier_DutyCycle_Knob_Min";
		public const string NODE_DUTYCYCLE_KNOB_MAX = "ns=2;s=PwmRectifier_DutyCycle_Knob_Max";

		/// <summary>
		/// The active power limit group sits among the knobs but is named an input box. It is built
		/// as an OpcItemKnob further down, after the reference input boxes.
		/// </summary>
		public const string NODE_ACTIVEPOWERLIMIT_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_ActivePowerLimit_InputBox_Value";
		public const string NODE_ACTIVEPOWERLIMIT_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_ActivePowerLimit_InputBox_Units";
		public const string NODE_ACTIVEPOWERLIMIT_INPUTBOX_MIN = "ns=2;s=PwmRectifier_ActivePowerLimit_InputBox_Min";
		public const string NODE_ACTIVEPOWERLIMIT_INPUTBOX_MAX = "ns=2;s=PwmRectifier_ActivePowerLimit_InputBox_Max";

		/// <summary>
		/// This reactive power command is a knob with its own node set, separate from the PMSM
		/// class's reactive power command input box.
		/// </summary>
		public const string NODE_REACTIVEPOWERCOMMAND_KNOB_VALUE = "ns=2;s=PwmRectifier_ReactivePowerCommand_Knob_Value";
		public const string NODE_REACTIVEPOWERCOMMAND_KNOB_UNITS = "ns=2;s=PwmRectifier_ReactivePowerCommand_Knob_Units";
		public const string NODE_REACTIVEPOWERCOMMAND_KNOB_MIN = "ns=2;s=PwmRectifier_ReactivePowerCommand_Knob_Min";
		public const string NODE_REACTIVEPOWERCOMMAND_KNOB_MAX = "ns=2;s=PwmRectifier_ReactivePowerCommand_Knob_Max";

		//
		// ComboBoxes:
		//
		public const string NODE_CONTROLTYPE_COMBOBOX_VALUE = "ns=2;s=PwmRectifier_ControlType_ComboBox_Value";

		//
		// Input Boxes:
		//
		public const string NODE_NOMINALFREQ_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_NominalFreq_InputBox_Value";
		/// <summary>
		/// Input boxes use the same four-node pattern as knobs, which lets the constructor build
		/// them with the knob item type.
		/// </summary>
		public const string NODE_NOMINALFREQ_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_NominalFreq_InputBox_Units";
		public const string NODE_NOMINALFREQ_INPUTBOX_MIN = "ns=2;s=PwmRectifier_NominalFreq_InputBox_Min";
		public const string NODE_NOMINALFREQ_INPUTBOX_MAX = "ns=2;s=PwmRectifier_NominalFreq_InputBox_Max";

		public const string NODE_REFVOLTAGE_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_RefVoltage_InputBox_Value";
		public const string NODE_REFVOLTAGE_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_RefVoltage_InputBox_Units";
		public const string NODE_REFVOLTAGE_INPUTBOX_MIN = "ns=2;s=PwmRectifier_RefVoltage_InputBox_Min";
		public const string NODE_REFVOLTAGE_INPUTBOX_MAX = "ns=2;s=PwmRectifier_RefVoltage_InputBox_Max";

		public const string NODE_REFVOLTAGERAMP_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_RefVoltageRamp_InputBox_Value";
		public const string NODE_REFVOLTAGERAMP_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_RefVoltageRamp_InputBox_Units";
		public const string NODE_REFVOLTAGERAMP_INPUTBOX_MIN = "ns=2;s=PwmRectifier_RefVoltageRamp_InputBox_Min";
		public const string NODE_REFVOLTAGERAMP_INPUTBOX_MAX = "ns=2;s=PwmRectifier_RefVoltageRamp_InputBox_Max";

		public const string NODE_REFACTIVEPOWER_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_RefActivePower_InputBox_Value";
		public const string NODE_REFACTIVEPOWER_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_RefActivePower_InputBox_Units";
		public const string NODE_REFACTIVEPOWER_INPUTBOX_MIN = "ns=2;s=PwmRectifier_RefActivePower_InputBox_Min";
		public const string NODE_REFACTIVEPOWER_INPUTBOX_MAX = "ns=2;s=PwmRectifier_RefActivePower_InputBox_Max";

		public const string NODE_REFREACTIVEPOWER_INPUTBOX_VALUE = "ns=2;s=PwmRectifier_RefReactivePower_InputBox_Value";
		public const string NODE_REFREACTIVEPOWER_INPUTBOX_UNITS = "ns=2;s=PwmRectifier_RefReactivePower_InputBox_Units";
		public const string NODE_REFREACTIVEPOWER_INPUTBOX_MIN = "ns=2;s=PwmRectifier_RefReactivePower_InputBox_Min";
		public const string NODE_REFREACTIVEPOWER_INPUTBOX_MAX = "ns=2;s=PwmRectifier_RefReactivePower_InputBox_Max";

		//
		// Gadgets:
		//
		public const string NODE_BATTERYVOLTAGE_METER_VALUE = "ns=2;s=PwmRectifier_BatteryVoltage_Meter_Value";
		/// <summary>
		/// Each meter has only a value node and a units node, so it is never given min or max ids.
		/// </summary>
		public const string NODE_BATTERYVOLTAGE_METER_UNITS = "ns=2;s=PwmRectifier_BatteryVoltage_Meter_Units";

		public const string NODE_BATTERYCURRENT_METER_VALUE = "ns=2;s=PwmRectifier_BatteryCurrent_Meter_Value";
		public const string NODE_BATTERYCURRENT_METER_UNITS = "ns=2;s=PwmRectifier_BatteryCurrent_Meter_Units";

		public const string NODE_BATTERYPOWER_METER_VALUE = "ns=2;s=PwmRectifier_BatteryPower_Meter_Value";
		public const string NODE_BATTERYPOWER_METER_UNITS = "ns=2;s=PwmRectifier_BatteryPower_Meter_Units";

		public const string NODE_DCBUSVOLTAGE_METER_VALUE = "ns=2;s=PwmRectifier_DcBusVoltage_Meter_Value";
		public const string NODE_DCBUSVOLTAGE_METER_UNITS = "ns=2;s=PwmRectifier_DcBusVoltage_Meter_Units";

		public const string NODE_DCBUSPOWER_METER_VALUE = "ns=2;s=PwmRectifier_DcBusPower_Meter_Value";
		public const string NODE_DCBUSPOWER_METER_UNITS = "ns=2;s=PwmRectifier_DcBusPower_Meter_Units";

		public const string NODE_INPUTVOLTAGE_METER_VALUE = "ns=2;s=PwmRectifier_InputVoltage_Meter_Value";
		public const string NODE_INPUTVOLTAGE_METER_UNITS = "ns=2;s=PwmRectifier_InputVoltage_Meter_Units";

		public const string NODE_INPUTCURRENT_METER_VALUE = "ns=2;s=PwmRectifier_InputCurrent_Meter_Value";
		public const string NODE_INPUTCURRENT_METER_UNITS = "ns=2;s=PwmRectifier_InputCurrent_Meter_Units";

		public const string NODE_INPUTPOWER_METER_VALUE = "ns=2;s=PwmRectifier_InputPower_Meter_Value";
		public const string NODE_INPUTPOWER_METER_UNITS = "ns=2;s=PwmRectifier_InputPower_Meter_Units";

		public const string NODE_ACTIVEPOWER_METER_VALUE = "ns=2;s=PwmRectifier_ActivePower_Meter_Value";
		public const string NODE_ACTIVEPOWER_METER_UNITS = "ns=2;s=PwmRectifier_ActivePower_Meter_Units";

		public const string NODE_REACTIVEPOWER_METER_VALUE = "ns=2;s=PwmRectifier_ReactivePower_Meter_Value";
		public const string NODE_REACTIVEPOWER_METER_UNITS = "ns=2;s=PwmRectifier_ReactivePower_Meter_Units";

		//
		// Leds
		//
		public const string NODE_MPPT_LED_VALUE = "ns=2;s=PwmRectifier_Mppt_Led";    

		//
		// Selector Switches:
		//
		public const string NODE_TYPEFEEDING_VALUE = "ns=2;s=PwmRectifier_TypeFeeding";

		//
		// Buttons:
		//
		public const string NODE_STARTED_VALUE = "ns=2;s=PwmRectifier_Started";

		//
		// Others:
		//
		public const string NODE_ERRORMESSAGE_VALUE = "ns=2;s=PwmRectifier_ErrorMessage";

		#endregion //Constants


		/// <summary>
		/// All items share the session passed in. Each instance creates its own item objects, so
		/// two rectifier instances never hold the same item.
		/// </summary>
		public OpcInstPwmRectifier(Session session)
        {
			// The first knob is created with its ids in value, units, min, max order, matching the
			// order the constants are declared in.
			activeCurrentKnob = new OpcItemKnob(
				session,
				NODE_ACTIVECURRENT_KNOB_VALUE,
				NODE_ACTIVECURRENT_KNOB_UNITS,
				NODE_ACTIVECURRENT_KNOB_MIN,
				NODE_ACTIVECURRENT_KNOB_MAX
			);

			reactiveCurrentKnob = new OpcItemKnob(
				session,
				NODE_REACTIVECURRENT_KNOB_VALUE,
				NODE_REACTIVECURRENT_KNOB_UNITS,
				NODE_REACTIVECURRENT_KNOB_MIN,
				NODE_REACTIVECURRENT_KNOB_MAX
			);

			dutyCycleKnob = new OpcItemKnob(
				session,
				NODE_DUTYCYCLE_KNOB_VALUE,
				NODE_DUTYCYCLE_KNOB_UNITS,
				NODE_DUTYCYCLE_KNOB_MIN,
				NODE_DUTYCYCLE_KNOB_MAX
			);

			reactivePowerCommandKnob = new OpcItemKnob(
				session,
				NODE_REACTIVEPOWERCOMMAND_KNOB_VALUE,
				NODE_REACTIVEPOWERCOMMAND_KNOB_UNITS,
				NODE_REACTIVEPOWERCOMMAND_KNOB_MIN,
				NODE_REACTIVEPOWERCOMMAND_KNOB_MAX
			);

			// The control type combo box is built from its value node alone, with no units, min or
			// max ids.
			controlTypeComboBox = new OpcItemComboBox(
				session,
				NODE_CONTROLTYPE_COMBOBOX_VALUE
			);

			// Nominal frequency and the following reference boxes are OpcItemKnob items, so each
			// reads the same four kinds of node as the knobs above.
			nominalFreqInputBox = new OpcItemKnob(
				session,
				NODE_NOMINALFREQ_INPUTBOX_VALUE,
				NODE_NOMINALFREQ_INPUTBOX_UNITS,
				NODE_NOMINALFREQ_INPUTBOX_MIN,
				NODE_NOMINALFREQ_INPUTBOX_MAX
			);

			refVoltageInputBox = new OpcItemKnob(
				session,
				NODE_REFVOLTAGE_INPUTBOX_VALUE,
				NODE_REFVOLTAGE_INPUTBOX_UNITS,
				NODE_REFVOLTAGE_INPUTBOX_MIN,
				NODE_REFVOLTAGE_INPUTBOX_MAX
			);

			refVoltageRampInputBox = new OpcItemKnob(
				session,
				NODE_REFVOLTAGERAMP_INPUTBOX_VALUE,
				NODE_REFVOLTAGERAMP_INPUTBOX_UNITS,
				NODE_REFVOLTAGERAMP_INPUTBOX_MIN,
				NODE_REFVOLTAGERAMP_INPUTBOX_MAX
			);

			refActivePowerInputBox = new OpcItemKnob(
				session,
				NODE_REFACTIVEPOWER_INPUTBOX_VALUE,
				NODE_REFACTIVEPOWER_INPUTBOX_UNITS,
				NODE_REFACTIVEPOWER_INPUTBOX_MIN,
				NODE_REFACTIVEPOWER_INPUTBOX_MAX
			);

			refReactivePowerInputBox = new OpcItemKnob(
				session,
				NODE_REFREACTIVEPOWER_INPUTBOX_VALUE,
				NODE_REFREACTIVEPOWER_INPUTBOX_UNITS,
				NODE_REFREACTIVEPOWER_INPUTBOX_MIN,
				NODE_REFREACTIVEPOWER_INPUTBOX_MAX
			);

			// The active power limit is created here, after the reference boxes, although its
			// constants are listed with the knobs. Its node set is still its own four
			// ACTIVEPOWERLIMIT ids.
			activePowerLimitInputBox = new OpcItemKnob(
				session,
				NODE_ACTIVEPOWERLIMIT_INPUTBOX_VALUE,
				NODE_ACTIVEPOWERLIMIT_INPUTBOX_UNITS,
				NODE_ACTIVEPOWERLIMIT_INPUTBOX_MIN,
				NODE_ACTIVEPOWERLIMIT_INPUTBOX_MAX
			);

			// Ten meters follow: battery voltage, current and power, DC bus voltage and power,
			// input voltage, current and power, and active and reactive power. Each is bound to
			// its value and units nodes.
			batteryVoltageMeter = new OpcItemMeter(
				session,
				NODE_BATTERYVOLTAGE_METER_VALUE,
				NODE_BATTERYVOLTAGE_METER_UNITS
			);

			batteryCurrentMeter = new OpcItemMeter(
				session,
				NODE_BATTERYCURRENT_METER_VALUE,
				NODE_BATTERYCURRENT_METER_UNITS
			);

			batteryPowerMeter = new OpcItemMeter(
				session,
				NODE_BATTERYPOWER_METER_VALUE,
				NODE_BATTERYPOWER_METER_UNITS
			);

			dcBusVoltageMeter = new OpcItemMeter(
				session,
				NODE_DCBUSVOLTAGE_METER_VALUE,
				NODE_DCBUSVOLTAGE_METER_UNITS
			);

			dcBusPowerMeter = new OpcItemMeter(
				session,
				NODE_DCBUSPOWER_METER_VALUE,
				NODE_DCBUSPOWER_METER_UNITS
			);

			inputVoltageMeter = new OpcItemMeter(
				session,
				NODE_INPUTVOLTAGE_METER_VALUE,
				NODE_INPUTVOLTAGE_METER_UNITS
			);

			inputCurrentMeter = new OpcItemMeter(
				session,
				NODE_INPUTCURRENT_METER_VALUE,
				NODE_INPUTCURRENT_METER_UNITS
			);

			inputPowerMeter = new OpcItemMeter(
				session,
				NODE_INPUTPOWER_METER_VALUE,
				NODE_INPUTPOWER_METER_UNITS
			);

			activePowerMeter = new OpcItemMeter(
				session,
				NODE_ACTIVEPOWER_METER_VALUE,
				NODE_ACTIVEPOWER_METER_UNITS
			);

			reactivePowerMeter = new OpcItemMeter(
				session,
				NODE_REACTIVEPOWER_METER_VALUE,
				NODE_REACTIVEPOWER_METER_UNITS
			);

			// The MPPT indicator is an OpcItemLed bound to one node.
			mpptLed = new OpcItemLed(
				session,
				NODE_MPPT_LED_VALUE
			);

			// Start and stop share one switch node for the whole rectifier.
			startStopToggle = new OpcItemSwitch(
				session,
				NODE_STARTED_VALUE
			);

			// The error message is read through an OpcItemText bound to a single node.
			opcErrorMessage = new OpcItemText(
				session,
				NODE_ERRORMESSAGE_VALUE
			);

			// AddControlToList is called only after every item field above is assigned, so none of
			// them is still unset at that point.
			AddControlToList();
		}

		/// <summary>
		/// Each call builds a new DataApp and fills it from this instance through CopyAllTo. It
		/// returns only the PwmRectifier member; the rest of that DataApp is not handed back.
		/// </summary>
		public override IDataInstrument ConvertOpcToData()
		{
			DataApp dataApp = new DataApp();

			this.CopyAllTo(dataApp);

			return dataApp.PwmRectifier;
		}


        }
}
