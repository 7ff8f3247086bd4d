/*
 * Gives list-level access to a group of InfoMessage objects that belong to one TypedRuleSet.
 * Getters walk the elements in enumeration order and gather one property from each. Plain values
 * go into a List, and related objects go into a typed collection on the same rule set, so results
 * can be chained. The Set...AcrossList methods write one value to every element inside a single
 * TypedRuleSetBuffer and call Send after the loop. The SortBy methods pass a comparison on one
 * property to the inherited Sort and cast its result back to InfoMessages.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class InfoMessages : __TypedRuleSetObjectList<InfoMessage> {
    /// <summary>
    /// Both constructors only forward to the base. The getters below reach typedRuleSet through the
    /// base and hand it to every collection they create, so derived collections stay tied to the
    /// same rule set.
    /// </summary>
    internal InfoMessages(TypedRuleSet typedRuleSet, UniqueLinkedList<InfoMessage> enumerator) : base(typedRuleSet, enumerator) {}
    internal InfoMessages(TypedRuleSet typedRuleSet, List<InfoMessage> enumerator) : base(typedRuleSet, enumerator) {}

    public IncomingEvents IncomingEvents {
        get {
            // Each message adds its IncomingEvent to a UniqueLinkedList, which is then wrapped as
            // IncomingEvents on the same rule set. An empty list yields an empty IncomingEvents.
            var list = new UniqueLinkedList<IncomingEvent>();
            foreach (var element in this) {
                list.Add(element.IncomingEvent);
            }
            return new IncomingEvents(typedRuleSet, list);
        }
    }

    public List<int> EvaluationOrders {
        get {
            // One value per element in enumeration order, so index i matches the i-th message:
            // messages with orders 5 and 2 give [5, 2].
            var list = new List<int>();
            foreach (var element in this) {
                list.Add(element.EvaluationOrder);
            }
            return list;
        }
    }

    public InfoMessages SortByEvaluationOrder() {
        // int.CompareTo orders ascending: evaluation orders 3, 1, 2 come back as 1, 2, 3.
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   infoMessage1.EvaluationOrder.CompareTo(infoMessage2.EvaluationOrder)
               );
    }

    public List<string> MessageTexts {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.MessageText);
            }
            return list;
        }
    }

    public void SetMessageTextAcrossList(string value) {
        // All writes go through one buffer, and Send runs once after the last message is set. If a
        // setter throws, Send is skipped, but the using block still disposes the buffer. On an
        // empty list nothing is written, but Send still runs.
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.MessageText = value;
            }
            buffer.Send();
        }
    }

    public InfoMessages SortByMessageText() {
        // string.Compare is culture-sensitive and puts a null MessageText before any text, with
        // two nulls comparing equal: texts "b", null, "a" sort as null, "a", "b".
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   string.Compare(infoMessage1.MessageText, infoMessage2.MessageText)
               );
    }

    public List<string> MessageBoxTitles {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.MessageBoxTitle);
            }
            return list;
        }
    }

    public void SetMessageBoxTitleAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.MessageBoxTitle = value;
            }
            buffer.Send();
        }
    }

    public InfoMessages SortByMessageBoxTitle() {
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   string.Compare(infoMessage1.MessageBoxTitle, infoMessage2.MessageBoxTitle)
               );
    }

    public List<string> Addresseeses {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Addressees);
            }
            return list;
        }
    }

    public void SetAddresseesAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.Addressees = value;
            }
            buffer.Send();
        }
    }

    public InfoMessages SortByAddressees() {
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   string.Compare(infoMessage1.Addressees, infoMessage2.Addressees)
               );
    }

    public List<bool> OnlyTriggeredIfRelatedToAnUserIncomingEvents {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.OnlyTriggeredIfRelatedToAnUserIncomingEvent);
            }
            return list;
        }
    }

    /// <summary>
    /// Takes a single bool, so after the call every message carries the same flag; there is no
    /// per-element choice.
    /// </summary>
    public void SetOnlyTriggeredIfRelatedToAnUserIncomingEventAcrossList(bool value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.OnlyTriggeredIfRelatedToAnUserIncomingEvent = value;
            }
            buffer.Send();
        }
    }

    public List<string> Conditions {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Condition);
            }
            return list;
        }
    }

    public void SetConditionAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                // Overwrites the Condition text of every message with the same string inside the
                // one buffer.
                element.Condition = value;
            }
            buffer.Send();
        }
    }

    public InfoMessages SortByCondition() {
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   string.Compare(infoMessage1.Condition, infoMessage2.Condition)
               );
    }

    public List<bool> BreaksIfConditionIsTrues {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.BreaksIfConditionIsTrue);
            }
            return list;
        }
    }

    public void SetBreaksIfConditionIsTrueAcrossList(bool value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.BreaksIfConditionIsTrue = value;
            }
            buffer.Send();
        }
    }

    public List<string> Descriptions {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Description);
            }
            return list;
        }
    }

    public void SetDescriptionAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.Description = value;
            }
            buffer.Send();
        }
    }

    public InfoMessages SortByDescription() {
        return (InfoMessages) Sort((infoMessage1, infoMessage2) =>
                   string.Compare(infoMessage1.Description, infoMessage2.Description)
               );
    }

    public DataProcessingLocations DataProcessingLocations {
        get {
            // Each message's DataProcessingLocation is collected in enumeration order and wrapped
            // as DataProcessingLocations on the same rule set.
            var list = new UniqueLinkedList<DataProcessingLocation>();
            DataProcessingLocation dataProcessingLocation;
            foreach (var element in this) {
                dataProcessingLocation = element.DataProcessingLocation;
                list.Add(dataProcessingLocation);
            }
            return new DataProcessingLocations(typedRuleSet, list);
        }
    }
}
}
