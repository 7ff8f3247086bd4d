/*
 * Sends an info message for a rule. It evaluates the parsed message text and title against the
 * role node, the source node and the transaction, then sends them through the writable node set to
 * the evaluated addressees.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedInfoMessage:ParsedMessage
	{
		private InfoMessage infoMessage;

		protected override OutgoingAction OutgoingAction
		{
			get
			{
				return infoMessage;
			}
		}

		public ParsedInfoMessage(InfoMessage infoMessage,ErrorBehavior errorBehavior):base(infoMessage,errorBehavior)
		{
			this.infoMessage=infoMessage;
		}

		protected override void ProtectedExecute(bool isUserAction,HeapNode roleNode,Node sourceNode,BaseTransaction transaction)
		{
			// Non-user triggers are skipped only when the rule is flagged as tied to a user
			// incoming event; otherwise every trigger sends the message.
			if(isUserAction||!infoMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent)
			{
				string messageText=parsedMessageText.Evaluate(roleNode,sourceNode,transaction);
				string messageBoxTitle=parsedMessageBoxTitle.Evaluate(roleNode,sourceNode,transaction);
				writableNodeSet.SendInfo(messageText,messageBoxTitle,adressees(roleNode,sourceNode,transaction));
			}
		}

		public override string ToString(BaseTransaction transaction)
		{
			// Describes the rule from its unparsed fields, not from evaluated values.
			return "InfoMessage(Rank="+infoMessage.EvaluationOrder+";MessageText="+infoMessage.MessageText+";MessageBoxTitle="+infoMessage.MessageBoxTitle+";Adressees="+infoMessage.Addressees+")";
		}
	}
}
