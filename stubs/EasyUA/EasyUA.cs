// Stand-in for the Advosol EasyUA OPC UA client library (namespace Advosol.EasyUA): only the members that
// OpcUtil and OpcUtil.GarmeTec call, written from those callers. A session talks to the in-process UaServer
// registered under the endpoint URL, instead of opening a TCP connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using Opc.Ua;

namespace Advosol.EasyUA
{
	public class UaClient
	{
		/// <summary>Name of the application configuration file the real SDK creates; the stand-in needs none.</summary>
		public static string UaAppConfigFileAutoCreate { get; set; }

		public void LoadConfiguration()
		{
		}

		/// <summary>Opens a session on the server registered at <paramref name="endpointUrl"/>; throws if there is none.</summary>
		public Session CreateSession(string endpointUrl, bool updateBeforeConnect, string checkDomain)
		{
			return new Session(UaServer.Find(endpointUrl));
		}
	}

	public class Session
	{
		private readonly UaServer server;
		private readonly List<SessionSubscription> subscriptions = new List<SessionSubscription>();

		internal Session(UaServer server)
		{
			this.server = server;
		}

		public uint SubscriptionRequestKeepaliveCount { get; set; }

		public IEnumerable<SessionSubscription> Subscriptions
		{
			get { return subscriptions; }
		}

		public void Connect(IUserIdentity identity)
		{
		}

		public void Close()
		{
			subscriptions.Clear();
		}

		public Subscription AddSubscription(string displayName, int publishingInterval)
		{
			Subscription subscription = new Subscription(server);
			subscriptions.Add(new SessionSubscription(subscription));
			return subscription;
		}

		public Node ReadNode(NodeId nodeId)
		{
			return server.GetNode(nodeId);
		}

		public DataValue ReadValue(NodeId nodeId)
		{
			return new DataValue(server.Read(nodeId));
		}

		/// <summary>Builds the write of <paramref name="value"/> converted to the node's data type; throws on a type mismatch.</summary>
		public WriteValue MakeWriteValue(VariableNode node, object value)
		{
			return new WriteValue(node.NodeId, Convert.ChangeType(value, node.DataType, CultureInfo.InvariantCulture));
		}

		public void WriteAttribute(WriteValue writeValue)
		{
			server.Write(writeValue.NodeId, writeValue.Value);
		}
	}

	/// <summary>An entry of <see cref="Session.Subscriptions"/>.</summary>
	public class SessionSubscription
	{
		public readonly Subscription subscription;

		internal SessionSubscription(Subscription subscription)
		{
			this.subscription = subscription;
		}
	}

	public class Subscription : IDisposable
	{
		private readonly UaServer server;
		private readonly List<MonitoredItem> items = new List<MonitoredItem>();

		internal Subscription(UaServer server)
		{
			this.server = server;
		}

		/// <summary>Adds a monitored item for the node; it reports changes after <see cref="ApplyChanges"/>.</summary>
		public MonitoredItem AddItem(NodeId nodeId)
		{
			MonitoredItem item = new MonitoredItem(nodeId);
			items.Add(item);
			return item;
		}

		public void ApplyChanges()
		{
			server.Activate(items);
		}

		public void Dispose()
		{
			server.Deactivate(items);
			items.Clear();
		}
	}

	public delegate void MonitoredItemNotificationEventHandler(MonitoredItem monitoredItem, IEncodeable notification);

	public class MonitoredItem
	{
		internal MonitoredItem(NodeId nodeId)
		{
			ResolvedNodeId = nodeId;
		}

		public NodeId ResolvedNodeId { get; private set; }

		public object Tag { get; set; }

		public event MonitoredItemNotificationEventHandler Notification;

		internal void Notify(object value)
		{
			MonitoredItemNotificationEventHandler handler = Notification;
			if (handler != null)
				handler(this, new MonitoredItemNotification(new DataValue(value)));
		}
	}
}
