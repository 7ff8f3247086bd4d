/*
 * A typed list of TreeNodeAction objects in one TypedRuleSet. Its only projection gathers each
 * action's InsertingUpdatingOutgoingNodeAction into a typed list for the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class TreeNodeActions: __TypedRuleSetObjectList<TreeNodeAction>
	{
		internal TreeNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<TreeNodeAction> enumerator) : base(typedRuleSet, enumerator) {}
		internal TreeNodeActions(TypedRuleSet typedRuleSet, List<TreeNodeAction> enumerator) : base(typedRuleSet, enumerator) {}
		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				// Reads one reference per action in list order and adds it without a null check.
				// An empty action list yields an empty result.
				UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActions = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach (var treeNodeAction in this)
					insertingUpdatingOutgoingNodeActions.Add(treeNodeAction.InsertingUpdatingOutgoingNodeAction);
				return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActions);
			}
		}
	}
}
