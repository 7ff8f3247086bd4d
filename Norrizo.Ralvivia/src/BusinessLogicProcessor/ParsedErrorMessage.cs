/*
 * Turns an error-message rule into an executable step. When run, it evaluates its parsed text and
 * title against the role node, source node and transaction. It then aborts the caller's flow by
 * throwing ErrorMessageException, which carries both strings.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedErrorMessage : ParsedMessage
	{
		private ErrorMessage errorMessage;

		/// <summary>
		/// Hands the wrapped ErrorMessage to the ParsedMessage base class as its outgoing action.
		/// </summary>
		protected override OutgoingAction OutgoingAction
		{
			get { return errorMessage; }
		}

		public ParsedErrorMessage(ErrorMessage errorMessage, ErrorBehavior errorBehavior)
			: base(errorMessage, errorBehavior)
		{
			this.errorMessage = errorMessage;
		}

		protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
		{
			// When OnlyTriggeredIfRelatedToAnUserIncomingEvent is false, every call raises the
			// error; when it is true, only user actions do, and other calls return without
			// evaluating anything.
			if( isUserAction || !errorMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent )
			{
				string messageText = parsedMessageText.Evaluate(roleNode, sourceNode, transaction);
				string messageBoxTitle = parsedMessageBoxTitle.Evaluate(roleNode, sourceNode, transaction);

				throw new ErrorMessageException(messageBoxTitle, messageText);
			}
		}

		public override string ToString(BaseTransaction transaction)
		{
			return "ErrorMessage(Rank=" + errorMessage.EvaluationOrder + ";MessageText=" + errorMessage.MessageText + ";MessageBoxTitle=" + errorMessage.MessageBoxTitle + ";Adressees=" + errorMessage.Addressees + ")";
		}
	}
}
