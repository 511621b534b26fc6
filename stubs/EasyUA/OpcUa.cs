// Stand-in for the OPC Foundation UA stack types (namespace Opc.Ua) that OpcUtil and OpcUtil.GarmeTec use:
// only the members they call, written from those callers.
using System;

namespace Opc.Ua
{
	/// <summary>Node identifier in the form "ns=&lt;index&gt;;s=&lt;name&gt;".</summary>
	public class NodeId
	{
		private readonly string text;

		private NodeId(string text)
		{
			this.text = text;
		}

		public static implicit operator NodeId(string text)
		{
			return new NodeId(text);
		}

		public override bool Equals(object obj)
		{
			NodeId other = obj as NodeId;
			return other != null && other.text == text;
		}

		public override int GetHashCode()
		{
			return text.GetHashCode();
		}

		public override string ToString()
		{
			return text;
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
