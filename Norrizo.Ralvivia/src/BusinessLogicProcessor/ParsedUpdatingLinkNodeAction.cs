/*
 * Specializes the parsed updating node action for link node actions: the base constructor does the
 * shared setup, and this class only chooses which outgoing action the base uses.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedUpdatingLinkNodeAction : ParsedUpdatingNodeAction
    {
        private UpdatingLinkNodeAction updatingLinkNodeAction = null;
        
        protected override OutgoingAction OutgoingAction
        {
            // Read through the field set in the constructor, so the constructor must have received
            // a non-null action.
            get { return updatingLinkNodeAction.InsertingUpdatingOutgoingNodeAction; }
        }

        public ParsedUpdatingLinkNodeAction(UpdatingLinkNodeAction updatingLinkNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction) : base(updatingLinkNodeAction, errorBehavior, transaction)
        {
            this.updatingLinkNodeAction=updatingLinkNodeAction;
        }
    }
}
