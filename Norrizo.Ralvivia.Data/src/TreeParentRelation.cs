/*
 * Describes the link from a tree kind to its parent kind and serves at once as its relation, node
 * indexer and key feature. Parent lookups cast the node to TreeNode and read its parent or parent
 * NodeGuid. Child lookups pass this relation, or the child kind for sorted children, to the parent
 * node's children queries and copy the results into new lists. As a feature it belongs to the
 * child kind but reports the parent kind's code.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    public class TreeParentRelation : IKindRelation, INodeValueIndexer, IKindFeature
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TreeKind childKind;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Kind parentKind;

        Kind IKindFeature.Kind { get { return ChildKind; } }
        string IKindFeature.GetCode(BaseTransaction transaction) { return parentKind.GetCode(transaction); }
        public TreeKind ChildKind { get { return childKind; } }

        public Kind GetParentKind(BaseTransaction transaction)
        {
            return parentKind;
        }

        string IKindRelation.GetVersion(BaseTransaction transaction)
        {
            return "";
        }

        public TreeParentRelation(TreeKind childKind, Kind parentKind)
        {
            this.childKind = childKind;
            this.parentKind = parentKind;
        }

        public override string ToString()
        {
            // Opens a ReadableUsableTransaction on the parent kind's NodeSet and disposes it once
            // the text is built.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(parentKind.NodeSet))
                return ToString(transaction);
        }

        public string ToString(BaseTransaction transaction)
        {
            return "TreeParentRelation " + childKind.GetCode(transaction) + " --> " + parentKind.GetCode(transaction);
        }
        #region indexers
        object INodeValueIndexer.GetValue(Node node, BaseTransaction transaction)
        {
            // The indexed value is the node's parent NodeGuid; a node that is not a TreeNode makes
            // the cast throw InvalidCastException.
            return ((TreeNode)node).GetParentNodeGuid(transaction);
        }
        #endregion indexers

        #region getparent methods
        Node IKindRelation.GetParent(Node n, BaseTransaction transaction)
        {
            return ((TreeNode)n).GetParent(transaction);
        }

        NodeGuid IKindRelation.GetParentNodeGuid(Node n, BaseTransaction transaction)
        {
            return ((TreeNode)n).GetParentNodeGuid(transaction);
        }

        List<Node> IKindRelation.GetChildren(Node parent, BaseTransaction transaction)
        {
            List<Node> result = new List<Node>();
            // foreach casts each child to TreeNode, so a child of another type throws
            // InvalidCastException.
            foreach(TreeNode treeNode in parent.Children(this, transaction))
                result.Add(treeNode);
            return result;
        }
        List<NodeGuid> IKindRelation.GetChildrenNodeGuids(Node parent, BaseTransaction transaction)
        {
            List<NodeGuid> result = new List<NodeGuid>();
            foreach (NodeGuid nodeguid in parent.ChildrenNodeGuids(this, transaction))
                result.Add(nodeguid);
            return result;
        }

        List<Node> IKindRelation.GetChildrenSorted(Node parent, BaseTransaction transaction)
        {
            List<Node> result = new List<Node>();
            // Unlike the other child lookups, filtering and sorting are keyed on childKind rather
            // than on this relation.
            foreach (Node treeNode in parent.ChildrenFilteredAndSorted(childKind, transaction))
                result.Add(treeNode);
            return result;
        }
        #endregion getparent methods

        #region kinds management
        internal void delete(BaseTransaction transaction)
        {
            // Deletion is delegated to the parent kind, which is passed this relation through
            // deleteChildTreeKind.
            this.GetParentKind(transaction).deleteChildTreeKind(this, transaction);
        }
        #endregion kinds management
    }
}
