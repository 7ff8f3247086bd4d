/*
 * Gives column-style read, bulk-write and sort access over the ForwardHeapEdge items of one
 * TypedRuleSet. Value getters copy one field per item, in enumeration order, into a new List. The
 * Edges and AlternativeGroupingNodeIcons getters gather linked objects into a UniqueLinkedList and
 * wrap them in Edges or Icons bound to the same typedRuleSet. Bulk setters assign one value to
 * every item inside a TypedRuleSetBuffer and call Send once after the loop. SortBy methods pass a
 * string comparison to the inherited Sort and cast the result to ForwardHeapEdges.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a ForwardHeapEdge list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class ForwardHeapEdges : __TypedRuleSetObjectList<ForwardHeapEdge>
    {
        /// <summary>
        /// These constructors only forward the rule set and the item source to the base class.
        /// </summary>
        internal ForwardHeapEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<ForwardHeapEdge> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal ForwardHeapEdges(TypedRuleSet typedRuleSet, List<ForwardHeapEdge> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns the Edges
        /// </summary>
        public Edges Edges
        {
            get
            {
                // Each item's Edge is added in item order. The resulting Edges shares
                // typedRuleSet, so further reads or bulk writes on it act within the same rule
                // set.
                var edges = new UniqueLinkedList<Edge>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    edges.Add(forwardHeapEdge.Edge);
                }
                return new Edges(typedRuleSet, edges);
            }
        }
        /// <summary>
        /// Return the AllowInsert list.
        /// </summary>
        public List<bool> AllowInserts
        {
            get
            {
                // The flags come out aligned by index with the items; for example, edges holding
                // true and false give [true, false].
                var allowInserts = new List<bool>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    allowInserts.Add(forwardHeapEdge.AllowInsert);
                }
                return allowInserts;
            }
        }
    
        /// <summary>
        /// Set AllowInsert to all list items.
        /// </summary>
        public void SetAllowInsertAcrossList(bool value)
        {
            // Every item's AllowInsert is set before the single Send. If a setter throws partway,
            // Send is skipped, but the buffer is still disposed by the using block.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    forwardHeapEdge.AllowInsert = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Return the AllowDelete list.
        /// </summary>
        public List<bool> AllowDeletes
        {
            get
            {
                // This is a fresh list per read, so changing it does not alter any edge.
                var allowDeletes = new List<bool>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    allowDeletes.Add(forwardHeapEdge.AllowDelete);
                }
                return allowDeletes;
            }
        }
    
        /// <summary>
        /// Set AllowDelete to all list items.
        /// </summary>
        public void SetAllowDeleteAcrossList(bool value)
        {
            // The loop is the same as the AllowInsert setter's. After it completes, AllowDeletes
            // returns the same value at every index.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    forwardHeapEdge.AllowDelete = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Return the AlternativeGroupingNodeLabel list.
        /// </summary>
        public List<string> AlternativeGroupingNodeLabels
        {
            get
            {
                // The labels are copied as they stand, including any null, one entry per edge.
                var alternativeGroupingNodeLabels = new List<string>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    alternativeGroupingNodeLabels.Add(forwardHeapEdge.AlternativeGroupingNodeLabel);
                }
                return alternativeGroupingNodeLabels;
            }
        }
    
        /// <summary>
        /// Set AlternativeGroupingNodeLabel to all list items.
        /// </summary>
        public void SetAlternativeGroupingNodeLabelAcrossList(string value)
        {
            // Every edge is given the same label inside one buffer, and Send is reached only if
            // all assignments succeed.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    forwardHeapEdge.AlternativeGroupingNodeLabel = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by AlternativeGroupingNodeLabel.
        /// Return the sorted list.
        /// </summary>
        public ForwardHeapEdges SortByAlternativeGroupingNodeLabel() {
          // string.Compare is culture-sensitive and ranks null below any label. So an edge with no
          // label sorts before one labelled "Group".
          return (ForwardHeapEdges) Sort((ForwardHeapEdge forwardHeapEdge1, ForwardHeapEdge forwardHeapEdge2) => string.Compare(forwardHeapEdge1.AlternativeGroupingNodeLabel, forwardHeapEdge2.AlternativeGroupingNodeLabel));
        }
    
        /// <summary>
        /// Return the AlternativeGroupingNodeToolTip list.
        /// </summary>
        public List<string> AlternativeGroupingNodeToolTips
        {
            get
            {
                var alternativeGroupingNodeToolTips = new List<string>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    alternativeGroupingNodeToolTips.Add(forwardHeapEdge.AlternativeGroupingNodeToolTip);
                }
                return alternativeGroupingNodeToolTips;
            }
        }
    
        /// <summary>
        /// Set AlternativeGroupingNodeToolTip to all list items.
        /// </summary>
        public void SetAlternativeGroupingNodeToolTipAcrossList(string value)
        {
            // The buffered loop is the same as the label setter's, and Send is called once even
            // when the list is empty.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    forwardHeapEdge.AlternativeGroupingNodeToolTip = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by AlternativeGroupingNodeToolTip.
        /// Return the sorted list.
        /// </summary>
        public ForwardHeapEdges SortByAlternativeGroupingNodeToolTip() {
          // Tooltips are ordered as text through string.Compare, with null tooltips placed first.
          return (ForwardHeapEdges) Sort((ForwardHeapEdge forwardHeapEdge1, ForwardHeapEdge forwardHeapEdge2) => string.Compare(forwardHeapEdge1.AlternativeGroupingNodeToolTip, forwardHeapEdge2.AlternativeGroupingNodeToolTip));
        }
    
        /// <summary>
        /// Return the FilteringCondition list.
        /// </summary>
        public List<string> FilteringConditions
        {
            get
            {
                var filteringConditions = new List<string>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    filteringConditions.Add(forwardHeapEdge.FilteringCondition);
                }
                return filteringConditions;
            }
        }
    
        /// <summary>
        /// Set FilteringCondition to all list items.
        /// </summary>
        public void SetFilteringConditionAcrossList(string value)
        {
            // After this runs, FilteringConditions returns the same condition at every index.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    forwardHeapEdge.FilteringCondition = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by FilteringCondition.
        /// Return the sorted list.
        /// </summary>
        public ForwardHeapEdges SortByFilteringCondition() {
          // Conditions are compared as plain text, not by meaning, so "x = 2" sorts after "x = 10"
          // because '2' follows '1'.
          return (ForwardHeapEdges) Sort((ForwardHeapEdge forwardHeapEdge1, ForwardHeapEdge forwardHeapEdge2) => string.Compare(forwardHeapEdge1.FilteringCondition, forwardHeapEdge2.FilteringCondition));
        }
        /// <summary>
        /// Returns the AlternativeGroupingNodeIcons
        /// </summary>
        public Icons AlternativeGroupingNodeIcons
        {
            get
            {
                // Each edge's AlternativeGroupingNodeIcon is read into a local and added in item
                // order. The Icons wrapper shares typedRuleSet with this list.
                var alternativeGroupingNodeIcons = new UniqueLinkedList<Icon>();
                foreach (ForwardHeapEdge forwardHeapEdge in this)
                {
                    Icon icon = forwardHeapEdge.AlternativeGroupingNodeIcon;
                    alternativeGroupingNodeIcons.Add(icon);
                }
                return new Icons(typedRuleSet, alternativeGroupingNodeIcons);
            }
        }
    }
}
