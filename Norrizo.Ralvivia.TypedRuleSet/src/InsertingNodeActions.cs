#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="InsertingNodeAction"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_inserting_node_action.</para>
///</summary>
public partial class InsertingNodeActions : __TypedRuleSetObjectList<InsertingNodeAction>
{
    #region Constructors

    internal InsertingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingNodeAction> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal InsertingNodeActions(TypedRuleSet typedRuleSet, List<InsertingNodeAction> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="InsertingUpdatingOutgoingNodeAction"/> related to this <see cref="InsertingNodeActions" />.
    ///<br />Foreign Key 'fk_t_inserting_node_action_id_insertin'.
    ///</summary>
    public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {
        get
        {
            UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActions = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
            foreach (InsertingNodeAction insertingNodeAction in this)
                insertingUpdatingOutgoingNodeActions.Add(insertingNodeAction.InsertingUpdatingOutgoingNodeAction);
            return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActions);
        }
    }
    #endregion
}
}
