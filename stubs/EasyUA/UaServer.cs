// Stand-in for the OBRORA OPC UA server (Advosol uaPLUS at opc.tcp://<machine>:62842/Advosol/uaPLUS): an in-process
// address space registered under its endpoint URL, so that EasyUA sessions in the same process reach it with no
// network. Nodes and their data types come from AddressSpace.tsv; several sessions share one server, and every
// active monitored item on a node is notified (synchronously, on the writing thread) when its value changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Opc.Ua;

namespace Advosol.EasyUA
{
	public class UaServer : IDisposable
	{
		private static readonly Dictionary<string, UaServer> servers =
			new Dictionary<string, UaServer>(StringComparer.OrdinalIgnoreCase);

		private readonly object addressSpaceLock = new object();
		private readonly Dictionary<NodeId, VariableNode> nodes = new Dictionary<NodeId, VariableNode>();
		private readonly Dictionary<NodeId, object> values = new Dictionary<NodeId, object>();
		private readonly List<MonitoredItem> monitoredItems = new List<MonitoredItem>();
		private readonly string endpointUrl;

		/// <summary>Starts a server with the address space of AddressSpace.tsv, reachable at <paramref name="endpointUrl"/>.</summary>
		public UaServer(string endpointUrl)
		{
			this.endpointUrl = endpointUrl;
			using (Stream stream = typeof(UaServer).Assembly.GetManifestResourceStream("AddressSpace.tsv"))
			using (StreamReader reader = new StreamReader(stream))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0 || line.StartsWith("#"))
						continue;
					string[] fields = line.Split('\t');
					AddNode(fields[0], fields[1]);
				}
			}
			lock (servers)
			{
				if (servers.ContainsKey(endpointUrl))
					throw new InvalidOperationException("A server is already running at " + endpointUrl);
				servers.Add(endpointUrl, this);
			}
		}

		/// <summary>Stops the server: it is no longer reachable at its endpoint URL.</summary>
		public void Dispose()
		{
			lock (servers)
			{
				UaServer registered;
				if (servers.TryGetValue(endpointUrl, out registered) && registered == this)
					servers.Remove(endpointUrl);
			}
		}

		internal static UaServer Find(string endpointUrl)
		{
			lock (servers)
			{
				UaServer server;
				if (!servers.TryGetValue(endpointUrl, out server))
					throw new IOException("BadNotConnected: no OPC UA server at " + endpointUrl);
				return server;
			}
		}

		private void AddNode(string nodeId, string dataType)
		{
			Type type;
			switch (dataType)
			{
				case "double": type = typeof(double); break;
				case "bool": type = typeof(bool); break;
				case "int": type = typeof(int); break;
				case "string": type = typeof(string); break;
				default: throw new FormatException("Unknown data type " + dataType + " of " + nodeId);
			}
			NodeId id = nodeId;
			nodes.Add(id, new VariableNode(id, type));
			values.Add(id, type == typeof(string) ? "" : Activator.CreateInstance(type));
		}

		internal VariableNode GetNode(NodeId nodeId)
		{
			VariableNode node;
			if (!nodes.TryGetValue(nodeId, out node))
				throw new KeyNotFoundException("BadNodeIdUnknown: " + nodeId);
			return node;
		}

		internal object Read(NodeId nodeId)
		{
			GetNode(nodeId);
			lock (addressSpaceLock)
				return values[nodeId];
		}

		internal void Write(NodeId nodeId, object value)
		{
			GetNode(nodeId);
			MonitoredItem[] notified;
			lock (addressSpaceLock)
			{
				if (Equals(values[nodeId], value))
					return;
				values[nodeId] = value;
				notified = monitoredItems.Where(m => m.ResolvedNodeId.Equals(nodeId)).ToArray();
			}
			foreach (MonitoredItem item in notified)
				item.Notify(value);
		}

		internal void Activate(IEnumerable<MonitoredItem> items)
		{
			lock (addressSpaceLock)
				monitoredItems.AddRange(items.Where(m => nodes.ContainsKey(m.ResolvedNodeId) && !monitoredItems.Contains(m)));
		}

		internal void Deactivate(IEnumerable<MonitoredItem> items)
		{
			lock (addressSpaceLock)
				monitoredItems.RemoveAll(m => items.Contains(m));
		}
	}
}
