/*
 * Wraps HeapNodeAction items of a TypedRuleSet and exposes one projection: every item's
 * InsertingUpdatingOutgoingNodeAction, gathered into a UniqueLinkedList and returned as a typed
 * list tied to the same typedRuleSet.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using System.Runtime.CompilerServices;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// 
	/// ***** Node representing the heap node actions' list *****
	/// 
	/// To start an iteration:
	///   foreach (HeapNodeAction heapNodeAction in <HeapNodeActions>)
	///       <iteration code>
	/// 
	/// </summary>
	public class HeapNodeActions :
		__TypedRuleSetObjectList<HeapNodeAction>
	{
		/// <summary>
		/// Internal constructor; the projection below builds its result through the matching
		/// UniqueLinkedList overload of its own list type.
		/// </summary>
		internal HeapNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal HeapNodeActions(TypedRuleSet typedRuleSet, List<HeapNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// HeapNodeAction.InsertingUpdatingOutgoingNodeAction
		/// </summary>
		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActions= new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach (HeapNodeAction heapNodeAction in this)
				{
					// One action is added per item in enumeration order on every read, with a
					// fresh list each time.
					insertingUpdatingOutgoingNodeActions.Add(heapNodeAction.InsertingUpdatingOutgoingNodeAction);
				}
				return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActions);
			}
		}

	}
}
