/*
 * Event data for the end of an action list. It carries the executed actions plus either the error
 * that stopped them or the impacted nodes. Each constructor rejects nulls, so exactly one of Error
 * and ImpactedNodes is set.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.CommunicationData
{
	public class EndActionListArgs : EventArgs
	{
		public readonly ActionsList ExecutedActions;
		public readonly Exception Error;
		public readonly List<Node> ImpactedNodes;

		public EndActionListArgs(ActionsList executedActions, Exception error)
		{
			if (executedActions == null)
				throw new ArgumentNullException();
			if (error == null)
				throw new ArgumentNullException();

			ExecutedActions = executedActions;
			Error = error;
		}

		public EndActionListArgs(ActionsList executedActions, List<Node> impactedNodes)
		{
			if (executedActions == null)
				throw new ArgumentNullException();
			if (impactedNodes == null)
				throw new ArgumentNullException();

			ExecutedActions = executedActions;
			ImpactedNodes = impactedNodes;
		}
	}
}
