/*
 * Wraps a WarningMessage rule action: when executed, it evaluates the parsed text and title for
 * the given role and source nodes and sends a warning to the evaluated addressees.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedWarningMessage : ParsedMessage
    {
        private WarningMessage warningMessage;
        
        protected override OutgoingAction OutgoingAction
        {
            get { return warningMessage; }
        }

        public ParsedWarningMessage(WarningMessage warningMessage, ErrorBehavior errorBehavior)
            : base(warningMessage, errorBehavior)
        {
            this.warningMessage = warningMessage;
        }

        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            // Sends only for a user action or when the rule is not restricted to user events; for
            // example, isUserAction false with the flag set sends nothing.
            if (isUserAction || !warningMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent)
            {
                string messageText = parsedMessageText.Evaluate(roleNode, sourceNode, transaction);
                string messageBoxTitle = parsedMessageBoxTitle.Evaluate(roleNode, sourceNode, transaction);
                writableNodeSet.SendWarning(messageText, messageBoxTitle, adressees(roleNode, sourceNode, transaction));
            }
        }

        public override string ToString(Multithreading.BaseTransaction transaction)
        {
            // Shows the rule's unevaluated texts and addressees, not the results of evaluating
            // them.
            return "WarningMessage(Rank=" + warningMessage.EvaluationOrder + ";MessageText=" + warningMessage.MessageText + ";MessageBoxTitle=" + warningMessage.MessageBoxTitle + ";Adressees=" + warningMessage.Addressees + ")";
        }
    }
}
