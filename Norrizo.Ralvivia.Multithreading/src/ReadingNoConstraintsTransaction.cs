/*
 * Defines a read-only transaction whose global lock is the lock manager's reading lock for the
 * creating thread. Every write request is refused with an ArgumentException, and explicit disposal
 * calls DestroyReadingTransaction on the factory.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading {
	public class ReadingNoConstraintsTransaction : NoConstraintsTransaction {

		public ReadingNoConstraintsTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource)
			: base(lockManager, factory, dataSource) {
		}

		public override void PerformGlobalLock() {
			lockManager.createReadingLock(creationThread);
			inGlobalLock = true;
		}

		public override void ReleaseGlobalLock() {
			lockManager.releaseReadingLock(creationThread);
		}


		public override bool IsReadonly {
			get { return true; }
		}

		public override bool InvolvesSQL {
			get { return false; }
		}

		public override bool ReadingContextCohabitation {
			get { return true; }
		}
		

		/// <summary>
		/// Throws before any data-source check, so a write attempt fails whatever the resource is.
		/// </summary>
		public override void WritingRequest(TransactionalResource resource) {
			throw new ArgumentException("Cannot edit resources in a readonly transaction.");
		}
		

		public override string ToString() {
			return "ReadingNoConstraints" + base.ToString();
		}

		#region IDisposable Members
		/// <summary>
		/// Base cleanup runs first, and DestroyReadingTransaction is called only when disposing is
		/// true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (disposing) {
				transactionFactory.DestroyReadingTransaction(this);
			}
		}
		#endregion IDisposable Members

	}
}
