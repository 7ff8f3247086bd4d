using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;



namespace Norrizo.Ralvivia.CommunicationData
{
    #region Action Classes
    /// <summary>
    /// Action written in the action list of the current user
    /// </summary>
    public class AfterEventInvokeAction : EventInvokeAction
    {
        #region Constructors
        /// <summary>
        /// Creates an action of calling after event
        /// </summary>
        /// <param name="action">the action of data base modification that leads to expanding event]</param>
        /// <param name="isUserAction">bool to notice is the called action has been invocked by the user directly or by the expander</param>
        /// <param name="isExpanderAction">bool to notice if the called action has been expended by the expander or not</param>
        public AfterEventInvokeAction(Action action, bool isUserAction, bool isExpanderAction)
            : base(action, isUserAction, isExpanderAction)
        {
        }

        /// <summary>
        /// Built from the wire with no referenced action; it is linked in the second pass of
        /// SerializableActionsList.ToActionsList.
        /// </summary>
        internal AfterEventInvokeAction(SerializableAfterEventInvokeAction _serializableAfterNa)
            : base(null, _serializableAfterNa.IsUserAction, _serializableAfterNa.IsExpanderAction)
        {
        }

        #endregion
        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // Only node actions raise the after event; if the reference is missing or of another
            // kind nothing is raised.
            if (this.ReferencedAction is NodeAction)
            {
                NodeAction referencedChangeNodeAction = (NodeAction)this.ReferencedAction;
                // The event args are rebuilt around the referenced action, stamped as after, while
                // keeping the caller's source, node set, transaction, role and parameters.
                events.AfterNodeActionInvoke(referencedChangeNodeAction.GetImpactedNode(transaction),
                    new NodeSetEventArgs(args.Source, args.NodeSet, args.Transaction,
                        new ProcessingAction(referencedChangeNodeAction, true, false, args.RoleNode,
                            IsUserAction, IsExpanderAction), args.RoleNode, args.Parameters, NodeSetEventDate.After));
                    
    
            }
            return null;
        }

        public override SerializableAction ToSerializableAction(Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
           // The cast selects the constructor taking the base event type; the result is the same
           // after-event form.
           return new SerializableAfterEventInvokeAction((EventInvokeAction)this);
        }

        #region Overriden system methods
        public override string ToString(BaseTransaction transaction)
        {
            if (ReferencedAction != null)
                return "AfterEventInvoke(" + ReferencedAction.ToString(transaction) + ")";
            else
                return "AfterEventInvoke()";
        }

        public override string ToString()
        { 
            if (ReferencedAction != null)
                return "AfterEventInvoke(" + ReferencedAction.ToString() + ")";
            else
                return "AfterEventInvoke()";
        }

        public override string ToStringShort(BaseTransaction transaction)
        {
            // Empty parentheses mean no referenced action is linked yet.
            return "After(" + (ReferencedAction == null ? "" : ReferencedAction.ToStringShort(transaction)) + ")";
        }
        #endregion
    }
    #endregion
}
