using System;
using System.Threading;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading
{
	/// <summary>
	///   A generic collection of key/value pairs which can be modified inside a transaction.
	/// </summary>
	/// <typeparam name="T">The type of the stored keys.</typeparam>
	/// <typeparam name="U">The type of the stored values.</typeparam>
	public class TransactionalDictionary<T, U> : IDisposable
	{
		#region Constants

		private const int cstTimeOut  = 3000;
		private const int cstRetriesMax = 3;

		#endregion

		#region Variables

		/// <summary>
		///   Reference to the DataSource used to create this TransactionalDictionary. Used for error checking.
		/// </summary>
		private readonly object dataSource;

		/// <summary>
		///   Protected original value.
		/// </summary>
		private Dictionary<T, U> committedContent;

		/// <summary>
		/// 	Protected original time stamp.
		/// </summary>
		private long committedTimeStamp = -1;

		/// <summary>
		///   Items added during the transaction being written. Modifications in this list are still not committed
		/// </summary>
		private Dictionary<T, U> resourcesBeingAdded = new Dictionary<T, U>();
		/// <summary>
		///   Items updated during the transaction being written. Modifications in this list are still not committed
		/// </summary>
		private Dictionary<T, U> resourcesBeingUpdated = new Dictionary<T, U>();
		/// <summary>
		///   Items removed during the transaction being written. Modifications in this list are still not committed.
		///   This list only contains items that were in the committed list before.
		///   If an item is removed and then readded, it will move from this list to the resourcesBeingUpdated list.
		/// </summary>
		private IndexedCollection<T> resourcesBeingRemoved = new IndexedCollection<T>();
		/// <summary>
		///   Whether the content of the list in the transaction has been cleared.
		///   In this case, this list only contains items added after this clear operation.
		/// </summary>
		private bool hasBeenCleared = false;

		/// <summary>
		///   Reading transactions at this moment.
		/// </summary>
		private IndexedCollection<BaseTransaction> readingTransactions = new IndexedCollection<BaseTransaction>();
		/// <summary>
		///   Writing transaction at this moment.
		/// </summary>
		private BaseTransaction writingTransaction = null;
		/// <summary>
		///    Transactions waiting to edit the collection.
		/// </summary>
		private List<BaseTransaction> writingTransactionsWaiting = new List<BaseTransaction>();

		#endregion

		#region Constructors and Desctructors

		/// <summary>
		///   Creates a new empty TransactionalDictionary<T, U>.
		/// </summary>
		public TransactionalDictionary(object dataSource) {
			this.dataSource = dataSource;
			this.committedContent = new Dictionary<T, U>();
		}
		public TransactionalDictionary(IDictionary<T, U> initialValues, object dataSource) {
			this.dataSource = dataSource;
			this.committedContent = new Dictionary<T, U>(initialValues);
		}

		#endregion

		#region IDictionary<T, U> Members

		public void Add(T key, U value, BaseTransaction transaction) {
			assertTransactionCanWrite(transaction);
			// Without constraint checking, the change goes straight into the committed content
			// with no writer registration and cannot be rolled back.
			if (!transaction.PerformCheckConstraints) {
				lock (this) {
					committedContent.Add(key, value);
				}
			} else {
				WritingRequest(transaction);
				addItem(key, value);
			}
		}
		public void Add(KeyValuePair<T, U> item, BaseTransaction transaction) {
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints) {
				lock (this) {
					committedContent.Add(item.Key, item.Value);
				 }
			} else {
				WritingRequest(transaction);
				addItem(item.Key, item.Value);
			}
		}
		public void AddRange(IDictionary<T, U> values, BaseTransaction transaction) {
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints) {
				// Each pair is added under its own lock, so a duplicate key leaves the earlier
				// pairs committed.
				foreach (KeyValuePair<T, U> current in values) {
					lock (this) {
						committedContent.Add(current.Key, current.Value);
					 }
				}
			} else {
				WritingRequest(transaction);
				foreach (KeyValuePair<T, U> current in values) {
					addItem(current.Key, current.Value);
				}
			}
		}
		private void addItem(T key, U value) {
			// Adding a key removed earlier in the same transaction turns it back into an update of
			// the committed item.
			if (resourcesBeingRemoved.Remove(key)) {
				resourcesBeingUpdated[key] = value;
			} else {
				// After a clear, committed keys no longer count as duplicates; only keys added
				// since then do.
				if (resourcesBeingAdded.ContainsKey(key) || !hasBeenCleared && protectedCommittedContainsKey(key)) {
					throw new ArgumentException(key.ToString() + ": an item with the same key already exists in this dictionary.");
				} else {
					resourcesBeingAdded.Add(key, value);
				}
			}
		}

		public U this[T key, BaseTransaction transaction] {
			get {
				U value;
				// A null transaction falls through to TryGetValue and reads only committed
				// content, with a logged warning.
				if (transaction != null && !transaction.PerformCheckConstraints) {
					lock (this) { return committedContent[key]; }
				} else if (TryGetValue(key, out value, transaction)) { return value; }
				else { throw new KeyNotFoundException(key.ToString() + " not found in " + transaction); }
			}
			set {
				assertTransactionCanWrite(transaction);
				if (!transaction.PerformCheckConstraints) {
					lock (this) { committedContent[key] = value; }
				} else {
					WritingRequest(transaction);
					// The value sits in the update list under its committed key, so this Add
					// cannot collide: a removed key was never in resourcesBeingUpdated.
					if (resourcesBeingRemoved.Remove(key)) { resourcesBeingUpdated.Add(key, value); }
					else if (resourcesBeingAdded.ContainsKey(key)) { resourcesBeingAdded[key] = value; }
					else if (!hasBeenCleared && committedContent.ContainsKey(key)) { resourcesBeingUpdated[key] = value; }
					else { resourcesBeingAdded.Add(key, value); }
				}
			}
		}
		public bool Remove(T key, BaseTransaction transaction) {
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints) {
				lock (this) { committedContent.Remove(key); }
				return true;
			} else {
				WritingRequest(transaction);
				// A key already removed in this transaction cannot be removed again.
				if (resourcesBeingRemoved.Contains(key)) { return false; }
				else if (resourcesBeingAdded.Remove(key)) { return true; }
				else if (hasBeenCleared) { return false; }
				else if (protectedCommittedContainsKey(key)) {
					resourcesBeingRemoved.Add(key);
					// Dropping a pending update keeps applyModifications from restoring the key
					// before it is removed.
					resourcesBeingUpdated.Remove(key);
					return true;
				} else { return false; }
			}
		}
		public void Clear(BaseTransaction transaction) {
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints) {
				lock (this) { committedContent.Clear(); }
			} else {
				WritingRequest(transaction);
				hasBeenCleared = true;
				resourcesBeingAdded.Clear();
				resourcesBeingUpdated.Clear();
				resourcesBeingRemoved.Clear();
			}
		}
		public bool ContainsKey(T key, BaseTransaction transaction) {
			if (transaction != null && !transaction.PerformCheckConstraints) { return protectedCommittedContainsKey(key); }
			ReadingRequest(transaction);
			if (transaction == null) { return protectedCommittedContainsKey(key); }
			else if (isNotWritingTransaction(transaction)) { lock(LockManager.lockerObject) { return protectedCommittedContainsKey(key); } }
			else if (hasBeenCleared) { return resourcesBeingAdded.ContainsKey(key); }
			else if (resourcesBeingRemoved.Contains(key)) { return false; }
			else if (resourcesBeingAdded.ContainsKey(key)) { return true; }
			else { return protectedCommittedContainsKey(key); }
		}

		public Dictionary<T, U>.KeyCollection GetKeys(BaseTransaction transaction) {
			if (transaction != null && !transaction.PerformCheckConstraints) { lock (this) { return new Dictionary<T, U>(committedContent).Keys; } }
			ReadingRequest(transaction);
			if (transaction == null) { lock (this) { return new Dictionary<T, U>(committedContent).Keys; } }
			return getEntireDictionary(transaction).Keys;
		}
		public Dictionary<T, U>.ValueCollection GetValues(BaseTransaction transaction) {
			if (transaction != null && !transaction.PerformCheckConstraints) { lock (this) { return new Dictionary<T, U>(committedContent).Values; } }
			ReadingRequest(transaction);
			if (transaction == null) { lock (this) { return new Dictionary<T, U>(committedContent).Values; } }
			return getEntireDictionary(transaction).Values;
		}
		private Dictionary<T, U> getEntireDictionary(BaseTransaction transaction) {
			// Other transactions get a snapshot copy of the committed dictionary; the writer gets a
			// merged copy that shows its pending changes.
			if (isNotWritingTransaction(transaction)) {
				lock(LockManager.lockerObject) { lock (this) { return new Dictionary<T, U>(committedContent); } }
			}
			Dictionary<T, U> result = new Dictionary<T, U>();
			if (!hasBeenCleared) {
				lock (this) {
					foreach (KeyValuePair<T, U> current in committedContent) {
						if (!resourcesBeingRemoved.Contains(current.Key)) {
							U updatedValue;
							result.Add(current.Key, resourcesBeingUpdated.TryGetValue(current.Key, out updatedValue) ? updatedValue : current.Value);
						}
					}
				}
			}
			foreach (KeyValuePair<T, U> current in resourcesBeingAdded) {
				result.Add(current.Key, current.Value);
			}
			return result;
		}

		public bool TryGetValue(T key, out U value, BaseTransaction transaction) {
			if (transaction != null && !transaction.PerformCheckConstraints) { lock (this) { return committedContent.TryGetValue(key, out value); } }
			ReadingRequest(transaction);
			if (transaction == null) { lock (this) { return committedContent.TryGetValue(key, out value); } }
			else if (isNotWritingTransaction(transaction)) { lock(LockManager.lockerObject) { lock (this) { return committedContent.TryGetValue(key, out value); } } }
			else if (resourcesBeingRemoved.Contains(key)) { value = default(U); return false; }
			else if (resourcesBeingUpdated.TryGetValue(key, out value)) { return true; }

			bool committedContainsKey;
			lock (this) { committedContainsKey = committedContent.TryGetValue(key, out value); }
			// Committed items still show through when no clear happened; otherwise only added
			// items count.
			if (!hasBeenCleared && committedContainsKey) { return true; }
			else if (resourcesBeingAdded.TryGetValue(key, out value)) { return true; }
			else { value = default(U); return false; }
		}

		public int GetCount(BaseTransaction transaction) {
			if (transaction != null && !transaction.PerformCheckConstraints) { return committedContent.Count; }
			ReadingRequest(transaction);
			if (transaction == null) { return committedContent.Count; }
			else if (isNotWritingTransaction(transaction)) { return committedContent.Count; }
			else if (hasBeenCleared) { return resourcesBeingAdded.Count; }
			else return committedContent.Count + resourcesBeingAdded.Count - resourcesBeingRemoved.Count;
		}
		#endregion

		#region Transactions of TransactionalDictionary

		public void ReadingRequest(BaseTransaction transaction) {
			checkDataSource(transaction);
			if (transaction == null) {
				Log.Warning("A TransactionDictionary<" + typeof(T).Name + ", " + typeof(U).Name + "> was read from a null transaction in " + Thread.CurrentThread.Name);
			} else {
				if (transaction.IsInGlobalLock) { return; }
				// Assert that the latest changes to the list have been committed to a transaction still alive (no commits after the transaction)
				if (transaction.TimeStamp < committedTimeStamp) { throw new ObsoleteTransactionException(transaction, "Could not read " + ToString() + " because it is too old. (latest committed Transaction " + committedTimeStamp + ")"); }
				BaseTransaction otherTransaction = null;
				// Each retry waits up to cstTimeOut ms, so a reader gives up after about three
				// waits of 3000 ms, roughly nine seconds, and then throws.
				for (int retries = 0; retries < cstRetriesMax; retries ++) {
					bool alreadyWaiting = false;
					lock (LockManager.lockerObject) {
						// Waiting writers are served before new readers, so a steady stream of
						// readers cannot keep a queued writer out; obsolete writers at the head of
						// the queue are dropped first so they do not block anyone.
						cleanWaitingTransactionsList();
						// Not writing now, write request waiting
						if (writingTransactionsWaiting.Count > 0 && !transaction.Equals(writingTransaction)) {
							otherTransaction = writingTransactionsWaiting[0];
						} else if (writingTransaction != null && !transaction.Equals(writingTransaction)) {
							// An obsolete writer is not waited on; the loop retries at once and
							// counts the attempt.
							if (writingTransaction.IsObsolete) { alreadyWaiting = true; }
							otherTransaction = writingTransaction;
						} else {
							// Reaching this point means no other transaction writes or waits, or
							// the reader is itself the writer.
							registerReadingTransaction(transaction);
							return;
						}
					}
					if (!alreadyWaiting) { transaction.waitFor(otherTransaction, this, cstTimeOut); }
				}
				throw new ObsoleteTransactionException(this, transaction, otherTransaction);
			}
		}
		private void cleanWaitingTransactionsList() {
			while (writingTransactionsWaiting.Count > 0) {
				if (BaseTransaction.IsNullOrObsolete(writingTransactionsWaiting[0])) { writingTransactionsWaiting.RemoveAt(0); }
				else { break; }
			}
		}

		public void WritingRequest(BaseTransaction transaction) {
			checkDataSource(transaction);
			if (transaction == null) {
				throw new ArgumentNullException("writingTransaction", "You must edit the transactional dictionary inside a transaction.");
			}
			// Assert that the latest changes to the list have been committed to a transaction still alive (no commits after the transaction)
			if (transaction.TimeStamp < committedTimeStamp) { throw new ObsoleteTransactionException(transaction, "Could not edit " + ToString() + " because it is too old. (latest committed Transaction " + committedTimeStamp + ")"); }
			BaseTransaction otherTransaction = null;
			for (int retries = 0; retries < cstRetriesMax; retries ++) {
				bool alreadyWaiting = false;
				lock (LockManager.lockerObject) {
					// Already editing
					if (writingTransaction == transaction) { return; }
					// Another transaction is writing
					else if (writingTransaction != null && !transaction.Equals(writingTransaction)) {
						// The writer joins the queue only once, so repeated retries keep its
						// original place.
						if (!writingTransactionsWaiting.Contains(transaction)) { writingTransactionsWaiting.Add(transaction); }
						// Wait for writing transaction
						if (writingTransaction.IsObsolete) { alreadyWaiting = true; }
						otherTransaction = writingTransaction;
					} else {
						// With no writer, the request still has to wait until every other live
						// reader has finished; this call also queues the request so new readers
						// hold back meanwhile.
						otherTransaction = getOtherReadingTransaction(transaction);
					}
					// No reading transaction either
					if (otherTransaction == null) {
						// Registration happens under the shared lock, so only one transaction
						// becomes the writer.
						registerWritingTransaction(transaction);
						return;
					}
				}
				if (!alreadyWaiting) { transaction.waitFor(otherTransaction, this, cstTimeOut); }
			}
			throw new ObsoleteTransactionException(this, transaction, otherTransaction);
		}

		private void checkDataSource(BaseTransaction transaction) {
			if (transaction != null && !object.Equals(transaction.DataSource, dataSource)) {
				throw new ArgumentException(String.Format("Cannot access the {0} in {1}: the data source must be the same.", ToString(), transaction.ToString()));
			}
		}

		private BaseTransaction getOtherReadingTransaction(BaseTransaction transaction) {
			// For every other transaction reading
			foreach (BaseTransaction current in new List<BaseTransaction>(readingTransactions)) {
				// The loop works on a copy because obsolete readers are removed from
				// readingTransactions while it runs.
				if (BaseTransaction.IsNullOrObsolete(current)) { readingTransactions.Remove(current); }
				else { if (!current.Equals(transaction)) { 
							if (!writingTransactionsWaiting.Contains(transaction)) { writingTransactionsWaiting.Add(transaction); }
							return current;
						}
				}
			}
			return null;
		}

		private void registerReadingTransaction(BaseTransaction transaction) {
			if (!readingTransactions.Contains(transaction)) {
				readingTransactions.Add(transaction);
				// The writer already subscribed when it registered as writer; subscribing again
				// would run the commit handlers twice.
				if (!transaction.Equals(writingTransaction)) {
					transaction.Committed += new EventHandler(transaction_Committed);
					transaction.Rollbacked += new EventHandler(transaction_Rollbacked);
				}
			}
		}
		private void registerWritingTransaction(BaseTransaction transaction) {
			transaction.registerEditedListOrDictionary(this);
			writingTransactionsWaiting.Remove(transaction);
			writingTransaction = transaction;
			// A transaction that was already reading subscribed then, so it is not subscribed a
			// second time.
			if (!readingTransactions.Contains(transaction)) {
				transaction.Committed += new EventHandler(transaction_Committed);
				transaction.Rollbacked += new EventHandler(transaction_Rollbacked);
			}
		}

		private void transaction_Committed(object sender, EventArgs e) {
			BaseTransaction transaction = (BaseTransaction)sender;
			// Once the writer commits, any transaction with an older timestamp is rejected by
			// ReadingRequest and WritingRequest; a reader's commit changes nothing.
			if (transaction.Equals(writingTransaction)) { committedTimeStamp = transaction.TimeStamp; }
			endTransaction(transaction, true);
		}
		private void transaction_Rollbacked(object sender, EventArgs e) {
			BaseTransaction transaction = (BaseTransaction)sender;
			endTransaction(transaction, false);
		}
		private void endTransaction(BaseTransaction transaction, bool apply) {
			bool removed;
			lock (LockManager.lockerObject) {
				removed = readingTransactions.Remove(transaction);
				// Pending changes belong only to the writer; a committing reader only leaves the
				// reader list.
				if (transaction.Equals(writingTransaction)) {
					if (apply) {
						applyModifications();
					}
					reinitTransactionalValues();
				}
			}
		}
		private void applyModifications() {
			// After a clear, the committed content is replaced outright, so only items added after
			// the clear remain.
			if (hasBeenCleared) {
				committedContent = new Dictionary<T, U>();
			}
			foreach (KeyValuePair<T, U> current in resourcesBeingAdded) {
				committedContent[current.Key] = current.Value;
			}
			// Updates are applied after additions and removals last; removals only hold keys that
			// were committed, and a removed key that is added again moves to the update list, so
			// these sets do not conflict.
			foreach (KeyValuePair<T, U> current in resourcesBeingUpdated) {
				committedContent[current.Key] = current.Value;
			}
			foreach (T current in resourcesBeingRemoved) {
				committedContent.Remove(current);
			}
		}
		private void reinitTransactionalValues() {
			resourcesBeingAdded.Clear();
			resourcesBeingUpdated.Clear();
			resourcesBeingRemoved.Clear();
			hasBeenCleared = false;
			writingTransaction = null;
		}

		#region Checks

		private void assertTransactionCanWrite(BaseTransaction writingTransaction) {
			if (writingTransaction == null) {
				throw new ArgumentNullException("transaction", "Cannot write into a TransactionalDictionary with a null transaction.");
			} else if (writingTransaction is Norrizo.Ralvivia.Multithreading.NoConstraintsTransaction && ((NoConstraintsTransaction) writingTransaction).IsReadonly) {
				throw new ArgumentException("Cannot write into a TransactionalDictionary with a readonly NoConstraintsTransaction", "transaction");
			}
		}

		private bool isNotWritingTransaction(BaseTransaction readingTransaction) {
			// Theoretically if readingTransaction != writingTransaction, then there will be no new reading in this method because the reading has been delayed until writingTransaction was over
			// Therefore reading should never be interrupted, but in case it is, the test is still run
			if (readingTransaction == null) { return true; }
			else if (object.Equals(readingTransaction, writingTransaction)) { return false; }
			return true; // Not writing right now
		}

		private bool protectedCommittedContainsKey(T key) {
			lock (this) { return committedContent.ContainsKey(key); }
		}
		private bool protectedCommittedContainsValue(U value) {
			lock (this) { return committedContent.ContainsValue(value); }
		}

		#endregion

		#endregion
		public override string ToString() {
			int count;
			lock (LockManager.lockerObject) { count = committedContent.Count; }
			return "TransactionalDictionary<" + typeof(T).Name + ", " + typeof(U).Name + "> {" + count + " items}";
		}

		#region IDisposable Members

		public void Dispose() {
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}

		// The bulk of the clean-up code is implemented in Dispose(bool)
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				// free managed resources
				if (committedContent != null) { committedContent.Clear(); }
				if (resourcesBeingAdded != null) { resourcesBeingAdded.Clear(); }
				if (resourcesBeingUpdated != null) { resourcesBeingUpdated.Clear(); }
				if (resourcesBeingRemoved != null) { resourcesBeingRemoved.Clear(); }
				if (readingTransactions != null) { readingTransactions.Clear(); }
				if (writingTransactionsWaiting != null) { writingTransactionsWaiting.Clear(); }
			}
		}

		#endregion
	}
}
