namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System.Collections.Generic;
  using Norrizo.Tools.Common;

  #region __LinkNodeActionsBase class
  /// <summary>
  /// Represents a read-only list of <see cref="LinkNodeAction"/> objects that can be enumerated.
  /// </summary>
  /// <child name="InsertingUpdatingOutgoingNodeActions" kind="Link">The <see cref="InsertingUpdatingOutgoingNodeAction">InsertingUpdatingOutgoingNodeActions</see> in this list.</child>
  /// <seealso cref="LinkNodeAction"/>
  public class LinkNodeActions : __TypedRuleSetObjectList<LinkNodeAction>
  {
    /// <summary>
    /// Internal, so these lists are built only inside this assembly. The typedRuleSet given here is
    /// passed on to every list this one builds.
    /// </summary>
    internal LinkNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkNodeAction> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    internal LinkNodeActions(TypedRuleSet typedRuleSet, List<LinkNodeAction> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    // Behaviors
    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.InsertingUpdatingOutgoingNodeAction">InsertingUpdatingOutgoingNodeActions</see> in the list.
    /// </summary>
    public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActionList = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
        // One action per item is added with no null check. The result is a typed list, not a value
        // list parallel to this one.
        foreach (LinkNodeAction linkNodeAction in this)
          insertingUpdatingOutgoingNodeActionList.Add(linkNodeAction.InsertingUpdatingOutgoingNodeAction);
        return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActionList);
      }
    }
  }
  #endregion
}
