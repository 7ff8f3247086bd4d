/*
 * All transactions' access to resources is coordinated here. Per-resource reads and writes go
 * through each resource's ResourceManager under the static lockerObject; a MustWaitException makes
 * the caller wait for the blocking transaction and retry, up to a configured number of attempts.
 * Separately, process-wide global locks are kept by thread: several reading locks up to a
 * configured count, one writing lock, and lazy-loading locks. Requests for these stall on a shared
 * AutoResetEvent, waking on a release or after the timeout, then clear locks held by ended
 * threads. A commit that finds other threads holding global locks is listed as waiting, which
 * stalls new global lock requests until it completes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading
{
    /// <summary>
    /// Only one lock manager per program.
    /// </summary>
    public class LockManager : IDisposable
    {

        ///	<summary>
        ///	Object to lock to manage resource concurrency.
        ///	</summary>
        internal static readonly object lockerObject = new object();

        /// <summary>
        /// {0} is the transaction and {1} the number of attempts made.
        /// </summary>
        const string timeOutMessage =
            "The transaction '{0}' reached its time out {1} times while waiting for another transaction.";

        /// <summary>
        /// Milliseconds given to every wait, both on a blocking transaction and on a stalled global
        /// lock request.
        /// </summary>
        readonly int requestTimeout;
        /// <summary>
        /// Number of attempts for a per-resource request. With the default 4, a request that must
        /// wait each time waits four times and then throws ObsoleteTransactionException.
        /// </summary>
        readonly int restartsOnTimeout;
        /// <summary>
        /// Cap on the number of distinct threads holding a reading global lock at once.
        /// </summary>
        readonly int maxSimultaneousReadingLocks;

        EventsManager eventsManager = new EventsManager();

        /// <summary>
        /// Guarded by its own lock rather than lockerObject; commit, rollback and Dispose copy it
        /// before iterating.
        /// </summary>
        IndexedCollection<ResourceManager> resourceManagers = new IndexedCollection<ResourceManager>();

        /// <summary>
        /// While non-empty, new reading and writing global locks are refused. Lazy-loading locks
        /// are then allowed only to threads already holding a global lock. commit removes the
        /// committing transaction.
        /// </summary>
        IndexedCollection<BaseTransaction> transactionsWaitingToCommit = new IndexedCollection<BaseTransaction>();
        IndexedCollection<Thread> globalLocksForReading = new IndexedCollection<Thread>();
        IndexedCollection<Thread> globalLocksForLazyLoading = new IndexedCollection<Thread>();
        Thread globalLockForWriting = null;
        /// <summary>
        /// Shared by every global lock request. Each Set wakes one stalled thread; the others retry
        /// when their timeout expires.
        /// </summary>
        EventWaitHandle globalUnlockPerformed = new AutoResetEvent(false);

        public LockManager()
        {
            // The second argument is the value used when the setting is absent.
            requestTimeout = AppSettingTools.GetInt("RequestTimeout", 5000);
            restartsOnTimeout = AppSettingTools.GetInt("RestartsOnTimeout", 4);
            maxSimultaneousReadingLocks = AppSettingTools.GetInt("SimultaneousGlobalLocksCount", 4);
        }

        internal void registerResourceManager(ResourceManager resourceManager)
        {
            lock (resourceManagers)
            {
                resourceManagers.Add(resourceManager);
            }
        }

        internal void unregisterResourceManager(ResourceManager resourceManager)
        {
            lock (resourceManagers)
            {
                resourceManagers.Remove(resourceManager);
            }
        }

        #region requests editing or reading content

        /// <summary>
        /// Each attempt holds lockerObject while it fetches the manager, requests the lock and
        /// reads content. The catch runs after the lock statement has exited, so the wait happens
        /// without lockerObject and the blocking transaction can finish. If restartsOnTimeout is 0
        /// or less, the method throws without trying.
        /// </summary>
        internal ICloneable getContent(bool editable, TransactionalResource resource, BaseTransaction transaction)
        {
            for (int trys = 0; trys < restartsOnTimeout; trys++)
            {
                try
                {
                    lock (lockerObject)
                    {
                        ResourceManager manager = resource.GetResourceManager(this);
                        if (editable)
                            manager.WritingRequest(transaction);
                        else
                            manager.ReadingRequest(transaction);
                        return manager.GetContent(editable, transaction);
                    }
                }
                catch (MustWaitException exception)
                {
                    exception.WaitForTransaction(requestTimeout);
                    // Try to get resource again
                }
            }

            throw new ObsoleteTransactionException(transaction,
                                                   string.Format(timeOutMessage, transaction, restartsOnTimeout));
        }

        /// <summary>
        /// The write request and the content change happen in one hold of lockerObject, so no other
        /// transaction can step in between them.
        /// </summary>
        internal void setContent(TransactionalResource resource, ICloneable content, BaseTransaction transaction)
        {
            for (int trys = 0; trys < restartsOnTimeout; trys++)
            {
                try
                {
                    lock (lockerObject)
                    {
                        ResourceManager manager = resource.GetResourceManager(this);
                        manager.WritingRequest(transaction);
                        manager.SetContent(content, transaction);
                    }
                    return;
                }
                catch (MustWaitException exception)
                {
                    exception.WaitForTransaction(requestTimeout);
                    // Try to get resource again
                }
            }
            throw new ObsoleteTransactionException(transaction,
                                                   string.Format(timeOutMessage, transaction, restartsOnTimeout));
        }

        /// <summary>
        /// Same retry pattern as getContent, returning the manager's result; ReadingRequest below
        /// mirrors it for reading.
        /// </summary>
        internal bool writingRequest(TransactionalResource resource, BaseTransaction transaction)
        {
            for (int trys = 0; trys < restartsOnTimeout; trys++)
            {
                try
                {
                    lock (lockerObject)
                    {
                        return resource.GetResourceManager(this).WritingRequest(transaction);
                    }
                }
                catch (MustWaitException exception)
                {
                    exception.WaitForTransaction(requestTimeout);
                    // Try the request again
                }
            }
            throw new ObsoleteTransactionException(transaction,
                                                   string.Format(timeOutMessage, transaction, restartsOnTimeout));
        }

        internal bool readingRequest(TransactionalResource resource, BaseTransaction transaction)
        {
            for (int trys = 0; trys < restartsOnTimeout; trys++)
            {
                try
                {
                    lock (lockerObject)
                    {
                        return resource.GetResourceManager(this).ReadingRequest(transaction);
                    }
                }
                catch (MustWaitException exception)
                {
                    exception.WaitForTransaction(requestTimeout);
                    // Try the request again
                }
            }

            throw new ObsoleteTransactionException(transaction,
                                                   string.Format(timeOutMessage, transaction, restartsOnTimeout));
        }

        #endregion

        #region locks management

        /// <summary>
        /// Re-entrant: a thread already holding a reading lock returns at once. A new lock is
        /// granted only if no other thread holds the writing lock, no commit is waiting, and fewer
        /// than maxSimultaneousReadingLocks threads hold one. Example: with a cap of 4 and four
        /// holders, a fifth thread stalls until one releases.
        /// </summary>
        internal void createReadingLock(Thread lockingThread)
        {
            while (true)
            {
                lock (lockerObject)
                {
                    if (globalLocksForLazyLoading.Contains(lockingThread))
                        throw new ArgumentException("You're trying to create a Reading No Constraints Transaction in a context of LazyLoading.");

                    // We must stall if we're in a writing lock or in a global lock for reading and a transaction is waiting to commit.
                    if (globalLockForWriting == null || globalLockForWriting == lockingThread)
                    {
                        if (globalLocksForReading.Contains(lockingThread))
                            return;
                        if (transactionsWaitingToCommit.Count <= 0)
                        {
                            if (globalLocksForReading.Count < maxSimultaneousReadingLocks)
                            {
                                globalLocksForReading.Add(lockingThread);
                                return;
                            }
                        }
                    }
                }
                // We must stall
                globalUnlockPerformed.WaitOne(requestTimeout, false);
                // After each wake or timeout, locks held by ended threads are released so their
                // holders stop blocking the retry.
                cleanDeadThreads();
            }
        }

        /// <summary>
        /// Signals only when the thread actually held a reading lock.
        /// </summary>
        internal void releaseReadingLock(Thread lockingThread)
        {
            lock (lockerObject)
            {
                if (globalLocksForReading.Remove(lockingThread))
                {
                    globalUnlockPerformed.Set();
                }
            }
        }

        /// <summary>
        /// Exclusive: granted only with no reading holders, no waiting commit and no other writer.
        /// It is re-entrant for the current holder. A thread that holds a reading lock cannot
        /// upgrade and gets an ArgumentException instead.
        /// </summary>
        public void CreateWritingLock(Thread lockingThread)
        {
            while (true)
            {
                lock (lockerObject)
                {
                    if (globalLocksForReading.Contains(lockingThread))
                        throw new ArgumentException("Cannot create a writing NoConstraintsTransaction in the thread of an open reading NoConstraintsTransaction.");
                    if (globalLocksForLazyLoading.Contains(lockingThread))
                        throw new ArgumentException("You're trying to create a Writing No Constraints Transaction in a context of LazyLoading.");
                    if (globalLockForWriting == lockingThread)
                        return;
                    if (transactionsWaitingToCommit.Count <= 0)
                    {
                        if (globalLocksForReading.Count <= 0)
                        {
                            // We can only get a writing lock when no writing transaction is currently commiting
                            if (globalLockForWriting == null)
                            {
                                globalLockForWriting = lockingThread;
                                return;
                            }
                        }
                    }
                }
                // We must stall
                globalUnlockPerformed.WaitOne(requestTimeout, false);
                cleanDeadThreads();
            }
        }

        public void ReleaseWritingLock(Thread lockingThread)
        {
            lock (lockerObject)
            {
                // A request from any thread other than the holder is ignored.
                if (globalLockForWriting == lockingThread)
                {
                    globalLockForWriting = null;
                    globalUnlockPerformed.Set();
                }
            }
        }

        /// <summary>
        /// Granted at once when no commit is waiting, or when the thread already holds the writing
        /// lock or a reading lock. There is no count limit and no check on another thread's writing
        /// lock.
        /// </summary>
        internal void createLazyLoadingLock(Thread lockingThread, BaseTransaction transaction)
        {
            while (true)
            {
                lock (lockerObject)
                {
                    if (transactionsWaitingToCommit.Count <= 0 || globalLockForWriting == lockingThread ||
                        globalLocksForReading.Contains(lockingThread))
                    {
                        globalLocksForLazyLoading.Add(lockingThread);
                        return;
                    }
                }
                // We must stall
                globalUnlockPerformed.WaitOne(requestTimeout, false);
                cleanDeadThreads();
            }
        }

        internal void releaseLazyLoadingLock(Thread lockingThread)
        {
            lock (lockerObject)
            {
                if (globalLocksForLazyLoading.Remove(lockingThread))
                {
                    globalUnlockPerformed.Set();
                }
            }
        }

        /// <summary>
        /// Waits for all global locks to be released.
        /// </summary>
        /// <param name="waitingTransaction">Transaction that performs the wait.</param>
        /// <param name="creationThread">Creation thread of the transaction.</param>
        internal void waitForGlobalLockThreads(BaseTransaction waitingTransaction, Thread creationThread)
        {
            while (true)
            {
                lock (lockerObject)
                {
                    bool waitForGlobalLock = false;
                    if (globalLocksForReading.Count > 0)
                    {
                        if (globalLocksForReading.Count > 1 || !globalLocksForReading.Contains(creationThread))
                        {
                            //   there's another thread
                            waitForGlobalLock = true;
                        }
                    }
                    if (!waitForGlobalLock && globalLocksForLazyLoading.Count > 0)
                    {
                        if (globalLocksForLazyLoading.Count > 1 || !globalLocksForLazyLoading.Contains(creationThread))
                        {
                            //   there's another thread
                            waitForGlobalLock = true;
                        }
                    }
                    if (!waitForGlobalLock && globalLockForWriting != null && globalLockForWriting != creationThread)
                    {
                        waitForGlobalLock = true;
                    }
                    if (waitForGlobalLock)
                    {
                        //   we must wait
                        transactionsWaitingToCommit.Add(waitingTransaction);
                    }
                    else
                    {
                        break;
                    }
                }
                // We must stall
                globalUnlockPerformed.WaitOne(requestTimeout, false);
                cleanDeadThreads();
            }
        }

        /// <summary>
        /// Iterates over copies because the release calls remove entries. lockerObject is
        /// re-entrant for the same thread, so the nested release methods can lock it again.
        /// </summary>
        private void cleanDeadThreads()
        {
            lock (lockerObject)
            {
                foreach (Thread thread in new List<Thread>(globalLocksForReading))
                {
                    if (!thread.IsAlive)
                        releaseReadingLock(thread);
                }
                foreach (Thread thread in new List<Thread>(globalLocksForLazyLoading))
                {
                    if (!thread.IsAlive)
                        releaseLazyLoadingLock(thread);
                }
                if (globalLockForWriting != null && !globalLockForWriting.IsAlive)
                    ReleaseWritingLock(globalLockForWriting);
            }
        }

        /// <summary>
        /// After passing lockerObject to CheckLocker, briefly takes and releases it, which blocks
        /// until any current holder leaves.
        /// </summary>
        public void CheckLockers()
        {
            Norrizo.Tools.Common.Tools.CheckLocker(lockerObject, "LockManager.lockerObject");
            lock (lockerObject)
            {
            }
        }

        #endregion

        #region commit and rollback

        /// <summary>
        /// Takes only the collection's own lock to copy the managers; the caller must hold
        /// lockerObject, as BaseTransaction.Commit does.
        /// Once no commit is left waiting, the Set lets one stalled lock request retry. Managers
        /// are walked over a copy, so the collection may change during the loop.
        /// </summary>
        internal void commit(BaseTransaction transaction)
        {
            transactionsWaitingToCommit.Remove(transaction);
            if (transactionsWaitingToCommit.Count == 0)
                globalUnlockPerformed.Set();
            List<ResourceManager> managers;
            lock (resourceManagers)
                managers = new List<ResourceManager>((IEnumerable<ResourceManager>)resourceManagers);
            foreach (ResourceManager manager in managers)
            {
                // Null entries in the manager list are skipped.
                if (manager != null)
                    manager.Commit(transaction);
            }
        }

        /// <summary>
        /// Unlike commit, takes lockerObject itself, and it does not signal globalUnlockPerformed.
        /// </summary>
        internal void rollback(BaseTransaction transaction)
        {
            lock (lockerObject)
            {
                List<ResourceManager> managers;
                lock (resourceManagers)
                    managers = new List<ResourceManager>((IEnumerable<ResourceManager>)resourceManagers);
                foreach (ResourceManager manager in managers)
                {
                    if (manager != null)
                        manager.Rollback(transaction);
                }
            }
        }

        #endregion

        #region IDisposable Members

        ~LockManager()
        {
            // Dispose(false) does nothing.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Under both locks, disposes each manager through a copy of the list, then the collections
        /// and the events manager.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (lockerObject)
                {
                    List<ResourceManager> managers;
                    lock (resourceManagers)
                        managers = new List<ResourceManager>((IEnumerable<ResourceManager>)resourceManagers);
                    foreach (ResourceManager manager in managers)
                    {
                        manager.Dispose();
                    }
                    resourceManagers.Dispose();
                    eventsManager.Dispose();
                    transactionsWaitingToCommit.Dispose();
                    globalLocksForReading.Dispose();
                    globalLocksForLazyLoading.Dispose();
                }
            }
        }

        #endregion

    }

}
