using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsKind;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// A node whose identity is the tuple of its parent nodes, one for each key kind of its link
    /// kind. The base kind keeps a dictionary from that tuple to the node, so each parent
    /// combination maps to at most one link node.
    /// </summary>
    public class LinkNode : Node
    {
        #region --- Kind ---

        public LinkKind GetLinkKind(BaseTransaction transaction)
        {
            return (LinkKind)GetKind(transaction);
        }
        
        #endregion

        #region --- Creation ---

        /// <summary>
        /// The key nodes are matched to key kinds by position, so their order must follow the link
        /// kind's key kind order.
        /// </summary>
        public LinkNode(LinkKind kind, Node[] keyNodes, BaseTransaction transaction)
            : this(kind, LinkKindKeyNodesFromKeyNodes(kind, keyNodes, transaction), Guid.NewGuid(), 0, transaction)
        {
        }
        public LinkNode(LinkKind kind, List<LinkKeyKindNode> linkKeyKindNodes, BaseTransaction transaction)
            : this(kind, linkKeyKindNodes, Guid.NewGuid(), 0, transaction)
        {
        }

        #region --- All private parameters ---

        /// <summary>
        /// Creates a node.
        /// </summary>
        /// <param name="kind">The kind the new node belongs to.</param>
        /// <param name="linkKeyKindNodes">Parents who, freezing the new node, also freeze it.</param>
        /// <param name="guid">The GUID that identifies the new node.</param>
        /// <param name="version">The version number of this node.</param>
        /// <param name="transaction">The transaction used when creating the new node.</param>
        public LinkNode(LinkKind kind, List<LinkKeyKindNode> linkKeyKindNodes, Guid guid, long version, BaseTransaction transaction)
            : base(kind, guid, version, transaction)
        {
            // Assertions
            if (GetLinkKind(transaction).KeyKinds.GetCount(transaction) != linkKeyKindNodes.Count)
                throw new ArgumentException(kind.GetCode(transaction) + ".KeyKinds.Count != keyNodes.Length");

            // Code
            setParentsAndIndex(linkKeyKindNodes, transaction);
            // Registration comes after the parents are set, so the node is indexed with its
            // complete key.
            registerNewNode(version, transaction);
        }
        public LinkNode(LinkKind kind, IEnumerable<LinkKeyKindNode> keyKindNodes, Guid guid, long version, BaseTransaction transaction)
            : base(kind, guid, version, transaction)
        {
            // Code
            setParentsAndIndex(keyKindNodes, transaction);
            registerNewNode(version, transaction);
        }

        public LinkNode(LinkKind kind, IEnumerable<LinkKeyKindNode> keyKindNodes, BaseTransaction transaction)
            : this(kind, keyKindNodes, Guid.NewGuid(), 0, transaction)
        { }

        #endregion

        #region -- Parents and index --
        /// <summary>
        /// The indexer is built from the parent GUIDs in key kind order. The same parents given in
        /// a different order would make a different key.
        /// </summary>
        private void setParentsAndIndex(IEnumerable<LinkKeyKindNode> keyKindNodes, BaseTransaction transaction)
        {
            // Edit the parents dictionary and create Indexers.
            List<NodeGuid> list = new List<NodeGuid>();
            foreach (LinkKeyKindNode linkKeyKindNode in keyKindNodes)
            {
                list.Add(linkKeyKindNode.NodeGuid);
                SetNode(linkKeyKindNode.KeyKind, linkKeyKindNode.NodeGuid, transaction);
            }
            GroupOfNodesIndexer indexer = new GroupOfNodesIndexer(list);

            Kind baseKind = GetLinkKind(transaction).GetBaseKind(transaction);
            baseKind.getEditableContent(transaction, ChangesLevel.MinorChanges);
            // If the tuple already exists, it is accepted only when it belongs to this same GUID,
            // and then that entry is updated in place. A different node with the same parents
            // throws a StructureException.
            if (baseKind._baselink_NodeDictionnary.ContainsKey(indexer, transaction))
            {
                // Update LinkNode if that GUID exist, else raise exception on existing link node
                if (baseKind._baselink_NodeDictionnary[indexer, transaction].Guid == Guid)
                {
                    baseKind._baselink_NodeDictionnary[indexer, transaction].Update(this, transaction);
                }
                else
                {
                    throw new StructureException("StructureLinkNodeWithSameParentsAlreadyExists", ToString(), baseKind._baselink_NodeDictionnary[indexer, transaction].ToString());
                }
            }
            else
            {
                // Adds the new node
                baseKind._baselink_NodeDictionnary.Add(indexer, NodeGuid.Get(this, transaction), transaction);
            }
        }

        #endregion

        #endregion

        #region --- Deletion ---

        /// <summary>
        /// The dictionary key is rebuilt from the current parents after the base deletion. The
        /// parents must still resolve at that point for the right entry to be removed.
        /// </summary>
        internal override void delete(System.Collections.Generic.List<Node> nodeToDeletes, Multithreading.BaseTransaction transaction)
        {
            base.delete(nodeToDeletes, transaction);
            GroupOfNodesIndexer indexer = new GroupOfNodesIndexer(GetParentsNodeGuids(transaction));
            Kind baseKind = GetLinkKind(transaction).GetBaseKind(transaction);
            baseKind.getEditableContent(transaction, Data.ChangesLevel.MinorChanges);
            baseKind._baselink_NodeDictionnary.Remove(indexer, transaction);
        }
        
        #endregion

        #region --- Parents ---

        #region -- Constraints on inheritance --

        /// <summary>
        /// Throws an ConstraintException if the parents do not verify the constraints of inheritance.
        /// </summary>
        /// <param name="transaction">The current transaction.</param>
        /// <exception cref="ConstraintException">if the parents do no fit the constraints.</exception>
        private void checkInheritanceConstraints(BaseTransaction transaction)
        {
            LinkKind linkKind = GetLinkKind(transaction);
            // The constraint is checked only when the key kind constraints are complete. The error
            // suggests the allowed combination, for example "{ A, B }".
            if (linkKind.LinkParentConstraints.KeyKindConstraints.GetIsComplete(transaction) && !linkKind.LinkParentConstraints.KeyKindConstraints.Match(GetParents(transaction), transaction))
            {
                ConstraintException exception = new ConstraintException("LinkNodeParentsInheritanceConstraintsMismatch",this);

                String s = "{ ";
                Boolean f = true;

                foreach (Kind constraint in linkKind.LinkParentConstraints.KeyKindConstraints[transaction])
                {
                    if (f)
                        f = false;
                    else
                        s += ", ";
                    s += constraint.GetCode(transaction);
                }
                s += " }";

                exception.AddSuggestion("SuggestionUseKeyKindCombination", s);
                throw exception;
            }
        }

        #endregion

        #region --- Parents Management ---

        /// <summary>
        /// Guards each parent accessor. The key kind must belong to this node's link kind or to one
        /// of its ancestors.
        /// </summary>
        private void assertThisIsChildOf(KeyKind keyKind, BaseTransaction transaction)
        {
            if (!Is(keyKind.LinkKind, transaction))
                throw new StructureException("RelationCanNotBeUsedBecauseKindMismatch", keyKind.ToString(transaction), this, keyKind.LinkKind.ToString(transaction));
        }

        /// <summary>
        /// Returns the node that is linked with the specified <see cref="KeyKind"/> for this node.
        /// </summary>
        /// <param name="keyKind">The key kind used to locate the Node.</param>
        /// <param name="transaction">The current transaction.</param>
        /// <returns>The node, or <c>null</c> if no node are linked with the parent.</returns>
        public Node GetNode(KeyKind keyKind, BaseTransaction transaction)
        {
            assertThisIsChildOf(keyKind, transaction);
            return transactionalNode.GetParent(keyKind, transaction);
        }

        /// <summary>
        /// Returns the GUID of the node that is linked with the specified <see cref="KeyKind"/>.
        /// </summary>
        /// <param name="keyKind">The key kind used to locate the Node.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns>The GUID of the linked node.</returns>
        public NodeGuid GetNodeGuid(KeyKind keyKind, BaseTransaction transaction)
        {
            assertThisIsChildOf(keyKind, transaction);
            return transactionalNode.GetParentNodeGuid(keyKind, transaction);
        }

        /// <summary>
        /// Sets the <see cref="Node"/> for the specified <see cref="KeyKind"/>.
        /// </summary>
        /// <param name="keyKind">The key kind.</param>
        /// <param name="parentKeyNode">The parent Node to link.</param>
        /// <param name="transaction">The current transaction.</param>
        public void SetNode(KeyKind keyKind, NodeGuid parentKeyNode, BaseTransaction transaction)
        {
            assertThisIsChildOf(keyKind,transaction);
            // The parent node's kind must be, or derive from, the key kind's parenthood kind.
            if (!parentKeyNode.Kind.Is(keyKind.ParenthoodKind, transaction))
                throw new StructureException("InvalidParentKind");
            transactionalNode.SetParent(keyKind, parentKeyNode, transaction);
        }

        protected override void checkConstraintsAfterTransaction(BaseTransaction transaction)
        {
            base.checkConstraintsAfterTransaction(transaction);

            // Check Parent KeyKinds Not Null
            foreach (KeyKind keyKind in GetLinkKind(transaction).KeyKinds[transaction])
            {
                // This runs after the transaction. Every key kind must resolve to a parent that
                // exists and is not deleted. Until then, a null parent is tolerated.
                if (GetNode(keyKind, transaction) == null || GetNode(keyKind, transaction).GetIsDeleted(transaction))
                    throw new ConstraintException("NoParentNodeDefined", keyKind.ToString(transaction), this);
            }

            // Check constraints if applicable
            checkInheritanceConstraints(transaction);
        }

        private KeyValue findKeyValue(Kind kind, List<KeyValue> keyValueList)
        {
            foreach (KeyValue keyValue in keyValueList)
            {
                if (kind.Equals(keyValue.Kind))
                    return keyValue;
            }
            return null;
        }

        /// <summary>
        /// Returns the parents of this node.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>A list of <see cref="Node"/>.</returns>
        public override List<Node> GetParents(BaseTransaction transaction)
        {
            List<Node> parents = new List<Node>();
            foreach (KeyKind keyKind in GetLinkKind(transaction).KeyKinds[transaction])
            {
                parents.Add(GetNode(keyKind, transaction));
            }
            return parents;
        }

        /// <summary>
        /// Only the parents whose key kind can be frozen are returned.
        /// </summary>
        public override List<Node> GetFreezingParents(BaseTransaction transaction)
        {
            List<Node> parents = new List<Node>();
            foreach (KeyKind keyKind in GetLinkKind(transaction).KeyKinds[transaction])
            {
                if (keyKind.GetCanBeFrozen(transaction))
                {
                    parents.Add(GetNode(keyKind, transaction));
                }
            }
            return parents;
        }

        /// <summary>
        /// Returns the GUIDs of the parents of this node.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>A list of <see cref="NodeGuid"/>.</returns>
        public override List<NodeGuid> GetParentsNodeGuids(BaseTransaction transaction)
        {
            List<NodeGuid> parents = new List<NodeGuid>();
            foreach (KeyKind keyKind in GetLinkKind(transaction).KeyKinds[transaction])
            {
                parents.Add(GetNodeGuid(keyKind, transaction));
            }
            return parents;
        }

        /// <summary>
        /// Returns a potato head instance for this instance; a link node is its own potato head.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns>This node.</returns>
        public override Node GetPotatoHead(BaseTransaction transaction)
        {
            return this;
        }

        /// <summary>
        /// The key values of the parents are concatenated in key kind order, one after another, and
        /// the result gives the composite key.
        /// </summary>
        internal override List<KeyValue> GetKeyValueList(Kind kind, BaseTransaction transaction)
        {
            List<KeyValue> keyValueList = new List<KeyValue>();

            foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[transaction])
            {
                Node node = GetNode(keyKind, transaction);

                List<KeyValue> childKeyValueList;

                // A missing parent still adds one null KeyValue for each absolute key kind of that
                // parent kind. The list length and positions stay fixed.
                if (node == null)
                {
                    List<Kind> parentKeyKinds = keyKind.ParenthoodKind.GetAbsoluteParentKindKeyList(transaction);
                    childKeyValueList = new List<KeyValue>();
                    foreach (Kind parentKeyKind in parentKeyKinds)
                    {
                        childKeyValueList.Add(new KeyValue(parentKeyKind, null));
                    }
                }
                else
                    childKeyValueList = node.GetKeyValueList(keyKind.ParenthoodKind, transaction);

                keyValueList.AddRange(childKeyValueList);
            }
            
            return keyValueList;
        }
        #endregion

        #endregion

        #region --- tools ---

        /// <summary>
        /// The array index selects the key kind. keyNodes[i] fills KeyKinds[i], so a longer array
        /// throws in the indexer.
        /// </summary>
        private static List<LinkKeyKindNode> LinkKindKeyNodesFromKeyNodes(LinkKind linkKind, Node[] keyNodes, BaseTransaction transaction)
        {
            List<LinkKeyKindNode> list = new List<LinkKeyKindNode>();
            for (int index = 0; index < keyNodes.Length; index++)
            {
                NodeGuid guid = NodeGuid.Get(keyNodes[index], transaction);
                // looking up keyKind by order index : we must keep kindKeys order from parent kind !
                list.Add(new LinkKeyKindNode(linkKind.KeyKinds[index, transaction], guid));
            }
            return list;
        }

        #endregion
    }
}
