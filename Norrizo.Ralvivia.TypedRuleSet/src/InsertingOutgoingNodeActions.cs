/*
 * Exposes a list of inserting-outgoing-node actions column by column, so callers can read, set or
 * sort one field across all items at once. Read views walk the items in enumeration order, so
 * per-item entries come out in list order. Child views ask each item's Node for one child of a
 * given structure kind and turn each non-null hit into a typed action. Every collection and buffer
 * built here is bound to the same typedRuleSet field held by the base class. In each bulk setter
 * the buffer is created before the first write and Send runs after the last.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed list of InsertingOutgoingNodeAction items, built the same way as the link view list.
  /// Getters rebuild a new collection on each call, and setters write through one buffer.
  /// </summary>
  public class InsertingOutgoingNodeActions : __TypedRuleSetObjectList<InsertingOutgoingNodeAction>
  {
    /// <summary>
    /// Both constructors hand the rule set and the backing items to the base class unchanged. The
    /// two overloads let internal callers supply either a UniqueLinkedList or a plain List.
    /// </summary>
    internal InsertingOutgoingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingOutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator) { }
    internal InsertingOutgoingNodeActions(TypedRuleSet typedRuleSet, List<InsertingOutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator) { }

    #region list proxy
    /// <summary>
    /// Gathers each item's IncomingEvent without a null check and wraps them in a new
    /// IncomingEvents bound to the same rule set. For example, three items give three Add calls.
    /// </summary>
    public IncomingEvents IncomingEvents
    {
      get
      {
        // A fresh backing list is made on each get, so the returned view shares no list with this
        // one.
        UniqueLinkedList<IncomingEvent> ret = new UniqueLinkedList<IncomingEvent>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.IncomingEvent );
        return new IncomingEvents( typedRuleSet, ret );
      }
    }
    /// <summary>
    /// One entry per item in list order, so positions match the items.
    /// </summary>
    public List<int> EvaluationOrders
    {
      get
      {
        List<int> ret = new List<int>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.EvaluationOrder );
        return ret;
      }
    }
    /// <summary>
    /// Orders ascending by EvaluationOrder.
    /// </summary>
    public InsertingOutgoingNodeActions SortByEvaluationOrder()
    {
      // The comparison subtracts nothing. It relies on int.CompareTo, so values 3 and 7 give a
      // negative result and 3 comes first. The base Sort result is cast back to this list type.
      return ( InsertingOutgoingNodeActions )Sort( delegate( InsertingOutgoingNodeAction insertingOutgoingNodeAction1, InsertingOutgoingNodeAction insertingOutgoingNodeAction2 )
      {
        // Equal EvaluationOrder values return 0, and the base Sort decides the order of ties.
        return ( insertingOutgoingNodeAction1.EvaluationOrder.CompareTo( insertingOutgoingNodeAction2.EvaluationOrder ) );
      }
      );
    }
    /// <summary>
    /// A null ReferenceNodes is kept as a null entry, so the count and positions still match the
    /// items.
    /// </summary>
    public List<string> ReferenceNodeses
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.ReferenceNodes );
        return ret;
      }
    }
    /// <summary>
    /// Every item gets the same value inside one buffer, and one Send goes out at the end. A setter
    /// that throws skips the Send, while the using block still disposes the buffer.
    /// </summary>
    public void SetReferenceNodesAcrossList( string value )
    {
      // The buffer uses the same rule set as the items, so every write in the loop goes into it
      // rather than out one by one.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.ReferenceNodes = value;
        // Send sits after the loop inside the using block, so it runs only once every item has
        // taken the new value.
        typedRuleSetBuffer.Send();
      }
    }
    public InsertingOutgoingNodeActions SortByReferenceNodes()
    {
      return ( InsertingOutgoingNodeActions )Sort( delegate( InsertingOutgoingNodeAction insertingOutgoingNodeAction1, InsertingOutgoingNodeAction insertingOutgoingNodeAction2 )
      {
        // Culture-sensitive, case-sensitive comparison. Null values sort before any string.
        return ( string.Compare( insertingOutgoingNodeAction1.ReferenceNodes, insertingOutgoingNodeAction2.ReferenceNodes ) );
      }
      );
    }
    /// <summary>
    /// Works like ReferenceNodeses. Each item adds one entry, including null values, in list order.
    /// </summary>
    public List<string> ReferenceValueses
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.ReferenceValues );
        return ret;
      }
    }
    public void SetReferenceValuesAcrossList( string value )
    {
      // Same pattern as SetReferenceNodesAcrossList. Writes are gathered in the buffer and sent
      // together.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.ReferenceValues = value;
        typedRuleSetBuffer.Send();
      }
    }
    public InsertingOutgoingNodeActions SortByReferenceValues()
    {
      return ( InsertingOutgoingNodeActions )Sort( delegate( InsertingOutgoingNodeAction insertingOutgoingNodeAction1, InsertingOutgoingNodeAction insertingOutgoingNodeAction2 )
      {
        // Uses the same culture-sensitive string.Compare as SortByReferenceNodes, so the order can
        // vary with the current culture.
        return ( string.Compare( insertingOutgoingNodeAction1.ReferenceValues, insertingOutgoingNodeAction2.ReferenceValues ) );
      }
      );
    }
    /// <summary>
    /// Returns one bool per item in list order. A value type cannot be null, so no entries are
    /// skipped.
    /// </summary>
    public List<bool> ConvertsToUpdatingIfNodeAlreadyExistses
    {
      get
      {
        List<bool> ret = new List<bool>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.ConvertsToUpdatingIfNodeAlreadyExists );
        return ret;
      }
    }
    /// <summary>
    /// Follows the same buffered pattern. With no items, the buffer is still created and Send is
    /// still called.
    /// </summary>
    public void SetConvertsToUpdatingIfNodeAlreadyExistsAcrossList( bool value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.ConvertsToUpdatingIfNodeAlreadyExists = value;
        // An exception thrown by any item's setter leaves the loop before this Send.
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Null conditions are added as null entries, so positions line up with the items.
    /// </summary>
    public List<string> Conditions
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.Condition );
        return ret;
      }
    }
    public void SetConditionAcrossList( string value )
    {
      // Sets the same condition string on every item inside one buffer. Passing null writes null
      // to each item.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.Condition = value;
        typedRuleSetBuffer.Send();
      }
    }
    public InsertingOutgoingNodeActions SortByCondition()
    {
      // Null conditions sort first, since string.Compare puts null before any string.
      return ( InsertingOutgoingNodeActions )Sort( delegate( InsertingOutgoingNodeAction insertingOutgoingNodeAction1, InsertingOutgoingNodeAction insertingOutgoingNodeAction2 )
      {
        return ( string.Compare( insertingOutgoingNodeAction1.Condition, insertingOutgoingNodeAction2.Condition ) );
      }
      );
    }
    /// <summary>
    /// Gives one flag per item, in the same order as the items.
    /// </summary>
    public List<bool> BreaksIfConditionIsTrues
    {
      get
      {
        List<bool> ret = new List<bool>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.BreaksIfConditionIsTrue );
        return ret;
      }
    }
    public void SetBreaksIfConditionIsTrueAcrossList( bool value )
    {
      // The same buffered pattern holds here. Send follows the loop and comes before disposal.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.BreaksIfConditionIsTrue = value;
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Descriptions
    {
      get
      {
        // Descriptions come out in list order, with null entries kept.
        List<string> ret = new List<string>();
        foreach( InsertingOutgoingNodeAction o in this )
          ret.Add( o.Description );
        return ret;
      }
    }
    public void SetDescriptionAcrossList( string value )
    {
      // Writes the same description to every item, then sends once.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( InsertingOutgoingNodeAction o in this )
          o.Description = value;
        typedRuleSetBuffer.Send();
      }
    }
    public InsertingOutgoingNodeActions SortByDescription()
    {
      // Uses the same culture-sensitive comparison as the other string sorts.
      return ( InsertingOutgoingNodeActions )Sort( delegate( InsertingOutgoingNodeAction insertingOutgoingNodeAction1, InsertingOutgoingNodeAction insertingOutgoingNodeAction2 )
      {
        return ( string.Compare( insertingOutgoingNodeAction1.Description, insertingOutgoingNodeAction2.Description ) );
      }
      );
    }
    /// <summary>
    /// Target kinds are added as read, with no null check, unlike the child lookups below.
    /// </summary>
    public Kinds TargetKinds
    {
      get
      {
        UniqueLinkedList<Kind> ret = new UniqueLinkedList<Kind>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // A null TargetKind is passed to Add as is.
          Kind tmp = o.TargetKind;
          ret.Add( tmp );
        }
        return new Kinds( typedRuleSet, ret );
      }
    }
    public DataProcessingLocations DataProcessingLocations
    {
      get
      {
        // Like TargetKinds, this adds each item's DataProcessingLocation with no null check and
        // wraps the result with the same rule set.
        UniqueLinkedList<DataProcessingLocation> ret = new UniqueLinkedList<DataProcessingLocation>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          DataProcessingLocation tmp = o.DataProcessingLocation;
          ret.Add( tmp );
        }
        return new DataProcessingLocations( typedRuleSet, ret );
      }
    }
    /// <summary>
    /// Each action contributes at most one node, found by Child for the given kind. Actions without
    /// that child are skipped, so the result can be shorter than this list and its positions do not
    /// line up with the items.
    /// </summary>
    public InsertingNodeActions InsertingNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingNodeAction> ret = new UniqueLinkedList<InsertingNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Child returns a single node or null. Only the non-null case reaches the factory.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.InsertingNodeAction );
          if( tmp != null )
            ret.Add( ( InsertingNodeAction )_InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        // The returned collection shares the rule set but not this list.
        return new InsertingNodeActions( typedRuleSet, ret );
      }
    }
    public InsertingTreeNodeActions InsertingTreeNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingTreeNodeAction> ret = new UniqueLinkedList<InsertingTreeNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Same filter as InsertingNodeActions. Only items whose node has this child contribute,
          // so two hits out of five items give two entries.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.InsertingTreeNodeAction );
          // Uses the type's own New factory, so no cast is needed here.
          if( tmp != null )
            ret.Add( InsertingTreeNodeAction.New( typedRuleSet, tmp ) );
        }
        return new InsertingTreeNodeActions( typedRuleSet, ret );
      }
    }
    public InsertingOnlyNodeActions InsertingOnlyNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingOnlyNodeAction> ret = new UniqueLinkedList<InsertingOnlyNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Same shape as InsertingTreeNodeActions. Null children are skipped, and each hit goes
          // through the type's own New factory.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.InsertingOnlyNodeAction );
          if( tmp != null )
            ret.Add( InsertingOnlyNodeAction.New( typedRuleSet, tmp ) );
        }
        return new InsertingOnlyNodeActions( typedRuleSet, ret );
      }
    }
    public InsertingLinkNodeActions InsertingLinkNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingLinkNodeAction> ret = new UniqueLinkedList<InsertingLinkNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Looks up the link-node-action child per item, and the result may be shorter than this
          // list.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.InsertingLinkNodeAction );
          if( tmp != null )
            ret.Add( InsertingLinkNodeAction.New( typedRuleSet, tmp ) );
        }
        return new InsertingLinkNodeActions( typedRuleSet, ret );
      }
    }
    public InsertingHeapNodeActions InsertingHeapNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingHeapNodeAction> ret = new UniqueLinkedList<InsertingHeapNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Looks up the heap-node-action child per item. Items without one add nothing.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.InsertingHeapNodeAction );
          if( tmp != null )
            ret.Add( InsertingHeapNodeAction.New( typedRuleSet, tmp ) );
        }
        return new InsertingHeapNodeActions( typedRuleSet, ret );
      }
    }
    public TypedNodeActions TypedNodeActions
    {
      get
      {
        UniqueLinkedList<TypedNodeAction> ret = new UniqueLinkedList<TypedNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Searches for the general typed-node-action child kind. Each match is added directly as
          // the factory's result.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.TypedNodeAction );
          // Added without a cast, since the factory's return type already fits this list.
          if( tmp != null )
            ret.Add( _InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        return new TypedNodeActions( typedRuleSet, ret );
      }
    }
    public TreeNodeActions TreeNodeActions
    {
      get
      {
        UniqueLinkedList<TreeNodeAction> ret = new UniqueLinkedList<TreeNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Looks up the tree-node-action child. Each match is made by the shared factory and then
          // cast to TreeNodeAction.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.TreeNodeAction );
          // As with the other casts, a factory result of a different action type throws instead of
          // being filtered out.
          if( tmp != null )
            ret.Add( ( TreeNodeAction )_InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        return new TreeNodeActions( typedRuleSet, ret );
      }
    }
    public OnlyNodeActions OnlyNodeActions
    {
      get
      {
        UniqueLinkedList<OnlyNodeAction> ret = new UniqueLinkedList<OnlyNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Same factory-and-cast pattern. Items whose node lacks this child are skipped.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.OnlyNodeAction );
          if( tmp != null )
            ret.Add( ( OnlyNodeAction )_InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        return new OnlyNodeActions( typedRuleSet, ret );
      }
    }
    public LinkNodeActions LinkNodeActions
    {
      get
      {
        UniqueLinkedList<LinkNodeAction> ret = new UniqueLinkedList<LinkNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Same as OnlyNodeActions but for the link-node-action child kind.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.LinkNodeAction );
          if( tmp != null )
            ret.Add( ( LinkNodeAction )_InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        return new LinkNodeActions( typedRuleSet, ret );
      }
    }
    public HeapNodeActions HeapNodeActions
    {
      get
      {
        UniqueLinkedList<HeapNodeAction> ret = new UniqueLinkedList<HeapNodeAction>();
        foreach( InsertingOutgoingNodeAction o in this )
        {
          // Builds the last child view the same way. The result is wrapped with the same rule set
          // as every other view here.
          OnlyNode tmp = o.Node.Child( typedRuleSet.Structure.HeapNodeAction );
          if( tmp != null )
            ret.Add( ( HeapNodeAction )_InterfaceManager.TypedNodeActionNew( typedRuleSet, tmp ) );
        }
        return new HeapNodeActions( typedRuleSet, ret );
      }
    }
    #endregion
  }
}
