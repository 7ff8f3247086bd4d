/*
 * Describes the link from a heap kind to the kind of node that contributes its heap nodes, so
 * generic code can follow it through IKindRelation. Parent lookups read the heap node's stored
 * contributor and give null unless it passes the Is test against ContributorKind. Child lookups
 * ask the parent for its one child among the heap kind's contributor kinds. Equality and hashing
 * use both kinds, so two instances built from the same pair count as equal keys.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.Data
{
    public class Contributor : IKindRelation, IKindFeature
    {
        #region field definition

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HeapKind heapKind;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Kind contributorKind;

        #endregion

        #region IKindRelation and IKindFeature implementation
        /// <summary>
        /// The feature belongs to the heap kind, but GetCode below reports the contributor kind's
        /// code.
        /// </summary>
        Kind IKindFeature.Kind { get { return this.HeapKind; } }
        Kind IKindRelation.GetParentKind(BaseTransaction transaction) { return ContributorKind; }
        string IKindFeature.GetCode(BaseTransaction transaction)
        {
            return contributorKind.GetCode(transaction);
        }
        /// <summary>
        /// The relation carries no version; it is always the empty string.
        /// </summary>
        string IKindRelation.GetVersion(BaseTransaction transaction) { return ""; }
        #endregion
        #region properties

        #region IKindRelation properties

        public HeapKind HeapKind { get { return heapKind; } }

        Node IKindRelation.GetParent(Node node, BaseTransaction transaction)
        {
            Node contributor = ((HeapNode)node).GetContributor(transaction);
            // Gives null when the heap node has no contributor or its contributor fails the Is
            // test against ContributorKind.
            return(contributor == null || !contributor.Is(ContributorKind, transaction))?
                null : contributor;
        }

        NodeGuid IKindRelation.GetParentNodeGuid(Node node, BaseTransaction transaction)
        {
            NodeGuid contributorNodeGuid = ((HeapNode)node).GetContributorNodeGuid(transaction);
            // Same test as GetParent, but it uses the kind carried on the NodeGuid, so the
            // contributor node is not loaded.
            return (contributorNodeGuid == null || !contributorNodeGuid.Kind.Is(ContributorKind, transaction))?
                null : contributorNodeGuid;
        }

        List<Node> IKindRelation.GetChildren(Node parent, BaseTransaction transaction)
        {
            // A contributor has at most one heap child, so the list holds zero or one node.
            Node sibling = parent.Child(HeapKind.GetContributorKinds(transaction), transaction);
            List<Node> liste = new List<Node>();
            if (sibling != null) liste.Add(sibling);
            return liste;
        }

        List<NodeGuid> IKindRelation.GetChildrenNodeGuids(Node parent, BaseTransaction transaction)
        {
            NodeGuid sibling = parent.ChildNodeGuid(HeapKind.GetContributorKinds(transaction), transaction);
            List<NodeGuid> liste = new List<NodeGuid>();
            // A NodeGuid whose Guid is Guid.Empty is treated as no child.
            if (sibling != null && sibling.Guid != System.Guid.Empty) liste.Add(sibling);
            return liste;
        }

        List<Node> IKindRelation.GetChildrenSorted(Node parent, BaseTransaction transaction)
        {
            // With at most one element, the unsorted list is already in order.
            return ((IKindRelation)this).GetChildren(parent, transaction);
        }

        #endregion

        #region specific Contributor properties
        internal Kind ContributorKind
        {
            get { return contributorKind; }
        }
        #endregion
        #endregion

        internal Contributor clone()
        {
            // MemberwiseClone is shallow: the copy shares the same HeapKind and Kind objects.
            Contributor newThis = (Contributor)this.MemberwiseClone();
            return newThis;
        }

        internal Contributor(HeapKind heapKind, Kind contributorKind)
        {
            this.heapKind = heapKind;
            this.contributorKind = contributorKind;
        }

        #region toString
        public string ToString(BaseTransaction transaction)
        {
            return "ContributorRelation " + this.HeapKind.GetCode(transaction) + " --> " + ContributorKind.GetCode(transaction);
        }

        public override string ToString()
        {
            // Opens a short readable transaction on the heap kind's NodeSet only to read the two
            // codes, and disposes it on return.
            using (ReadableUsableTransaction t = new ReadableUsableTransaction(HeapKind.NodeSet))
            {
                return this.ToString((BaseTransaction)t);
            }
        }
        #endregion

        #region comparisons between fields
        public override bool Equals(object obj)
        {
            if (obj is Contributor)
            {
                Contributor other = (Contributor)obj;
                // Both kinds are compared with ==, the same pair that GetHashCode combines.
                return other.heapKind == this.heapKind && other.contributorKind == this.contributorKind;
            }
            // obj is not a Contributor here, so object.Equals gives reference equality and returns
            // false.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash code comes from the heap kind and contributor kind, matching Equals.
            int h1 = heapKind == null ? 0 : heapKind.GetHashCode();
            int h2 = contributorKind == null ? 0 : contributorKind.GetHashCode();
            // unchecked lets the multiply wrap. For example, h1 = 1 and h2 = 2 give 397 ^ 2 = 399.
            return unchecked(h1 * 397) ^ h2;
        }
        #endregion
    }
}
