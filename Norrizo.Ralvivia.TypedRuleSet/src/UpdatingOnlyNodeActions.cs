/*
 * Wraps the UpdatingOnlyNodeAction objects of one TypedRuleSet and maps them to the
 * InsertingUpdatingOutgoingNodeAction each one refers to, returned as a typed list bound to the
 * same rule set.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class UpdatingOnlyNodeActions : __TypedRuleSetObjectList<UpdatingOnlyNodeAction>
	{
		internal UpdatingOnlyNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingOnlyNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal UpdatingOnlyNodeActions(TypedRuleSet typedRuleSet, List<UpdatingOnlyNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// Adds one entry per action in enumeration order with no filtering, and builds a new list
		/// object on every read.
		/// </summary>
		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>
					derivativeEnumerator = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach (UpdatingOnlyNodeAction UpdatingOnlyNodeAction in this)
				{
					derivativeEnumerator.Add(UpdatingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction);
				}
				return
					new InsertingUpdatingOutgoingNodeActions(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
	}
}
