/*
 * Lets a transaction take the lock manager's lazy-loading lock for its creating thread and accept
 * writes after only a data-source check. On explicit disposal it also hands itself back to the
 * factory.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading {
	public class LazyLoadingTransaction : NoConstraintsTransaction {

		public LazyLoadingTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource)
			: base(lockManager, factory, dataSource) {
		}
		
		/// <summary>
		/// Unlike the reading and writing variants, this passes itself to the lock manager along
		/// with the creation thread.
		/// </summary>
		public override void PerformGlobalLock() {
			lockManager.createLazyLoadingLock(creationThread, this);
			inGlobalLock = true;
		}

		public override void ReleaseGlobalLock() {
			lockManager.releaseLazyLoadingLock(creationThread);
		}
		public override bool ReadingContextCohabitation {
			get { return true; }
		}

		public override bool IsReadonly {
			get { return false; }
		}

		public override bool InvolvesSQL {
			get { return false; }
		}
		

		public override void WritingRequest(TransactionalResource resource) {
			checkDataSource(resource);
		}
		

		public override string ToString() {
			return "LazyLoading" + base.ToString();
		}

		#region IDisposable Members
		/// <summary>
		/// Base cleanup runs first, and DestroyLazyLoadingTransaction is called only when disposing
		/// is true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (disposing) {
				transactionFactory.DestroyLazyLoadingTransaction(this);
			}
		}
		#endregion IDisposable Members
	}
}
