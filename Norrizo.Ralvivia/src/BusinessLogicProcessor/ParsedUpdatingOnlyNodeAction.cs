/*
 * Wraps an update-only node rule; it adds no execution logic and only keeps the typed rule so that
 * OutgoingAction returns its inserting/updating part.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedUpdatingOnlyNodeAction:ParsedUpdatingNodeAction
	{
		private UpdatingOnlyNodeAction updatingOnlyNodeAction;

		protected override OutgoingAction OutgoingAction
		{
			get
			{
				return updatingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction;
			}
		}

		public ParsedUpdatingOnlyNodeAction(UpdatingOnlyNodeAction updatingOnlyNodeAction,ErrorBehavior errorBehavior,BaseTransaction transaction
		):base(updatingOnlyNodeAction,errorBehavior,transaction)
		{
			this.updatingOnlyNodeAction=updatingOnlyNodeAction;
		}
	}
}
