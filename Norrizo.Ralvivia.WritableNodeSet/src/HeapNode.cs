/*
 * Wraps a data-layer heap node for the writable node set and exposes its contributor node. A new,
 * detached node keeps its contributor in the values buffer, where setContributor puts it.
 * Otherwise the contributor is read from the underlying data node inside a short read transaction.
 * The typed accessors cast that contributor to one node class or throw with a hint naming its
 * category. When the node is inserted, it produces an insert action that carries its own guid and
 * its contributor's guid.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class HeapNode : Node
    {
        /// <summary>
        /// Get the HeapNode_.
        /// </summary>
        public new Norrizo.Ralvivia.Data.HeapNode HeapNode_
        {
            // Casts the base Node_ to the data-layer heap type, so the cast succeeds only when the
            // wrapped data node really is a heap node.
            get { return (Norrizo.Ralvivia.Data.HeapNode)Node_; }
        }

        /// <summary>
        /// Get the HeapKind_.
        /// </summary>
        internal Norrizo.Ralvivia.Data.HeapKind HeapKind_
        {
            get { return (Norrizo.Ralvivia.Data.HeapKind)kind_; }
        }

        /// <summary>
        /// Get the HeapKind.
        /// </summary>
        public new HeapKind HeapKind
        {
            get { return (HeapKind)Kind; }
        }

        /// <summary>
        /// Only set and read through NodeOrigin; nothing in this class uses it.
        /// </summary>
        Node nodeOrigin = null;
        /// <summary>
        /// Get the NodeOrigin.
        /// </summary>
        internal Node NodeOrigin
        {
            get { return nodeOrigin; }
            set { nodeOrigin = value; }
        }

        internal HeapNode(Norrizo.Ralvivia.Data.HeapKind kind_, Norrizo.Ralvivia.Data.HeapNode heapNode_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
            : base(kind_, heapNode_, writableNodeSet, transaction)
        {
        }

        internal HeapNode(Norrizo.Ralvivia.Data.HeapKind kind_, InputBuffer inputBuffer, BaseTransaction transaction)
            : base(kind_, inputBuffer, transaction)
        {
        }

        public HeapNode(Norrizo.Ralvivia.Data.HeapKind kind_, Node contributor, PropertyObject[] propertyObjects, InputBuffer inputBuffer, BaseTransaction transaction)
            : base(kind_, propertyObjects, inputBuffer, transaction)
        {
            // setContributor throws ArgumentException unless the node is still detached once the
            // base constructor returns.
            setContributor(contributor, transaction);
        }

        public static implicit operator Norrizo.Ralvivia.Data.HeapNode(HeapNode node)
        {
            // Both operands are cast to Node so Node's equality is used; a null wrapper converts
            // to null instead of touching HeapNode_.
            if ((Node)node == (Node)null)
                return null;
            return node.HeapNode_;
        }

        /// <summary>
        /// Get the Contributor.
        /// </summary>
        public Node Contributor
        {
            get
            {
                // Each read of Contributor opens and disposes its own read transaction, so
                // repeated reads repeat the whole lookup.
                using (ReadableUsableTransaction transaction_ = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    // The contributor-kinds indexer from the heap kind is the buffer key, matching
                    // the key setContributor writes under.
                    INodeValueIndexer nodeValueIndexer_ = HeapKind_.GetContributorKinds(transaction_);
                    // A buffered value takes precedence over the stored data, so a contributor set
                    // on a detached node is returned before insertion.
                    if (valuesBuffer.ContainsKey(nodeValueIndexer_))
                        return (Node)valuesBuffer[nodeValueIndexer_];
                    // A detached node with no buffered contributor has no data node to ask, so
                    // null is returned.
                    if (IsDetached)
                        return null;
                    // For an attached node, the data-layer contributor is wrapped as a new
                    // writable node sharing this node set and input buffer.
                    return NewNode(HeapNode_.GetContributor(transaction_), WritableNodeSet, InputBuffer, transaction_);
                }
            }
        }

        void setContributor(Node node, BaseTransaction transaction)
        {
            if (!IsDetached)
                throw new ArgumentException();
            INodeValueIndexer nodeValueIndexer_ = HeapKind_.GetContributorKinds(transaction);
            // Buffers the contributor even when it is null, so Contributor later returns that null
            // from the buffer.
            setValueInBuffer(nodeValueIndexer_, node);
            if (node != (Node)null)
                node.registerInBuffer(HeapKind, this, transaction);
        }

        /// <summary>
        /// Get the Contributor.
        /// </summary>
        public TreeNode ContributorTreeNode
        {
            get
            {
                // Contributor is evaluated again for the test, the cast and the error message, and
                // each evaluation opens its own transaction.
                if (Contributor is TreeNode)
                    return (TreeNode)Contributor;
                throw new WritableNodeSetException("The Contributor Node of the current HeapNode is not a TreeNode: use the 'Contributor" + Kind.getCategory(Contributor.Kind) + " Property to retrieve it.");
            }
        }

        /// <summary>
        /// Get the Contributor.
        /// </summary>
        public OnlyNode ContributorOnlyNode
        {
            get
            {
                if (Contributor is OnlyNode)
                    return (OnlyNode)Contributor;
                throw new WritableNodeSetException("The Contributor Node of the current HeapNode is not a OnlyNode: use the 'Contributor" + Kind.getCategory(Contributor.Kind) + " Property to retrieve it.");
            }
        }

        /// <summary>
        /// Get the Contributor.
        /// </summary>
        public LinkNode ContributorLinkNode
        {
            get
            {
                if (Contributor is LinkNode)
                    return (LinkNode)Contributor;
                throw new WritableNodeSetException("The Contributor Node of the current HeapNode is not a LinkNode: use the 'Contributor" + Kind.getCategory(Contributor.Kind) + " Property to retrieve it.");
            }
        }

        /// <summary>
        /// Get the Contributor.
        /// </summary>
        public HeapNode ContributorHeapNode
        {
            get
            {
                if (Contributor is HeapNode)
                    return (HeapNode)Contributor;
                throw new WritableNodeSetException("The Contributor Node of the current HeapNode is not a HeapNode: use the 'Contributor" + Kind.getCategory(Contributor.Kind) + " Property to retrieve it.");
            }
        }

        protected override InsertNodeAction CreateInsertNodeAction(BaseTransaction transaction)
        {
            // Reads Contributor to get its guid; the field-value and state lists start empty here.
            return new InsertHeapNodeAction(HeapKind_,
                nodeGuid,
                Contributor.NodeGuid,
                new List<Norrizo.Ralvivia.Data.FieldValue>(),
                new List<StateNodeGuid>());
        }


    }
}
