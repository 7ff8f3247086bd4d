using System;

using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{

    /// <summary>
    /// Arg class for events that concern actionLists that want to announce their executions.
    /// </summary>
    public class ActionListExecuteArgs : EventArgs
    {
        /// <summary>
        /// The Source of the Event, cast for handling
        /// </summary>
        public readonly Object Source;
        /// <summary>
        /// The executed actionsList, Please see also sender
        /// </summary>
        public readonly ActionsList ActionsList;
        /// <summary>
        /// The transaction in which the execute occured.
        /// </summary>
        public readonly BaseTransaction Transaction;


        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="source">The source of the event</param>
        /// <param name="actionList">The executed actionsList</param>
        /// <param name="transaction">The change occured within.</param>
        public ActionListExecuteArgs(object source, ActionsList actionList, BaseTransaction transaction)
        {
            // Fields are readonly, so handlers see the values fixed at the time the actions list
            // was executed.
            Source = source;
            ActionsList = actionList;
            // The transaction is only meaningful while it is still open; handlers running later
            // cannot rely on it.
            Transaction = transaction;
        }

    }
    
}
