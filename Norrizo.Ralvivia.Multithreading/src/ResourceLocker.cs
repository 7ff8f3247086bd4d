/*
 * Tracks, for one resource, the newest reader, the current writer and whether that write is
 * committed. Each request is decided with BaseTransaction's ordering operators. A conflict is
 * signalled by throwing ObsoleteTransactionException or MustWaitException rather than by a return
 * value.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading {
	internal class ResourceLocker : IDisposable {
		private readonly       TransactionalResource resource;
		/// <summary>
		/// True while no write is pending, and it starts true because there is no writer yet.
		/// </summary>
		private                bool                  committed          = true;
		private                BaseTransaction       writingTransaction = null;
		private                BaseTransaction       readingTransaction = null;
		                       
		public bool IsCommitted {
			get { return committed; }
		}

		public BaseTransaction WritingTransaction {
			get { return writingTransaction; }
		}

		#region Constructor and destructor

		public ResourceLocker(TransactionalResource resource) {
			this.resource = resource;
		}

		#endregion Constructor and destructor



		#region Handle Locking

		public bool ReadingRequest(BaseTransaction transaction) {
			// A reader behind the current writer is obsolete, and one ahead of an uncommitted
			// writer must wait for it.
			if (transaction < writingTransaction)
				throw new ObsoleteTransactionException(resource, transaction, writingTransaction);
			if (!committed && transaction > writingTransaction)
				throw new MustWaitException(resource, transaction, writingTransaction);
			if (transaction > readingTransaction)
				readingTransaction = transaction;
			return true;
		}

		public bool WritingRequest(BaseTransaction transaction) {
			if (transaction < readingTransaction)
				throw new ObsoleteTransactionException(resource, transaction, readingTransaction);
			// A writer older than the recorded one is refused with false only once the recorded
			// write is committed.
			if (transaction < writingTransaction) {
				if (committed)
					return false;
				else
					return true;
			} else {
				writingTransaction = transaction;
				committed          = false;
				return true;
			}
		}

		public void Commit(BaseTransaction transaction) {
			// A call from any transaction other than the recorded writer is ignored.
			if (object.Equals(transaction, writingTransaction))
				committed = true;
		}

		public void Rollback(BaseTransaction transaction) {
			if (object.Equals(transaction, writingTransaction)) {
				writingTransaction = null;
				committed          = true;
			}
		}

		#endregion Handle Locking

		public void Dispose() {
			readingTransaction = null;
			writingTransaction = null;
		}
	}
}
