/*
 * Binds an integer setting to one node. The getter converts the cached value with Convert.ToInt32,
 * and the setter writes to the server; the local value changes only when the server's notification
 * arrives.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemSettingInt: DataItemSettingInt
	{
		protected OpcItem valueOpcItem;

		public OpcItemSettingInt(Session session, NodeId valueNode)
		{
			this.valueOpcItem = new OpcItem(session,  valueNode);
			this.valueOpcItem.ValueChanged += new EventHandler(OnValueChanged);
		}
		public override void Disconnect()
		{
			this.valueOpcItem.Disconnect();
		}

		public override int Value
		{
			get
			{
				return Convert.ToInt32(this.valueOpcItem.Value);
			}
			set 
			{
				this.valueOpcItem.WriteValueToOpcServer(value);
			}
		}
	}
}
