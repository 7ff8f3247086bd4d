/*
 * Wraps a list of InsertingHeapNodeAction items bound to one TypedRuleSet and offers bulk reads, a
 * bulk write and a sort over them. Getters loop over the items in enumeration order and collect
 * one value per item. SetContributorNodeAcrossList makes all of its writes under a single
 * TypedRuleSetBuffer and sends that buffer once, after the loop.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>InsertingHeapNodeAction</c> items
  /// </summary>
  public class InsertingHeapNodeActions : __TypedRuleSetObjectList<InsertingHeapNodeAction>
  {
    
    #region constructors
   
    internal InsertingHeapNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingHeapNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal InsertingHeapNodeActions(TypedRuleSet typedRuleSet, List<InsertingHeapNodeAction> enumerator)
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
        // Each item's linked action is added to a UniqueLinkedList, which then backs the returned
        // typed list; an empty list gives an empty result.
        UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> setInsertingUpdatingOutgoingNodeAction = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
        foreach (InsertingHeapNodeAction item in this) {
          setInsertingUpdatingOutgoingNodeAction.Add(item.InsertingUpdatingOutgoingNodeAction);
        }
        return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, setInsertingUpdatingOutgoingNodeAction);
      }
    }
    
    /// <summary>
    /// List the <c>ContributorNode</c> properties values
    /// </summary>
    public List<string> ContributorNodes { 
      get {
        // Adds one entry per item in enumeration order, so null values and repeats are kept and
        // the count always matches the list.
        List<string> list = new List<string>();
        foreach (InsertingHeapNodeAction item in this) {
          list.Add(item.ContributorNode);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>ContributorNode</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetContributorNodeAcrossList(string value) {
      // The buffer spans every assignment so they go out together through Send; if an assignment
      // throws, Send is skipped while the using block still disposes the buffer.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (InsertingHeapNodeAction item in this) {
          item.ContributorNode = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>ContributorNode</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new InsertingHeapNodeActions SortByContributorNode() {
      // string.Compare places a null ContributorNode before any string; the cast relies on
      // base.Sort returning this derived list type.
      return (InsertingHeapNodeActions)base.Sort((System.Comparison<InsertingHeapNodeAction>)delegate (InsertingHeapNodeAction insertingHeapNodeAction1, InsertingHeapNodeAction insertingHeapNodeAction2) {
        return string.Compare(insertingHeapNodeAction1.ContributorNode, insertingHeapNodeAction2.ContributorNode);
      });
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
