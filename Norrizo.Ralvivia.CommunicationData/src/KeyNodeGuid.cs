/*
 * Pairs a key kind with a node guid in read-only fields. The node itself is found only on request,
 * by asking the guid within a given transaction, and the text form also goes through that
 * transaction.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
    /// Informations about keys on Nodes
	/// </summary>
	public class KeyNodeGuid
	{
		public readonly KeyKind KeyKind;
        public readonly NodeGuid NodeGuid;

		public Node GetNode(BaseTransaction transaction)
		{
			return NodeGuid.GetNode(transaction);
		}

		public KeyNodeGuid(KeyKind keyKind, NodeGuid nodeGuid)
		{
			KeyKind = keyKind;
			NodeGuid = nodeGuid;
		}

		/// <summary>
		/// Turns the node into its guid first, so the pair keeps the guid and not the node itself.
		/// </summary>
		public KeyNodeGuid(KeyKind keyKind, Node node, BaseTransaction transaction)
			: this(keyKind, NodeGuid.Get(node,transaction))
		{ }

		public string ToString(BaseTransaction transaction)
		{
			return "<KeyKind='" + KeyKind.ToString(transaction) + "',NodeGuid='" + NodeGuid.ToString(transaction) + "'>";
		}
	}
}
