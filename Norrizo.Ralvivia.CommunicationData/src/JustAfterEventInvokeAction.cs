/*
 * Action that raises the just-after invoke event for the action it references rather than changing
 * data. execute fires only when ReferencedAction is a NodeAction, building new event args from the
 * current ones with a ProcessingAction that wraps the referenced action and a JustAfter date. It
 * returns null in every case, so it produces no node. When rebuilt from its serialized form it
 * starts with a null referenced action; only the user and expander flags are copied.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Defines an action which returns the Node to be added by the method 
    /// GetNode(). This particular implementation returns nothing.
    /// </summary>
    public class JustAfterEventInvokeAction : EventInvokeAction
    {
        public JustAfterEventInvokeAction(
                Action action, bool isUserAction, bool isExpanderAction)
            : base(action, isUserAction, isExpanderAction)
        { }

        /// <summary>
        /// Passes null as the referenced action; the serialized form supplies just the two flags.
        /// </summary>
        internal JustAfterEventInvokeAction(
                SerializableJustAfterEventInvokeAction _serializableJustAfterNa)
            : base(null, _serializableJustAfterNa.IsUserAction, _serializableJustAfterNa.IsExpanderAction)
        { }

        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // A null reference or a non-node action skips the event entirely.
            if (ReferencedAction is NodeAction)
            {
                NodeAction nodeAction = (NodeAction)ReferencedAction;

                // The event receives the referenced action's impacted node, resolved under the
                // current transaction.
                events.JustAfterNodeActionInvoke(
                    nodeAction.GetImpactedNode(transaction),
                    new NodeSetEventArgs(
                        args.Source,
                        args.NodeSet,
                        args.Transaction,
                        new ProcessingAction(
                            nodeAction,
                            true,
                            false,
                            args.RoleNode,
                            IsUserAction,
                            IsExpanderAction),
                        args.RoleNode,
                        args.Parameters,
                        NodeSetEventDate.JustAfter));
            }

            return null;
        }

        public override SerializableAction ToSerializableAction(
                Dictionary<Guid, string> knownStringIdentifiers, 
                BaseTransaction transaction)
        {
            // Only the action itself is passed; the string identifiers and transaction are not
            // needed for this form.
            return new SerializableJustAfterEventInvokeAction(this);
        }

        public override string ToString(Multithreading.BaseTransaction transaction)
        {
            if (ReferencedAction != null)
                return "JustAfterEventInvoke(" + ReferencedAction.ToString(transaction) + ")";
            else
                return "JustAfterEventInvoke()";
        }

        public override string ToString()
        {
            if (ReferencedAction != null)
                return "JustAfterEventInvoke(" + ReferencedAction.ToString() + ")";
            else
                return "JustAfterEventInvoke()";
        }

        public override string ToStringShort(Multithreading.BaseTransaction transaction)
        {
            // With no referenced action this yields "JustAfter()".
            return "JustAfter(" + (ReferencedAction == null ? 
                    "" : 
                    ReferencedAction.ToStringShort(transaction)) + ")";
        }
    }
}
