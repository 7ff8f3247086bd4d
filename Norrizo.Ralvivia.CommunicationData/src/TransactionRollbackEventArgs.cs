/*
 * Event data naming the node set and transaction involved in a rollback. Both are stored as given,
 * with no null checks.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
	public class TransactionRollbackEventArgs : EventArgs
	{
		public readonly NodeSet NodeSet;
		public readonly BaseTransaction Transaction;

		public TransactionRollbackEventArgs(NodeSet nodeSet, BaseTransaction transaction)
		{
			NodeSet = nodeSet;
			Transaction = transaction;
		}
	}
}
