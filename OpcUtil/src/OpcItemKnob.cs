/*
 * Backs a knob with four nodes, for value, units, minimum and maximum, each an OpcItem whose
 * ValueChanged raises the matching event; Disconnect detaches all four. Because the inherited
 * FormattedValue reads the overridden Min and Max, the decimal places follow the server's range.
 * For example, with Min 0 and Max 1500 the "0" format applies, and a value of 12.7 shows as 13.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;


namespace OpcUtil
{
	public class OpcItemKnob : DataItemKnob
	{
		protected OpcItem valueOpcItem;
		protected OpcItem unitsOpcItem;
		protected OpcItem minOpcItem;
		protected OpcItem maxOpcItem;

		// Constructor
		public OpcItemKnob(Session session, NodeId valueNode, NodeId unitsNode, NodeId minNode, NodeId maxNode)
		{
			this.valueOpcItem = new OpcItem(session, valueNode);
			this.unitsOpcItem = new OpcItem(session,  unitsNode);
			this.minOpcItem = new OpcItem(session,  minNode);
			this.maxOpcItem = new OpcItem(session,  maxNode);

			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
			this.minOpcItem.ValueChanged += new EventHandler(OnMinChanged);
			this.maxOpcItem.ValueChanged += new EventHandler(OnMaxChanged);
			this.unitsOpcItem.ValueChanged += new EventHandler(OnUnitsChanged);
		}
		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
			this.unitsOpcItem.Disconnect();
			this.minOpcItem.Disconnect();
			this.maxOpcItem.Disconnect();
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
				// Convert.ToString gives an empty string for null.
				return Convert.ToString(this.unitsOpcItem.Value);
			}
			set 
			{
					this.unitsOpcItem.WriteValueToOpcServer(value);
			}
		}
		public override double Min
		{
			get
			{
				return Convert.ToDouble(this.minOpcItem.Value);
			}
			set 
			{
				this.minOpcItem.WriteValueToOpcServer(value);
			}
		}
		public override double Max
		{
			get
			{
				return Convert.ToDouble(this.maxOpcItem.Value);
			}
			set 
			{
				this.maxOpcItem.WriteValueToOpcServer(value);
			}
		}
	}
}
