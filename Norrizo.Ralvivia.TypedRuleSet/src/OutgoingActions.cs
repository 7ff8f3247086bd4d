/*
 * Wraps a sequence of OutgoingAction objects that belong to one TypedRuleSet and offers views
 * across the whole list. Getters walk the list in enumeration order. They either copy one value
 * per action into a fresh List or gather linked objects into a new typed collection bound to the
 * same rule set. Setters assign one value to every action inside a TypedRuleSetBuffer and call
 * Send before the buffer is disposed, and the sort methods pass a comparison to the base Sort and
 * cast its result back to OutgoingActions.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
  public class OutgoingActions : __TypedRuleSetObjectList<OutgoingAction> {

    /// <summary>
    /// Both constructors hand the rule set and the source sequence straight to the base class.
    /// Because they are internal, code outside this assembly cannot construct the list directly.
    /// </summary>
    internal OutgoingActions(TypedRuleSet typedRuleSet, UniqueLinkedList<OutgoingAction> enumerator) : base(typedRuleSet, enumerator) { }
    internal OutgoingActions(TypedRuleSet typedRuleSet, List<OutgoingAction> enumerator) : base(typedRuleSet, enumerator) { }

    public IncomingEvents IncomingEvents {
      get {
        // Collects each action's IncomingEvent in enumeration order and wraps them in an
        // IncomingEvents bound to the same rule set.
        UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
        foreach (OutgoingAction outgoingAction in this) {
          result.Add(outgoingAction.IncomingEvent);
        }
        return new IncomingEvents(typedRuleSet, result);
      }
    }
    public List<int> EvaluationOrders {
      get {
        // Holds one entry per action in enumeration order, so index i of the result matches the
        // i-th action. The list is new on each call, so editing it does not change the actions.
        List<int> result = new List<int>();
        foreach (OutgoingAction outgoingAction in this) {
          result.Add(outgoingAction.EvaluationOrder);
        }
        return result;
      }
    }
    public List<string> Conditions {
      get {
        List<string> result = new List<string>();
        foreach (OutgoingAction outgoingAction in this) {
          result.Add(outgoingAction.Condition);
        }
        return result;
      }
    }
    public void SetConditionAcrossList(string value) {
      // Every assignment happens while the buffer is open, and Send runs only after the loop
      // completes. If a setter throws, Send is skipped but the using block still disposes the
      // buffer. An empty list still reaches Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (OutgoingAction outgoingAction in this) {
          outgoingAction.Condition = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public OutgoingActions SortByCondition() {
      // String.Compare is culture-sensitive and puts a null Condition before any non-null one. The
      // cast assumes the base Sort returns an OutgoingActions and throws InvalidCastException
      // otherwise.
      return (OutgoingActions)Sort(delegate(OutgoingAction outgoingAction1, OutgoingAction outgoingAction2) {
        return String.Compare(outgoingAction1.Condition, outgoingAction2.Condition);
      });
    }
    public List<bool> BreaksIfConditionIsTrues {
      get {
        List<bool> result = new List<bool>();
        foreach (OutgoingAction outgoingAction in this) {
          result.Add(outgoingAction.BreaksIfConditionIsTrue);
        }
        return result;
      }
    }
    public void SetBreaksIfConditionIsTrueAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (OutgoingAction outgoingAction in this) {
          outgoingAction.BreaksIfConditionIsTrue = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Descriptions {
      get {
        List<string> result = new List<string>();
        foreach (OutgoingAction outgoingAction in this) {
          result.Add(outgoingAction.Description);
        }
        return result;
      }
    }
    public void SetDescriptionAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (OutgoingAction outgoingAction in this) {
          outgoingAction.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public OutgoingActions SortByDescription() {
      return (OutgoingActions)Sort(delegate(OutgoingAction outgoingAction1, OutgoingAction outgoingAction2) {
        return String.Compare(outgoingAction1.Description, outgoingAction2.Description);
      });
    }
    public DataProcessingLocations DataProcessingLocations {
      get {
        UniqueLinkedList<DataProcessingLocation> result = new UniqueLinkedList<DataProcessingLocation>();
        // Each action's DataProcessingLocation is read into a local and added in enumeration
        // order, and a new DataProcessingLocations is built on every read.
        foreach (OutgoingAction outgoingAction in this) {
          DataProcessingLocation dataProcessingLocation = outgoingAction.DataProcessingLocation;
          result.Add(dataProcessingLocation);
        }
        return new DataProcessingLocations(typedRuleSet, result);
      }
    }
  }
}
