using System;

namespace Norrizo.Ralvivia.Multithreading {

	/// <summary>
	/// This class encapsulates similar behaviours as the TransactionalResource and
	/// ResourceContent classes. It is meant to protect their internals, that is why
	/// there exist no internal members in ResourceContent or ResourceManager. 
	/// </summary>
	internal class ResourceManager : IDisposable {
		private readonly ResourceContent  resourceContent;
		private readonly ResourceLocker   resourceLocker;
		private readonly TransactionalResource resource;
		private readonly LockManager           lockManager;
		
		#region Constructor and Destructor

		public ResourceManager(TransactionalResource resource, LockManager lockManager) {
			resourceContent = new ResourceContent(resource);
			resourceLocker  = new ResourceLocker(resource);
			this.resource = resource;
			this.lockManager = lockManager;
		}


		#endregion Constructor and Destructor
		

		#region Handle TransactionalResource's requests

		/// <summary> This method is called by the TransactionalResource. </summary>
		public ICloneable GetContent(bool editable, BaseTransaction transaction) {
			return resourceContent.GetTransactionalContent(editable, transaction);
		}
		
		/// <summary> This method is called by the TransactionalResource. </summary>
		public void SetContent(ICloneable newContent, BaseTransaction transaction) {
			resourceContent.SetTransactionalContent(newContent, transaction);
		}

		/// <summary> This method is called by the TransactionalResource. </summary>
		public bool WritingRequest(BaseTransaction transaction) {
			return resourceLocker.WritingRequest(transaction);
		}

		/// <summary> This method is called by the TransactionalResource. </summary>
		public bool ReadingRequest(BaseTransaction transaction) {
			return resourceLocker.ReadingRequest(transaction);
		}

		#endregion Handle TransactionalResource's requests
		

		#region Handle Transaction

		public void Commit(BaseTransaction transaction) {
			resourceContent.Commit(transaction);
			// Content is committed before the locker clears the pending flag, so a reader let
			// through never sees the old content.
			resourceLocker.Commit(transaction);

			// Commit and rollback both end with the same disposal scheduling.
			waitToDispose(transaction.Factory);
		}

		public void Rollback(BaseTransaction transaction) {
			resourceContent.Rollback(transaction);
			resourceLocker.Rollback(transaction);

			waitToDispose(transaction.Factory);
		}

		#endregion Handle Transaction

		
		#region IDisposable Members
		
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only managed cleanup happens here; a finalizer call does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				// Do not dispose if there are still old contents linked to this instance.
				if (resourceContent.TransactionsCount == 0) {
					resource.unregisterResourceManager(this);	
					lockManager.unregisterResourceManager(this);
					resourceContent.Dispose();
					resourceLocker.Dispose();
				}
			}
		}

		/// <summary>
		/// Registers this to the GC's watch.
		/// </summary>
		private void waitToDispose(BaseTransactionFactory factory) {
			// There still are transactions waiting to commit in this transaction space.
			// However, they will commit instantly and we can wait a little to get rid of
			// this content instance..
			if (!(resource.CommittedTimeStamp <= 0 || resourceContent.TransactionsCount == 0))
				factory.registerForGarbageCollector(this, resource.CommittedTimeStamp);
		}
		#endregion IDisposable Members
	}
}
