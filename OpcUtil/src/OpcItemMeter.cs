/*
 * Backs a meter with a value node and a units node, each raising its own event on change. The
 * inherited FormattedValue picks its decimals from the overridden Value: a server value of 123.456
 * falls in the 100 to 999 band and shows as 123.5 with format N1.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemMeter : DataItemMeter
	{
		protected OpcItem valueOpcItem;
		protected OpcItem unitsOpcItem;

		public OpcItemMeter(Session session, NodeId valueNode, NodeId unitsNode)
		{
			this.valueOpcItem = new OpcItem(session, valueNode);
			this.unitsOpcItem = new OpcItem(session,  unitsNode);
			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
			this.unitsOpcItem.ValueChanged += new EventHandler(OnUnitsChanged);
		}

		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
			this.unitsOpcItem.Disconnect();
		}

		public override double Value
		{
			get
			{
				return Convert.ToDouble(this.valueOpcItem.Value);
			}
			set 
			{
				this.valueOpcItem.WriteValueToOpcServer(value);
			}
		}


		public override string Units
		{
			get
			{
				return Convert.ToString(this.unitsOpcItem.Value);
			}
			set 
			{
					this.unitsOpcItem.WriteValueToOpcServer(value);
			}
		}
	}
}
