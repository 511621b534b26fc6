/*
 * Binds the STATCOM's two knobs, three meters and start switch to nodes on an OPC UA server and
 * converts them into a plain data instrument. The constructor wraps each node group in an item
 * object on the given session and stores it in an inherited field. It then calls AddControlToList.
 * ConvertOpcToData copies this instance into a fresh DataApp and returns only its Statcom member.
 */
using System;


using RaltaLia.Instruments;
using Opc.Ua;
using Advosol.EasyUA;

namespace OpcUtil.GarmeTec
{
	[Serializable()]
	public class OpcInstStatcom : DataInstStatcom
	{
        #region Constants

		//
		// Knobs:
		//
		public const string NODE_AC_BUS_LINEVOLTAGE_KNOB_VALUE = "ns=2;s=Statcom_AcBusLineVoltage_Knob_Value";
		/// <summary>
		/// Ids use ns=2 with a Statcom_ string identifier. Each knob reads separate value, units,
		/// min and max nodes.
		/// </summary>
		public const string NODE_AC_BUS_LINEVOLTAGE_KNOB_UNITS = "ns=2;s=Statcom_AcBusLineVoltage_Knob_Units";
		public const string NODE_AC_BUS_LINEVOLTAGE_KNOB_MIN = "ns=2;s=Statcom_AcBusLineVoltage_Knob_Min";
		public const string NODE_AC_BUS_LINEVOLTAGE_KNOB_MAX = "ns=2;s=Statcom_AcBusLineVoltage_Knob_Max";

		public const string NODE_PLANT_REACTIVE_CURRENT_KNOB_VALUE = "ns=2;s=Statcom_PlantReactiveCurrent_Knob_Value";
		public const string NODE_PLANT_REACTIVE_CURRENT_KNOB_UNITS = "ns=2;s=Statcom_PlantReactiveCurrent_Knob_Units";
		public const string NODE_PLANT_REACTIVE_CURRENT_KNOB_MIN = "ns=2;s=Statcom_PlantReactiveCurrent_Knob_Min";
		public const string NODE_PLANT_REACTIVE_CURRENT_KNOB_MAX = "ns=2;s=Statcom_PlantReactiveCurrent_Knob_Max";

		//
		// Gadgets:
		//
		public const string NODE_ID_RECT_INV_METER_VALUE = "ns=2;s=Statcom_IdRectInv_Meter_Value";
		/// <summary>
		/// Meters here publish only value and units nodes.
		/// </summary>
		public const string NODE_ID_RECT_INV_METER_UNITS = "ns=2;s=Statcom_IdRectInv_Meter_Units";

		public const string NODE_IQ_RECT_INV_METER_VALUE = "ns=2;s=Statcom_IqRectInv_Meter_Value";
		public const string NODE_IQ_RECT_INV_METER_UNITS = "ns=2;s=Statcom_IqRectInv_Meter_Units";

		public const string NODE_DC_BUS_VOLTAGE_METER_VALUE = "ns=2;s=Statcom_DcBusVoltage_Meter_Value";
		public const string NODE_DC_BUS_VOLTAGE_METER_UNITS = "ns=2;s=Statcom_DcBusVoltage_Meter_Units";

		//
		// Buttons:
		//
		public const string NODE_STARTED_VALUE = "ns=2;s=Statcom_Started";

		#endregion //Constants

        #region Methods

        #region Constructors and Destructors

		/// <summary>
		/// Every item is created on the session given here. Each new instance owns a fresh set of
		/// item objects.
		/// </summary>
		public OpcInstStatcom(Session session)
        {
	
			acBusLineVoltageKnob = new OpcItemKnob(
				session,
				NODE_AC_BUS_LINEVOLTAGE_KNOB_VALUE,
				NODE_AC_BUS_LINEVOLTAGE_KNOB_UNITS,
				NODE_AC_BUS_LINEVOLTAGE_KNOB_MIN,
				NODE_AC_BUS_LINEVOLTAGE_KNOB_MAX
			);

			plantReactiveCurrentKnob = new OpcItemKnob(
				session,
				NODE_PLANT_REACTIVE_CURRENT_KNOB_VALUE,
				NODE_PLANT_REACTIVE_CURRENT_KNOB_UNITS,
				NODE_PLANT_REACTIVE_CURRENT_KNOB_MIN,
				NODE_PLANT_REACTIVE_CURRENT_KNOB_MAX
			);


			idRectInvMeter = new OpcItemMeter(
				session,
				NODE_ID_RECT_INV_METER_VALUE,
				NODE_ID_RECT_INV_METER_UNITS
			);

			iqRectInvMeter = new OpcItemMeter(
				session,
				NODE_IQ_RECT_INV_METER_VALUE,
				NODE_IQ_RECT_INV_METER_UNITS
			);

			dcBusVoltageMeter = new OpcItemMeter(
				session,
				NODE_DC_BUS_VOLTAGE_METER_VALUE,
				NODE_DC_BUS_VOLTAGE_METER_UNITS
			);


			startStopToggle = new OpcItemSwitch(
				session,
				NODE_STARTED_VALUE
			);

			// AddControlToList runs only once all six item fields above are assigned.
			AddControlToList();
		}

        #endregion

		#region Member Methods

		/// <summary>
		/// Each call fills a new DataApp from this instance with CopyAllTo and returns just its
		/// Statcom member, so the rest of the DataApp is dropped.
		/// </summary>
		public override IDataInstrument ConvertOpcToData()
		{
			DataApp dataApp = new DataApp();

			this.CopyAllTo(dataApp);

			return dataApp.Statcom;
		}

        #endregion

        #endregion
	}
}
