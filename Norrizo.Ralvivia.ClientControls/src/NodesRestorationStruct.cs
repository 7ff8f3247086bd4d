/*
 * A snapshot of a node subtree. Each instance holds a kind, that node's property objects and the
 * snapshots of its children. RestoreNodes inserts the whole tree again under a given parent node.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.ClientControls
{
	internal struct NodesRestorationStruct
	{
		/// <summary>
		/// This is null in a default instance, and IsEmpty uses that to mark "nothing to restore".
		/// </summary>
		public readonly Kind KindToInsert;
		public readonly PropertyObject[] PropertyObjects;
		/// <summary>
		/// This is a list reference, so every copy of the struct shares one list, and children
		/// added through any copy grow the same tree. A default instance holds null here, but the
		/// list is only read when the instance is not empty.
		/// </summary>
		public readonly List<NodesRestorationStruct> NextNodesRestorations;

		public NodesRestorationStruct(Kind kindToInsert, PropertyObject[] propertyObjects)
		{
			KindToInsert = kindToInsert;
			PropertyObjects = propertyObjects;
			NextNodesRestorations = new List<NodesRestorationStruct>();
		}

		public bool IsEmpty
		{
			get { return KindToInsert == null; }
		}

		/// <summary>
		/// Builds the result in pre-order: the node first, then each child subtree inserted under
		/// the freshly restored node. For example, a root with two children yields [root, child1,
		/// child2]. An empty snapshot yields an empty list.
		/// </summary>
		public List<Node> RestoreNodes(Node parentNode)
		{
			List<Node> nodes = new List<Node>();
			if (!IsEmpty)
			{
				Node node = restoreNode(parentNode);
				nodes.Add(node);
				foreach (NodesRestorationStruct restoration in NextNodesRestorations)
					nodes.AddRange(restoration.RestoreNodes(node));
			}
			return nodes;
		}

		private Node restoreNode(Node parentNode)
		{
			// Only OnlyKind and HeapKind are handled. The heap insert also passes true, and any
			// other kind throws ArgumentException.
			if(KindToInsert is OnlyKind)
				return parentNode.InsertChild((OnlyKind) KindToInsert, PropertyObjects);
			if (KindToInsert is HeapKind)
				return parentNode.InsertChild((HeapKind)KindToInsert, true, PropertyObjects);
			throw new ArgumentException("Unexpected type of kind.");
		}

		public override string ToString()
		{
			if (IsEmpty)
				return "Empty NodesRestorationStruct";
			return "Restore last " + KindToInsert.Code + " values";
		}

	}
}
