/*
 * Binds the PMSM instrument's controls and readouts to nodes on an OPC UA server and turns that
 * live set into a plain data instrument. The constructor builds one item object per control on the
 * given session and stores it in an inherited field. Knobs and input boxes use four node ids each,
 * meters two, and each switch and the error text one. It then calls AddControlToList.
 * ConvertOpcToData later passes this instance into a fresh DataApp through CopyAllTo and returns
 * only that DataApp's Pmsm member.
 */
using System;


using RaltaLia.Instruments;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// Serializable marks instances for the runtime serializer. Every item field the constructor
	/// assigns is inherited from DataInstPmsm or above, since none is declared in this class.
	/// </summary>
	[Serializable()]
	public class OpcInstPmsm : DataInstPmsm
	{
        #region Constants

		//
		// Knobs General:
		//
		public const string NODE_FREQUENCY_KNOB_VALUE = "ns=2;s=Pmsm_Frequency_Knob_Value";
		/// <summary>
		/// Node ids use the OPC UA text form: ns=2 picks namespace index 2 on the server and s=
		/// gives a string identifier. A knob needs one id for each of value, units, min and max.
		/// </summary>
		public const string NODE_FREQUENCY_KNOB_UNITS = "ns=2;s=Pmsm_Frequency_Knob_Units";
		public const string NODE_FREQUENCY_KNOB_MIN = "ns=2;s=Pmsm_Frequency_Knob_Min";
		public const string NODE_FREQUENCY_KNOB_MAX = "ns=2;s=Pmsm_Frequency_Knob_Max";

		public const string NODE_DUTYCYCLE_KNOB_VALUE = "ns=2;s=Pmsm_DutyCycle_Knob_Value";
		public const string NODE_DUTYCYCLE_KNOB_UNITS = "ns=2;s=Pmsm_DutyCycle_Knob_Units";
		public const string NODE_DUTYCYCLE_KNOB_MIN = "ns=2;s=Pmsm_DutyCycle_Knob_Min";
		public const string NODE_DUTYCYCLE_KNOB_MAX = "ns=2;s=Pmsm_DutyCycle_Knob_Max";

		public const string NODE_SPEED_KNOB_VALUE = "ns=2;s=Pmsm_Speed_Knob_Value";
		public const string NODE_SPEED_KNOB_UNITS = "ns=2;s=Pmsm_Speed_Knob_Units";
		public const string NODE_SPEED_KNOB_MIN = "ns=2;s=Pmsm_Speed_Knob_Min";
		public const string NODE_SPEED_KNOB_MAX = "ns=2;s=Pmsm_Speed_Knob_Max";

		//
		// Input Boxes:
		//
		public const string NODE_REACTIVEPOWERCOMMAND_INPUTBOX_VALUE = "ns=2;s=Pmsm_ReactivePowerCommand_InputBox_Value";
		/// <summary>
		/// The input box follows the same four-node value, units, min and max pattern as the knobs,
		/// so it can be built with the knob item type.
		/// </summary>
		public const string NODE_REACTIVEPOWERCOMMAND_INPUTBOX_UNITS = "ns=2;s=Pmsm_ReactivePowerCommand_InputBox_Units";
		public const string NODE_REACTIVEPOWERCOMMAND_INPUTBOX_MIN = "ns=2;s=Pmsm_ReactivePowerCommand_InputBox_Min";
		public const string NODE_REACTIVEPOWERCOMMAND_INPUTBOX_MAX = "ns=2;s=Pmsm_ReactivePowerCommand_InputBox_Max";

		//
		// Gadgets:
		//
		public const string NODE_NREFLIMITED_METER_VALUE = "ns=2;s=Pmsm_NRef_Limited_Meter_Value";
		/// <summary>
		/// Meters publish only a value node and a units node; no min or max ids exist for them.
		/// </summary>
		public const string NODE_NREFLIMITED_METER_UNITS = "ns=2;s=Pmsm_NRef_Limited_Meter_Units";

		public const string NODE_IQREF_METER_VALUE = "ns=2;s=Pmsm_IqRef_Meter_Value";
		public const string NODE_IQREF_METER_UNITS = "ns=2;s=Pmsm_IqRef_Meter_Units";

		public const string NODE_IQREFLIMITED_METER_VALUE = "ns=2;s=Pmsm_IqRef_Limited_Meter_Value";
		public const string NODE_IQREFLIMITED_METER_UNITS = "ns=2;s=Pmsm_IqRef_Limited_Meter_Units";

		public const string NODE_DC_BUS_VOLTAGE_METER_VALUE = "ns=2;s=Pmsm_DC_Bus_Voltage_Meter_Value";
		public const string NODE_DC_BUS_VOLTAGE_METER_UNITS = "ns=2;s=Pmsm_DC_Bus_Voltage_Meter_Units";

		public const string NODE_ACTIVEPOWER_METER_VALUE = "ns=2;s=Pmsm_ActivePower_Meter_Value";
		public const string NODE_ACTIVEPOWER_METER_UNITS = "ns=2;s=Pmsm_ActivePower_Meter_Units";

		public const string NODE_REACTIVEPOWER_METER_VALUE = "ns=2;s=Pmsm_ReactivePower_Meter_Value";
		public const string NODE_REACTIVEPOWER_METER_UNITS = "ns=2;s=Pmsm_ReactivePower_Meter_Units";

		//
		// Buttons:
		//
		public const string NODE_STARTED_VALUE = "ns=2;s=Pmsm_Started";
		/// <summary>
		/// A switch is built from one node id alone, so each started flag is its own node: one
		/// overall and one each for the generator side and the grid side.
		/// </summary>
		public const string NODE_STARTED_GEN_SIDE_VALUE = "ns=2;s=Pmsm_Gen_Side_Started";
		public const string NODE_STARTED_GRID_SIDE_VALUE = "ns=2;s=Pmsm_Grid_Side_Started";

		//
		// Others:
		//
		public const string NODE_ERRORMESSAGE_VALUE = "ns=2;s=Pmsm_ErrorMessage";

		#endregion //Constants

		/// <summary>
		/// Every item is created against the same session passed in here. Each new OpcInstPmsm gets
		/// its own item objects rather than sharing them with other instances.
		/// </summary>
		public OpcInstPmsm(Session session)
        {
		
			frequencyKnob = new OpcItemKnob(
				session,
				NODE_FREQUENCY_KNOB_VALUE,
				NODE_FREQUENCY_KNOB_UNITS,
				NODE_FREQUENCY_KNOB_MIN,
				NODE_FREQUENCY_KNOB_MAX
			);

			dutyCycleKnob = new OpcItemKnob(
				session,
				NODE_DUTYCYCLE_KNOB_VALUE,
				NODE_DUTYCYCLE_KNOB_UNITS,
				NODE_DUTYCYCLE_KNOB_MIN,
				NODE_DUTYCYCLE_KNOB_MAX
			);

			speedKnob = new OpcItemKnob(
				session,
				NODE_SPEED_KNOB_VALUE,
				NODE_SPEED_KNOB_UNITS,
				NODE_SPEED_KNOB_MIN,
				NODE_SPEED_KNOB_MAX
			);


			// Although named an input box, the reactive power command is built as an OpcItemKnob,
			// so it carries the same value, units and limit nodes as the three knobs above.
			reactivePowerCommandInputBox = new OpcItemKnob(
				session,
				NODE_REACTIVEPOWERCOMMAND_INPUTBOX_VALUE,
				NODE_REACTIVEPOWERCOMMAND_INPUTBOX_UNITS,
				NODE_REACTIVEPOWERCOMMAND_INPUTBOX_MIN,
				NODE_REACTIVEPOWERCOMMAND_INPUTBOX_MAX
			);

			nRefLimitedMeter = new OpcItemMeter(
				session,
				NODE_NREFLIMITED_METER_VALUE,
				NODE_NREFLIMITED_METER_UNITS
			);

			iqRefMeter = new OpcItemMeter(
				session,
				NODE_IQREF_METER_VALUE,
				NODE_IQREF_METER_UNITS
			);

			iqRefLimitedMeter = new OpcItemMeter(
				session,
				NODE_IQREFLIMITED_METER_VALUE,
				NODE_IQREFLIMITED_METER_UNITS
			);

			dcBusVoltageMeter = new OpcItemMeter(
				session,
				NODE_DC_BUS_VOLTAGE_METER_VALUE,
				NODE_DC_BUS_VOLTAGE_METER_UNITS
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

			startStopToggle = new OpcItemSwitch(
				session,
				NODE_STARTED_VALUE
			);

			startStopGenSideToggle = new OpcItemSwitch(
				session,
				NODE_STARTED_GEN_SIDE_VALUE
			);

			startStopGridSideToggle = new OpcItemSwitch(
				session,
				NODE_STARTED_GRID_SIDE_VALUE
			);

			// The error message is read through an OpcItemText bound to a single node.
			opcErrorMessage = new OpcItemText(
				session,
				NODE_ERRORMESSAGE_VALUE
			);

			// AddControlToList runs only after every item field above has been assigned, so none
			// of them is still unset when it is called.
			AddControlToList();
		}

		/// <summary>
		/// Each call builds a new DataApp and fills it from this instance with CopyAllTo. It
		/// returns just the Pmsm member, so the rest of that DataApp is dropped.
		/// </summary>
		public override IDataInstrument ConvertOpcToData()
		{
			DataApp dataApp = new DataApp();

			this.CopyAllTo(dataApp);

			return dataApp.Pmsm;
		}

        }
}
