// Stand-in for the OPC Foundation UA stack types (namespace Opc.Ua) that OpcUtil and OpcUtil.GarmeTec use:
// only the members they call, written from those callers.
using System;

namespace Opc.Ua
{
	/// <summary>Node identifier in the form "ns=&lt;index&gt;;s=&lt;name&gt;".</summary>
	public class NodeId
	{
		private readonly ushort namespaceIndex;
		private readonly string identifier;

		public NodeId(ushort namespaceIndex, string identifier)
		{
			this.namespaceIndex = namespaceIndex;
			this.identifier = identifier;
		}

		public static NodeId Parse(string text)
		{
			ushort ns = 0;
			string id = text;
			if (text.StartsWith("ns=", StringComparison.Ordinal))
			{
				int semi = text.IndexOf(';');
				ns = ushort.Parse(text.Substring(3, semi - 3));
				id = text.Substring(semi + 1);
			}
			if (!id.StartsWith("s=", StringComparison.Ordinal))
				throw new FormatException("Unsupported node id: " + text);
			return new NodeId(ns, id.Substring(2));
		}

		public static implicit operator NodeId(string text)
		{
			return Parse(text);
		}

		public override bool Equals(object obj)
		{
			NodeId other = obj as NodeId;
			return other != null && other.namespaceIndex == namespaceIndex && other.identifier == identifier;
		}

		public override int GetHashCode()
		{
			return namespaceIndex ^ identifier.GetHashCode();
		}

		public override string ToString()
		{
			return "ns=" + namespaceIndex + ";s=" + identifier;
		}
	}

	public interface IEncodeable { }

	public interface IUserIdentity { }

	public class DataValue
	{
		public DataValue(object value)
		{
			Value = value;
		}

		public object Value { get; private set; }
	}

	/// <summary>Data change notification of one monitored item.</summary>
	public class MonitoredItemNotification : IEncodeable
	{
		public MonitoredItemNotification(DataValue value)
		{
			Value = value;
		}

		public DataValue Value { get; private set; }
	}

	public class Node
	{
		public Node(NodeId nodeId)
		{
			NodeId = nodeId;
		}

		public NodeId NodeId { get; private set; }
	}

	public class VariableNode : Node
	{
		public VariableNode(NodeId nodeId, Type dataType) : base(nodeId)
		{
			DataType = dataType;
		}

		public Type DataType { get; private set; }
	}

	/// <summary>A value to write to the Value attribute of a node.</summary>
	public class WriteValue
	{
		public WriteValue(NodeId nodeId, object value)
		{
			NodeId = nodeId;
			Value = value;
		}

		public NodeId NodeId { get; private set; }
		public object Value { get; private set; }
	}
}
