/*
 * Binds the HVDC instrument's controls to OPC UA server nodes. The constructor wraps NodeId
 * strings into OPC item objects on one shared Session: five knobs, two meters and a start switch.
 * It assigns them to fields inherited from DataInstHvdc and then calls AddControlToList.
 * ConvertOpcToData copies the instance into a new DataApp and returns its Hvdc part.
 */
using System;
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;
using OpcUtil;

namespace OpcUtil.GarmeTec {
	[Serializable]
	public class OpcInstHvdc : DataInstHvdc{
		/// <summary>
		/// Each knob is a group of four nodes (value, units, Min, Max) handed to OpcItemKnob in
		/// that order.
		/// </summary>
		public const string NODE_FIRING_ANGLE_1_KNOB_VALUE="ns=2;s=Hvdc_Firing_Angle_1_Knob_Value";
		public const string NODE_FIRING_ANGLE_1_KNOB_UNITS="ns=2;s=Hvdc_Firing_Angle_1_Knob_Units";
		public const string NODE_FIRING_ANGLE_1_KNOB_MIN="ns=2;s=Hvdc_Firing_Angle_1_Knob_Min";
		public const string NODE_FIRING_ANGLE_1_KNOB_MAX="ns=2;s=Hvdc_Firing_Angle_1_Knob_Max";
		public const string NODE_FIRING_ANGLE_2_KNOB_VALUE="ns=2;s=Hvdc_Firing_Angle_2_Knob_Value";
		public const string NODE_FIRING_ANGLE_2_KNOB_UNITS="ns=2;s=Hvdc_Firing_Angle_2_Knob_Units";
		public const string NODE_FIRING_ANGLE_2_KNOB_MIN="ns=2;s=Hvdc_Firing_Angle_2_Knob_Min";
		public const string NODE_FIRING_ANGLE_2_KNOB_MAX="ns=2;s=Hvdc_Firing_Angle_2_Knob_Max";
		/// <summary>
		/// A third firing-angle knob with no number, separate from knobs 1 and 2.
		/// </summary>
		public const string NODE_FIRING_ANGLE_KNOB_VALUE="ns=2;s=Hvdc_Firing_Angle_Knob_Value";
		public const string NODE_FIRING_ANGLE_KNOB_UNITS="ns=2;s=Hvdc_Firing_Angle_Knob_Units";
		public const string NODE_FIRING_ANGLE_KNOB_MIN="ns=2;s=Hvdc_Firing_Angle_Knob_Min";
		public const string NODE_FIRING_ANGLE_KNOB_MAX="ns=2;s=Hvdc_Firing_Angle_Knob_Max";
		public const string NODE_COMMAND1_KNOB_VALUE="ns=2;s=Hvdc_Command1_Knob_Value";
		public const string NODE_COMMAND1_KNOB_UNITS="ns=2;s=Hvdc_Command1_Knob_Units";
		public const string NODE_COMMAND1_KNOB_MIN="ns=2;s=Hvdc_Command1_Knob_Min";
		public const string NODE_COMMAND1_KNOB_MAX="ns=2;s=Hvdc_Command1_Knob_Max";
		public const string NODE_COMMAND2_KNOB_VALUE="ns=2;s=Hvdc_Command2_Knob_Value";
		public const string NODE_COMMAND2_KNOB_UNITS="ns=2;s=Hvdc_Command2_Knob_Units";
		public const string NODE_COMMAND2_KNOB_MIN="ns=2;s=Hvdc_Command2_Knob_Min";
		public const string NODE_COMMAND2_KNOB_MAX="ns=2;s=Hvdc_Command2_Knob_Max";
		/// <summary>
		/// Meter constants pair a value node with a units node; OpcItemMeter takes the value node
		/// first.
		/// </summary>
		public const string NODE_ALPHA1_METER_VALUE="ns=2;s=Hvdc_Alpha1_Value";
		public const string NODE_ALPHA1_METER_UNITS="ns=2;s=Hvdc_Alpha2_Units";
		public const string NODE_ALPHA2_METER_VALUE="ns=2;s=Hvdc_Alpha2_Value";
		public const string NODE_ALPHA2_METER_UNITS="ns=2;s=Hvdc_Alpha2_Units";
		public const string NODE_STARTED_VALUE="ns=2;s=Hvdc_Started";


		/// <summary>
		/// Creates 8 controls: 5 knobs, 2 meters and 1 switch, all sharing the given session.
		/// </summary>
		public OpcInstHvdc(Session session){
			this.firingAngle1Knob=new OpcItemKnob(session, NODE_FIRING_ANGLE_1_KNOB_VALUE, NODE_FIRING_ANGLE_1_KNOB_UNITS, NODE_FIRING_ANGLE_1_KNOB_MIN, NODE_FIRING_ANGLE_1_KNOB_MAX);
			this.firingAngle2Knob=new OpcItemKnob(session, NODE_FIRING_ANGLE_2_KNOB_VALUE, NODE_FIRING_ANGLE_2_KNOB_UNITS, NODE_FIRING_ANGLE_2_KNOB_MIN, NODE_FIRING_ANGLE_2_KNOB_MAX);
			this.command1Knob=new OpcItemKnob(session, NODE_COMMAND1_KNOB_VALUE, NODE_COMMAND1_KNOB_UNITS, NODE_COMMAND1_KNOB_MIN, NODE_COMMAND1_KNOB_MAX);
			this.command2Knob=new OpcItemKnob(session, NODE_COMMAND2_KNOB_VALUE, NODE_COMMAND2_KNOB_UNITS, NODE_COMMAND2_KNOB_MIN, NODE_COMMAND2_KNOB_MAX);
			this.firingAngleKnob=new OpcItemKnob(session, NODE_FIRING_ANGLE_KNOB_VALUE, NODE_FIRING_ANGLE_KNOB_UNITS, NODE_FIRING_ANGLE_KNOB_MIN, NODE_FIRING_ANGLE_KNOB_MAX);
			this.alpha1Meter=new OpcItemMeter(session, NODE_ALPHA1_METER_VALUE, NODE_ALPHA1_METER_UNITS);
			this.alpha2Meter=new OpcItemMeter(session, NODE_ALPHA2_METER_VALUE, NODE_ALPHA2_METER_UNITS);
			// The run state is read from a single node through OpcItemSwitch.
			this.startStopSwitch=new OpcItemSwitch(session, NODE_STARTED_VALUE);

			// Runs after every field above is set, so AddControlToList works on fully populated
			// fields.
			this.AddControlToList();
		}


		/// <summary>
		/// Builds a new DataApp on each call, fills it with CopyAllTo and returns only its Hvdc
		/// member.
		/// </summary>
		public override IDataInstrument ConvertOpcToData(){
			var dataApp=new DataApp();
			this.CopyAllTo(dataApp);
			return dataApp.Hvdc;
		}
	}
}
