/*
 * Binds a two-state switch to one node. Convert.ToBoolean reads the cached value, which after a
 * notification is the value's string form, and setting Value writes the bool to the server.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemSwitch : DataItemSwitch
	{
		protected OpcItem valueOpcItem;

		// Constructor
		public OpcItemSwitch(Session session, NodeId valueNode)
		{
			this.valueOpcItem = new OpcItem(session, valueNode);
			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
		}

		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
		}

		public override bool Value
		{
			get
			{
				return Convert.ToBoolean(this.valueOpcItem.Value);
			}
			set 
			{
				this.valueOpcItem.WriteValueToOpcServer(value);
			}
		}
	}
}
