/*
 * Binds 18 general-purpose meters to OPC UA server nodes. Each meter has a value node and a units
 * node. The constructor builds one OpcItemMeter per pair on a shared Session and stores it in the
 * inherited meters array. It then calls AddControlToList. ConvertOpcToData copies the instance
 * into a new DataApp and returns its Metering part.
 */
using System;
using RaltaLia.Instruments;
using Advosol.EasyUA;
using Opc.Ua;
using OpcUtil;

namespace OpcUtil.GarmeTec {
	[Serializable]
	public class OpcInstMetering : DataInstMetering{
		/// <summary>
		/// Value nodes are numbered M1 to M18, one per meter.
		/// </summary>
		public const string NODE_M1_VALUE="ns=2;s=Meter_M1_Value";
		public const string NODE_M2_VALUE="ns=2;s=Meter_M2_Value";
		public const string NODE_M3_VALUE="ns=2;s=Meter_M3_Value";
		public const string NODE_M4_VALUE="ns=2;s=Meter_M4_Value";
		public const string NODE_M5_VALUE="ns=2;s=Meter_M5_Value";
		public const string NODE_M6_VALUE="ns=2;s=Meter_M6_Value";
		public const string NODE_M7_VALUE="ns=2;s=Meter_M7_Value";
		public const string NODE_M8_VALUE="ns=2;s=Meter_M8_Value";
		public const string NODE_M9_VALUE="ns=2;s=Meter_M9_Value";
		public const string NODE_M10_VALUE="ns=2;s=Meter_M10_Value";
		public const string NODE_M11_VALUE="ns=2;s=Meter_M11_Value";
		public const string NODE_M12_VALUE="ns=2;s=Meter_M12_Value";
		public const string NODE_M13_VALUE="ns=2;s=Meter_M13_Value";
		public const string NODE_M14_VALUE="ns=2;s=Meter_M14_Value";
		public const string NODE_M15_VALUE="ns=2;s=Meter_M15_Value";
		public const string NODE_M16_VALUE="ns=2;s=Meter_M16_Value";
		public const string NODE_M17_VALUE="ns=2;s=Meter_M17_Value";
		public const string NODE_M18_VALUE="ns=2;s=Meter_M18_Value";
		/// <summary>
		/// Units nodes use the same numbering, so M5 values pair with M5 units.
		/// </summary>
		public const string NODE_M1_UNITS="ns=2;s=Meter_M1_Units";
		public const string NODE_M2_UNITS="ns=2;s=Meter_M2_Units";
		public const string NODE_M3_UNITS="ns=2;s=Meter_M3_Units";
		public const string NODE_M4_UNITS="ns=2;s=Meter_M4_Units";
		public const string NODE_M5_UNITS="ns=2;s=Meter_M5_Units";
		public const string NODE_M6_UNITS="ns=2;s=Meter_M6_Units";
		public const string NODE_M7_UNITS="ns=2;s=Meter_M7_Units";
		public const string NODE_M8_UNITS="ns=2;s=Meter_M8_Units";
		public const string NODE_M9_UNITS="ns=2;s=Meter_M9_Units";
		public const string NODE_M10_UNITS="ns=2;s=Meter_M10_Units";
		public const string NODE_M11_UNITS="ns=2;s=Meter_M11_Units";
		public const string NODE_M12_UNITS="ns=2;s=Meter_M12_Units";
		public const string NODE_M13_UNITS="ns=2;s=Meter_M13_Units";
		public const string NODE_M14_UNITS="ns=2;s=Meter_M14_Units";
		public const string NODE_M15_UNITS="ns=2;s=Meter_M15_Units";
		public const string NODE_M16_UNITS="ns=2;s=Meter_M16_Units";
		public const string NODE_M17_UNITS="ns=2;s=Meter_M17_Units";
		public const string NODE_M18_UNITS="ns=2;s=Meter_M18_Units";


		/// <summary>
		/// Requires the inherited meters array to exist with at least 18 slots before this body
		/// runs. If it is null, this throws NullReferenceException; if it is shorter, the first
		/// out-of-range index throws IndexOutOfRangeException.
		/// </summary>
		public OpcInstMetering(Session session){
			// Array indices are zero-based while node numbers start at 1, so slot i holds meter
			// M(i+1). For example, meters[9] is bound to the M10 value and units nodes.
			this.meters[0]=new OpcItemMeter(session, NODE_M1_VALUE, NODE_M1_UNITS);
			this.meters[1]=new OpcItemMeter(session, NODE_M2_VALUE, NODE_M2_UNITS);
			this.meters[2]=new OpcItemMeter(session, NODE_M3_VALUE, NODE_M3_UNITS);
			this.meters[3]=new OpcItemMeter(session, NODE_M4_VALUE, NODE_M4_UNITS);
			this.meters[4]=new OpcItemMeter(session, NODE_M5_VALUE, NODE_M5_UNITS);
			this.meters[5]=new OpcItemMeter(session, NODE_M6_VALUE, NODE_M6_UNITS);
			this.meters[6]=new OpcItemMeter(session, NODE_M7_VALUE, NODE_M7_UNITS);
			this.meters[7]=new OpcItemMeter(session, NODE_M8_VALUE, NODE_M8_UNITS);
			this.meters[8]=new OpcItemMeter(session, NODE_M9_VALUE, NODE_M9_UNITS);
			this.meters[9]=new OpcItemMeter(session, NODE_M10_VALUE, NODE_M10_UNITS);
			this.meters[10]=new OpcItemMeter(session, NODE_M11_VALUE, NODE_M11_UNITS);
			this.meters[11]=new OpcItemMeter(session, NODE_M12_VALUE, NODE_M12_UNITS);
			this.meters[12]=new OpcItemMeter(session, NODE_M13_VALUE, NODE_M13_UNITS);
			this.meters[13]=new OpcItemMeter(session, NODE_M14_VALUE, NODE_M14_UNITS);
			this.meters[14]=new OpcItemMeter(session, NODE_M15_VALUE, NODE_M15_UNITS);
			this.meters[15]=new OpcItemMeter(session, NODE_M16_VALUE, NODE_M16_UNITS);
			this.meters[16]=new OpcItemMeter(session, NODE_M17_VALUE, NODE_M17_UNITS);
			this.meters[17]=new OpcItemMeter(session, NODE_M18_VALUE, NODE_M18_UNITS);
			// Called only after all 18 slots are filled, so AddControlToList sees no slot left
			// unset by this constructor.
			this.AddControlToList();
		}


		/// <summary>
		/// Each call creates a new DataApp, fills it through CopyAllTo and returns only its
		/// Metering member.
		/// </summary>
		public override IDataInstrument ConvertOpcToData(){
			var dataApp=new DataApp();
			this.CopyAllTo(dataApp);
			return dataApp.Metering;
		}
	}
}
