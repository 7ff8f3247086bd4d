/*
 * Gives column-style read, bulk-write and sort access over the KeyKindEvaluator items of one
 * TypedRuleSet. The InsertingLinkNodeActions and KeyKinds getters gather each item's linked object
 * into a UniqueLinkedList and wrap it in a typed list bound to the same typedRuleSet. Value
 * getters copy one field per item, in enumeration order, into a new List. Bulk setters assign
 * inside a TypedRuleSetBuffer and call Send once after the loop.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a KeyKindEvaluator list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class KeyKindEvaluators : __TypedRuleSetObjectList<KeyKindEvaluator>
    {
        internal KeyKindEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<KeyKindEvaluator> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal KeyKindEvaluators(TypedRuleSet typedRuleSet, List<KeyKindEvaluator> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns the InsertingLinkNodeActions
        /// </summary>
        public InsertingLinkNodeActions InsertingLinkNodeActions
        {
            get
            {
                // Each evaluator's InsertingLinkNodeAction is added in item order, and the wrapper
                // shares typedRuleSet.
                var insertingLinkNodeActions = new UniqueLinkedList<InsertingLinkNodeAction>();
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    insertingLinkNodeActions.Add(keyKindEvaluator.InsertingLinkNodeAction);
                }
                return new InsertingLinkNodeActions(typedRuleSet, insertingLinkNodeActions);
            }
        }
        /// <summary>
        /// Returns the KeyKinds
        /// </summary>
        public KeyKinds KeyKinds
        {
            get
            {
                // This builds the same kind of relation list as InsertingLinkNodeActions, but from
                // each evaluator's KeyKind.
                var keyKinds = new UniqueLinkedList<KeyKind>();
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    keyKinds.Add(keyKindEvaluator.KeyKind);
                }
                return new KeyKinds(typedRuleSet, keyKinds);
            }
        }
    
        /// <summary>
        /// Return the KeyParentNode list.
        /// </summary>
        public List<string> KeyParentNodes
        {
            get
            {
                // A new list is built on each read, with one string per evaluator, aligned by
                // index.
                var keyParentNodes = new List<string>();
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    keyParentNodes.Add(keyKindEvaluator.KeyParentNode);
                }
                return keyParentNodes;
            }
        }
    
        /// <summary>
        /// Set KeyParentNode to all list items.
        /// </summary>
        public void SetKeyParentNodeAcrossList(string value)
        {
            // Every evaluator is given the same KeyParentNode before the single Send. If a setter
            // throws, Send is skipped and the buffer is still disposed.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    keyKindEvaluator.KeyParentNode = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by KeyParentNode.
        /// Return the sorted list.
        /// </summary>
        public KeyKindEvaluators SortByKeyParentNode() {
          // string.Compare orders the values as culture-sensitive text, with null placed first.
          return (KeyKindEvaluators) Sort((KeyKindEvaluator keyKindEvaluator1, KeyKindEvaluator keyKindEvaluator2) => string.Compare(keyKindEvaluator1.KeyParentNode, keyKindEvaluator2.KeyParentNode));
        }
    
        /// <summary>
        /// Return the NodeSettingOrder list.
        /// </summary>
        public List<int> NodeSettingOrders
        {
            get
            {
                // The orders are copied as stored; for example, evaluators holding 2, 1 and 3 give
                // [2, 1, 3], not sorted.
                var nodeSettingOrders = new List<int>();
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    nodeSettingOrders.Add(keyKindEvaluator.NodeSettingOrder);
                }
                return nodeSettingOrders;
            }
        }
    
        /// <summary>
        /// Set NodeSettingOrder to all list items.
        /// </summary>
        public void SetNodeSettingOrderAcrossList(int value)
        {
            // Setting 5 on three evaluators makes NodeSettingOrders return [5, 5, 5], so
            // afterwards their order values can no longer tell them apart.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (KeyKindEvaluator keyKindEvaluator in this)
                {
                    keyKindEvaluator.NodeSettingOrder = value;
                }
                buffer.Send();
            }
        }
    }
}
