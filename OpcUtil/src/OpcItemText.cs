/*
 * Binds text to one node. The getter returns the cached value's ToString, whatever type the server
 * sent, and the setter writes the string to the server without changing the cache.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemText: DataItemText
	{
		protected OpcItem valueOpcItem;

		public OpcItemText(Session session, NodeId valueNode)
		{
			this.valueOpcItem = new OpcItem(session,  valueNode);
			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
		}

		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
		}

		public override String Value
		{
			get
			{
				return this.valueOpcItem.Value.ToString();
			}
			set 
			{
				this.valueOpcItem.WriteValueToOpcServer(value);
			}
       }
	}
}
