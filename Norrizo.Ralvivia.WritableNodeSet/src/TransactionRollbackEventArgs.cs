/*
 * Event data for a transaction rollback, pairing the communication-layer rollback arguments with
 * the WritableNodeSet they concern.
 */
using System;

using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.WritableNodeSet {
	public class TransactionRollbackEventArgs: EventArgs {
		/// <summary>
		/// Both fields are set once in the constructor and are not checked for null.
		/// </summary>
		public readonly CommunicationData.TransactionRollbackEventArgs TransactionRollbackEventArgs_;
		public readonly WritableNodeSet WritableNodeSet;
		public TransactionRollbackEventArgs(CommunicationData.TransactionRollbackEventArgs transactionRollbackEventArgs, WritableNodeSet writableNodeSet) {
			this.TransactionRollbackEventArgs_ = transactionRollbackEventArgs;
			this.WritableNodeSet = writableNodeSet;
			
		}
	}
}
