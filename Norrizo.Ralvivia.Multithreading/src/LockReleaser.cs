using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading {

	/// <summary>
	/// An instance of LockReleaser automatically calls the NodeSet's
	/// transaction methods on the current thread with its IDisposable
	/// pattern. Release the NodeSet in any context you want to do something toxic
	/// against transactions.
	/// </summary>
	public class LockReleaser : IDisposable {
		private readonly NoConstraintsTransaction contextTransaction;
		private          bool isDisposed = false;

		/// <summary>If contextTransaction is not a NoConstraintsTransaction,
		/// it must be in a state without any locks (ie. NodeSet content locked).</summary>
		public LockReleaser(BaseTransaction contextTransaction) {
			// Only no-constraint transactions hold a global lock to give up; for any other kind
			// the releaser does nothing.
			if (contextTransaction is NoConstraintsTransaction) {
				this.contextTransaction = (NoConstraintsTransaction) contextTransaction;
				this.contextTransaction.ReleaseGlobalLock();
			} else {
				this.contextTransaction = null;
			}
		}

		/// <summary>
		/// The finalizer never retakes the lock; only an explicit Dispose does.
		/// </summary>
		~LockReleaser() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing) {
			if (!isDisposed) {
				if (disposing) {
					if (contextTransaction != null) {
						// The global lock is taken again on disposal, so the lock state matches
						// what it was before the releaser was created.
						contextTransaction.PerformGlobalLock();
					}

					// The flag is set only on explicit disposal, so a second Dispose does not lock
					// twice.
					isDisposed = true;
				}
			}
		}
	}
}
