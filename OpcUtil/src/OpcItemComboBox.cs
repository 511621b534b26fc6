/*
 * Binds an integer selection to one node. Reads convert OpcItem's cached value with
 * Convert.ToInt32, writes go to the server, and server notifications raise ValueChanged through
 * the inherited handler.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil
{
	public class OpcItemComboBox: DataItemComboBox
	{
		protected OpcItem valueOpcItem;

		public OpcItemComboBox(Session session, NodeId valueNode)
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
