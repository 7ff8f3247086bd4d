/*
 * Adapts an UpdatingHeapNodeAction to the parsed updating-action base. Its OutgoingAction is the
 * wrapped action's inserting-updating outgoing node action, read on each access.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedUpdatingHeapNodeAction : ParsedUpdatingNodeAction
	{
		private UpdatingHeapNodeAction updatingHeapNodeAction;
		
		protected override TypedRuleSet.OutgoingAction OutgoingAction
		{
			get
			{
				return updatingHeapNodeAction.InsertingUpdatingOutgoingNodeAction;
			}
		}
		
		public ParsedUpdatingHeapNodeAction(UpdatingHeapNodeAction updatingHeapNodeAction, ErrorBehavior errorBehavior, Multithreading.BaseTransaction transaction)
			: base(updatingHeapNodeAction, errorBehavior, transaction)
		{
			this.updatingHeapNodeAction = updatingHeapNodeAction;
		}
	}
}
