/*
 * Carries the context of an action that has just been applied to a NodeSet. Every field is
 * readonly and set once by the constructor. Both Action and the obsolete NodeAction read through
 * ProcessingAction, so they need it to be non-null. NodeAction also throws an InvalidCastException
 * when the action is not a NodeAction.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// EventArgs used to trigger a notification that a NodeAction has just been applied to a NodeSet
    /// </summary>
    public class NodeSetEventArgs : EventArgs
    {
        public readonly object Source;
        public readonly NodeSet NodeSet;
        public readonly BaseTransaction Transaction;
        public readonly ProcessingAction ProcessingAction;
        public readonly HeapNode RoleNode;
        /// <summary>
        /// The field is readonly, but the array's elements can still be changed by anyone holding
        /// it.
        /// </summary>
        public readonly string[] Parameters;
        public readonly NodeSetEventDate Date;

        [Obsolete("Now event args contains an action ref, not always a NodeAction")]
        public NodeAction NodeAction { get { return (NodeAction)ProcessingAction.Action; } }

        public Action Action { get { return ProcessingAction.Action; } }

        public NodeSetEventArgs(object source, NodeSet nodeSet, BaseTransaction transaction, ProcessingAction processingAction, HeapNode roleNode, string[] parameters, NodeSetEventDate date)
        {
            this.Source = source;
            this.NodeSet = nodeSet;
            this.Transaction = transaction;
            this.ProcessingAction = processingAction; 
            this.RoleNode = roleNode;
            this.Parameters = parameters;
            this.Date = date;
        }

    }
}
