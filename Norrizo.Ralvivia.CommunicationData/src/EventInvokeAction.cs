using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// The base class for before and after events
	/// </summary>
	public abstract class EventInvokeAction : Action
	{
		/// <summary>
		/// If true, the action has been directly requested by a user
		/// </summary>
		public readonly bool IsUserAction;
		/// <summary>
		/// If true, the action has been indirectly requested by user through a UI Expander
		/// </summary>
		public readonly bool IsExpanderAction;

		protected EventInvokeAction(Action action, bool isUserAction, bool isExpanderAction)
		{
			// The user and expander flags are stored even with a null action, as when the action
			// is rebuilt from its serialized form and linked to its reference afterwards.
			IsUserAction = isUserAction;
			IsExpanderAction = isExpanderAction;
			if (action != null)
			{
				ReferencedAction = action;
			}
			else
			{
				ReferencedAction = null;
			}
		}

		/// <summary>
		/// Subclasses must override these members; the base versions always throw.
		/// </summary>
		public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override string ToString(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}

	/// <summary>
	/// Action class for the before event and client to server events mechanism.
	/// </summary>
	public class BeforeEventInvokeAction : EventInvokeAction
	{
		#region public members

		public BeforeEventInvokeAction(Action action, bool isUserAction, bool isExpanderAction)
			: base(action, isUserAction, isExpanderAction)
		{
		}

		internal BeforeEventInvokeAction(SerializableBeforeEventInvokeAction _serializableBeforeNa)
			: base(null, _serializableBeforeNa.IsUserAction, _serializableBeforeNa.IsExpanderAction)
		{
		}

		#endregion // public members

		#region internal members

		protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
		{
			// With no referenced node action, or when its node is not loaded, no event is raised.
			if (ReferencedAction is NodeAction && ((NodeAction)ReferencedAction).ImpactedNodeGuid.IsLoaded(transaction))
			{
				NodeAction nodeAction = (NodeAction)ReferencedAction;
				Node targetNode = null;
				// An insert's target is not passed to the event, so the event receives null as the
				// node.
				if (!(ReferencedAction is InsertNodeAction))
				{
					targetNode = nodeAction.GetImpactedNode(transaction);
				}

				events.BeforeNodeActionInvoke(targetNode,
					new NodeSetEventArgs(args.Source, args.NodeSet, args.Transaction, new ProcessingAction(nodeAction,true, false, args.RoleNode, IsUserAction, IsExpanderAction), args.RoleNode, args.Parameters, NodeSetEventDate.Before));
			}
			// Always returns null because raising the before-event changes no node.
			return null;
		}

		public override string ToString(BaseTransaction transaction)
		{
			if (ReferencedAction != null)
				return "BeforeEventInvoke(" + ReferencedAction.ToString(transaction) + ")";
			else
				return "BeforeEventInvoke()";
		}

		public override string ToString()
		{
			if (ReferencedAction != null)
				return "BeforeEventInvoke(" + ReferencedAction.ToString() + ")";
			else
				return "BeforeEventInvoke()";
		}

		public override string ToStringShort(BaseTransaction transaction)
		{
			return "Before(" + (ReferencedAction == null ? "" : ReferencedAction.ToStringShort(transaction)) + ")";
		}


		public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
		{
			return new SerializableBeforeEventInvokeAction(this);
		}

		#endregion // internal members
	}
}
