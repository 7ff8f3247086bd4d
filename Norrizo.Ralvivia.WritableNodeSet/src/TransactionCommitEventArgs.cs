/*
 * Pairs a communication-layer commit event args object with the writable node set it concerns, so
 * event handlers receive both together. The constructor sets both readonly fields once and nothing
 * changes them afterwards.
 */
using System;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TransactionCommitEventArgs[@name='TransactionCommitEventArgs']/class/summary" />
	public class TransactionCommitEventArgs : System.EventArgs
	{			
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TransactionCommitEventArgs[@name='TransactionCommitEventArgs']/property[@name='TransactionCommitEventArgs_']/*" />
		public readonly CommunicationData.TransactionCommitEventArgs TransactionCommitEventArgs_;
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TransactionCommitEventArgs[@name='TransactionCommitEventArgs']/property[@name='WritableNodeSet']/*" />
		public readonly WritableNodeSet WritableNodeSet;

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TransactionCommitEventArgs[@name='TransactionCommitEventArgs']/constructor[@name='TransactionCommitEventArgs'][1]/summary" />
		public TransactionCommitEventArgs(CommunicationData.TransactionCommitEventArgs transactionCommitEventArgs, WritableNodeSet writableNodeSet)
		{
			// Both arguments are stored as given without null checks, so a null argument shows up
			// as a null field.
			this.TransactionCommitEventArgs_ = transactionCommitEventArgs;
			this.WritableNodeSet = writableNodeSet;
		}
	}
}
