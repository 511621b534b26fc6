/*
 * Drives a node as a momentary push button. Setting Value to true writes true to the server and
 * starts a 5000 ms timer; the timer's first tick writes false and stops it, so true lasts about
 * five seconds. Reads convert the cached server value with Convert.ToBoolean.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;
using System.Threading;

namespace OpcUtil
{
	[Serializable]
	public class OpcItemButton : DataItemButton
	{
		protected OpcItem valueOpcItem; //OPCItem which interacts with the OPC Server
		System.Timers.Timer delayTimer = null; //Timer associated with the switch
		// Constructor
		public OpcItemButton(Session session, NodeId valueNode)
		{
			this.delayTimer = new System.Timers.Timer(5000);
			this.delayTimer.Elapsed += OnDelayTimerTick;
			this.delayTimer.AutoReset = true;
			this.delayTimer.Enabled = false;
			this.valueOpcItem = new OpcItem(session,  valueNode);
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
				if (value)
					delayTimer.Start();
			}
		}

		/// <summary>
		/// Runs on a timer thread, not on the caller's thread.
		/// </summary>
		private void OnDelayTimerTick(object sender, System.Timers.ElapsedEventArgs e)
		{
			valueOpcItem.WriteValueToOpcServer(false);
			delayTimer.Stop();
		}
	}
}
