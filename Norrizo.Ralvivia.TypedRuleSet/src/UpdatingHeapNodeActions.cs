/*
 * Holds a list of UpdatingHeapNodeAction objects and gathers each action's
 * InsertingUpdatingOutgoingNodeAction into one typed collection. The result follows the list's
 * enumeration order, and the items come from the action property without any null check. The
 * constructors pass either a UniqueLinkedList or a List straight to the base list.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{	
	public class UpdatingHeapNodeActions : __TypedRuleSetObjectList<UpdatingHeapNodeAction>
	{
		internal UpdatingHeapNodeActions( TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingHeapNodeAction> enumerator ) : base( typedRuleSet, enumerator ) { }

	    internal UpdatingHeapNodeActions( TypedRuleSet typedRuleSet, List<UpdatingHeapNodeAction> enumerator ) : base( typedRuleSet, enumerator ) { }

		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				// Collected into a UniqueLinkedList and then wrapped with the same rule set, so
				// the result stays tied to it.
				UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActionUniqueLinkedList = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach( UpdatingHeapNodeAction updatingHeapNodeAction in this )
				{
					insertingUpdatingOutgoingNodeActionUniqueLinkedList.Add( updatingHeapNodeAction.InsertingUpdatingOutgoingNodeAction );
				}
				return new InsertingUpdatingOutgoingNodeActions( typedRuleSet, insertingUpdatingOutgoingNodeActionUniqueLinkedList );
			}
		}
	}
}
