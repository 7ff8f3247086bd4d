/*
 * Wraps a list of InsertingLinkNodeAction items bound to one TypedRuleSet and builds related typed
 * lists from them. One getter follows a direct property of each item. The other walks each item's
 * node children of one link kind and wraps each child as a new evaluator object.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>InsertingLinkNodeAction</c> items
  /// </summary>
  public class InsertingLinkNodeActions : __TypedRuleSetObjectList<InsertingLinkNodeAction>
  {
    
    #region constructors
   
    internal InsertingLinkNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingLinkNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal InsertingLinkNodeActions(TypedRuleSet typedRuleSet, List<InsertingLinkNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// An enumerator of inserting updating outgoing node actions
    /// </summary>
    public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions {
      get {
        // Gathers each item's InsertingUpdatingOutgoingNodeAction into a UniqueLinkedList; an
        // empty list gives an empty result.
        UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> setInsertingUpdatingOutgoingNodeAction = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
        foreach (InsertingLinkNodeAction item in this) {
          setInsertingUpdatingOutgoingNodeAction.Add(item.InsertingUpdatingOutgoingNodeAction);
        }
        return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, setInsertingUpdatingOutgoingNodeAction);
      }
    }
    
    /// <summary>
    /// An enumerator of key kind evaluator items
    /// </summary>
    public KeyKindEvaluators KeyKindEvaluators {
      get {
        UniqueLinkedList<KeyKindEvaluator> setK = new UniqueLinkedList<KeyKindEvaluator>();
        foreach (InsertingLinkNodeAction item in this) {
          // The structure's link kind value is cast to KeyKind so only matching children are
          // visited; an item with no such child adds nothing, and every match is wrapped by
          // KeyKindEvaluator.New each time the getter runs.
          foreach (LinkNode keyKindEvaluatorNode in item.Node.Children((Norrizo.Ralvivia.WritableNodeSet.KeyKind) typedRuleSet.Structure.KeyKindEvaluator__InsertingLinkNodeAction)) {
            setK.Add(KeyKindEvaluator.New(typedRuleSet, keyKindEvaluatorNode));
          }
        }
        return new KeyKindEvaluators(typedRuleSet, setK);
      }
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
