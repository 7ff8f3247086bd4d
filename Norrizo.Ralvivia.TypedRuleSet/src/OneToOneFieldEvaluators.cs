/*
 * Wraps a list of OneToOneFieldEvaluator items that are bound to one TypedRuleSet, and gives
 * column-style access across them. Getters collect one member from each item in enumeration order,
 * into a new list or a typed list. SetXAcrossList methods assign one value to every item inside a
 * TypedRuleSetBuffer that is sent after the loop. SortByFieldValue reorders the items through the
 * base Sort.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class OneToOneFieldEvaluators : __TypedRuleSetObjectList<OneToOneFieldEvaluator>	// Base class list
    {
        /// <summary>
        /// Internal constructors: only this assembly creates these lists, and the rule set given
        /// here is handed to every list the projections build.
        /// </summary>
        internal OneToOneFieldEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OneToOneFieldEvaluator> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal OneToOneFieldEvaluators(TypedRuleSet typedRuleSet, List<OneToOneFieldEvaluator> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                UniqueLinkedList<OneToOneEvaluator> items = new UniqueLinkedList<OneToOneEvaluator>();
                foreach (OneToOneFieldEvaluator container in this) { items.Add(container.OneToOneEvaluator); }
                return new OneToOneEvaluators(typedRuleSet, items);
            }
        }

        public Attributes Attributes
        {
            get
            {
                // Types declared in this namespace take precedence over those imported by using
                // directives, so a rule-set type named Attribute is chosen here over
                // System.Attribute.
                UniqueLinkedList<Attribute> items = new UniqueLinkedList<Attribute>();
                foreach (OneToOneFieldEvaluator container in this) { items.Add(container.Attribute); }
                return new Attributes(typedRuleSet, items);
            }
        }

        public List<string> FieldValues
        {
            get
            {
                // One entry per evaluator, in order, with duplicates and nulls kept; editing the
                // returned list changes no evaluator.
                List<string> items = new List<string>();
                foreach (OneToOneFieldEvaluator container in this) { items.Add(container.FieldValue); }
                return items;
            }
        }

        public void SetFieldValueAcrossList(string value)
        {
            // The buffer groups the assignments; Send is skipped if any setter throws, and the
            // using block still disposes the buffer.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (OneToOneFieldEvaluator container in this)
                { container.FieldValue = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public OneToOneFieldEvaluators SortByFieldValue()
        {
            // String.Compare is culture-sensitive with null first, and it compares character by
            // character rather than by number, so "b10" sorts before "b9".
            return (OneToOneFieldEvaluators)Sort((oneToOneFieldEvaluator1, oneToOneFieldEvaluator2) => String.Compare(oneToOneFieldEvaluator1.FieldValue, oneToOneFieldEvaluator2.FieldValue));
        }

        public List<int> ValueSettingOrders
        {
            get
            {
                // One int per evaluator in enumeration order, duplicates kept; changing this list
                // sets no ValueSettingOrder.
                List<int> items = new List<int>();
                foreach (OneToOneFieldEvaluator container in this) { items.Add(container.ValueSettingOrder); }
                return items;
            }
        }

        public void SetValueSettingOrderAcrossList(int value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (OneToOneFieldEvaluator container in this)
                { container.ValueSettingOrder = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public List<bool> SetOnlyOncePerTransactions
        {
            get
            {
                List<bool> items = new List<bool>();
                foreach (OneToOneFieldEvaluator container in this) { items.Add(container.SetOnlyOncePerTransaction); }
                return items;
            }
        }

        public void SetSetOnlyOncePerTransactionAcrossList(bool value)
        {
            // Same buffered pattern as SetFieldValueAcrossList, here writing one bool to every
            // evaluator.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (OneToOneFieldEvaluator container in this)
                { container.SetOnlyOncePerTransaction = value; }
                typedRuleSetBuffer.Send();
            }
        }
    }
}
