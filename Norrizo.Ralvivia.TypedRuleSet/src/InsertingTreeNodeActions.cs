/*
 * Wraps a list of InsertingTreeNodeAction items that are bound to one TypedRuleSet, and gives
 * column-style access over them. Getters walk the items in enumeration order and collect one
 * member from each into a fresh list. SetXAcrossList methods write one value into every item
 * inside a single TypedRuleSetBuffer. SortBy methods reorder the items through the base Sort,
 * using a comparer on one member.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class InsertingTreeNodeActions : __TypedRuleSetObjectList<InsertingTreeNodeAction>	// Base class list
    {
        /// <summary>
        /// Both constructors are internal, so only this assembly creates these lists; each passes
        /// the shared typedRuleSet on, so projected lists stay bound to it.
        /// </summary>
        internal InsertingTreeNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingTreeNodeAction> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal InsertingTreeNodeActions(TypedRuleSet typedRuleSet, List<InsertingTreeNodeAction> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> items = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
                foreach (InsertingTreeNodeAction container in this) { items.Add(container.InsertingUpdatingOutgoingNodeAction); }
                return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, items);
            }
        }

        public List<string> ParentNodes
        {
            // Holds one entry per action in enumeration order, with duplicates and nulls kept;
            // editing the returned list sets no ParentNode, which is what SetParentNodeAcrossList
            // is for.
            get
            {
                List<string> items = new List<string>();
                foreach (InsertingTreeNodeAction container in this) { items.Add(container.ParentNode); }
                return items;
            }
        }

        public void SetParentNodeAcrossList(string value)
        {
            // Send runs only after every assignment succeeds; if a setter throws, the using block
            // disposes the buffer without reaching Send.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (InsertingTreeNodeAction container in this)
                { container.ParentNode = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public InsertingTreeNodeActions SortByParentNode()
        {
            // String.Compare is culture-sensitive and puts null first, so "apple" sorts before
            // "Banana", although an ordinal comparison would put "Banana" first because 'B' is 66
            // and 'a' is 97.
            return (InsertingTreeNodeActions)Sort((insertingTreeNodeAction1, insertingTreeNodeAction2) => String.Compare(insertingTreeNodeAction1.ParentNode, insertingTreeNodeAction2.ParentNode));
        }

        public List<string> KeyValues
        {
            get
            {
                List<string> items = new List<string>();
                foreach (InsertingTreeNodeAction container in this) { items.Add(container.KeyValue); }
                return items;
            }
        }

        public void SetKeyValueAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (InsertingTreeNodeAction container in this)
                { container.KeyValue = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public InsertingTreeNodeActions SortByKeyValue()
        {
            return (InsertingTreeNodeActions)Sort((insertingTreeNodeAction1, insertingTreeNodeAction2) => String.Compare(insertingTreeNodeAction1.KeyValue, insertingTreeNodeAction2.KeyValue));
        }
    }
}
