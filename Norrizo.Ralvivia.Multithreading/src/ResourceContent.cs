using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading
{
	internal class ResourceContent : IDisposable
	{
		/// <summary>
		/// Number of transactions currently holding their own copy of the resource.
		/// </summary>
		public int TransactionsCount
		{
			get
			{
				lock (lockObject)
				{
					return writingOrReadingTransactions.Count;
				}
			}
		}
		#region Fields
		private readonly TransactionalResource resource;
		#region Transactional contents
		/// <summary>
		/// Key: incrementation number corresponding to the instanciation of the transaction.
		/// Value: the transactional resource in the transaction.
		///  If the transaction does not change the resource value, can be null.
		/// </summary>
		private Dictionary<long, ICloneable> transactionalContents = new Dictionary<long, ICloneable>();

		/// <summary>
		/// List of incrementation numbers corresponding to all the currently locking transactions.
		/// </summary>
		private IndexedCollection<long> writingOrReadingTransactions = new IndexedCollection<long>();
		#endregion
		private object lockObject = new object();
		#endregion
		#region Constructors
		public ResourceContent(TransactionalResource resource)
		{
			this.resource = resource;
		}
		#endregion
		#region Main methods
		/// <summary>
		/// Gets the transactional resource, given from the resource manager.
		/// </summary>
		public ICloneable GetTransactionalContent(bool editable, BaseTransaction transaction)
		{
			if (transaction == null)
			{
				return resource.GetCommittedContent();
			}

			ICloneable result;
			lock (lockObject)
			{
				// The first access by a transaction registers it and gives it a clone of the committed
				// content.
				if(!transactionalContents.TryGetValue(transaction.TimeStamp, out result))
				{
					result = registerTransaction(transaction.TimeStamp);
				}
			}
			return result;
		}
		/// <summary>
		/// Applies the transactional resource, after a modification from within a transaction.
		/// </summary>
		public void SetTransactionalContent(ICloneable content, BaseTransaction transaction)
		{
			lock (lockObject)
			{
				// Registering first means the entry already exists, so the assignment below replaces
				// the clone.
				if (!writingOrReadingTransactions.Contains(transaction.TimeStamp))
				{
					registerTransaction(transaction.TimeStamp);
				}
				transactionalContents[transaction.TimeStamp] = content;
			}
		}

		/// <summary>
		/// Applies the new value for the transactional resource, after the given transaction has committed.
		/// <para>
		/// All old transactions which are still reading the resource obtain the new modification.
		/// </para>
		/// </summary>
		public void Commit(BaseTransaction transaction)
		{
			ICloneable transactionalContent;
			lock (lockObject)
			{
				long transactionTimeStamp = transaction.TimeStamp;

				if (transactionalContents.TryGetValue(transactionTimeStamp, out transactionalContent))
				{
					// An older transaction does not overwrite content committed by a newer one;
					// either way its entry is released.
					if (transactionTimeStamp >= resource.CommittedTimeStamp)
					{
						resource.SetCommittedContent(transactionalContents[transactionTimeStamp], transaction);
					}
					unregisterTransaction(transactionTimeStamp);
				}
			}
		}
		/// <summary>
		/// Removes the local resource in the given transaction, if it exists, after a transaction has rollbacked.
		/// </summary>
		public void Rollback(BaseTransaction transaction)
		{
			lock (lockObject)
			{
				// Rolling back drops the transaction's copy; committed content is left untouched.
				if (writingOrReadingTransactions.Contains(transaction.TimeStamp))
				{
					unregisterTransaction(transaction.TimeStamp);
				}
			}
		}
		#endregion
		#region Internal methods
		/// <summary>
		/// Registers the transaction as reading content in this resource manager.
		/// </summary>
		private ICloneable registerTransaction(long transaction)
		{
			lock(lockObject)
			{
				this.writingOrReadingTransactions.Add(transaction);
				ICloneable content = null;
				// With no committed content the transaction's copy stays null instead of being
				// cloned.
				if (resource.GetCommittedContent() != null)
				{
					content = (ICloneable)resource.GetCommittedContent().Clone();
				}
				transactionalContents.Add(transaction, content);
			
				return content;
			}
		}

		/// <summary>
		/// Unregisters the transaction as reading content in this resource manager: removes all the information concerning the transaction in this
		/// manager.
		/// </summary>
		private void unregisterTransaction(long transaction)
		{
			lock(lockObject)
			{
				transactionalContents.Remove(transaction);
				writingOrReadingTransactions.Remove(transaction);
			}
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			if (resource != null)
			{
				transactionalContents.Clear();
				writingOrReadingTransactions.Dispose();
			}
		}

		#endregion
	}
}
