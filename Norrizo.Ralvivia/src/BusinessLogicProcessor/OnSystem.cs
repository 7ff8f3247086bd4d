/*
 * Runs an incoming event's outgoing actions outside any node notification: with no role node, not
 * as a user action, and with the node set's root as the source node. Perform either reuses the
 * caller's transaction or, when given none, opens its own. In that case it runs the actions,
 * checks constraints and commits, repeating the whole attempt whenever the transaction turns out
 * to be obsolete.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;

#region Imports from OldModel.Resources

using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;

using AssemblyReferences = Norrizo.Ralvivia.Internationalization.Properties.Resources;

using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;


#endregion

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	class OnSystem : OnEvent
	{
		#region Constructors

		public OnSystem(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent)
			: base(businessLogicProcessor, incomingEvent)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// A disabled processor returns before any transaction is created. With a caller's
		/// transaction, constraints are neither checked nor committed here. With none, the loop
		/// runs at least once: isError is cleared at the start of each attempt and set again only
		/// by ObsoleteTransactionException. An attempt that fails once and then commits therefore
		/// runs twice, and any other exception leaves the loop.
		/// </summary>
		public void Perform(BaseTransaction transaction)
		{
			if (businessLogicProcessor.Enabled == false)
			{
				return;
			}

			if (transaction == null)
			{
				for (bool isError = true; isError; )
				{
					try
					{
						isError = false;
						using (Transaction currentTransaction = businessLogicProcessor.WritableNodeSet.NodeSet.CreateTransaction(null))
						{
							performBaseToBeSurrounded(currentTransaction);
							currentTransaction.CheckConstraints();
							currentTransaction.Commit();
						}
					}
					catch (ObsoleteTransactionException e)
					{
						// The stale transaction is rolled back and waited on before the next
						// attempt creates a fresh one.
						e.RollbackAndWait();
						isError = true;
					}
				}
			}
			else
			{
				performBaseToBeSurrounded(transaction);
			}
		}

		/// <summary>
		/// Takes its transaction as the first element of the params array, cast to BaseTransaction.
		/// It follows the same loop as OnAction.Perform: unparsed actions are logged and skipped,
		/// and an action that executes and breaks ends the loop. It always returns null.
		/// </summary>
		private object performBaseToBeSurrounded(params object [] args)
		{
			HeapNode roleNode = null;
			Node sourceNode = businessLogicProcessor.WritableNodeSet.Root;
			BaseTransaction transaction = (BaseTransaction)args[0];

			if (businessLogicProcessor.Disposed)
			{
				throw new ApplicationException("Try to use the event of disposed business logic processor.");
			}
			using (Log.DsetaDebugIndentor("", "BusinessLogic", incomingEvent.Contributor.Node.Node_.LogLink, RuleSetTools.IncomingEventIcon(incomingEvent)))
			{
				foreach (OutgoingAction key in incomingEvent.OutgoingActions)
				{
					if (businessLogicProcessor.parsedOutgoingActions.ContainsKey(key) == false)
					{
						Log.DsetaDebug(Resources.BusinessLogicMissingParsedOutgoingActionTitle, string.Format(Resources.BusinessLogicMissingParsedOutgoingActionMessage, key.Node.Node_));
						continue;
					}
					if (businessLogicProcessor.parsedOutgoingActions[key].Execute(incomingEvent, false, roleNode, sourceNode, transaction) && businessLogicProcessor.parsedOutgoingActions[key].Break())
					{
						break;
					}
				}
			}
			return null;
		}

		#endregion
	}
}
