using System;
using Norrizo.Ralvivia.Data;
namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Represents the arguments provided by a Node change event when a NodeChange Action has been executed.
    /// </summary>
    public class EndActionArgs : EventArgs
    {
        /// <summary>
        /// The action that has been executed.
        /// </summary>
        public readonly Action ExecutedAction;
        /// <summary>
        /// The error if a failure has occured.
        /// It is null if the execution succeeded.
        /// </summary>
        public readonly Exception Error;
        /// <summary>
        /// The node that has been impacted. (NULL if error has occured)
        /// </summary>
        public readonly Node ImpactedNode;
        /// <summary>
        /// Sets EndActionArgs for a failed execution.
        /// </summary>
        /// <param name="executedAction">The NodeAction that has been executed.</param>
        /// <param name="error">The error that has occured.</param>
        public EndActionArgs(Action executedAction, Exception error)
        {
            // Each constructor fills exactly one of Error and ImpactedNode, so a handler can test
            // Error for null to tell failure from success.
            if (executedAction == null)
            {
                throw new ArgumentNullException();
            }
            if (error == null)
            {
                throw new ArgumentNullException();
            }
            this.ExecutedAction = executedAction;
            this.Error = error;
        }
        /// <summary>
        /// Sets EndActionArgs for a successful execution
        /// </summary>
        /// <param name="executedAction">The NodeAction that has been executed.</param>
        /// <param name="impactedNode">The Node that has been impacted.</param>
        public EndActionArgs(Action executedAction, Node impactedNode)
        {
            if (executedAction == null)
            {
                throw new ArgumentNullException();
            }
            if (impactedNode == null)
            {
                throw new ArgumentNullException();
            }

            this.ExecutedAction = executedAction;
            this.ImpactedNode = impactedNode;
        }
    }
}
