/*
 * Keeps one OPC UA node mirrored in memory: the constructor adds the node as a monitored item to
 * the session's first subscription and reads its initial value. Each server notification then
 * overwrites the cached value with its string form and raises ValueChanged. Writes go straight to
 * the server and leave the cache alone, so a written value shows up locally only once the server's
 * notification comes back. The OpcItem* classes each own one or more of these and forward
 * ValueChanged to their own events.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;
using System.Linq;
using System.Diagnostics;

namespace OpcUtil
{
	public class OpcItem
	{
		protected Session session;
		protected MonitoredItem monitoredItem;
		private NodeId nodeId;
		protected object objectValue; //Last value read from OPC Server
		public event EventHandler ValueChanged;

		// Constructor
		public OpcItem(Session sessionArg, NodeId node)
		{
			this.session = sessionArg;
			this.nodeId = node;
			this.monitoredItem = GetSubscription().AddItem(nodeId);
			this.monitoredItem.Notification += OnItemChanged;
			this.objectValue = this.ReadValueFromOpcServer();
		}

		public void Disconnect()
		{
			var mi = monitoredItem;
			if(mi != null)
				mi.Notification -= OnItemChanged;
		}

		public object Value
		{
			get
			{
				return this.objectValue;
			}
			set
			{
				this.objectValue = value;
				if (ValueChanged != null)
					ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Runs for each subscription notification. Only a MonitoredItemNotification updates Value,
		/// and it does so through the setter so that ValueChanged fires. Any exception is written
		/// to the console rather than thrown back into the subscription.
		/// </summary>
		protected void OnItemChanged(MonitoredItem monitoredItem, IEncodeable notification)
		{
			try
			{
				var mn = notification as MonitoredItemNotification;
				if(mn != null)
				{
					Object opcValue = mn.Value.Value;
					Console.WriteLine( monitoredItem.ResolvedNodeId + " " + monitoredItem.Tag + ": " + opcValue.ToString());
					this.Value = opcValue.ToString();
				}
			}
			catch(Exception e)
			{
				Console.WriteLine( monitoredItem.ResolvedNodeId + " " + monitoredItem.Tag + ": " + e.Message);
			}
		}

		public void WriteValueToOpcServer(object value)
		{
			try
			{
				Node node = session.ReadNode(nodeId);
				WriteValue nodeToWrite = session.MakeWriteValue((VariableNode)node,  value);
				session.WriteAttribute(nodeToWrite);
				Console.WriteLine(nodeId + " " + value.ToString());
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error Writing Node: " + nodeId  + " " + e.Message);
			}
		}

		public object ReadValueFromOpcServer()
		{
			object opcValue = new object();
			try
			{
				opcValue = session.ReadValue(nodeId).Value;
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error Reading Node: " + nodeId + " " + e.Message);
			}
			return opcValue;
		}

		protected Subscription GetSubscription()
		{
			// The session must already hold at least one subscription, because First() throws on
			// an empty collection.
			return session.Subscriptions.First().subscription;
		}
	}
}
