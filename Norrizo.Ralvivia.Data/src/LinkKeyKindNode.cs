/*
 * Immutable pair of a key kind and the guid of the node a link points to through it. The Node
 * constructor resolves the guid with NodeGuid.Get within the given transaction.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	public class LinkKeyKindNode
	{
		private KeyKind keyKind;
		private NodeGuid nodeGuid;
		
		public KeyKind KeyKind { get { return keyKind; } }
		public NodeGuid NodeGuid { get { return nodeGuid; } }

        public LinkKeyKindNode(KeyKind keyKind, Node node, BaseTransaction transaction) : this (keyKind, NodeGuid.Get(node, transaction)){ }
        public LinkKeyKindNode(KeyKind keyKind, NodeGuid nodeGuid)
        {
            this.keyKind = keyKind;
            this.nodeGuid = nodeGuid;
        }

		public override string ToString()
        {
			try
			{
				// Formatting the key kind opens a transaction; if this throws, the default type
				// name is returned.
				return keyKind + " " + nodeGuid;
			}
            catch (Exception)
            {
				return base.ToString();
			}
		}
	}
}
