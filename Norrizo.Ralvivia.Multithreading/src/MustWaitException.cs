using System;

namespace Norrizo.Ralvivia.Multithreading {
	/// <summary>
	/// This kind of error handling was chosen for efficiency. It seems to be a bit dirty,
	/// but ParameterizedThreadStart/ThreadStart/Thread.Start must accept a void-parameterized
	/// method in .Net1.1. It would have been best if they allowed to accept the usual (object) 
	/// delegates called in a generic Invoke() method. This error handling is
	/// transaction-sensitive and the application programmer's code never encounters it.
	/// </summary>
	internal class MustWaitException : Exception{
		public readonly object LockedResource;
		public readonly BaseTransaction WaitingTransaction;
		public readonly BaseTransaction TransactionToWait;
		
		public MustWaitException(object lockedResource, BaseTransaction waitingTransaction, BaseTransaction transactionToWait) {
			LockedResource = lockedResource;
			WaitingTransaction = waitingTransaction;
			TransactionToWait = transactionToWait;
		}

		/// <summary>
		/// Blocks the waiting transaction until the other transaction finishes with the resource or
		/// timeOut runs out.
		/// </summary>
		public void WaitForTransaction(int timeOut) {
			WaitingTransaction.waitFor(TransactionToWait, LockedResource, timeOut);
		}
	}
}
