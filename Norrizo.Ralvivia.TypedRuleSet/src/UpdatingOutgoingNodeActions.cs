/*
 * Holds a list of UpdatingOutgoingNodeAction objects from one typed rule set and offers list-wide
 * views and edits over them. Attribute getters return one value per element in enumeration order,
 * so index i of each returned list matches element i of this list. The Set...AcrossList methods
 * write one value into every element while a single TypedRuleSetBuffer is open, then call Send.
 * The SortBy methods return the base Sort result cast back to this type. Component getters look up
 * a child node of a given structure type under each element and skip elements that have none.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class UpdatingOutgoingNodeActions : __TypedRuleSetObjectList<UpdatingOutgoingNodeAction>
  {
//Constructors

    internal UpdatingOutgoingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingOutgoingNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {

    }

    internal UpdatingOutgoingNodeActions(TypedRuleSet typedRuleSet, List<UpdatingOutgoingNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {

    }

//Attributes

    public IncomingEvents IncomingEvents
    {
      get
      {
        var incomingEventList = new UniqueLinkedList<IncomingEvent>();
        // Each element's IncomingEvent is passed to Add without a null check. Whether repeats are
        // kept depends on UniqueLinkedList, so the result's count may differ from this list's.
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          incomingEventList.Add(updatingOutgoingNodeAction.IncomingEvent);
        }
        return new IncomingEvents(typedRuleSet, incomingEventList);
      }
    }

    public List<int> EvaluationOrders
    {
      get
      {
        // One int per element, in enumeration order. An empty collection gives an empty list
        // rather than null.
        var evaluationOrderList = new List<int>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          evaluationOrderList.Add(updatingOutgoingNodeAction.EvaluationOrder);
        }
        return evaluationOrderList;
      }
    }

    /// <summary>
    /// Orders by EvaluationOrder ascending. Equal orders compare as 0, so their relative order is
    /// not defined.
    /// </summary>
    public UpdatingOutgoingNodeActions SortByEvaluationOrder()
    {
      // The comparer uses int.CompareTo, which cannot overflow the way subtracting two orders
      // could. For example, elements with orders 3, 1, 2 come back as 1, 2, 3. The cast throws
      // InvalidCastException if Sort returns a different list type.
      return (UpdatingOutgoingNodeActions)Sort(
        delegate (UpdatingOutgoingNodeAction updatingOutgoingNodeAction1, UpdatingOutgoingNodeAction updatingOutgoingNodeAction2)
        {
          return updatingOutgoingNodeAction1.EvaluationOrder.CompareTo(updatingOutgoingNodeAction2.EvaluationOrder);
        });
    }

    public List<string> UpdatedNodeses
    {
      get
      {
        // As with the other plain attribute getters, this uses List<string>, so duplicate and null
        // values are kept and the count equals the element count.
        var updatedNodesList = new List<string>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          updatedNodesList.Add(updatingOutgoingNodeAction.UpdatedNodes);
        }
        return updatedNodesList;
      }
    }

    public void SetUpdatedNodesAcrossList(string value)
    {
      // Every assignment is made while one buffer is open, and the buffer is sent once after the
      // loop. If a setter throws partway, Send is skipped and only Dispose runs as the using block
      // exits, after earlier elements have already been assigned.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          updatingOutgoingNodeAction.UpdatedNodes = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public UpdatingOutgoingNodeActions SortByUpdatedNodes()
    {
      return (UpdatingOutgoingNodeActions)Sort(
        delegate (UpdatingOutgoingNodeAction updatingOutgoingNodeAction1, UpdatingOutgoingNodeAction updatingOutgoingNodeAction2)
        {
          // string.Compare without a comparison type is culture-sensitive and orders null before
          // any non-null string, so elements with a null UpdatedNodes sort first.
          return string.Compare(updatingOutgoingNodeAction1.UpdatedNodes, updatingOutgoingNodeAction2.UpdatedNodes);
        });
    }

    public List<string> Conditions
    {
      get
      {
        var conditionList = new List<string>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          conditionList.Add(updatingOutgoingNodeAction.Condition);
        }
        return conditionList;
      }
    }

    public void SetConditionAcrossList(string value)
    {
      // Uses the same buffer-then-Send pattern as SetUpdatedNodesAcrossList, so a failing setter
      // leaves Send uncalled.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          updatingOutgoingNodeAction.Condition = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public UpdatingOutgoingNodeActions SortByCondition()
    {
      // Uses the same culture-sensitive, null-first ordering as SortByUpdatedNodes, applied to
      // Condition.
      return (UpdatingOutgoingNodeActions)Sort(
        delegate (UpdatingOutgoingNodeAction updatingOutgoingNodeAction1, UpdatingOutgoingNodeAction updatingOutgoingNodeAction2)
        {
          return string.Compare(updatingOutgoingNodeAction1.Condition, updatingOutgoingNodeAction2.Condition);
        });
    }

    public List<bool> BreaksIfConditionIsTrues
    {
      get
      {
        var breaksIfConditionIsTrueList = new List<bool>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          breaksIfConditionIsTrueList.Add(updatingOutgoingNodeAction.BreaksIfConditionIsTrue);
        }
        return breaksIfConditionIsTrueList;
      }
    }

    public void SetBreaksIfConditionIsTrueAcrossList(bool value)
    {
      // A bool has no null case, so every element ends up with exactly the given value once Send
      // is reached.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          updatingOutgoingNodeAction.BreaksIfConditionIsTrue = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public List<string> Descriptions
    {
      get
      {
        var descriptionList = new List<string>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          descriptionList.Add(updatingOutgoingNodeAction.Description);
        }
        return descriptionList;
      }
    }

    public void SetDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          updatingOutgoingNodeAction.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public UpdatingOutgoingNodeActions SortByDescription()
    {
      // Uses the same string ordering as the other string sorts. Elements with equal descriptions
      // compare as 0, so their relative order depends on Sort.
      return (UpdatingOutgoingNodeActions)Sort(
        delegate (UpdatingOutgoingNodeAction updatingOutgoingNodeAction1, UpdatingOutgoingNodeAction updatingOutgoingNodeAction2)
        {
          return string.Compare(updatingOutgoingNodeAction1.Description, updatingOutgoingNodeAction2.Description);
        });
    }

//Base Kind

    public Kinds TargetKinds
    {
      get
      {
        // Each element's TargetKind is read once and added as it comes. Elements sharing a kind
        // may or may not produce repeated entries, depending on UniqueLinkedList.
        var targetKindList = new UniqueLinkedList<Kind>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          Kind kind = updatingOutgoingNodeAction.TargetKind;
          targetKindList.Add(kind);
        }
        return new Kinds(typedRuleSet, targetKindList);
      }
    }

    public DataProcessingLocations DataProcessingLocations
    {
      get
      {
        var dataProcessingLocationList = new UniqueLinkedList<DataProcessingLocation>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          // The location is taken directly from each element without a null check, in enumeration
          // order.
          DataProcessingLocation dataProcessingLocation = updatingOutgoingNodeAction.DataProcessingLocation;
          dataProcessingLocationList.Add(dataProcessingLocation);
        }
        return new DataProcessingLocations(typedRuleSet, dataProcessingLocationList);
      }
    }

//Components

    public UpdatingNodeActions UpdatingNodeActions
    {
      get
      {
        var updatingNodeActionList = new UniqueLinkedList<UpdatingNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          // Child with a structure type yields one node or null, so each element adds at most one
          // UpdatingNodeAction. Elements without such a child are skipped, and the result can be
          // shorter than this list.
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.UpdatingNodeAction);
          if (node != null)
          {
            // The object is built through TypedNodeActionNew, and its TypedNodeAction result is
            // cast down. The cast throws if that factory yields a different subtype for this node.
            updatingNodeActionList.Add((UpdatingNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node)));
          }
        }
        return new UpdatingNodeActions(typedRuleSet, updatingNodeActionList);
      }
    }

    public UpdatingTreeNodeActions UpdatingTreeNodeActions
    {
      get
      {
        var updatingTreeNodeActionList = new UniqueLinkedList<UpdatingTreeNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.UpdatingTreeNodeAction);
          if (node != null)
          {
            // This concrete action type is built by its own New, while the broader groupings
            // further down go through TypedNodeActionNew and a cast.
            updatingTreeNodeActionList.Add(UpdatingTreeNodeAction.New(typedRuleSet, node));
          }
        }
        return new UpdatingTreeNodeActions(typedRuleSet, updatingTreeNodeActionList);
      }
    }

    public UpdatingOnlyNodeActions UpdatingOnlyNodeActions
    {
      get
      {
        var updatingOnlyNodeActionList = new UniqueLinkedList<UpdatingOnlyNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.UpdatingOnlyNodeAction);
          if (node != null)
          {
            updatingOnlyNodeActionList.Add(UpdatingOnlyNodeAction.New(typedRuleSet, node));
          }
        }
        return new UpdatingOnlyNodeActions(typedRuleSet, updatingOnlyNodeActionList);
      }
    }

    public UpdatingLinkNodeActions UpdatingLinkNodeActions
    {
      get
      {
        var updatingLinkNodeActionList = new UniqueLinkedList<UpdatingLinkNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.UpdatingLinkNodeAction);
          if (node != null)
          {
            updatingLinkNodeActionList.Add(UpdatingLinkNodeAction.New(typedRuleSet, node));
          }
        }
        return new UpdatingLinkNodeActions(typedRuleSet, updatingLinkNodeActionList);
      }
    }

    public UpdatingHeapNodeActions UpdatingHeapNodeActions
    {
      get
      {
        var updatingHeapNodeActionList = new UniqueLinkedList<UpdatingHeapNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.UpdatingHeapNodeAction);
          if (node != null)
          {
            updatingHeapNodeActionList.Add(UpdatingHeapNodeAction.New(typedRuleSet, node));
          }
        }
        return new UpdatingHeapNodeActions(typedRuleSet, updatingHeapNodeActionList);
      }
    }

    public TypedNodeActions TypedNodeActions
    {
      get
      {
        var typedNodeActionList = new UniqueLinkedList<TypedNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.TypedNodeAction);
          if (node != null)
          {
            // No cast is needed here, because TypedNodeActionNew already returns a type that the
            // TypedNodeAction list accepts.
            typedNodeActionList.Add(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node));
          }
        }
        return new TypedNodeActions(typedRuleSet, typedNodeActionList);
      }
    }

    public TreeNodeActions TreeNodeActions
    {
      get
      {
        var treeNodeActionList = new UniqueLinkedList<TreeNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.TreeNodeAction);
          if (node != null)
          {
            treeNodeActionList.Add((TreeNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node)));
          }
        }
        return new TreeNodeActions(typedRuleSet, treeNodeActionList);
      }
    }

    public OnlyNodeActions OnlyNodeActions
    {
      get
      {
        var onlyNodeActionList = new UniqueLinkedList<OnlyNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.OnlyNodeAction);
          if (node != null)
          {
            // The child is looked up by OnlyNodeAction, and the factory result is cast to it. A
            // mismatch between that lookup and the factory's output surfaces as
            // InvalidCastException.
            onlyNodeActionList.Add((OnlyNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node)));
          }
        }
        return new OnlyNodeActions(typedRuleSet, onlyNodeActionList);
      }
    }

    public LinkNodeActions LinkNodeActions
    {
      get
      {
        var linkNodeActionList = new UniqueLinkedList<LinkNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.LinkNodeAction);
          if (node != null)
          {
            linkNodeActionList.Add((LinkNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node)));
          }
        }
        return new LinkNodeActions(typedRuleSet, linkNodeActionList);
      }
    }

    public HeapNodeActions HeapNodeActions
    {
      get
      {
        var heapNodeActionList = new UniqueLinkedList<HeapNodeAction>();
        foreach (UpdatingOutgoingNodeAction updatingOutgoingNodeAction in this)
        {
          // Each component getter searches for a different structure type. An element can
          // therefore appear, through its children, in several of these result lists, or in none
          // of them.
          var node = updatingOutgoingNodeAction.Node.Child(typedRuleSet.Structure.HeapNodeAction);
          if (node != null)
          {
            heapNodeActionList.Add((HeapNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, node)));
          }
        }
        // Elements without a HeapNodeAction child are skipped, so the returned collection can be
        // empty even when this list is not.
        return new HeapNodeActions(typedRuleSet, heapNodeActionList);
      }
    }
  }
}
