/*
 * Wraps a typed list of inserting-updating outgoing node actions and reads or writes it one
 * property at a time. Scalar getters return a new list with one entry per element, in enumeration
 * order. The Set...AcrossList methods assign one value to every element inside a
 * TypedRuleSetBuffer and then call Send. The SortBy methods pass a comparison delegate to the base
 * Sort. Reference getters collect each element's related object, or the children under its Node
 * found by a typedRuleSet.Structure key, and wrap them in a typed collection bound to the same
 * typedRuleSet. Each getter rebuilds its result on every call.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Every member reads the typedRuleSet that the constructors hand to the base class, so every
  /// derived collection is built against the same rule set as this list.
  /// </summary>
  public class InsertingUpdatingOutgoingNodeActions : __TypedRuleSetObjectList <InsertingUpdatingOutgoingNodeAction>
    {
    /// <summary>
    /// Both overloads pass the rule set and the source sequence to the base unchanged; being
    /// internal, they can only be called from inside this assembly.
    /// </summary>
    internal InsertingUpdatingOutgoingNodeActions ( TypedRuleSet typedRuleSet, UniqueLinkedList <InsertingUpdatingOutgoingNodeAction> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }
    
    internal InsertingUpdatingOutgoingNodeActions ( TypedRuleSet typedRuleSet, List <InsertingUpdatingOutgoingNodeAction> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }

    public IncomingEvents IncomingEvents
      {
      get
        {
        // The result is rebuilt on each read, and each action's IncomingEvent is added as
        // returned, without the null check that the child lookups further down apply.
        UniqueLinkedList<IncomingEvent  > incomingEvents = new UniqueLinkedList<IncomingEvent  >( ); IncomingEvent _incomingEvent;
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _incomingEvent = insertingUpdatingOutgoingNodeAction.IncomingEvent; incomingEvents.Add ( _incomingEvent );   }
        return new IncomingEvents ( typedRuleSet, incomingEvents );
        }
      }

    public List <int> EvaluationOrders
      {
      get
        {
        // The list is parallel to the enumeration: index i holds the EvaluationOrder of the i-th
        // action, and an empty collection yields an empty list.
        List <int > evaluationOrderList = new List <int>( );
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          evaluationOrderList.Add ( insertingUpdatingOutgoingNodeAction.EvaluationOrder );
        return evaluationOrderList;
        }
      }

    /// <summary>
    /// Orders ascending through int.CompareTo, so orders 3, 1, 2 come back as 1, 2, 3. The cast
    /// needs the base Sort to return an instance of this type, or it throws InvalidCastException.
    /// </summary>
    public InsertingUpdatingOutgoingNodeActions SortByEvaluationOrder ( )
      {
      return (InsertingUpdatingOutgoingNodeActions) Sort ( delegate ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction1, InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction2 ) { return insertingUpdatingOutgoingNodeAction1.EvaluationOrder.CompareTo ( insertingUpdatingOutgoingNodeAction2.EvaluationOrder ); } );    }    
    
    public List <string> Conditions
      {
      get
        {
        List <string > conditionList = new List <string>( );
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          conditionList.Add ( insertingUpdatingOutgoingNodeAction.Condition );
        return conditionList;
        }
      }

    public void SetConditionAcrossList ( string value )
      {
      // All assignments happen inside one TypedRuleSetBuffer. Send is reached only after every
      // element has been set; an exception in the loop leaves the using block through Dispose
      // without calling Send.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          insertingUpdatingOutgoingNodeAction.Condition = value;
        bufferedAction.Send ( );
        }
      }

    public InsertingUpdatingOutgoingNodeActions SortByCondition ( )
      {
      // String.Compare is culture-sensitive and places a null Condition before any non-null one,
      // so actions without a condition sort first.
      return (InsertingUpdatingOutgoingNodeActions) Sort ( delegate ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction1, InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction2 ) { return String.Compare ( insertingUpdatingOutgoingNodeAction1.Condition, insertingUpdatingOutgoingNodeAction2.Condition ); } );    }    
    
    public List <bool> BreaksIfConditionIsTrues
      {
      get
        {
        List <bool > breaksIfConditionIsTrueList = new List <bool>( );
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          breaksIfConditionIsTrueList.Add ( insertingUpdatingOutgoingNodeAction.BreaksIfConditionIsTrue );
        return breaksIfConditionIsTrueList;
        }
      }

    public void SetBreaksIfConditionIsTrueAcrossList ( bool value )
      {
      // Follows the same buffered pattern as SetConditionAcrossList: every action receives the
      // same flag, then Send is called once after the loop.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          insertingUpdatingOutgoingNodeAction.BreaksIfConditionIsTrue = value;
        bufferedAction.Send ( );
        }
      }

    public List <string> Descriptions
      {
      get
        {
        List <string > descriptionList = new List <string>( );
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          descriptionList.Add ( insertingUpdatingOutgoingNodeAction.Description );
        return descriptionList;
        }
      }

    public void SetDescriptionAcrossList ( string value )
      {
      // Every action ends up with the identical description; with value "x" and four actions,
      // Descriptions afterwards reads "x" four times.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this )
          insertingUpdatingOutgoingNodeAction.Description = value;
        bufferedAction.Send ( );
        }
      }

    public InsertingUpdatingOutgoingNodeActions SortByDescription ( )
      {
      // Compares the Description strings with the same culture-sensitive String.Compare, with
      // nulls first, as SortByCondition does.
      return (InsertingUpdatingOutgoingNodeActions) Sort ( delegate ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction1, InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction2 ) { return String.Compare ( insertingUpdatingOutgoingNodeAction1.Description, insertingUpdatingOutgoingNodeAction2.Description ); } );    }    

    public Kinds TargetKinds
      {
      get
        {
        // Gathers each action's TargetKind directly from the property rather than through a child
        // lookup, and adds it as returned.
        UniqueLinkedList<Kind  > targetKinds = new UniqueLinkedList<Kind  >( ); Kind _kind;
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _kind = insertingUpdatingOutgoingNodeAction.TargetKind; targetKinds.Add ( _kind );   }
        return new Kinds ( typedRuleSet, targetKinds );
        }
      }

    public DataProcessingLocations DataProcessingLocations
      {
      get
        {
        // Collects each action's DataProcessingLocation in enumeration order, then wraps the
        // collection for the same rule set.
        UniqueLinkedList<DataProcessingLocation> dataProcessingLocations = new UniqueLinkedList<DataProcessingLocation>( ); DataProcessingLocation _dataProcessingLocation;
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _dataProcessingLocation = insertingUpdatingOutgoingNodeAction.DataProcessingLocation; dataProcessingLocations.Add ( _dataProcessingLocation );   }
        return new DataProcessingLocations ( typedRuleSet, dataProcessingLocations );
        }
      }

    public TypedNodeActions TypedNodeActions
      {
      get
        {
        // Asks each action's Node for its single child under the TypedNodeAction structure key.
        // Actions without such a child add nothing, so the result can hold fewer entries than this
        // list.
        UniqueLinkedList<TypedNodeAction> typedNodeActions = new UniqueLinkedList<TypedNodeAction>( ); OnlyNode _onlyNode;
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _onlyNode = insertingUpdatingOutgoingNodeAction.Node.Child ( typedRuleSet.Structure.TypedNodeAction ); if ( _onlyNode != null ) typedNodeActions.Add ( _InterfaceManager.TypedNodeActionNew ( typedRuleSet, _onlyNode ) );   }
        return new TypedNodeActions ( typedRuleSet, typedNodeActions );
        }
      }

    public TreeNodeActions TreeNodeActions
      {
      get
        {
        UniqueLinkedList<TreeNodeAction> treeNodeActions = new UniqueLinkedList<TreeNodeAction>( ); OnlyNode _onlyNode;
        // The shared TypedNodeActionNew factory returns a TypedNodeAction, and the explicit cast
        // to TreeNodeAction throws InvalidCastException if it returns another subtype.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _onlyNode = insertingUpdatingOutgoingNodeAction.Node.Child ( typedRuleSet.Structure.TreeNodeAction ); if ( _onlyNode != null ) treeNodeActions.Add ( (TreeNodeAction) _InterfaceManager.TypedNodeActionNew ( typedRuleSet, _onlyNode ) );   }
        return new TreeNodeActions ( typedRuleSet, treeNodeActions );
        }
      }

    public OnlyNodeActions OnlyNodeActions
      {
      get
        {
        UniqueLinkedList<OnlyNodeAction> onlyNodeActions = new UniqueLinkedList<OnlyNodeAction>( ); OnlyNode _onlyNode;
        // This getter repeats the TreeNodeActions lookup with the OnlyNodeAction key, and its cast
        // depends on the factory in the same way.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _onlyNode = insertingUpdatingOutgoingNodeAction.Node.Child ( typedRuleSet.Structure.OnlyNodeAction ); if ( _onlyNode != null ) onlyNodeActions.Add ( (OnlyNodeAction) _InterfaceManager.TypedNodeActionNew ( typedRuleSet, _onlyNode ) );   }
        return new OnlyNodeActions ( typedRuleSet, onlyNodeActions );
        }
      }

    public LinkNodeActions LinkNodeActions
      {
      get
        {
        UniqueLinkedList<LinkNodeAction> linkNodeActions = new UniqueLinkedList<LinkNodeAction>( ); OnlyNode _onlyNode;
        // The LinkNodeAction key selects the child here, and a null child is skipped before the
        // factory is called.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _onlyNode = insertingUpdatingOutgoingNodeAction.Node.Child ( typedRuleSet.Structure.LinkNodeAction ); if ( _onlyNode != null ) linkNodeActions.Add ( (LinkNodeAction) _InterfaceManager.TypedNodeActionNew ( typedRuleSet, _onlyNode ) );   }
        return new LinkNodeActions ( typedRuleSet, linkNodeActions );
        }
      }

    public HeapNodeActions HeapNodeActions
      {
      get
        {
        UniqueLinkedList<HeapNodeAction> heapNodeActions = new UniqueLinkedList<HeapNodeAction>( ); OnlyNode _onlyNode;
        // The HeapNodeAction variant of the same lookup: no child means no entry, and each found
        // child is cast after creation.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ _onlyNode = insertingUpdatingOutgoingNodeAction.Node.Child ( typedRuleSet.Structure.HeapNodeAction ); if ( _onlyNode != null ) heapNodeActions.Add ( (HeapNodeAction) _InterfaceManager.TypedNodeActionNew ( typedRuleSet, _onlyNode ) );   }
        return new HeapNodeActions ( typedRuleSet, heapNodeActions );
        }
      }

    public PropertyEvaluators PropertyEvaluators
      {
      get
        {
        UniqueLinkedList<PropertyEvaluator> propertyEvaluators = new UniqueLinkedList<PropertyEvaluator>( ); LinkNode _linkNode;
        // Flattens children across all actions, with the first action's children coming first. If
        // the first action has two matching LinkNode children and the second has one, the result
        // holds three evaluators in that order.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ foreach ( LinkNode linkNode in insertingUpdatingOutgoingNodeAction.Node.Children ( typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction ) ){ _linkNode = linkNode; propertyEvaluators.Add ( PropertyEvaluator.New ( typedRuleSet, _linkNode ) );   }   }
        return new PropertyEvaluators ( typedRuleSet, propertyEvaluators );
        }
      }

    public OneToOneEvaluators OneToOneEvaluators
      {
      get
        {
        UniqueLinkedList<OneToOneEvaluator> oneToOneEvaluators = new UniqueLinkedList<OneToOneEvaluator>( ); LinkNode _linkNode;
        // Follows the same flattening as PropertyEvaluators, with a different structure key, and
        // wraps each LinkNode through OneToOneEvaluator.New.
        foreach ( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction in this ){ foreach ( LinkNode linkNode in insertingUpdatingOutgoingNodeAction.Node.Children ( typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction ) ){ _linkNode = linkNode; oneToOneEvaluators.Add ( OneToOneEvaluator.New ( typedRuleSet, _linkNode ) );   }   }
        return new OneToOneEvaluators ( typedRuleSet, oneToOneEvaluators );
        }
      }
    }
  }
