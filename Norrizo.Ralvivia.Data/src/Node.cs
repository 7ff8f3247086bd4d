/*
 * Node is the abstract base for every entity held in a NodeSet: it carries a stable Guid, a
 * version number and a TransactionalNode, and it sends almost every read and write to that
 * TransactionalNode along with the caller's transaction. The constructor checks the kind and binds
 * the node's Guid to a NodeGuid in the node set. A family of overloaded Children,
 * ChildrenNodeGuids and Child methods navigates each relation shape: tree, only, key/link,
 * contributor/heap and state. Each one first runs an assertThisIsParentOf or assertThisIsChildOf
 * guard that throws StructureException when the kinds do not match. Other members collect delete
 * cascades, check constraints when a transaction finishes (including that sibling ranks run 1..n),
 * and build display strings and primary-key strings. The last group proposes candidate parent
 * nodes for a state relation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsNode;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// The debugger shows _debugIdentifier, so each time the debugger evaluates a node it opens a
	/// read-only transaction on the node set.
	/// </summary>
	[DebuggerDisplay("{_debugIdentifier}")]
	public abstract class Node: IDisposable
	{
		/// <summary>
		/// Holds the per-transaction content of the node: its kind, field values, parents, children
		/// and deletion flags. It is created in the constructor before the NodeGuid registration,
		/// and that registration receives this node. ToString treats a null value here as a
		/// disposed node.
		/// </summary>
		internal readonly TransactionalNode transactionalNode;

		// definition
		private NodeSet nodeSet;

		// external stable key
		private Guid guid;

		// internal version index
		private long version;

		// not stable index (depends on gotten access)
		private static int lastCreationIndex = 0;
		private int creationIndex;

		/// <summary>
		/// Returns the key values of this node as seen through the given kind. The public overload
		/// further down passes the node's current kind, and GetKeys, GetPKString and
		/// hasKeyValueList all rely on it.
		/// </summary>
		internal abstract List<KeyValue> GetKeyValueList(Kind kind, BaseTransaction transaction);

		/// <summary>
		/// GetAncestor walks this list recursively and skips null entries.
		/// </summary>
		public abstract List<Node> GetParents(BaseTransaction transaction);

		/// <summary>
		/// checkConstraintsAfterTransaction checks each of these parent references, and
		/// getStringIdentifier builds its text from them; a null entry there produces an
		/// "Incomplete" identifier.
		/// </summary>
		public abstract List<NodeGuid> GetParentsNodeGuids(BaseTransaction transaction);

		/// <summary>
		/// FreezingNode walks these parents recursively and ignores null entries.
		/// </summary>
		public abstract List<Node> GetFreezingParents(BaseTransaction transaction);

		public abstract Node GetPotatoHead(BaseTransaction transaction);

		/// <summary>
		/// Gives this node the next value of the shared counter. Any order of nodes built from
		/// these values depends on the order in which nodes were constructed in this process.
		/// </summary>
		private void setCreationIndex()
			{
			creationIndex = lastCreationIndex;
			lastCreationIndex++;
			}
		
		/// <summary>
		/// Guid and version are assigned before any check runs. The null-kind check must come
		/// before kind.NodeSet is read, otherwise the dereference would fail first. Abstract kinds
		/// and incomplete kinds are rejected with ArgumentException.
		/// </summary>
		protected Node(Kind kind, Guid guid, long version, BaseTransaction transaction)
			{
			this.guid = guid;
			this.version = version;
			this.setCreationIndex();

			if (kind == null)
				throw new ArgumentException(Resources.KindIsNull);

			nodeSet = kind.NodeSet;

			if (kind.GetIsAbstract(transaction))
				throw new ArgumentException(string.Format(Resources.KindIsAbstract, kind.ToString(transaction)));
			if (! kind.GetIsComplete(transaction))
				throw new ArgumentException(string.Format(Resources.KindIsNotComplete, kind.ToString(transaction)));

			// The TransactionalNode must exist before the NodeGuid is updated or created, because
			// both of those calls receive this node.
			transactionalNode = new TransactionalNode(this, kind, transaction);
			NodeGuid nodeGuid = nodeSet.GetNodeGuid(Guid, transaction);

			// An entry for this Guid that is already loaded and marked as existing means the Guid
			// is taken, and construction fails. Any other existing entry is rebound to this node.
			// When there is no entry at all, a new one is created.
			if (nodeGuid != null)
				{
				if (nodeGuid.IsLoaded(transaction) && nodeGuid.Exists.GetValue(transaction))
					throw new ArgumentException(string.Format(Resources.AlreadyUsedGuid, kind.GetCode(transaction), Guid));

				nodeGuid.Update(this, transaction);
				}
			else
				nodeGuid = NodeGuid.GetNew(this, transaction);

			nodeSet.declareNewCreatedNode();
			}

		/// <summary>
		/// Registers an Insert only when version is 0 and the transaction is a concrete
		/// Transaction. Nodes loaded with a nonzero version, and nodes built under other
		/// BaseTransaction types, are not recorded as modified.
		/// </summary>
		protected void registerNewNode(long version, BaseTransaction transaction)
			{
			if (version == 0 && transaction is Transaction)
				((Transaction)transaction).registerModifiedNode(this, ModificationType.Insert);
			}

		#region internal fields

		// *** NODE SET INDEX ***

		public NodeSet NodeSet
			{
			get { return nodeSet; }
			}

		/// <summary>
		/// For each transaction, records the (parent Guid, brotherhood kind) pairs whose sibling
		/// ranks this node has already checked, so checkRanks can skip groups it has already
		/// verified. Because the dictionary belongs to this node instance, it only suppresses
		/// repeated checks made through this same node.
		/// </summary>
		private Dictionary<BaseTransaction, List<RankIndex>> checkedRanks =
			new Dictionary<BaseTransaction, List<RankIndex>>();

		// *** VERSION ***

		public long Version
			{
			get
				{
				return version;
				}
			}

		/// <summary>
		/// Increments the version. In an unchecked context long.MaxValue + 1 wraps to
		/// long.MinValue, and Math.Max then clamps the result to 0, so the version never becomes
		/// negative.
		/// </summary>
		internal void raiseVersion()
			{
			this.version = Math.Max(this.version + 1, 0);
			}

		// *** GUID ***

		public Guid Guid
			{
			get { return guid; }
			}


		// *** KIND ***

		public Kind GetKind(BaseTransaction transaction)
			{
			return transactionalNode.GetKind(transaction);
			}

		/// <summary>
		/// The NodeGuid is moved from the old kind's registry to the new kind's. The first GetKind
		/// call returns the old kind and the second returns the new one, so swapping these steps
		/// would leave the NodeGuid registered under the wrong kind.
		/// </summary>
		public void SetKind(Kind kind, BaseTransaction transaction)
			{
			NodeGuid nodeGuid = NodeGuid.Get(this, transaction);

			GetKind(transaction).removeNodeGuid(nodeGuid, transaction);

			transactionalNode.SetKind(kind, transaction);

			GetKind(transaction).addNodeGuid(nodeGuid, transaction);
			}

		/// <summary>
		/// Opens its own read-only transaction and reads the read-only content, so the result
		/// ignores any uncommitted kind change in the caller's transaction. IsRoot depends on this.
		/// </summary>
		protected Kind committedKind
			{
			get
				{
				using (UsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
					return transactionalNode.getReadOnlyNodeContent(transaction).Kind;
				}
			}

		/// <summary>
		/// Checks run in order of precedence: a deleted node reports Deleted even if it is also
		/// marked to be deleted or edited, and ToBeDeleted wins over Modified.
		/// </summary>
		public NodeStatus GetStatus(BaseTransaction transaction)
			{
			if (transactionalNode.GetIsDeleted(transaction))
				return NodeStatus.Deleted;

			if (transactionalNode.GetToBeDeleted(transaction))
				return NodeStatus.ToBeDeleted;

			if (transaction.HasEdited(transactionalNode))
				return NodeStatus.Modified;

			return NodeStatus.Unmodified;
			}

		public bool Is(Kind kind, BaseTransaction transaction)
			{
			return GetKind(transaction).Is(kind, transaction);
			}

		/// <summary>
		/// Compares against the root kind by reference, using the kind as seen in the given
		/// transaction. IsRoot below uses the committed kind instead.
		/// </summary>
		public bool GetIsRoot(BaseTransaction transaction)
			{
			return GetKind(transaction) == nodeSet.RootKind;
			}

		public bool IsRoot
			{
			get
				{
				return committedKind == nodeSet.RootKind;
				}
			}

		/// <summary>
		/// A node is frozen when FreezingNode finds any node at all, either through an ancestor or
		/// through a modal only-child of its own.
		/// </summary>
		public bool IsFrozen(BaseTransaction transaction)
			{
			return (FreezingNode(transaction) != null);
			}

		/// <summary>
		/// Parents are consulted first, except when this node is an OnlyNode of a modal kind; the
		/// &amp;&amp; short-circuit keeps the OnlyKind cast from running for other node types. A
		/// parent's own search can return this node as that parent's modal child, which is why that
		/// result is skipped. If no parent freezes it, the first present child whose only-kind is
		/// modal freezes this node.
		/// </summary>
		public Node FreezingNode(BaseTransaction transaction)
			{
			// find freezing in parent
			if(! ((this is OnlyNode) && ((OnlyKind)GetKind(transaction)).GetIsModal(transaction)))
				foreach (Node node in GetFreezingParents(transaction))
					{
					if (node == null)
						continue;

					Node freeze = node.FreezingNode(transaction);

					if (freeze != null && freeze != this)
						return freeze;
					}

			// find modal owned node
			foreach (OnlyKind onlyState in GetKind(transaction).ChildOnlyKinds[transaction])
				{
				if (onlyState.GetIsModal(transaction) && Child(onlyState.GetParentRelation(transaction), transaction) != null)
					return Child(onlyState.GetParentRelation(transaction), transaction);
				}

			return null;
			}

		// RELATIONS
		//==========
		public List<NodeGuid> ParentsNodeGuids(BaseTransaction transaction)
			{
			return transactionalNode.GetParentsNodeGuids(transaction);
			}

		/// <summary>
		/// Gets children of this node in one parentship relation (ie children will have the same kind, names, and parent node).
		/// </summary>
		/// <param name="parentRelation">kind children to return.</param>
		/// <returns>a full loaded list of children.</returns>
		public NodeList<Node> Children(IKindRelation parentRelation, BaseTransaction transaction)
			{
			NodeList<Node> result = new NodeList<Node>();

			if (parentRelation is TreeParentRelation)
				result.AddRange(Children((TreeParentRelation)parentRelation, transaction));
			if (parentRelation is OnlyParentRelation)
				result.Add(Child((OnlyParentRelation)parentRelation, transaction));
			if (parentRelation is KeyKind)
				result.AddRange(Children((KeyKind)parentRelation, transaction));
			if (parentRelation is Contributor)
				result.Add(ChildFiltered(((Contributor)parentRelation).HeapKind, transaction));
			if (parentRelation is State)
				result.AddRange(Children((State)parentRelation, transaction));

			return result;
			}

		/// <summary>
		/// Gets NodeGuid list of child nodes in the same parenthood relation.
		/// </summary>
		/// <param name="parentRelation">kind children to return.</param>
		public List<NodeGuid> ChildrenNodeGuids(IKindRelation parentRelation, BaseTransaction transaction)
			{
			List<NodeGuid> childrenNodeGuids = new List<NodeGuid>();
			NodeGuid childNodeGuid;

			if (parentRelation is TreeParentRelation)
				childrenNodeGuids.AddRange(ChildrenNodeGuids((TreeParentRelation)parentRelation, transaction));

			if (parentRelation is OnlyParentRelation)
				{
				childNodeGuid = ChildNodeGuid((OnlyParentRelation)parentRelation, transaction);

				if (childNodeGuid != null && ! childNodeGuid.IsNull)
					childrenNodeGuids.Add(childNodeGuid);
				}

			if (parentRelation is KeyKind)
				childrenNodeGuids.AddRange(ChildrenNodeGuids((KeyKind)parentRelation, transaction));

			if (parentRelation is Contributor)
				childrenNodeGuids.Add(ChildFilteredNodeGuid(((Contributor)parentRelation).HeapKind, transaction));

			if (parentRelation is State)
				childrenNodeGuids.AddRange(ChildrenNodeGuids((State)parentRelation, transaction));

			return childrenNodeGuids;
			}

		public List<NodeGuid> ChildrenNodeGuids(BaseTransaction transaction)
			{
			return transactionalNode.GetChildrenNodeGuids(transaction);
			}

		/// <summary>
		/// Only the children whose references are already loaded. CheckConstraintsAfterTransaction
		/// uses this list to find children that survive the deletion of their parent.
		/// </summary>
		public List<NodeGuid> LoadedChildrenNodeGuids(BaseTransaction transaction)
			{
			return transactionalNode.GetLoadedChildrenNodeGuids(transaction);
			}

		public List<NodeGuid> OneToOneChildrenNodeGuids(BaseTransaction transaction)
			{
			return transactionalNode.GetOneToOneChildrenNodeGuids(transaction);
			}

		/// <summary>
		/// Collects, in this order: children of delete-cascading states that are not already marked
		/// to be deleted; tree children of each child tree kind, in reverse of their
		/// ChildrenFiltered order; link children of each key kind; then the present only-children
		/// and heap children. Null only- and heap children are skipped.
		/// </summary>
		public List<Node> DirectDeleteCascadeNodes(BaseTransaction transaction)
			{
			List<Node> cascadeNodes = new List<Node>();

			foreach (State childState in GetKind(transaction).ChildStates[transaction])
				{
				if (childState.GetDeleteCascade(transaction))
					foreach (Node node in Children(childState, transaction))
						{
						if (! node.GetToBeDeleted(transaction))
							cascadeNodes.Add(node);
						}
				}
			foreach (TreeKind treeKind in GetKind(transaction).ChildTreeKinds[transaction])
				{
				NodeList<TreeNode> nodeList = ChildrenFiltered(treeKind, transaction);
				nodeList.Reverse();

				foreach(TreeNode node in nodeList)
					cascadeNodes.Add(node);
				}
			foreach (KeyKind linkKey in GetKind(transaction).ChildKeyKinds[transaction])
				{
				foreach (LinkNode node in Children(linkKey, transaction))
					cascadeNodes.Add(node);
				}
			foreach (OnlyKind onlyKind in GetKind(transaction).ChildOnlyKinds[transaction])
				{
				OnlyNode onlyNode = ChildFiltered(onlyKind, transaction);

				if (onlyNode == null)
					continue;
				cascadeNodes.Add(onlyNode);
				}
			foreach (HeapKind heapKind in GetKind(transaction).ChildHeapKinds[transaction])
				{
				HeapNode heapNode = ChildFiltered(heapKind, transaction);

				if (heapNode == null)
					continue;
				cascadeNodes.Add(heapNode);
				}

			return cascadeNodes;
			}

		/// <summary>
		/// Public entry point. It starts the recursive collection with an empty visited set and
		/// copies the result into a plain List.
		/// </summary>
		public List<Node> DeleteCascadeNodes(BaseTransaction transaction)
			{
			return new List<Node>(deleteCascadeNodes(new UniqueList<Node>(), transaction));
			}

		/// <summary>
		/// Collects in post-order, so each node appears after everything it cascades to, and this
		/// node comes last. Each direct child recurses with the visited path plus all of its
		/// siblings except itself, so it does not descend back into a sibling. Example: A cascades
		/// to B and C, and B cascades to D; the result is D, B, C, A.
		/// </summary>
		private UniqueList<Node> deleteCascadeNodes(UniqueList<Node> visited, BaseTransaction transaction)
			{
			UniqueList<Node> collected = new UniqueList<Node>();

			if (visited.Contains(this))
				return collected;

			visited.Add(this);

			UniqueList<Node> directCascadeNodes = new UniqueList<Node>();
			directCascadeNodes.AddRange(DirectDeleteCascadeNodes(transaction));

			foreach (Node node in directCascadeNodes)
				{
				UniqueList<Node> visitedWithoutNode = new UniqueList<Node>(visited);

				visitedWithoutNode.AddRange(directCascadeNodes);
				visitedWithoutNode.Remove(node);

				if(! visited.Contains(node))
					collected.AddRange(node.deleteCascadeNodes(visitedWithoutNode, transaction));
				}

			collected.Add(this);
			return collected;
			}

		/// <summary>
		/// Check if treeRelation is a parent relation of this node
		/// </summary>
		/// <param name="treeRelation">a tree relation</param>
		private void assertThisIsParentOf(TreeParentRelation treeRelation, BaseTransaction transaction)
			{
			if (treeRelation.ChildKind.GetIsDeleted(transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseChildKindIsDeleted", treeRelation.ToString(transaction));

			if (! Is(treeRelation.GetParentKind(transaction), transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", treeRelation.ToString(transaction), this, treeRelation.GetParentKind(transaction).ToString(transaction));
			}

		/// <summary>
		/// The parent-kind guard runs before the TransactionalNode is asked for the children.
		/// </summary>
		public NodeList<TreeNode> Children(TreeParentRelation treeRelation, BaseTransaction transaction)
			{
			assertThisIsParentOf(treeRelation, transaction);

			return new NodeList<TreeNode>(transactionalNode.GetChildren(treeRelation, transaction));
			}

		public List<NodeGuid> ChildrenNodeGuids(TreeParentRelation treeRelation, BaseTransaction transaction)
			{
			assertThisIsParentOf(treeRelation, transaction);

			return transactionalNode.GetChildrenNodeGuids(treeRelation, transaction);
			}

		public TreeNode Child(TreeParentRelation treeRelation, object key, BaseTransaction transaction)
			{
			return transactionalNode.GetChild(treeRelation, key, transaction);
			}

		/// <summary>
		/// Derives the tree relation from the child kind and returns only the children of that
		/// kind. The guard still checks this node against the relation's parent kind.
		/// </summary>
		public NodeList<TreeNode> ChildrenFiltered(TreeKind childTreeKind, BaseTransaction transaction)
			{
			TreeParentRelation treeRelation = childTreeKind.GetParentRelation(transaction);

			assertThisIsParentOf(treeRelation, transaction);

			return new NodeList<TreeNode>(transactionalNode.GetChildren(treeRelation, childTreeKind, transaction));			
			}

		/// <summary>
		/// The attribute must be unique within its parent, must belong to the relation's child
		/// kind, and the value must not be null. A Node value is swapped for the node set's
		/// NodeGuid with the same Guid before the lookup, so the search uses NodeGuids rather than
		/// Node instances.
		/// </summary>
		public TreeNode Child(TreeParentRelation treeRelation, Attribute uniqueInParentAttribute, object value, BaseTransaction transaction)
			{
			if (! uniqueInParentAttribute.GetUniqueInParent(transaction))
				throw new StructureException("CannotLookForNodeWithNonUniqueAttribute", uniqueInParentAttribute.ToString(transaction));
			if (! uniqueInParentAttribute.Kind.Is(treeRelation.ChildKind, transaction))
				throw new StructureException("CannotLookForNodeWithAttributeFromAnotherKind", uniqueInParentAttribute.ToString(transaction), treeRelation.ChildKind);
			if (value == null)
				throw new StructureException("CannotLookForNodeWithNullValueForAttribute", uniqueInParentAttribute.ToString(transaction), treeRelation.ChildKind);

			object trueValue = (value is Node) ? nodeSet.GetNodeGuid(((Node)value).Guid, transaction) : value;
			return transactionalNode.GetChild(treeRelation, uniqueInParentAttribute, trueValue, transaction);
			}

		/// <summary>
		/// The children are sorted only when NodeSorter provides a sorter for the child kind;
		/// otherwise they keep the order ChildrenFiltered returned.
		/// </summary>
		public NodeList<TreeNode> ChildrenFilteredAndSorted(TreeKind childTreeKind, BaseTransaction transaction)
			{
			NodeList<TreeNode> result = ChildrenFiltered(childTreeKind, transaction);
			NodeSorter nodeSorter = NodeSorter.GetSorter(childTreeKind, transaction);

			if (nodeSorter != null)
				nodeSorter.Sort(result);

			return result;
			}

		private void assertThisIsParentOf(OnlyParentRelation onlyRelation, BaseTransaction transaction)
			{
			if (! Is(onlyRelation.GetParentKind(transaction), transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", onlyRelation.ToString(transaction), this, onlyRelation.GetParentKind(transaction).ToString(transaction));
			}

		/// <summary>
		/// An only relation allows at most one child: 0 children give null, 1 child is cast to
		/// OnlyNode, and any larger count throws a plain Exception.
		/// </summary>
		public OnlyNode Child(OnlyParentRelation onlyRelation, BaseTransaction transaction)
			{
			assertThisIsParentOf(onlyRelation, transaction);

			List<Node> childrenNodeGuids =  transactionalNode.GetChildren(onlyRelation, transaction);

			switch (childrenNodeGuids.Count)
				{
				case 0:
					return null;

				case 1:
					return (OnlyNode)childrenNodeGuids[0];

				default:
					throw new Exception();
				}
			}

		/// <summary>
		/// The same 0, 1 or more-than-one rule as Child, applied to the NodeGuid list instead of
		/// loaded nodes.
		/// </summary>
		public NodeGuid ChildNodeGuid(OnlyParentRelation onlyRelation, BaseTransaction transaction)
			{
			assertThisIsParentOf(onlyRelation, transaction);

			List<NodeGuid> childrenNodeGuids = transactionalNode.GetChildrenNodeGuids(onlyRelation, transaction);

			switch (childrenNodeGuids.Count)
				{
				case 0:
					return null;

				case 1:
					return childrenNodeGuids[0];

				default:
					throw new Exception();
				}
			}

		/// <summary>
		/// Returns the child only when it is of the requested only-kind or a kind derived from it.
		/// A child of another kind in the same relation gives null.
		/// </summary>
		public OnlyNode ChildFiltered(OnlyKind childOnlyKind, BaseTransaction transaction)
			{
			OnlyNode childNode = Child(childOnlyKind.GetParentRelation(transaction), transaction);

			if (childNode != null)
				if (childNode.Is(childOnlyKind, transaction))
					return childNode;

			return null;
			}

		/// <summary>
		/// Checks this node against the key kind's ParenthoodKind; the error message names the link
		/// kind.
		/// </summary>
		private void assertThisIsParentOf(KeyKind keyKind, BaseTransaction transaction)
			{
			if (! Is(keyKind.ParenthoodKind, transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", keyKind.ToString(transaction), this, keyKind.LinkKind.ToString(transaction));
			}

		public NodeList<LinkNode> Children(KeyKind keyKind, BaseTransaction transaction)
			{
			assertThisIsParentOf(keyKind, transaction);

			return new NodeList<LinkNode>(transactionalNode.GetChildren(keyKind, transaction));
			}

		public List<NodeGuid> ChildrenNodeGuids(KeyKind keyKind, BaseTransaction transaction)
			{
			assertThisIsParentOf(keyKind, transaction);

			return transactionalNode.GetChildrenNodeGuids(keyKind, transaction);
			}

		/// <summary>
		/// The filter kind must be the key kind's LinkKind or a kind derived from it; this is
		/// checked before the parent-kind guard runs.
		/// </summary>
		public NodeList<LinkNode> ChildrenFiltered(KeyKind keyKind, Kind linkKind, BaseTransaction transaction)
			{
			if (! linkKind.Is(keyKind.LinkKind, transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", keyKind.ToString(transaction), this, keyKind.LinkKind.ToString(transaction));

			assertThisIsParentOf(keyKind, transaction);

			return new NodeList<LinkNode>(transactionalNode.GetChildren(keyKind, linkKind, transaction));
			}

		/// <summary>
		/// Besides the same attribute checks as the tree lookup, only a key kind of rank 1 is
		/// accepted. A Node value is converted to its NodeGuid before the lookup.
		/// </summary>
		public LinkNode Child(KeyKind keyKindRelation, Attribute uniqueInParentAttribute, object value, BaseTransaction transaction)
			{
			if (! uniqueInParentAttribute.GetUniqueInParent(transaction))
				throw new StructureException("CannotLookForNodeWithNonUniqueAttribute", uniqueInParentAttribute.ToString(transaction));
			if (! uniqueInParentAttribute.Kind.Is(keyKindRelation.LinkKind, transaction))
				throw new StructureException("CannotLookForNodeWithAttributeFromAnotherKind", uniqueInParentAttribute.ToString(transaction), keyKindRelation.LinkKind);
			if (keyKindRelation.GetRank(transaction) != 1)
				throw new StructureException("CannotLookForLinkNodeWithNotFirstKeyKind", uniqueInParentAttribute.ToString(transaction));
			if (value == null)
				throw new StructureException("CannotLookForNodeWithNullValueForAttribute", uniqueInParentAttribute.ToString(transaction), keyKindRelation.LinkKind);

			object trueValue = value is Node ? nodeSet.GetNodeGuid(((Node)value).Guid, transaction) : value;

			return transactionalNode.GetChild(keyKindRelation, uniqueInParentAttribute, trueValue, transaction);
			}

		/// <summary>
		/// The siblings are sorted only when the key kind is the first key kind of the link kind.
		/// Through any other key the filtered order is kept.
		/// </summary>
		public NodeList<LinkNode> ChildrenFilteredAndSorted(KeyKind keyKind, LinkKind linkKind, BaseTransaction transaction)
			{
			NodeList<LinkNode> result = ChildrenFiltered(keyKind, linkKind, transaction);

			if (keyKind == linkKind.KeyKinds[0, transaction])
				{
				NodeSorter nodeSorter = NodeSorter.GetSorter(linkKind, transaction);
				if (nodeSorter != null)
					nodeSorter.Sort(result);
				}

			return result;
			}

		/// <summary>
		/// The contributor-list relation allows at most one heap child: 0 children give null, 1
		/// child is cast to HeapNode, and more children throw.
		/// </summary>
		public HeapNode Child(ContributorList contributorKinds, BaseTransaction transaction)
			{
			List<Node> childrenNodeGuids = transactionalNode.GetChildren(contributorKinds, transaction);

			switch (childrenNodeGuids.Count)
				{
				case 0:
					return null;

				case 1:
					return (HeapNode)childrenNodeGuids[0];

				default:
					throw new Exception();
				}
			}

		public NodeGuid ChildNodeGuid(ContributorList contributorKinds, BaseTransaction transaction)
			{
			List<NodeGuid> childrenNodeGuids = transactionalNode.GetChildrenNodeGuids(contributorKinds, transaction);

			switch (childrenNodeGuids.Count)
				{
				case 0:
					return null;

				case 1:
					return childrenNodeGuids[0];

				default:
					throw new Exception();
				}
			}

		/// <summary>
		/// Finds the single child for the heap kind's contributor list and keeps it only when it Is
		/// the requested heap kind.
		/// </summary>
		public HeapNode ChildFiltered(HeapKind childHeapKind, BaseTransaction transaction)
			{
			HeapNode childNode = Child(childHeapKind.GetContributorKinds(transaction), transaction);

			if (childNode != null)
				if (childNode.Is(childHeapKind, transaction))
					return childNode;

			return null;
			}

		/// <summary>
		/// Works like ChildFiltered but compares the kind recorded on the NodeGuid, so the child
		/// node itself does not need to be loaded.
		/// </summary>
		public NodeGuid ChildFilteredNodeGuid(HeapKind childHeapKind, BaseTransaction transaction)
			{
			NodeGuid childNodeGuid = ChildNodeGuid(childHeapKind.GetContributorKinds(transaction), transaction);

			if (childNodeGuid != null)
				if (childNodeGuid.Kind.Is(childHeapKind, transaction))
					return childNodeGuid;

			return null;
			}

		// *** FIELD ***
		public object GetValue(Field field, BaseTransaction transaction)
			{
			if (field.GetIsDeleted(transaction))
				throw new StructureException("FieldDeleted", field.ToString(transaction));
			if (! GetKind(transaction).Is(field.Kind, transaction))
				throw new StructureException("FieldKindMismatch", field.ToString(transaction), GetKind(transaction).ToString(transaction));

			return transactionalNode.GetFieldValue(field, transaction);
			}

		/// <summary>
		/// Constraints are checked first, and only when the transaction asks for them. The index is
		/// refreshed next, before the value is stored, so the stored value is still the previous
		/// one while refreshIndex runs.
		/// </summary>
		public void SetValue(Field field, object value, BaseTransaction transaction)
			{
			// constraint check
			if (transaction.PerformCheckConstraints)
				field.checkConstraintsOnSet(this, value, transaction);

			// call field
			field.refreshIndex(this, value, transaction);
			transactionalNode.SetFieldValue(field, value, transaction);
			}

		// *** PARENT NODES ***

		private void assertThisIsChildOf(State state, BaseTransaction transaction)
			{
			if (! GetKind(transaction).Is(state.Kind, transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", state.ToString(transaction), this, state.Kind.ToString(transaction));
			}

		/// <summary>
		/// Used when this node is the parent side of a state, so its kind must Is the state's
		/// target kind.
		/// </summary>
		private void assertThisIsParentOf(State state, BaseTransaction transaction)
			{
			if (! GetKind(transaction).Is(state.GetStateKind(transaction), transaction))
				throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", state.ToString(transaction), this, state.GetStateKind(transaction).ToString(transaction));
			}

		public Node GetNode(State state, BaseTransaction transaction)
			{
			assertThisIsChildOf(state, transaction);

			return transactionalNode.GetParent(state, transaction);
			}

		public NodeGuid GetNodeGuid(State state, BaseTransaction transaction)
			{
			assertThisIsChildOf(state, transaction);

			return transactionalNode.GetParentNodeGuid(state, transaction);
			}

		/// <summary>
		/// A null parent is turned into the NodeGuid of Guid.Empty for the state's target kind, so
		/// clearing a parent goes through the same path as setting one.
		/// </summary>
		public void SetNode(State state, Node newParent, BaseTransaction transaction)
			{
			NodeGuid newParentGuid = null;

			if (newParent == null)
				newParentGuid = NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction);
			else
				newParentGuid = NodeGuid.Get(newParent, transaction);

			SetNode(state, newParentGuid, transaction);
			}

		/// <summary>
		/// Same order of steps as SetValue: the optional constraint check, then refreshIndex while
		/// the old parent is still stored, then the write.
		/// </summary>
		public void SetNode(State state, NodeGuid newParent, BaseTransaction transaction)
			{
			assertThisIsChildOf(state, transaction);

			// constraint check
			if (transaction.PerformCheckConstraints)
				state.checkConstraintsOnSet(this, newParent, transaction);

			state.refreshIndex(this, newParent, transaction);
			transactionalNode.SetParent(state, newParent, transaction);
			}


		public List<Node> Children(State state, BaseTransaction transaction)
			{
			assertThisIsParentOf(state, transaction);

			return transactionalNode.GetChildren(state, transaction);
			}

		public List<NodeGuid> ChildrenNodeGuids(State state, BaseTransaction transaction)
			{
			assertThisIsParentOf(state, transaction);

			return transactionalNode.GetChildrenNodeGuids(state, transaction);
			}

		/// <summary>
		/// The filter kind must derive from the base kind of the state's owning kind; otherwise
		/// StructureException is thrown.
		/// </summary>
		public List<Node> ChildrenFiltered(State state, Kind filterKind, BaseTransaction transaction)
			{
			assertThisIsParentOf(state, transaction);

			if (! filterKind.Is(state.Kind.GetBaseKind(transaction), transaction))
				throw new StructureException("CannotFilterStateWithKindIsNotMode", state.ToString(transaction), filterKind.ToString(transaction), state.Kind.GetBaseKind(transaction).ToString(transaction));

			return transactionalNode.GetChildren(state, filterKind, transaction);
			}

		/// <summary>
		/// Sorts only when a sorter exists and the state's owning kind is a HeapKind. For any other
		/// kind the filtered order is kept.
		/// </summary>
		public List<Node> ChildrenFilteredAndSorted(State state, Kind filterKind, BaseTransaction transaction)
			{
			List<Node> result = ChildrenFiltered(state, filterKind, transaction);
			NodeSorter nodeSorter = NodeSorter.GetSorter(state.Kind, transaction);

			if (nodeSorter != null && state.Kind is HeapKind)
				nodeSorter.Sort(result);

			return result;
			}

		/// <summary>
		/// Uses the same sorting rule as ChildrenFilteredAndSorted, but without a kind filter.
		/// checkRanks relies on this order for heap siblings.
		/// </summary>
		public List<Node> ChildrenSorted(State state, BaseTransaction transaction)
			{
			List<Node> result = Children(state, transaction);
			NodeSorter nodeSorter = NodeSorter.GetSorter(state.Kind, transaction);

			if (nodeSorter != null && state.Kind is HeapKind)
				nodeSorter.Sort(result);

			return result;
			}

		internal void checkDelete(List<Node> nodeToDeletes, BaseTransaction transaction)
			{
			transactionalNode.CheckDelete(nodeToDeletes, transaction);
			}

		/// <summary>
		/// Attribute indexes are cleared first, while the kind and values can still be read. Then
		/// the TransactionalNode deletes its content, and finally the NodeGuid is removed from the
		/// node set.
		/// </summary>
		internal virtual void delete(List<Node> nodeToDeletes, BaseTransaction transaction)
			{
			Kind kind = GetKind(transaction);

			// clear indexes
			foreach (Attribute attribute in kind.GetAttributes(transaction))
				attribute.deleteOrUnloadNode(this, transaction);

			// remove from loading cache
			transactionalNode.Delete(nodeToDeletes, transaction);

			// remove Guid
			nodeSet.RemoveNodeGuid(NodeGuid.Get(this, transaction), transaction);
			}

		public bool GetIsDeleted(BaseTransaction transaction)
			{
			return transactionalNode.GetIsDeleted(transaction);
			}

		public bool GetToBeDeleted(BaseTransaction transaction)
			{
			return transactionalNode.GetToBeDeleted(transaction);
			}

		public void SetToBeDeleted(bool value, BaseTransaction transaction)
			{
			transactionalNode.SetToBeDeleted(value, transaction);
			}

		// This is called when a transaction is finish
		internal virtual void CheckConstraintsAfterTransaction(BaseTransaction transaction)
			{
			// After a delete, any loaded child that still exists and is not deleted makes the
			// delete fail with ConstraintException.
			if (! GetIsDeleted(transaction)) // Constraints are not done on deleted node
				checkConstraintsAfterTransaction(transaction);
			else // wath for children after a delete
				{
				foreach (NodeGuid child in LoadedChildrenNodeGuids(transaction))
					if (child.IsLoadedAndExists(transaction) && ! child.GetNode(transaction).GetIsDeleted(transaction))
						throw new ConstraintException("ConstraintDeleteFailedBecauseOfChild", this, child.GetNode(transaction));
				}
			}

		/// <summary>
		/// In ConstraintsMode.None nothing is checked. Field, state and parent checks run in any
		/// other mode; the heap-child, mandatory only-child and rank checks run only in Full mode.
		/// </summary>
		protected virtual void checkConstraintsAfterTransaction(BaseTransaction transaction)
			{
			Kind kind = GetKind(transaction);

			if (nodeSet.ConstraintsMode == ConstraintsMode.None)
				return;

			// for each field
			foreach (Field field in kind.Fields[transaction])
				field.CheckConstraintsAfterTransaction(this, transaction);

			// for each state
			foreach (State state in kind.States[transaction])
				state.CheckConstraintsAfterTransaction(this, transaction);

			// heap
			foreach (HeapKind heapKind in kind.ChildHeapKinds[transaction])
				{
					// 9 Node with HeapKind relation, always have a non null child

				if (nodeSet.ConstraintsMode == ConstraintsMode.Full)
					if (Child(heapKind.GetContributorKinds(transaction), transaction) == null)
						throw new ConstraintException("ConstraintMissingChildHeapNode", this, heapKind.ToString());
				}

			// only
			foreach (OnlyKind onlyKind in kind.ChildOnlyKinds[transaction])
				{
					// 9 Node with OnlyKind relation with attribute IsMandatory, must have a non null child

				if (onlyKind.GetIsMandatory(transaction))
					if (nodeSet.ConstraintsMode == ConstraintsMode.Full)
						if (Child(onlyKind.GetParentRelation(transaction), transaction) == null)
							throw new ConstraintException("ConstraintMissingChildMandatoryOnlyNode", this, onlyKind.ToString(transaction));
				}

			// 009 Every Non-Null parent must be an existing node.
			foreach (NodeGuid parentGuid in GetParentsNodeGuids(transaction))
				{
				// A parent fails when its NodeGuid is not marked as existing, or when it is the
				// null NodeGuid and this node is not the root.
				if (! parentGuid.Exists.GetValue(transaction) || (parentGuid.IsNull && ! GetIsRoot(transaction)))
					throw new ConstraintException("ConstraintMissingParent", this, parentGuid.ToString(transaction));
				}

			if (this.NodeSet.ConstraintsMode == ConstraintsMode.Full)
				{
				checkRanks(transaction);
				}
			}

		/// <summary>
		/// Returns true when this (parent Guid, brotherhood kind) pair was already recorded for the
		/// transaction, so the caller can skip the group. Otherwise it records the pair and returns
		/// false. The lock keeps the check and the insert together.
		/// </summary>
		private bool checkAndRecordRanks(Node parentNode, Kind brotherhoodKind, BaseTransaction transaction)
			{
			lock (checkedRanks)
				{
				RankIndex rankIndex= new RankIndex(parentNode.Guid, brotherhoodKind);

				if (! checkedRanks.ContainsKey(transaction))
					checkedRanks[transaction] = new List<RankIndex>();

				if (checkedRanks[transaction].Contains(rankIndex))
					return true;

				checkedRanks[transaction].Add(rankIndex);
				return false;
				}
			}

		/// <summary>
		/// Finds the sibling group in three ways. For a tree, it uses the tree parent and the
		/// brotherhood kind. For a link, it uses the node reached through the first key kind. For a
		/// heap, it uses the parent through the first state, and a null parent skips the check. Any
		/// other kind is not checked even when it is ranked.
		/// </summary>
		private void checkRanks(BaseTransaction transaction)
			{
			Kind thisKind = GetKind(transaction);

			if (getIsRanked(transaction))
				{
				if (thisKind is TreeKind)
					{
					TreeNode thisTreeNode = (TreeNode)this;
					Node parentNode = thisTreeNode.GetParent(transaction);
					TreeKind brotherhoodKind = (TreeKind)getBrotherhoodKind(thisKind, transaction);

					if (checkAndRecordRanks(parentNode, brotherhoodKind, transaction))
						return;

					NodeList<TreeNode> brothers = parentNode.ChildrenFilteredAndSorted(brotherhoodKind, transaction);
					List<Node> nodes = new List<Node>();
					foreach( TreeNode node in brothers )
						nodes.Add(node);

					checkBrothersRanks(nodes, transaction);
					}
				else
					{
					if (thisKind is LinkKind)
						{
						LinkNode thisLinkNode = (LinkNode)this;
						Node parentNode = thisLinkNode.GetNode(((LinkKind)thisKind).KeyKinds[0, transaction], transaction);
						Kind brotherhoodKind = thisKind;

						if (checkAndRecordRanks(parentNode, brotherhoodKind, transaction))
							return;

						NodeList<LinkNode> brothers = parentNode.ChildrenFilteredAndSorted(((LinkKind)thisKind).KeyKinds[0, transaction], (LinkKind)getBrotherhoodKind(thisKind, transaction), transaction);
						List<Node> nodes = new List<Node>();
						foreach( LinkNode node in brothers )
							nodes.Add(node);

						checkBrothersRanks(nodes, transaction);
						}
					else
						{
						if (thisKind is HeapKind)
							{
							Node parentNode = GetNode(firstState(thisKind, transaction), transaction);
							Kind brotherhoodKind = thisKind;

							if( parentNode == null )
								return;
							
							if (checkAndRecordRanks(parentNode, brotherhoodKind, transaction))
								return;

							List<Node> nodes = parentNode.ChildrenSorted(firstState(thisKind, transaction), transaction);

							checkBrothersRanks(nodes, transaction);
							}
						}
					}
				}
			}


		/// <summary>
		/// Theses methods must only be called by a Deseta kind method, that is to perform check constraints.
		/// </summary>
		private void checkBrothersRanks(List<Node> brothers, BaseTransaction transaction)
			{
			int i = 1;

			foreach (Node node in brothers)
				{
				if (getRank(node, transaction) != i)
					{
					ConstraintException exception = new ConstraintException("ConstraintsRanksInconsistentException", node, getRank(node, transaction), i, brothers.Count);

					exception.AddSuggestion("ConstraintsRanksInconsistentExceptionSuggestion");
					throw exception;
					}

				i++;
				}
			}

		/// <summary>
		/// For a tree kind with a RankKey, the rank is the tree key. Otherwise it is the value of
		/// the first RankField, and it is 0 when there is neither, which never matches an expected
		/// rank of 1 or more. The (int) casts unbox, so the stored value must be a boxed int.
		/// </summary>
		private int getRank(Node node, BaseTransaction transaction)
			{
			if (node.GetKind(transaction) is TreeKind && ((TreeKind)node.GetKind(transaction)).GetKey(transaction) is RankKey)
				return (int)((TreeNode)node).GetKey(transaction);

			foreach (Field field in node.GetKind(transaction).Fields[transaction])
				if (field is RankField)
					return (int)node.GetValue(field, transaction);

			return 0;
			}

		/// <summary>
		/// A RankKey tree kind counts as ranked only when it is a base kind. Any non-heap kind with
		/// a RankField counts as ranked. A heap kind with a RankField counts as ranked only when it
		/// has at least one state, which checkRanks needs to find the parent.
		/// </summary>
		private bool getIsRanked(BaseTransaction transaction)
			{
			Kind kind = GetKind(transaction);

			if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey && kind.IsBaseKind)
				return true;

			foreach (Field field in kind.Fields[transaction])
				{
				if (field is RankField && ! (kind is HeapKind))
					return true;

				if (field is RankField && kind is HeapKind)
					if (kind.States.GetCount(transaction) != 0)
						return true;
				}

			return false;
			}

		/// <summary>
		/// For a RankKey tree kind the sibling group is its base kind; otherwise it is the kind
		/// that declares the first RankField. It returns null when there is neither.
		/// </summary>
		private static Kind getBrotherhoodKind(Kind kind, BaseTransaction transaction)
			{
			if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey)
				return kind.GetBaseKind(transaction);

			foreach (Field field in kind.Fields[transaction])
				if (field is RankField)
					return field.Kind;

			return null;
			}
		
		/// <summary>
		/// Returns the first state of the kind, or null when the kind has no states.
		/// </summary>
		private static State firstState(Kind kind, BaseTransaction transaction)
			{
			foreach (State state in kind.States[transaction])
				return state;

			return null;
			}
		#endregion // end internal fields

		#region public getters

		#endregion // public getters

		#region Strong Identifier
		// UNSTABLE IDENTIFIER (wont switch when a node is deleted)
		public override string ToString()
			{
			// Opens its own read-only transaction, so it can be called without one, for example
			// from logging.
			using(UsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
				return ToString(transaction);
			}

		/// <summary>
		/// The kind code is read before the try block, so a failure there propagates to the caller.
		/// Inside the try, a depth counter caps re-entrant naming at 20 levels, and any other
		/// failure returns a short "code [type]" text. The node set's baptizer is used only when it
		/// exists and the node set knows this Guid; otherwise the quoted string identifier is used.
		/// </summary>
		public string ToString(BaseTransaction transaction)
			{
			if (transactionalNode == null)
				return "Disposed " + GetType().Name;

			string kindCode = GetKind(transaction).GetCode(transaction);

			try
				{
				string deleted = GetIsDeleted(transaction) ? "Deleted " : "";

				toStringStackDepth ++;

				if (toStringStackDepth > 20)
					{
					Log.DsetaError("Stack over flow for nodeText of '" + kindCode + "'");
					return deleted + kindCode + " node";
					}

				if (nodeSet.NodeBaptizer != null && nodeSet.GetNodeGuid(Guid, transaction) != null)
					return deleted + nodeSet.NodeBaptizer.GetNodeName(this, transaction);
				else
					return deleted + "'" + GetStringIdentifier(null, transaction) + "'";
				}
			catch (Exception e)
				{
				Log.CodeDebug(e);	// Not necessary to throw, because only a String.*
				return kindCode + " [" + GetType().Name + "]";
				}
			finally
				{
				toStringStackDepth --;
				}
			}

		/// <summary>
		/// Counts nested ToString calls on this instance; ToString decrements it in its finally
		/// block.
		/// </summary>
		private int toStringStackDepth = 0;

		/// <summary>
		/// Combines this node's display text and its Guid into a log link.
		/// </summary>
		public string LogLink
			{
			get
				{
				return Log.MakeLink(this.ToString(), this.Guid.ToString());
				}
			}

		/// <summary>
		/// Maps each field of the current kind to its value. Hashtable.Add throws if the same field
		/// object appears twice.
		/// </summary>
		private Hashtable getFieldValues(BaseTransaction transaction)
			{
			Hashtable hashtable = new Hashtable();

			foreach (Field field in GetKind(transaction).Fields[transaction])
				hashtable.Add(field, GetValue(field, transaction));

			return hashtable;
			}

		// Just for easier debugging
		private string _debugIdentifier
			{
			get
				{
				using(UsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
					return GetStringIdentifier(null, transaction);
				}
			}

		// Key values
		public List<object> GetKeys(BaseTransaction transaction)
			{
			// Keeps only the values, in the order the key-value list gives them.
			List<object> keyList = new List<object>();

			foreach (KeyValue keyValue in GetKeyValueList(transaction))
				keyList.Add(keyValue.Value);

			return keyList;
			}

		public List<KeyValue> GetKeyValueList(BaseTransaction transaction)
			{
			return GetKeyValueList(GetKind(transaction), transaction);
			}

		// unstable identifier (that may be changed in the future versions)
		public string GetStringIdentifier(Dictionary<Guid, string> knownIdentifiers, BaseTransaction transaction)		
			{
			if( GetIsRoot(transaction) )
				return "Root";

			return getStringIdentifier(knownIdentifiers, transaction);
			}

		/// <summary>
		/// Builds the parent path, the kind code and, for tree nodes, the key. The root contributes
		/// "", so no root prefix appears. Example: an Item with key 3 under the root gives
		/// "Item(3)", and a Part with key a under it gives "Item(3).Part(a)". Several parents are
		/// joined as "(p1,p2)". A null parent reference returns an "Incomplete" text that is not
		/// cached.
		/// </summary>
		private string getStringIdentifier(Dictionary<Guid, string> knownIdentifiers, BaseTransaction transaction)		
			{
			string result = "";

			if (GetIsRoot(transaction))
				return "";

			if (knownIdentifiers != null && knownIdentifiers.ContainsKey(Guid))
				result = knownIdentifiers[Guid];
			else
				{
				
				List<NodeGuid> parents = GetParentsNodeGuids(transaction);

				if (parents.Count > 1)
					result += "(";

				bool first = true;

				foreach (NodeGuid parentNodeGuid in parents)
					{
					if (!first)
						result += ",";

					if (parentNodeGuid == null)
						return "Incomplete " + GetKind(transaction).GetCommittedCode();

					// An unloaded parent is not loaded here; only its kind code and "(Unloaded)"
					// are written. A null parent reference is written as its kind code followed by
					// "(Empty)".
					if (parentNodeGuid.IsLoaded(transaction))
						{
						if (parentNodeGuid.IsNull)
							result += parentNodeGuid.Kind.GetCode(transaction) + "(Empty)";
						else
							result += parentNodeGuid.GetNode(transaction).getStringIdentifier(knownIdentifiers, transaction);
						}
					else
						result += parentNodeGuid.Kind.GetCode(transaction) + "(Unloaded)";

					first = false;
					}

				if (parents.Count > 1)
					result += ")";

				if (! string.IsNullOrEmpty(result))
					result += ".";

				result += GetKind(transaction).GetCommittedCode();

				if (this is TreeNode)
					{
					TreeNode keyedNode = (TreeNode)this;
					object key = keyedNode.GetKey(transaction);

					if (key != null)
						result += "(" + key.ToString() + ")";
					else
						result += "(no key)";
					}

				if (knownIdentifiers != null)
					knownIdentifiers.Add(Guid, result);
				}
			return result;
			}

		/// <summary>
		/// Builds an underscore-joined key path, and the root yields "". Example: a tree node with
		/// key "big box" under the root gives "big_box", and its child with key 2 gives
		/// "big_box_2". Link nodes join the non-empty paths of their key parents. Heap nodes use
		/// their contributor's path and only nodes use their parent's. Any other node type throws
		/// NotImplementedException.
		/// </summary>
		public string GetStringFromKeys(BaseTransaction transaction)
			{
			if (GetIsRoot(transaction))
				return "";

			StringBuilder text = new StringBuilder("");

			if (this is TreeNode)
				{
				TreeNode thisNode = (TreeNode)this;
				Node parentNode = thisNode.GetParent(transaction);

				// A missing tree parent writes "<Not_Set>", which is non-empty, so an underscore
				// follows it.
				text.Append(parentNode == null ? "<Not_Set>" : parentNode.GetStringFromKeys(transaction));

				if (text.ToString() != "")
					text.Append("_");

				text.Append(thisNode.GetKey(transaction).ToString().Replace(" ", "_"));
				}
			else
				if (this is LinkNode)
					{
					LinkNode thisNode = (LinkNode)this;

					foreach (KeyKind linkKey in thisNode.GetLinkKind(transaction).KeyKinds[transaction])
						{
						string part = thisNode.GetNode(linkKey, transaction).GetStringFromKeys(transaction);

						if (part == "")
							continue;

						if (text.ToString() != "")
							text.Append("_");

						text.Append(part);
						}
					}
				else
					if (this is HeapNode)
						{
						HeapNode thisNode = (HeapNode)this;
						text.Append(thisNode.GetContributor(transaction).GetStringFromKeys(transaction));
						}
					else
						if (this is OnlyNode)
							{
							OnlyNode thisNode = (OnlyNode)this;
							text.Append(thisNode.GetParent(transaction).GetStringFromKeys(transaction));
							}
						else
							throw new NotImplementedException();
			return text.ToString();
			}

		/// <summary>
		/// Joins the values with ", " and writes null as the text null. Backslashes and double
		/// quotes are escaped in every value, but only string values are wrapped in quotes.
		/// Example: the string O"K, the number 5 and null give "O\"K", 5, null.
		/// </summary>
		private string getStringFromKeyValueList(List<KeyValue> keyValueList)
			{
			string result = "";
			bool first = true;

			foreach (KeyValue keyValue in keyValueList)
				{
				if (!first)
					result += ", ";
				else
					first = false;

				if (keyValue.Value == null)
					{
					result += "null";
					continue;
					}

				bool isAString = (keyValue.Value is string);

				result += isAString ? "\"" : "";
				string value = keyValue.Value.ToString();

				value = value.Replace("\\", "\\\\");
				value = value.Replace("\"", "\\\"");

				result += value;
				result += isAString ? "\"" : "";
				}
			return result;
			}

		/// <summary>
		/// Example: an Item with those key values gives Item("O\"K", 5, null). It uses the
		/// committed kind code rather than the transaction's view of the kind.
		/// </summary>
		public string GetPKString(BaseTransaction transaction)
			{
			string s = GetKind(transaction).GetCommittedCode() + "(";

			s += getStringFromKeyValueList(GetKeyValueList(transaction));
			s += ")";
			return s;
			}


		#endregion // identifier



		#region Graphical navigation helping

		/// <summary>
		/// Lists the nodes that could serve as this node's parent through the state. It starts from
		/// the nodes of the state's target kind that share an ancestry with this node, then narrows
		/// them by the state's uniqueness rule.
		/// </summary>
		public List<Node> GetCompatibleStateParentNodes(State state, BaseTransaction transaction)
			{
			List<Node> visibleParentKindNodes = GetNodesUnderFirstCommonAncestor(state.GetStateKind(transaction), transaction);

			if (state.GetUniqueInKind(transaction))
				return GetUniqueInKindStateParentNodes(state, visibleParentKindNodes, transaction);			
			else if (state.GetUniqueInParent(transaction))
				return GetUniqueInParentStateParentNodes(state, visibleParentKindNodes, transaction);
			else
				return visibleParentKindNodes;
			}

		/// <summary>
		/// The current parent is listed first when there is one. A candidate is kept unless it
		/// already has children in this state and one of those children has the same tree parent as
		/// this node.
		/// </summary>
		private List<Node> GetUniqueInParentStateParentNodes(State state, List<Node> visibleParentKindNodes, BaseTransaction transaction)
			{
			Node stateParentNode = GetNode(state, transaction);
			List<Node> compatibleNodes = new List<Node>();
			
			if (stateParentNode != null)
				compatibleNodes.Add(stateParentNode);
			
			foreach (Node parentKindCompatibleNode in visibleParentKindNodes)
				if (! (parentKindCompatibleNode.Children(state, transaction).Count != 0 && isUsedInParent(state, parentKindCompatibleNode, transaction)))
					compatibleNodes.Add(parentKindCompatibleNode);

			return compatibleNodes;			
			}
		
		/// <summary>
		/// The current parent is listed first when there is one. Every other candidate must have no
		/// children at all in the state.
		/// </summary>
		private List<Node> GetUniqueInKindStateParentNodes(State state, List<Node> visibleParentKindNodes, BaseTransaction transaction)
			{
			Node stateParentNode = GetNode(state, transaction);
			List<Node> compatibleNodes = new List<Node>();
			
			if (stateParentNode != null)
				compatibleNodes.Add(stateParentNode);
			
			foreach (Node parentKindCompatibleNode in visibleParentKindNodes)
				if (parentKindCompatibleNode.Children(state, transaction).Count == 0)
					compatibleNodes.Add(parentKindCompatibleNode);

			return compatibleNodes;			
			}

		/// <summary>
		/// Always false for nodes that are not TreeNodes. Otherwise it is true when some child of
		/// the candidate in the state has the same tree parent as this node.
		/// </summary>
		private bool isUsedInParent(State state, Node stateParentNode, BaseTransaction transaction)
			{
			if (!(this is TreeNode))
				return false;
			
			Node parent = ((TreeNode)this).GetParent(transaction);

			foreach (TreeNode children in stateParentNode.Children(state, transaction))
				if (children.GetParent(transaction).Equals(parent))
					return true;

			return false;	
			}
		
		/// Find Nodes of this node kind in children trees of parentKind.
        private List<Node> GetNodesUnderFirstCommonAncestor(Kind parentKind, BaseTransaction transaction)
			{
			// When the node set has no nodes of the parent kind, the result is empty. When the
			// only common-ancestor kind is the parent kind itself, every node of that kind except
			// this one is returned. Otherwise a candidate is kept when, for some common-ancestor
			// kind, its ancestors of that kind share at least one node with this node's ancestors
			// of that kind.
			List<Node> collectedParentKindNodes = new List<Node>();
			List<Node> storedParentKindNodes = parentKind.GetAllNodes(transaction);

			if (storedParentKindNodes.Count == 0)
				return new List<Node>();

			List<Kind> descendantKinds = GetKind(transaction).GetFirstCommonAncestor(parentKind, transaction);
			List<Node> ancestorNodesInKindDescendants = new List<Node>();

			if (descendantKinds.Count == 1 && parentKind.Equals(descendantKinds[0]))
				{
				storedParentKindNodes.Remove(this);
				return storedParentKindNodes;
				}

			foreach (Kind descendantKind in descendantKinds)
				ancestorNodesInKindDescendants.AddRange(GetAncestor(descendantKind, transaction));

			foreach (Node parentKindCandidateNode in storedParentKindNodes)
				foreach (Kind descendantKind in descendantKinds)
					if (Intersect(ancestorNodesInKindDescendants, parentKindCandidateNode.GetAncestor(descendantKind, transaction)).Count > 0)
						collectedParentKindNodes.Add(parentKindCandidateNode);

			return collectedParentKindNodes;
			}

		/// <summary>
		/// Keeps the order of list1 and uses List.Contains for each element, so it takes time
		/// proportional to the product of the two lengths.
		/// </summary>
		private static List<Node> Intersect(List<Node> list1, List<Node> list2)
			{
			List<Node> result = new List<Node>();

			foreach (Node node in list1)
				if (list2.Contains(node))
					result.Add(node);

			return result;
			}

		/// <summary>
		/// Includes this node when its kind Is the requested kind, then adds each parent's matching
		/// ancestors recursively. Null parents are skipped and duplicates are dropped.
		/// </summary>
		private List<Node> GetAncestor(Kind ancestorKind, BaseTransaction transaction)
			{
			List<Node> ancestorNodes = new List<Node>();
			
			if (GetKind(transaction).Is(ancestorKind, transaction))
				ancestorNodes.Add(this);

			foreach (Node parentNode in GetParents(transaction))
				{
				if (parentNode == null)
					continue;
				
				foreach (Node parentKindNodeAncestorInMap in parentNode.GetAncestor(ancestorKind, transaction))
					if (!ancestorNodes.Contains(parentKindNodeAncestorInMap))
						ancestorNodes.Add(parentKindNodeAncestorInMap);
				}

			return ancestorNodes;
			}

		#endregion // hint

		/// <summary>
		/// Matches only when both lists have the same length and each position has an equal kind
		/// and values that are equal by object.Equals, compared in order.
		/// </summary>
		internal bool hasKeyValueList(List<KeyValue> keyValueList, BaseTransaction transaction)
			{
			List<KeyValue> ownedKeyValueList = this.GetKeyValueList(transaction);

			if (keyValueList.Count != ownedKeyValueList.Count)
				return false;

			for (int i = 0; i < keyValueList.Count; i++)
				if (! (ownedKeyValueList[i].Kind.Equals(keyValueList[i].Kind) && object.Equals(ownedKeyValueList[i].Value, keyValueList[i].Value)))
					return false;

			return true;
			}

		#region public setters
		public void AddChildReference(IKindRelation parentRelation, NodeGuid childNodeGuid, BaseTransaction transaction)
			{
			transactionalNode.addChildReference(parentRelation, childNodeGuid, transaction);
			}

		/// <summary>
		/// Returns whether the child references for the relation are still not loaded in the given
		/// lazy-loading transaction.
		/// </summary>
		public bool IsNullChildrenReferences(IKindRelation parentRelation, BaseTransaction lazyLoadingTransaction)
			{
			return transactionalNode.isNotLoadedChildrenReferences(parentRelation, lazyLoadingTransaction);
			}

		public void SetChildrenReferences(IKindRelation childRelation, List<NodeGuid> children, BaseTransaction transaction)
			{
			// A null list leaves the stored references unchanged instead of clearing them.
			if (children != null)
				transactionalNode.setChildrenReferences(childRelation, children, transaction);
			}

		#endregion // public setters

		public void Dispose()
			{
			transactionalNode.Dispose();
			}

		/// <summary>
		/// Key for checkedRanks. As a struct without its own Equals, it uses ValueType equality
		/// over both fields, so List.Contains matches on the same parent Guid and an equal
		/// brotherhood kind.
		/// </summary>
		private struct RankIndex
			{
			private Guid ParentNodeGuid;
			private Kind BrotherhoodKind;

			public RankIndex(Guid parentNodeGuid, Kind brotherhoodKind)
				{
				ParentNodeGuid = parentNodeGuid;
				BrotherhoodKind = brotherhoodKind;
				}
			}
		}
	}
