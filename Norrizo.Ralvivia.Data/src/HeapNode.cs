/*
 * Implements a node of a heap kind whose only parent is its contributor node. The contributor is
 * stored through the node's transactional parent link under the contributor relation. Each
 * constructor sets the contributor first and then registers the node with the given version; the
 * short overloads pass a fresh Guid and version 0. When the transaction performs constraint
 * checks, setContributor validates the contributor's kind and rejects a contributor that already
 * has another live heap child. checkConstraintsAfterTransaction repeats the existence and kind
 * checks at commit. The primary key and the potato head both come from the contributor.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// A HeapNode is a Node that doesn't kwno his parents but has a specific kind : HeapKind.
	/// It has no Owner and is contributed by one Node which has kind ContributorKind
	/// 
	/// No sons and no attribute
	/// </summary>
    public class HeapNode : Node
	{
        #region methods

        public HeapKind GetHeapKind(BaseTransaction transaction)
        {
            // The node's kind is expected to be a HeapKind; any other kind makes this cast throw
            // InvalidCastException.
            return (HeapKind)(object)GetKind(transaction);
        }

		/// <summary>
		/// Creates a new HeapNode in the contributor's NodeSet.
		/// After creating it the node needs to be verified with checkConstraints
		/// </summary>
        public HeapNode(HeapKind kind, Node contributor, BaseTransaction transaction)
            : this(kind, contributor, Guid.NewGuid(), 0, transaction)
        {
        }

        public HeapNode(HeapKind kind, NodeGuid contributor, BaseTransaction transaction)
            : this(kind, contributor, Guid.NewGuid(), 0, transaction)
        {
        }

		public HeapNode(HeapKind kind, Node contributor, Guid guid, long version, BaseTransaction transaction) : base(kind, guid, version, transaction)
		{
			// NodeGuid.Get turns the contributor Node into the NodeGuid that setContributor
			// stores.
			setContributor(NodeGuid.Get(contributor,transaction),transaction);
            registerNewNode(version, transaction);
		}

        public HeapNode(HeapKind kind, NodeGuid contributor, Guid guid, long version, BaseTransaction transaction)
            : base(kind, guid, version, transaction)
        {
            setContributor(contributor, transaction);
            registerNewNode(version, transaction);
        }

        private void setContributor(NodeGuid parent, BaseTransaction transaction)
        {
            try
            {
                HeapKind heapKind = GetHeapKind(transaction);
                ContributorList clist = heapKind.GetContributorKinds(transaction);
                // When there is no contributor or the transaction skips constraint checks,
                // validation is bypassed and the link is set directly.
                if (parent != null && transaction.PerformCheckConstraints)
                {
                    if (!clist.Contains(parent.Kind, transaction))
                        throw new ConstraintException("WrongContributorType", this, parent.Kind.GetCode(transaction));
                    List<NodeGuid> oldChildren = parent.getChildrenNodeGuids(clist, transaction);
                    // Rejects the contributor if its existing heap child is a different,
                    // non-deleted node, unless this node is Detached. Setting the same node again
                    // passes, because its Guid matches.
                    if(oldChildren != null && oldChildren.Count > 0 && !oldChildren[0].IsNull && oldChildren[0].Guid != Guid 
                        && !oldChildren[0].GetNode(transaction).GetIsDeleted(transaction) 
                        && GetStatus(transaction) != NodeStatus.Detached)
                        throw new ConstraintException("AlreadyUsedContributorNode", parent, heapKind.ToString(transaction));
                }
                // The relation used for the link is chosen by the contributor's kind.
                transactionalNode.SetParent(heapKind.GetContributorRelation(parent.Kind, transaction), parent, transaction);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
		public Node GetContributor(BaseTransaction transaction)
		{
            // The lookup searches all contributor kinds of the heap kind, so a contributor of any
            // allowed kind is found.
            return transactionalNode.GetParent(GetHeapKind(transaction).GetContributorKinds(transaction), transaction);
		}

        public NodeGuid GetContributorNodeGuid(BaseTransaction transaction)
        {
            return transactionalNode.GetParentNodeGuid(GetHeapKind(transaction).GetContributorKinds(transaction), transaction);
        }

        protected override void checkConstraintsAfterTransaction(BaseTransaction transaction)
        {
            base.checkConstraintsAfterTransaction(transaction);
            Node contributor = GetContributor(transaction);
            // At commit the contributor must exist and not be deleted, even if the checks were
            // skipped when the node was created.
            if (contributor == null || contributor.GetIsDeleted(transaction))
                throw new ConstraintException("MissingContributorNode", this);
            if (!(GetHeapKind(transaction).GetContributorKinds(transaction).Contains(contributor.GetKind(transaction), transaction)))
                throw new ConstraintException("WrongContributorType", this, contributor.GetKind(transaction).GetCode(transaction));
        }

        public override List<Node> GetParents(BaseTransaction transaction)
        {
            // The list always has exactly one entry, which is null when there is no contributor.
            return new List<Node>(new Node[] { GetContributor(transaction) });
        }

        public override List<Node> GetFreezingParents(BaseTransaction transaction)
        {
            return GetParents(transaction);
        }

        public override List<NodeGuid> GetParentsNodeGuids(BaseTransaction transaction)
        {
            return new List<NodeGuid>(new NodeGuid[] { GetContributorNodeGuid(transaction) });
        }

        public override Node GetPotatoHead(BaseTransaction transaction)
        {
            return GetContributor(transaction).GetPotatoHead(transaction);
        }

        internal override List<KeyValue> GetKeyValueList(Kind kind, BaseTransaction transaction)
        {
            Node contributor = GetContributor(transaction);
            if (contributor == null) {
                throw new Exception("Cannot evaluate the heapnode primary key: its contributor is null");
            }
            // The heap node's key is its contributor's primary key string, placed under the
            // requested kind.
            string value = contributor.GetPKString(transaction);
            return new List<KeyValue>(new KeyValue[] { new KeyValue(kind, value) });
        }
        #endregion

    }
}
