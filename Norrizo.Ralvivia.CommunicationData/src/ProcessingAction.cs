/*
 * Groups an Action with the flags that describe how it is processed and the role node that issued
 * it. Every field is readonly except EventsDone.
 */
using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class ProcessingAction
    {
        public readonly Action Action;
        public readonly bool IsExpanded;
        public readonly bool ReturnNode;
        public readonly bool IsUserAction;
        public readonly bool IsExpanderAction;
        public readonly HeapNode RoleNode; //Role ayant émis l'action.
        public bool EventsDone;

        /// <summary>
        /// For callers that have not raised events yet: EventsDone starts false.
        /// </summary>
        public ProcessingAction(Action action, bool isExpanded, bool returnNode, HeapNode roleNode, bool isUserAction, bool isExpanderAction)
            : this(action, isExpanded, returnNode, roleNode, isUserAction, isExpanderAction, false)
        {
        }

        public ProcessingAction(Action action, bool isExpanded, bool returnNode, HeapNode roleNode,
                                bool isUserAction, bool isExpanderAction,
                                bool eventsDone)
        {
            this.Action = action;
            this.IsExpanded = isExpanded;
            this.ReturnNode = returnNode;
            this.IsUserAction = isUserAction;
            this.IsExpanderAction = isExpanderAction;
            this.RoleNode = roleNode;
            this.EventsDone = eventsDone;
        }

        public override string ToString()
        {
            return "ProcessingAction(IsUserAction=" + IsUserAction + ";IsExpanderAction=" + IsExpanderAction + ";IsExpanded=" + IsExpanded + ";ReturnNode=" + ReturnNode + ";Action=" + this.Action.ToString() +")";
        }
        /// <summary>
        /// Produces the same text as ToString() except that the Action is rendered with the given
        /// transaction. Neither string includes RoleNode or EventsDone.
        /// </summary>
        public string ToString(Transaction transaction)
        {
            return "ProcessingAction(IsUserAction=" + IsUserAction + ";IsExpanderAction=" + IsExpanderAction + ";IsExpanded=" + IsExpanded + ";ReturnNode=" + ReturnNode + ";Action=" + this.Action.ToString(transaction) + ")";
        }
    }
}
