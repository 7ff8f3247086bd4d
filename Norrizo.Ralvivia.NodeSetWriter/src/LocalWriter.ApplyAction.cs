using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetWriter
{
	public partial class LocalWriter
	{
		/// <summary>
		/// Applies the action popped by subExecute. An action not expanded yet is replaced on the
		/// stack by its expansion (events, defaults, keys, cascades, reranks), which subExecute then
		/// drains; an expanded one is applied to the node set between the BeforeApplyNodeAction and
		/// AfterApplyNodeAction events, and the cells it writes are locked. The node of an action
		/// that returns its node is passed back in inserted.
		/// </summary>
		private void applyAction(ProcessingAction current, HeapNode roleNode, BaseTransaction transaction, ref Node inserted)
		{
			TransactionalInformations informations = transactionalInformations[transaction];

			if (!current.IsExpanded)
			{
				informations.Stack.PushInverseRange(expander.Expand(current, transaction));
				return;
			}

			if (informations.TopActions != null && informations.TopActions.Contains(current.Action))
			{
				informations.CurrentTopLevelAction = current.Action;
				informations.CurrentRole = roleNode;
			}

			string[] parameters = current.Action is UpdateTriggerNodeAction ? ((UpdateTriggerNodeAction)current.Action).Parameters : null;
			NodeSetEventArgs args = new NodeSetEventArgs(this, nodeSet, transaction, current, roleNode, parameters, NodeSetEventDate.None);

			if (current.Action is NodeAction && BeforeApplyNodeAction != null)
				BeforeApplyNodeAction(args);

			Node node = current.Action.Apply(transaction, nodeChangeEvents, args);
			informations.LockedCells.AddCells(current, transaction);

			if (current.Action is NodeAction && AfterApplyNodeAction != null)
				AfterApplyNodeAction(args);

			if (current.ReturnNode)
				inserted = node;
		}
	}
}
