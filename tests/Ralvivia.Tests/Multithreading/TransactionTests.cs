/*
 * Exercises the transactional bool, list and dictionary over one DataSource, checking commit,
 * rollback, a writer's view of its own pending changes, and conflicts between older and newer
 * transactions on one thread or two. Factory.Create builds a data transaction through the
 * factory's protected steps; other tests construct DataTransaction directly on the factory's lock
 * manager, skipping those steps, so they can hold two transactions at once. Each test disposes its
 * factory at the end of a using block.
 */
using System.Threading;
using Norrizo.Ralvivia.Multithreading;
using Xunit;

namespace Ralvivia.Tests
{
	public class TransactionTests
	{
		/// <summary>A data transaction as the data part builds it: token, registration, events.</summary>
		private class DataTransaction : BaseTransaction
		{
			public DataTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource) : base(lockManager, factory, dataSource) { }
			/// <summary>
			/// The overrides give a writable transaction with no SQL and no shared reading context,
			/// whose global lock and constraint check do nothing, so the tests depend only on the
			/// lock manager and the containers.
			/// </summary>
			public override bool IsReadonly { get { return false; } }
			public override bool InvolvesSQL { get { return false; } }
			public override bool ReadingContextCohabitation { get { return false; } }
			public override bool PerformCheckConstraints { get { return true; } }
			public override void PerformGlobalLock() { }
			public override void CheckConstraints() { }
		}

		/// <summary>
		/// Exposes the protected lockManager and a single DataSource shared by every container and
		/// transaction a test makes.
		/// </summary>
		private class Factory : BaseTransactionFactory
		{
			public readonly DataSource Source = new DataSource("test");
			public Factory() : base(new LockManager()) { }
			public LockManager Locks { get { return lockManager; } }
			public DataTransaction Create()
			{
				// Authorization and the token come first; the transaction is then built on the
				// shared lock manager, initialised and given its events before it is returned.
				authorizationForNewDataTransaction();
				getToken();
				DataTransaction transaction = new DataTransaction(lockManager, this, Source);
				initDataTransaction(transaction);
				registerTransactionEvents(transaction);
				return transaction;
			}
		}

		[Fact]
		public void CommitPublishesChangesAndRollbackDiscardsThem()
		{
			using (Factory factory = new Factory())
			{
				TransactionalBool flag = new TransactionalBool(false, factory.Source);
				TransactionalList<string> list = new TransactionalList<string>(factory.Source);
				TransactionalDictionary<int, string> dictionary = new TransactionalDictionary<int, string>(factory.Source);

				DataTransaction transaction = factory.Create();
				flag.SetValue(true, transaction);
				list.Add("a", transaction);
				dictionary.Add(1, "one", transaction);
				// Before commit the writing transaction reads its own true while the committed
				// value is still false.
				Assert.True(flag.GetValue(transaction));
				Assert.False(flag.GetCommitedValue());
				transaction.Commit();

				Assert.True(flag.GetCommitedValue());
				// A fresh transaction sees the committed list and dictionary; its three changes
				// are then rolled back.
				transaction = factory.Create();
				Assert.Equal(new[] { "a" }, list[transaction]);
				Assert.Equal("one", dictionary[1, transaction]);
				flag.SetValue(false, transaction);
				list.Clear(transaction);
				dictionary.Remove(1, transaction);
				transaction.Rollback();

				// A third transaction reads what the first one committed, showing that the
				// rollback undid all three changes.
				transaction = factory.Create();
				Assert.True(flag.GetValue(transaction));
				Assert.Equal(new[] { "a" }, list[transaction]);
				Assert.True(dictionary.ContainsKey(1, transaction));
				transaction.Commit();
				// After its commit no data transaction is current on the factory.
				Assert.Null(factory.GetCurrentDataTransaction());
			}
		}

		[Fact]
		public void WriterSeesItsOwnPendingDictionaryChanges()
		{
			using (Factory factory = new Factory())
			{
				TransactionalDictionary<int, string> dictionary = new TransactionalDictionary<int, string>(factory.Source);
				DataTransaction transaction = factory.Create();
				dictionary.Add(1, "one", transaction);
				// The indexer setter on a missing key adds it, so the count is 2 and the keys come
				// back as 1 then 2.
				dictionary[2, transaction] = "two";
				Assert.True(dictionary.ContainsKey(1, transaction));
				Assert.Equal("two", dictionary[2, transaction]);
				Assert.Equal(2, dictionary.GetCount(transaction));
				Assert.Equal(new[] { 1, 2 }, dictionary.GetKeys(transaction));
				transaction.Rollback();
			}
		}

		[Fact]
		public void OlderTransactionCannotWriteWhatANewerOneRead()
		{
			using (Factory factory = new Factory())
			{
				TransactionalBool flag = new TransactionalBool(false, factory.Source);
				// Constructed first, older is the older of the two; neither goes through Create.
				DataTransaction older = new DataTransaction(factory.Locks, factory, factory.Source);
				DataTransaction newer = new DataTransaction(factory.Locks, factory, factory.Source);
				// The newer transaction reads the flag first, so the older one's write throws
				// ObsoleteTransactionException naming the newer one as PriorityTransaction.
				Assert.False(flag.GetValue(newer));
				ObsoleteTransactionException conflict = Assert.Throws<ObsoleteTransactionException>(() => flag.SetValue(true, older));
				Assert.Same(newer, conflict.PriorityTransaction);
				older.Rollback();
				newer.Rollback();
				// Neither transaction committed, so the committed value stays false.
				Assert.False(flag.GetCommitedValue());
			}
		}

		[Fact]
		public void ReaderThatCommitsLeavesAnOlderReaderValid()
		{
			using (Factory factory = new Factory())
			{
				TransactionalList<string> list = new TransactionalList<string>(factory.Source);
				TransactionalDictionary<int, string> dictionary = new TransactionalDictionary<int, string>(factory.Source);
				DataTransaction older = new DataTransaction(factory.Locks, factory, factory.Source);
				DataTransaction newer = new DataTransaction(factory.Locks, factory, factory.Source);
				Assert.Empty(list[newer]);
				Assert.False(dictionary.ContainsKey(1, newer));
				newer.Commit();
				// Nothing changed, so the older transaction still reads both.
				Assert.Empty(list[older]);
				Assert.False(dictionary.ContainsKey(1, older));
				older.Rollback();
			}
		}

		[Fact]
		public void ReadingWaitsForAnotherThreadsWritingLock()
		{
			using (Factory factory = new Factory())
			{
				// The writing transaction is opened on the test thread and holds its lock until
				// Commit; the reader thread blocks in CreateReadingTransaction meanwhile.
				WritingNoConstraintsTransaction writing = factory.CreateWritingTransaction(factory.Locks, factory.Source, SQLCheckBehaviour.Disabled);
				ManualResetEvent reading = new ManualResetEvent(false);
				Thread reader = new Thread(() =>
				{
					using (factory.CreateReadingTransaction(factory.Locks, factory.Source))
						reading.Set();
				});
				reader.Start();
				// No signal within 500 ms shows the reader is waiting; after Commit it gets up to
				// 3 s to acquire and signal.
				Assert.False(reading.WaitOne(500));
				writing.Commit();
				Assert.True(reading.WaitOne(3000));
				reader.Join();
				// Once committed, the writing transaction is no longer current on the factory.
				Assert.Null(factory.GetCurrentWritingTransaction());
			}
		}

		[Fact]
		public void WriterReadsItsOwnListWhileAnotherWriterWaits()
		{
			using (Factory factory = new Factory())
			{
				TransactionalList<string> list = new TransactionalList<string>(factory.Source);
				// The first writer adds "a", the queued one adds "b"; the read with a null
				// transaction after both commits returns both in that order.
				writerReadsWhileAnotherWriterWaits(factory, t => list.Add("a", t), t => list.Add("b", t), t => string.Join(",", list[t]));
				Assert.Equal(new[] { "a", "b" }, list[null]);
			}
		}

		[Fact]
		public void WriterReadsItsOwnDictionaryWhileAnotherWriterWaits()
		{
			using (Factory factory = new Factory())
			{
				TransactionalDictionary<int, string> dictionary = new TransactionalDictionary<int, string>(factory.Source);
				writerReadsWhileAnotherWriterWaits(factory, t => dictionary.Add(1, "a", t), t => dictionary.Add(2, "b", t), t => string.Join(",", dictionary.GetValues(t)));
				Assert.Equal(new[] { "a", "b" }, dictionary.GetValues(null));
			}
		}

		/// <summary>
		/// A writer holds the resource while a newer transaction of another thread queues to write it;
		/// the writer then reads its own pending change and commits, and the queued one follows.
		/// </summary>
		private static void writerReadsWhileAnotherWriterWaits(Factory factory, System.Action<BaseTransaction> write, System.Action<BaseTransaction> writeNext, System.Func<BaseTransaction, string> read)
		{
			// The writer is created and writes before the other thread starts, so it holds the
			// resource first.
			DataTransaction writer = new DataTransaction(factory.Locks, factory, factory.Source);
			write(writer);
			System.Exception failure = null;
			Thread other = new Thread(() =>
			{
				try
				{
					DataTransaction queued = new DataTransaction(factory.Locks, factory, factory.Source);
					writeNext(queued);
					queued.Commit();
				}
				catch (System.Exception e)
				{
					// An exception on the other thread would be lost with it, so it is stored and
					// asserted null after Join.
					failure = e;
				}
			});
			other.Start();
			// The pause gives the other thread time to create its transaction and queue on the
			// resource; the writer's read must still see only its own "a".
			Thread.Sleep(300);
			Assert.Equal("a", read(writer));
			// Committing releases the resource, so the queued transaction can write and commit
			// before Join returns.
			writer.Commit();
			other.Join();
			Assert.Null(failure);
		}
	}
}
