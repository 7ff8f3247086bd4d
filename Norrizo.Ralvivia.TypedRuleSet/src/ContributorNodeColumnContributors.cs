/*
 * Exposes a typed list of ContributorNodeColumnContributor items as projections over their
 * attributes: column, contribution link, alternative label and wrapping way vertex. Each
 * projecting getter walks the list in enumeration order and builds a fresh collection on every
 * access, wrapping linked objects with the shared typedRuleSet. The setter and sort operate on the
 * same items, with the setter scoping its assignments inside a TypedRuleSetBuffer.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Represents a list of ContributorNodeColumnContributor
    /// </summary>
    public class ContributorNodeColumnContributors : __TypedRuleSetObjectList<ContributorNodeColumnContributor>
    {
        #region constructors

        /////////////////////////////////
        /// <summary>
        /// Constructor
        /// </summary>
        internal ContributorNodeColumnContributors(
            TypedRuleSet typedRuleSet,
            UniqueLinkedList<ContributorNodeColumnContributor> enumerator)
            : base(typedRuleSet, enumerator) { }

        /////////////////////////////////
        /// <summary>
        /// Constructor
        /// </summary>
        internal ContributorNodeColumnContributors(
            TypedRuleSet typedRuleSet,
            List<ContributorNodeColumnContributor> enumerator)
            : base(typedRuleSet, enumerator) { }

        #endregion constructors






        #region properties

        /////////////////////////////////
        /// <summary>
        /// Returns a list of ContributorNodeColumnContributor's
        ///     ContributorNodeColumn attributes
        /// </summary>
        public ContributorNodeColumns ContributorNodeColumns
        {
            get
            {
                // A new list is built on each read, so the result is a snapshot of the items'
                // current columns and later changes to this list do not appear in it.
                UniqueLinkedList<ContributorNodeColumn> list = new UniqueLinkedList<ContributorNodeColumn>();
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in this)
                {
                    list.Add(contributorNodeColumnContributor.ContributorNodeColumn);
                }
                // The typedRuleSet held by the base class is passed on so the returned column list
                // belongs to the same rule set as this list.
                return new ContributorNodeColumns(typedRuleSet, list);
            }
        }

        /////////////////////////////////
        /// <summary>
        /// Returns a list of ContributorNodeColumnContributor's ContributionLink attributes
        /// </summary>
        public ContributionLinks ContributionLinks
        {
            get
            {
                // Same pattern as ContributorNodeColumns: one pass, one link per item in
                // enumeration order, collected into a UniqueLinkedList before wrapping.
                UniqueLinkedList<ContributionLink> list = new UniqueLinkedList<ContributionLink>();
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in this)
                {
                    list.Add(contributorNodeColumnContributor.ContributionLink);
                }
                return new ContributionLinks(typedRuleSet, list);
            }
        }

        /////////////////////////////////
        /// <summary>
        /// Returns a list of ContributorNodeColumnContributor's AlternativeNodeLabel attributes
        /// </summary>
        public List<string> AlternativeNodeLabels
        {
            // Returns a plain List rather than a typed rule set list, so null labels and repeated
            // labels each keep their own entry and position.
            get
            {
                List<string> ret = new List<string>();
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in this)
                {
                    ret.Add(contributorNodeColumnContributor.AlternativeNodeLabel);
                }
                return ret;
            }
        }

        #endregion properties

        #region setters
        /////////////////////////////////
        /// <summary>
        /// Sets the AlternativeNodeLabel attribute of each ContributorNodeColumnContributor of this list
        /// </summary>
        /// <param name="value"></param>
        public void SetAlternativeNodeLabelAcrossList(string value)
        {
            // The using block disposes the buffer even if a setter throws.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                // Every item receives the same value, including null.
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in this)
                {
                    contributorNodeColumnContributor.AlternativeNodeLabel = value;
                }
                // Send is reached only after the loop assigns every item, so an exception during
                // an assignment skips Send and goes straight to disposal.
                buffer.Send();
            }
        }

        #endregion setters

        #region sort methods

        /////////////////////////////////
        /// <summary>
        /// Sorts the list by the ContributorNodeColumnContributors' AlternativeNodeLabel attribute
        /// </summary>
        /// <returns>Sorted list of the same objects</returns>
        public ContributorNodeColumnContributors SortByAlternativeNodeLabel()
        {
            // String.Compare is culture-sensitive and orders null before any string, so labels
            // null, "alpha" and "beta" sort in that order. The cast relies on the base Sort
            // returning an instance of this list type.
            return (ContributorNodeColumnContributors)(
                Sort((ContributorNodeColumnContributor contributorNodeColumnContributor1, ContributorNodeColumnContributor contributorNodeColumnContributor2)
                    => String.Compare(contributorNodeColumnContributor1.AlternativeNodeLabel, contributorNodeColumnContributor2.AlternativeNodeLabel)));
        }

        #endregion sort methods


        #region properties explicating links

        /////////////////////////////////
        /// <summary>
        /// Returns a list of the WrappingWayVertex attributes
        ///   of the ContributorNodeColumnContributors in this list
        /// </summary>
        public WayVertices WrappingWayVertices
        {
            get
            {
                // Collected into a UniqueLinkedList, unlike the plain List used for labels, and
                // wrapped as WayVertices afterwards.
                UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
                // Declared outside the loop and overwritten per item; it holds no state between
                // iterations that affects the result.
                WayVertex wayVertex;
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in this)
                {
                    wayVertex = contributorNodeColumnContributor.WrappingWayVertex;
                    list.Add(wayVertex);
                }
                // Wrapping with typedRuleSet ties the returned vertices to the same rule set as
                // this list.
                return new WayVertices(typedRuleSet, list);
            }
        }

        #endregion properties explicating links
    }

}
