namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System;
  using System.Collections.Generic;
  using Norrizo.Tools.Common;

  /// <summary>
  /// Rule set writing node actions enumerator for kind DeletingOutgoingNodeAction .
  /// </summary>
  public class DeletingOutgoingNodeActions : __TypedRuleSetObjectList<DeletingOutgoingNodeAction>
  {
    /// <summary>
    /// Wraps an existing unique list of actions. The list is handed to the base class as it is, and
    /// this class adds no copy of its own.
    /// </summary>
    internal DeletingOutgoingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<DeletingOutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator)
    {
    }

    /// <summary>
    /// Same as the other constructor, but for a plain List. A plain List may hold the same action
    /// more than once.
    /// </summary>
    internal DeletingOutgoingNodeActions(TypedRuleSet typedRuleSet, List<DeletingOutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator)
    {
    }

    /// <summary>
    /// This property returns a new set of objects including all incoming event objects across contents for role IncomingEvent
    /// </summary>
    public IncomingEvents IncomingEvents
    {
      get
      {
        // The result is built fresh on every read, so adding to or removing from it never changes
        // this list of actions.
        UniqueLinkedList<IncomingEvent> tempList = new UniqueLinkedList<IncomingEvent>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.IncomingEvent);
        // The new set is bound to the same rule set as this list, so buffered writes through it go
        // to the same store.
        return new IncomingEvents(typedRuleSet, tempList);
      }
    }

    /// <summary>
    /// This property returns a new set of values including the values of the evaluation order properties of the content instances.
    /// </summary>
    public List<int> EvaluationOrders
    {
      get
      {
        // Yields one value per action, in current list order, with duplicates kept. An empty list
        // gives an empty result, not null.
        List<int> tempList = new List<int>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.EvaluationOrder);
        return tempList;
      }
    }

    /// <summary>
    /// Sorts the objects list in ascending order of the evaluation order properties of the objects.
    /// </summary>
    public DeletingOutgoingNodeActions SortByEvaluationOrder()
    {
      // Sorting goes through the base Sort, and the result is cast back to this list type so calls
      // can be chained. For example, evaluation orders 3, 1, 2 come back as 1, 2, 3.
      return (DeletingOutgoingNodeActions) this.Sort(
            delegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction1, DeletingOutgoingNodeAction deletingOutgoingNodeAction2)
            {
              // Order is ascending by EvaluationOrder. Equal orders compare as zero.
              return deletingOutgoingNodeAction1.EvaluationOrder.CompareTo(deletingOutgoingNodeAction2.EvaluationOrder);
            }
      );
    }

    /// <summary>
    /// This property returns a new set of values including the values of the deleted nodes properties of the content instances.
    /// </summary>
    public List<string> DeletedNodeses
    {
      get
      {
        // Each DeletedNodes value is copied in list order and may be null; nothing is filtered
        // out.
        List<string> tempList = new List<string>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.DeletedNodes);
        return tempList;
      }
    }

    /// <summary>
    /// This function sets the deleted nodes property of all objects in the list to the given value.
    /// </summary>
    public void SetDeletedNodesAcrossList(string value)
    {
      // All writes are collected in one rule set buffer and go out together at Send. If a setter
      // throws, Send is never reached, and the using block still disposes the buffer.
      using (TypedRuleSetBuffer rsb = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          deletingOutgoingNodeAction.DeletedNodes = value;
        // Send must come after the loop so that every item's change is in the same batch.
        rsb.Send();
      }
    }

    /// <summary>;
    /// Sorts the objects list in ascending order of the deleted nodes properties of the objects.
    /// </summary>
    public DeletingOutgoingNodeActions SortByDeletedNodes()
    {
      return (DeletingOutgoingNodeActions) this.Sort(
            delegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction1, DeletingOutgoingNodeAction deletingOutgoingNodeAction2)
            {
              // String.Compare places a null before any string, and the comparison is
              // culture-sensitive.
              return String.Compare(deletingOutgoingNodeAction1.DeletedNodes, deletingOutgoingNodeAction2.DeletedNodes);
            }
      );
    }

    /// <summary>
    /// This property returns a new set of values including the values of the condition properties of the content instances.
    /// </summary>
    public List<string> Conditions
    {
      get
      {
        List<string> tempList = new List<string>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.Condition);
        return tempList;
      }
    }

    /// <summary>
    /// This function sets the condition property of all objects in the list to the given value.
    /// </summary>
    public void SetConditionAcrossList(string value)
    {
      // One buffered batch, like SetDeletedNodesAcrossList. On an empty list nothing is written
      // before Send.
      using (TypedRuleSetBuffer rsb = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          deletingOutgoingNodeAction.Condition = value;
        rsb.Send();
      }
    }

    /// <summary>;
    /// Sorts the objects list in ascending order of the condition properties of the objects.
    /// </summary>
    public DeletingOutgoingNodeActions SortByCondition()
    {
      return (DeletingOutgoingNodeActions) this.Sort(
            delegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction1, DeletingOutgoingNodeAction deletingOutgoingNodeAction2)
            {
              // Culture-sensitive string order. Null conditions sort first.
              return String.Compare(deletingOutgoingNodeAction1.Condition, deletingOutgoingNodeAction2.Condition);
            }
      );
    }

    /// <summary>
    /// This property returns a new set of values including the values of the breaks if condition is true properties of the content instances.
    /// </summary>
    public List<bool> BreaksIfConditionIsTrues
    {
      get
      {
        List<bool> tempList = new List<bool>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.BreaksIfConditionIsTrue);
        return tempList;
      }
    }

    /// <summary>
    /// This function sets the breaks if condition is true property of all objects in the list to the given value.
    /// </summary>
    public void SetBreaksIfConditionIsTrueAcrossList(bool value)
    {
      // The flag is set on every item inside one buffer, so all the changes are sent as one batch.
      using (TypedRuleSetBuffer rsb = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          deletingOutgoingNodeAction.BreaksIfConditionIsTrue = value;
        rsb.Send();
      }
    }

    /// <summary>
    /// This property returns a new set of values including the values of the description properties of the content instances.
    /// </summary>
    public List<string> Descriptions
    {
      get
      {
        List<string> tempList = new List<string>();
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          tempList.Add(deletingOutgoingNodeAction.Description);
        return tempList;
      }
    }

    /// <summary>
    /// This function sets the description property of all objects in the list to the given value.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
      // The same value, including null, is written to every item in one buffered batch.
      using (TypedRuleSetBuffer rsb = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
          deletingOutgoingNodeAction.Description = value;
        rsb.Send();
      }
    }

    /// <summary>;
    /// Sorts the objects list in ascending order of the description properties of the objects.
    /// </summary>
    public DeletingOutgoingNodeActions SortByDescription()
    {
      return (DeletingOutgoingNodeActions) this.Sort(
            delegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction1, DeletingOutgoingNodeAction deletingOutgoingNodeAction2)
            {
              // Culture-sensitive ordering by Description. Nulls sort first.
              return String.Compare(deletingOutgoingNodeAction1.Description, deletingOutgoingNodeAction2.Description);
            }
      );
    }
    /// <summary>
    /// This property returns a new set of kind objects including all target kind objects across contents for role TargetKind
    /// </summary>
    public Kinds TargetKinds
    {
      get
      {
        // The target kinds are gathered into a unique linked list, one Add per action, in list
        // order.
        UniqueLinkedList<Kind> tempList = new UniqueLinkedList<Kind>();
        Kind targetKind;
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
        {
          targetKind = deletingOutgoingNodeAction.TargetKind;
          tempList.Add(targetKind);
        }

        // The returned Kinds set shares this list's rule set.
        return new Kinds(typedRuleSet, tempList);
      }
    }

    /// <summary>
    /// This property returns a new set of data processing location objects including all data processing location objects across contents for role DataProcessingLocation
    /// </summary>
    public DataProcessingLocations DataProcessingLocations
    {
      get
      {
        // One Add per action, in list order, into a new unique linked list.
        UniqueLinkedList<DataProcessingLocation> tempList = new UniqueLinkedList<DataProcessingLocation>();
        DataProcessingLocation dataProcessingLocation;
        foreach (DeletingOutgoingNodeAction deletingOutgoingNodeAction in this)
        {
          dataProcessingLocation = deletingOutgoingNodeAction.DataProcessingLocation;
          tempList.Add(dataProcessingLocation);
        }

        // The new set is built on every read and is bound to the same rule set.
        return new DataProcessingLocations(typedRuleSet, tempList);
      }
    }
  }
}
