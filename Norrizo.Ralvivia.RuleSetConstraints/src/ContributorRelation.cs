using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// Relation where the contributor kind is the parent and the heap kind is the child, the
    /// reverse of the constructor's argument order.
    /// </summary>
    public class ContributorRelation : Relation
    {
        internal ContributorRelation(Kind heapKind, Kind contributorKind)
            : base(contributorKind, heapKind)
        {
        }

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="heapKind">Kind of the heap.</param>
        /// <param name="contributorKind">Kind of the contributor.</param>
        public static ContributorRelation Find(Kind heapKind, Kind contributorKind)
        {
            // Parent and child are swapped here to match the base constructor, so the name equals
            // ToString() of the stored relation.
            return (ContributorRelation)heapKind.FindRelation(ToString(contributorKind, heapKind));
        }

        private static string ToString(Kind parentKind, Kind childKind)
        {
            return "Contributor relation " + Relation.ToStringBase(parentKind, childKind);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ToString(ParentKind, ChildKind);
        }

        internal override Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, BaseTransaction transaction)
        {
            // The child is the heap kind and the parent the contributor, matching the swapped
            // constructor arguments.
            var trueHeapKind = nodeSet.FindKind(ChildKind.Name, transaction);
            var trueContributorKind = nodeSet.FindKind(ParentKind.Name, transaction);
            // The cast assumes the child name resolves to a HeapKind in the stored data.
            return ((Data.HeapKind)trueHeapKind).GetContributorRelation(trueContributorKind, transaction);
        }

        /// <summary>
        /// Contributor relations are reported as unconstrained, unlike the other relation kinds
        /// here.
        /// </summary>
        internal override bool IsConstrained
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the rule set node.
        /// </summary>
        public WritableNodeSet.LinkNode RuleSetNode
        { get { return ChildKind.RuleSetNode.Child(ChildKind.graph.RuleSet.ContributionLink.ContributionLink_BaseHeapKind, ParentKind.RuleSetNode); } }
    }
}
