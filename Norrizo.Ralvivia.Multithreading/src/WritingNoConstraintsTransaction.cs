/*
 * Defines a writing transaction with no SQL involvement, whose global lock is the lock manager's
 * writing lock for the creating thread. Writes pass after a data-source check, and explicit
 * disposal calls DestroyWritingTransaction on the factory.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading {
	public class WritingNoConstraintsTransaction : NoConstraintsTransaction {
		#region Constructor
		/// <summary>
		/// Defaults to SQLCheckBehaviour.Enabled, so the database warning below applies unless the
		/// caller passes another value.
		/// </summary>
		public WritingNoConstraintsTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource)
			: this(lockManager, factory, dataSource, SQLCheckBehaviour.Enabled) {
		}

		public WritingNoConstraintsTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource, SQLCheckBehaviour sqlCheckBehaviour)
			: base(lockManager, factory, dataSource) {
			// The warning is only logged, so construction still succeeds when the factory has a
			// database.
			if (factory.Database != null && sqlCheckBehaviour == SQLCheckBehaviour.Enabled)
				Log.Warning("A WritingNoConstraintsTransaction was created while the NodeSet is bound to SQL. Its behaviour may be dangerous in this context.");
		}
		#endregion Constructor

		public override void PerformGlobalLock() {
			lockManager.CreateWritingLock(creationThread);
			inGlobalLock = true;
		}

		public override void ReleaseGlobalLock() {
			lockManager.ReleaseWritingLock(creationThread);
		}
		
		/// <summary>
		/// Reports false here, while the reading and lazy-loading variants report true.
		/// </summary>
		public override bool ReadingContextCohabitation {
			get { return false; }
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
			return "WritingNoConstraints" + base.ToString();
		}

		#region IDisposable Members
		/// <summary>
		/// Base cleanup runs first, and DestroyWritingTransaction is called only when disposing is
		/// true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (disposing) {
				transactionFactory.DestroyWritingTransaction(this);
			}
		}
		#endregion IDisposable Members
		
	}
}
