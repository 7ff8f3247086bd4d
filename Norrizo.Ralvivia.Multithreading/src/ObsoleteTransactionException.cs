using System;

namespace Norrizo.Ralvivia.Multithreading {
	/// <summary>
	/// This kind of error handling was chosen for efficiency. It seems to be a bit dirty,
	/// but ParameterizedThreadStart/ThreadStart/Thread.Start must accept a void-parameterized
	/// method in .Net1.1. It would have been best if they allowed to accept the usual (object) 
	/// delegates called in a generic Invoke() method. This error handling is
	/// transaction-sensitive and it doesn't appear in my API.
	/// </summary>
	public class ObsoleteTransactionException : Exception{
		/// <summary>
		/// These fields are null when a constructor is used that takes only the obsolete
		/// transaction.
		/// </summary>
		public readonly object LockedResource;
		public readonly BaseTransaction ObsoleteTransaction;
		public readonly BaseTransaction PriorityTransaction;

		/// <summary>
		/// The message suffix defaults to an empty string, so the text ends with a trailing space.
		/// </summary>
		public ObsoleteTransactionException(object lockedResource, BaseTransaction obsoleteTransaction, BaseTransaction priorityTransaction) : this(lockedResource, obsoleteTransaction, priorityTransaction, "") {}

		public ObsoleteTransactionException(object lockedResource, BaseTransaction obsoleteTransaction, BaseTransaction priorityTransaction, string message)
			: base(obsoleteTransaction + ": This transaction should restart because the transaction '" + priorityTransaction + "' received exclusive rights. " + message)  {
			LockedResource =  lockedResource;
			ObsoleteTransaction = obsoleteTransaction;
			PriorityTransaction = priorityTransaction;
		}

		/// <summary>
		/// This form leaves LockedResource and PriorityTransaction null.
		/// </summary>
		public ObsoleteTransactionException(BaseTransaction obsoleteTransaction, string message) : base(obsoleteTransaction + ": " + message) {
			ObsoleteTransaction = obsoleteTransaction;
		}

		public ObsoleteTransactionException(BaseTransaction obsoleteTransaction) : this(obsoleteTransaction, "This transaction is obsolete.") {}

		
		/// <summary>
		/// The obsolete transaction rolls back and then waits on the transaction that won priority.
		/// With the shorter constructors that argument is null.
		/// </summary>
		public void RollbackAndWait() {
			ObsoleteTransaction.RollbackAndWait(PriorityTransaction);
		}
	}
}
