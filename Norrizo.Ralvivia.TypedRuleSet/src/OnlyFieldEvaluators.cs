/*
 * Gives list-level access to a group of OnlyFieldEvaluator objects of one TypedRuleSet. Getters
 * collect the OneToOneEvaluator, the Attribute, FieldValue, ValueSettingOrder and the
 * once-per-transaction flag from each element in enumeration order. Setters write one value to all
 * elements inside a TypedRuleSetBuffer and call Send after the loop. SortByFieldValue orders by
 * text through the inherited Sort.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class OnlyFieldEvaluators : __TypedRuleSetObjectList<OnlyFieldEvaluator> {
    internal OnlyFieldEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OnlyFieldEvaluator> enumerator) : base(typedRuleSet, enumerator) {}
    internal OnlyFieldEvaluators(TypedRuleSet typedRuleSet, List<OnlyFieldEvaluator> enumerator) : base(typedRuleSet, enumerator) {}

    public OneToOneEvaluators OneToOneEvaluators {
        get {
            var list = new UniqueLinkedList<OneToOneEvaluator>();
            foreach (var element in this) {
                // Each evaluator adds its OneToOneEvaluator, and the result is wrapped as
                // OneToOneEvaluators on the same rule set.
                list.Add(element.OneToOneEvaluator);
            }
            return new OneToOneEvaluators(typedRuleSet, list);
        }
    }

    public Attributes Attributes {
        get {
            var list = new UniqueLinkedList<Attribute>();
            foreach (var element in this) {
                list.Add(element.Attribute);
            }
            return new Attributes(typedRuleSet, list);
        }
    }

    public List<string> FieldValues {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.FieldValue);
            }
            return list;
        }
    }

    public void SetFieldValueAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.FieldValue = value;
            }
            buffer.Send();
        }
    }

    public OnlyFieldEvaluators SortByFieldValue() {
        // A null FieldValue sorts before any text, and "10" sorts before "9" because the values
        // are compared as strings.
        return (OnlyFieldEvaluators) Sort((onlyFieldEvaluator1, onlyFieldEvaluator2) =>
                   string.Compare(onlyFieldEvaluator1.FieldValue, onlyFieldEvaluator2.FieldValue)
               );
    }

    public List<int> ValueSettingOrders {
        get {
            var list = new List<int>();
            foreach (var element in this) {
                list.Add(element.ValueSettingOrder);
            }
            return list;
        }
    }

    public void SetValueSettingOrderAcrossList(int value) {
        // Every evaluator gets the same order, so the orders stop telling them apart: orders 1, 2,
        // 3 set to 5 become 5, 5, 5.
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.ValueSettingOrder = value;
            }
            buffer.Send();
        }
    }

    public List<bool> SetOnlyOncePerTransactions {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.SetOnlyOncePerTransaction);
            }
            return list;
        }
    }

    public void SetSetOnlyOncePerTransactionAcrossList(bool value) {
        // Send runs once after all flags are written and is skipped if a setter throws, though the
        // buffer is still disposed.
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.SetOnlyOncePerTransaction = value;
            }
            buffer.Send();
        }
    }
}
}
