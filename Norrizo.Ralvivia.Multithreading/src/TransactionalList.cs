using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading
{
	/// <summary>
	/// List offering the edition of its content from a transaction. Multithreaded reads and writes are managed using the transactionnal capacities of the scope.
	/// The typed value must offer a parameterless equals method.
	/// </summary>
	/// <remarks>
	/// A transactional list does not keep track of the elements entered in any transaction. It's the only working way, because the list
	/// may have been cleared inside the transaction, and because we cannot know, for any kind of object, if it is the same than the version
	/// notified in the transaction, or another.
	/// </remarks>
	public class TransactionalList<T> : IDisposable
	{
		#region Fields
		/// <summary>
		/// Milliseconds passed to waitFor on each wait for a conflicting transaction.
		/// </summary>
		private const int cstTimeOut = 3000;
		/// <summary>
		/// Number of wait rounds before the request gives up with ObsoleteTransactionException.
		/// </summary>
		private const int cstRetriesMax = 3;

		private readonly object dataSource;
		#endregion
		#region Protected content
		private List<T> committedContent;
		private long committedTimeStamp = -1;
		private IndexedCollection<T> resourcesBeingAdded = new IndexedCollection<T>();
		private IndexedCollection<T> resourcesBeingRemoved = new IndexedCollection<T>();
		/// <summary>
		/// Transactions that have read the list; a writer must wait until no other reader remains.
		/// </summary>
		private IndexedCollection<BaseTransaction> readingTransactions = new IndexedCollection<BaseTransaction>();
		/// <summary>
		/// Set by Clear inside the writing transaction: on commit, the committed list is replaced
		/// by an empty one before additions are applied.
		/// </summary>
		private bool hasBeenCleared = false;
		/// <summary>
		/// At most one transaction holds write access at a time; its pending changes live in the
		/// three fields above.
		/// </summary>
		private BaseTransaction writingTransaction = null;
		/// <summary>
		/// Queue of writers in arrival order; readers also wait behind its head so that writers are
		/// not starved.
		/// </summary>
		private List<BaseTransaction> writingTransactionsWaiting = new List<BaseTransaction>();
		#endregion
		#region Constructors
		public TransactionalList(object dataSource)
		{
			this.dataSource = dataSource;
			committedContent = new List<T>();
		}

		/// <summary>
		/// Creates a new list containing the given initial values.
		/// </summary>
		public TransactionalList(IEnumerable<T> initialValues, object dataSource)
		{
			this.dataSource = dataSource;
			committedContent = new List<T>(initialValues);
		}
		#endregion
		#region Main methods
		public void Add(T item, BaseTransaction transaction)
		{
			assertTransactionCanWrite(transaction);

			// A transaction that skips constraint checks edits the committed list immediately,
			// with no isolation and nothing to roll back.
			if (!transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					committedContent.Add(item);
				}
				return;
			}

			// Blocks until this transaction holds write access, so the pending sets below belong
			// to it alone.
			writingRequest(transaction);
			addItem(item);
		}

		public void AddRange(IEnumerable<T> items, BaseTransaction transaction)
		{
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					committedContent.AddRange(items);
				}
				return;
			}
			writingRequest(transaction);

			foreach (T item in items)
				addItem(item);
		}

		//assertions: resource can be in only one list
		private void addItem(T item)
		{
			// Adding an item that this transaction had removed just cancels the removal; an item
			// is never in both sets.
			if (resourcesBeingRemoved.Remove(item))
				return;

			// After a Clear, every added item is pending, even one that is present in the
			// committed list.
			if (hasBeenCleared || !protectedCommittedContains(item))
				resourcesBeingAdded.Add(item);
		}
		/// <summary>
		/// Removes an element (business rules) .
		/// </summary>
		/// <returns>Returns false if the element was already released or does not belong to the list.</returns>
		public bool Remove(T item, BaseTransaction transaction)
		{
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					committedContent.Remove(item);
				}
				return true;
			}
			writingRequest(transaction);

			//asserts resource not added and removed
			if (resourcesBeingRemoved.Contains(item))
				return false;

			//remove from others
			if (resourcesBeingAdded.Remove(item))
				return true;

			// After a Clear, only pending additions count as present, and those were handled
			// above.
			if (hasBeenCleared)
				return false;

			if (protectedCommittedContains(item))
			{
				resourcesBeingRemoved.Add(item);
				return true;
			}

			return false;
		}
		/// <summary>
		/// Deletes the element list (does not delete the element, simply the list) .
		/// </summary>
		public void Clear(BaseTransaction transaction)
		{
			assertTransactionCanWrite(transaction);
			if (!transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					committedContent.Clear();
				}
				return;
			}

			writingRequest(transaction);

			hasBeenCleared = true;
			resourcesBeingAdded.Clear();
			resourcesBeingRemoved.Clear();
		}

		/// <summary>
		/// Gets an enumeration containing all the values of the list, in all the transactions.
		/// </summary>
		public IEnumerable<T> this[BaseTransaction transaction]
		{
			get
			{
				return GetEnumerable(transaction);
			}
		}

		/// <summary>
		/// Gets an enumeration containing all the values of the list, in all the transactions.
		/// </summary>
		public IEnumerable<T> GetEnumerable(BaseTransaction transaction)
		{
			// A transaction without constraint checks gets a snapshot copy of the committed list.
			if (transaction != null && !transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					return new List<T>(committedContent);
				}
			}

			ReadingRequest(transaction);

			// A null transaction receives a snapshot copy of the committed list.
			if (transaction == null)
			{
				lock (this)
				{
					return new List<T>(committedContent);
				}
			}
			else if (isNotWritingTransaction(transaction))
			{
				lock (this)
				{
					// Other transactions see a snapshot copy of the committed content, never the
					// pending changes.
					return new List<T>(committedContent);
				}
			}

			// Builds the writer's view: committed items, minus removals, plus additions; for
			// example committed {a,b}, removed {b}, added {c} gives {a,c}.
			List<T> result = new List<T>();
			if (!hasBeenCleared)
			{
				lock (this)
				{
					result.AddRange(committedContent);
				}
				foreach (T item in resourcesBeingRemoved)
					result.Remove(item);
			}

			result.AddRange(resourcesBeingAdded);
			return result;
		}
		public ReadOnlyCollection<T> AsReadOnly(BaseTransaction transaction)
		{
			return new List<T>(GetEnumerable(transaction)).AsReadOnly();
		}
		/// <summary>
		/// Determines whether the list contains a specific value.
		/// </summary>
		/// <param name="item">The object to locate in the list.</param>
		/// <returns>true if the value is found in the list; otherwise, false.</returns>
		public bool Contains(T item, BaseTransaction transaction)
		{
			if (transaction != null && !transaction.PerformCheckConstraints)
				return protectedCommittedContains(item);

			ReadingRequest(transaction);

			if (transaction == null)
			{
				return protectedCommittedContains(item);
			}
			else if (isNotWritingTransaction(transaction))
			{
				// Unlike the other branches, this one takes the global lock before the list's own
				// lock.
				lock (LockManager.lockerObject)
				{
					return protectedCommittedContains(item);
				}
			}

			if (hasBeenCleared)
				return resourcesBeingAdded.Contains(item);

			if (resourcesBeingRemoved.Contains(item))
				return false;

			if (protectedCommittedContains(item))
				return true;

			return resourcesBeingAdded.Contains(item);
		}
		/// <summary>Determines the current number of element in the list.</summary>
		public int GetCount(BaseTransaction transaction)
		{
			if (transaction != null && !transaction.PerformCheckConstraints)
				return committedContent.Count;

			ReadingRequest(transaction);

			if (transaction == null)
			{
				return committedContent.Count;
			}
			else if (isNotWritingTransaction(transaction))
			{
				// Count is read without the list lock here.
				return committedContent.Count;
			}

			if (hasBeenCleared)
				return resourcesBeingAdded.Count;

			// Example: 5 committed, 2 added, 1 removed gives 6; removals are only counted for
			// items present in the committed list.
			return committedContent.Count + resourcesBeingAdded.Count - resourcesBeingRemoved.Count;
		}
		/// <summary>
		/// Gets the index of v, or -1 if it cannot be found.
		/// </summary>
		public int IndexOf(T value, BaseTransaction transaction)
		{
			if (transaction != null && !transaction.PerformCheckConstraints)
			{
				lock (this)
				{
					return committedContent.IndexOf(value);
				}
			}

			// Copies the whole view first, so the cost is linear in the list size.
			return new List<T>(GetEnumerable(transaction)).IndexOf(value);
		}
		/// <summary>
		/// Gets the value at the provided index.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		public T this[int index, BaseTransaction transaction]
		{
			get
			{
				if (transaction != null && !transaction.PerformCheckConstraints)
				{
					lock (this)
					{
						return committedContent[index];
					}
				}

				return new List<T>(GetEnumerable(transaction))[index];
			}
		}
		#endregion
		#region Transaction management
		//Locks access to the static datable checking wether the transaction has its rights
		//Locks the list while an updating process is happening.
		/// <summary>
		/// Wait until reading is OK in current context. This method is synchronous.
		/// </summary>
		public void ReadingRequest(BaseTransaction transaction)
		{
			checkDataSource(transaction);

			if (transaction == null)
			{
				Tools.Common.Log.Warning("A TransactionalList<"+typeof(T).Name+"> was read from a null transaction in " + System.Threading.Thread.CurrentThread.Name);
				return;
			}

			// A transaction under the global lock reads without registering or waiting.
			if (transaction.IsInGlobalLock)
				return;

			// A transaction older than the last commit on this list could see inconsistent data,
			// so it fails at once.
			if (transaction.TimeStamp < committedTimeStamp)
				throw new ObsoleteTransactionException(transaction, "Could not read " + ToString() + " because it is too old. (latest committed Transaction " + committedTimeStamp + ")");

			BaseTransaction transactionInExecution = null;
			for (int i = 0; i < cstRetriesMax; i++)
			{
				bool transactionIsOld = false;
				lock (LockManager.lockerObject)
				{
					cleanWaitingTransactionsList();
					// Readers yield to the first waiting writer to keep writers from being
					// starved.
					if (writingTransactionsWaiting.Count > 0 && !transaction.Equals(writingTransaction))
					{
						transactionInExecution = writingTransactionsWaiting[0];
					}
					else if (writingTransaction == null || transaction.Equals(writingTransaction))
					{
						registerReadingTransaction(transaction);
						return;
					}
					else
					{
						// If the writer is already obsolete, the loop retries without waiting,
						// hoping it has been cleared by then.
						if (writingTransaction.IsObsolete)
						{
							transactionIsOld = true;
						}

						transactionInExecution = writingTransaction;
					}
				}

				if (!transactionIsOld)
				{
					transaction.waitFor(transactionInExecution, this, cstTimeOut);
				}
				//else redo the loop
			}
			// Reached only after all retries fail; each non-obsolete round waited up to
			// cstTimeOut.
			throw new ObsoleteTransactionException(this, transaction, transactionInExecution);
		}
		private void writingRequest(BaseTransaction transaction)
		{
			checkDataSource(transaction);

			if (transaction == null)
				throw new ArgumentNullException("writingTransaction", "You must edit the transactional list inside a transaction.");

			if (transaction.TimeStamp < committedTimeStamp)
				throw new ObsoleteTransactionException(transaction, "Could not edit " + ToString() + " because it is too old. (latest committed Transaction " + committedTimeStamp + ")");

			BaseTransaction othertransaction = null;
			for (int i = 0; i < cstRetriesMax; i++)
			{
				bool transactionIsOld = false;
				lock (LockManager.lockerObject)
				{
					// Repeated requests by the current writer return at once.
					if (writingTransaction == transaction)//already reserved
						return;

					if (writingTransaction != null && !transaction.Equals(writingTransaction))
					{
						// Joins the waiting queue once, keeping its position across retries.
						if (!writingTransactionsWaiting.Contains(transaction))
							writingTransactionsWaiting.Add(transaction);

						if (writingTransaction.IsObsolete)
						{
							transactionIsOld = true;
						}

						othertransaction = writingTransaction;
					}
					else
					{
						// With no other writer, this transaction must still wait until every other
						// reader has finished.
						othertransaction = getOtherReadingTransaction(transaction);
					}

					if (othertransaction == null)
					{
						// Write access is granted only while holding the global lock, with no
						// other writer and no other reader.
						registerWritingTransaction(transaction);
						return;
					}
				}

				if (!transactionIsOld)
				{
					transaction.waitFor(othertransaction, this, cstTimeOut);
				}
				//else redo the loop
			}
			throw new ObsoleteTransactionException(this, transaction, othertransaction);
		}

		private void checkDataSource(BaseTransaction transaction)
		{
			if (transaction != null && !object.Equals(transaction.DataSource, dataSource))
				throw new ArgumentException(string.Format("Cannot access the {0} in {1}: the data source must be the same.", ToString(), transaction.ToString()));
		}

		//Locks
		private void cleanWaitingTransactionsList()
		{
			// Drops only dead entries from the head, so the first live writer stays at the front.
			while (writingTransactionsWaiting.Count > 0)
			{
				if (BaseTransaction.IsNullOrObsolete(writingTransactionsWaiting[0]))
					writingTransactionsWaiting.RemoveAt(0);
				else
					break;
			}
		}

		//Locks
		private BaseTransaction getOtherReadingTransaction(BaseTransaction transaction)
		{
			// Iterates over a copy because obsolete readers are removed during the loop.
			foreach (BaseTransaction transactionInWhile in new List<BaseTransaction>(this.readingTransactions))
			{
				if (BaseTransaction.IsNullOrObsolete(transactionInWhile))
				{
					readingTransactions.Remove(transactionInWhile);
					continue;
				}

				if (!transactionInWhile.Equals(transaction))
				{
					if (!writingTransactionsWaiting.Contains(transaction))
						writingTransactionsWaiting.Add(transaction);

					return transactionInWhile;
				}
			}
			return null;
		}

		//Locks
		private void registerReadingTransaction(BaseTransaction transaction)
		{
			if (!readingTransactions.Contains(transaction))
			{
				readingTransactions.Add(transaction);
				// A reader that is already the writer is subscribed by registerWritingTransaction,
				// so it is not subscribed twice.
				if (!transaction.Equals(writingTransaction))
				{
					transaction.Committed += transaction_Committed;
					transaction.Rollbacked += transaction_Rollbacked;
				}
			}
		}

		//Locks
		private void registerWritingTransaction(BaseTransaction transaction)
		{
			// Lets the transaction know it must commit or roll back this list.
			transaction.registerEditedListOrDictionary(this);
			writingTransactionsWaiting.Remove(transaction);
			writingTransaction = transaction;
			// Subscribes only if not already subscribed as a reader, so the handlers fire once per
			// transaction.
			if (!readingTransactions.Contains(transaction))
			{
				transaction.Committed += transaction_Committed;
				transaction.Rollbacked += transaction_Rollbacked;
			}
		}

		/// <remarks>Cannot lock here because all thread updates must exit before</remarks>
		private void transaction_Committed(object sender, EventArgs e)
		{
			BaseTransaction transaction = ((BaseTransaction)sender);
			// Records the writer's commit time so that older transactions are later refused as
			// obsolete; a reader's commit changes nothing.
			if (transaction.Equals(writingTransaction)) committedTimeStamp = transaction.TimeStamp;
			endTransaction(transaction, true);
		}

		private void transaction_Rollbacked(object sender, EventArgs e)
		{
			BaseTransaction transaction = ((BaseTransaction)sender);
			endTransaction(transaction, false);
		}

		//Locks
		private void endTransaction(BaseTransaction transaction, bool apply)
		{
			lock (LockManager.lockerObject)
			{
				readingTransactions.Remove(transaction);
				// Pending changes are applied or discarded only for the writer; a reader is simply
				// released.
				if (transaction.Equals(writingTransaction))
				{
					if (apply)
					{
						applyModifications();
					}
					reinitTransactionalValues();
				}
			}
		}

		//Locks
		private void applyModifications()
		{
			lock (this)
			{
				if (hasBeenCleared)
				{
					// A new list is created rather than the old one cleared, so earlier references
					// to it keep their old contents.
					committedContent = new List<T>();
				}

				foreach (T item in resourcesBeingAdded)
					committedContent.Add(item);

				// Removals run after additions, so an item added and removed in the same commit
				// ends up absent.
				foreach (T item in resourcesBeingRemoved)
					committedContent.Remove(item);
			}
		}
		//Locks
		private void reinitTransactionalValues()
		{
			resourcesBeingAdded.Clear();
			resourcesBeingRemoved.Clear();
			hasBeenCleared = false;
			writingTransaction = null;
		}
		#region Assertions
		private void assertTransactionCanWrite(BaseTransaction writingTransaction)
		{
			if (writingTransaction == null)
			{
				throw new ArgumentNullException("transaction", "Cannot write into a TransactionalList with a null transaction.");
			}
			// Only a NoConstraintsTransaction can be read-only; any other non-null transaction may
			// write.
			if (writingTransaction is NoConstraintsTransaction && ((NoConstraintsTransaction)writingTransaction).IsReadonly)
			{
				throw new ArgumentException("Cannot write into a TransactionalList with a readonly NoConstraintsTransaction", "transaction");
			}
		}
		#endregion
		private bool isNotWritingTransaction(BaseTransaction readingTransaction)
		{
			if (readingTransaction == null)
				return true;

			if (object.Equals(readingTransaction, writingTransaction))
				return false;

			return true;
		}
		private bool protectedCommittedContains(T item)
		{
			lock (this)
			{
				return committedContent.Contains(item);
			}
		}
		public override string ToString()
		{
			int count;
			lock(LockManager.lockerObject)
			{
				count = committedContent.Count;
			}
			return "TransactionalList<"+typeof(T).Name+"> {" + count + " items}";
		}
		#endregion
		#region IDisposable Membres
		~TransactionalList()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (resourcesBeingAdded != null)
				{
					resourcesBeingAdded.Clear();
				}
				if (resourcesBeingRemoved != null)
				{
					resourcesBeingRemoved.Clear();
				}
				if (readingTransactions != null)
				{
					readingTransactions.Clear();
				}
				if (writingTransactionsWaiting != null)
				{
					writingTransactionsWaiting.Clear();
				}
			}
		}
		#endregion
	}
}
