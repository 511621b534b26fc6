/*
 * Exposes one node's cached value untyped. The getter returns OpcItem's object as is, so it holds
 * the server's type after the initial read and a string after any notification.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemGauge: DataItemGauge
	{
		protected OpcItem valueOpcItem;

		public OpcItemGauge(Session session, NodeId valueNode)
		{
			this.valueOpcItem = new OpcItem(session,  valueNode);
			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
		}

		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
		}

		public override Object Value
		{
			get
			{
				return this.valueOpcItem.Value;
			}
			set 
			{
				this.valueOpcItem.WriteValueToOpcServer(value);
			}
		}
	}
}
