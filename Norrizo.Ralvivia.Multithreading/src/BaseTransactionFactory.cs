/*
 * Manages transactions per thread and limits how many data transactions run at once. Writing,
 * reading and lazy-loading transactions sit on per-thread stacks so that they can nest. Data
 * transactions map one-to-one to their thread and take a token through getToken from a counting
 * semaphore capped at AllowedNumberOfThreads; the token comes back when the transaction commits or
 * rolls back. Registered thread priorities and critical sections can hold back new tokens.
 * Disposables registered with a timestamp are disposed only once no alive transaction is as old or
 * older, and the aliveTransactions list doubles as the lock for the per-thread maps and that
 * manager table.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Multithreading
{
    public abstract class BaseTransactionFactory : IDisposable
    {
        /// <summary>
        /// Read from the MaxTransactionRestartsCount setting, 3 when absent.
        /// </summary>
        private readonly int maxTransactionRestartsCount;
        /// <summary>
        /// Released per thread by the Destroy methods once that thread's last transaction of a kind
        /// is gone, and disposed with the factory.
        /// </summary>
        protected LockManager lockManager;
        [CLSCompliant(false)]
        protected EventsManager eventsManager;
        private IDatabaseTransactional database;

        /// <summary>
        /// Guards semaphore, which counts the tokens currently held by data transactions.
        /// tryToGetToken raises it only while it is below AllowedNumberOfThreads, and restoreToken
        /// lowers it when a data transaction ends.
        /// </summary>
        private object semaphoreLocker = new object();
        private int semaphore = 0;
        /// <summary>
        /// Read from the SimultaneousTransactionsCount setting, 8 when absent. With 8, a ninth
        /// caller of getToken waits until restoreToken frees a slot.
        /// </summary>
        public readonly int AllowedNumberOfThreads;

        /// <summary>
        /// Kept sorted by initDataTransaction, because hasOlderAliveTransactions reads element 0 as
        /// the oldest. The list object is also the monitor that guards the per-thread maps below
        /// and aliveManagers.
        /// </summary>
        protected List<BaseTransaction> aliveTransactions = new List<BaseTransaction>();
        /// <summary>
        /// One data transaction per thread; registering a new one for the same thread overwrites
        /// the entry.
        /// </summary>
        private Dictionary<Thread, BaseTransaction> transactionsByThreads = new Dictionary<Thread, BaseTransaction>();
        /// <summary>
        /// Per-thread stacks let transactions of one kind nest. The top is the current one, and a
        /// thread's entry is removed only when its stack empties.
        /// </summary>
        private Dictionary<Thread, Stack<ReadingNoConstraintsTransaction>> readingTransactionsByThread = new Dictionary<Thread, Stack<ReadingNoConstraintsTransaction>>();
        private Dictionary<Thread, Stack<WritingNoConstraintsTransaction>> writingTransactionsByThread = new Dictionary<Thread, Stack<WritingNoConstraintsTransaction>>();
        private Dictionary<Thread, Stack<LazyLoadingTransaction>> lazyLoadingTransactionsByThread = new Dictionary<Thread, Stack<LazyLoadingTransaction>>();

        /// <summary>
        /// Disposables whose disposal is deferred, each keyed to the timestamp passed to
        /// registerForGarbageCollector.
        /// </summary>
        private Dictionary<IDisposable, long> aliveManagers = new Dictionary<IDisposable, long>();

        /// <summary>
        /// Maps a thread to the threads that may not take a token while the entry exists;
        /// registerPriority keeps this graph free of cycles.
        /// </summary>
        private Dictionary<Thread, IndexedCollection<Thread>> threadsPriorities = new Dictionary<Thread, IndexedCollection<Thread>>();
        /// <summary>
        /// Auto-reset, so each Set from restoreToken wakes only one waiter; the waits below also
        /// time out periodically so that other waiters re-check.
        /// </summary>
        private EventWaitHandle waitTokenHandle = new AutoResetEvent(false);
        /// <summary>
        /// While this is non-empty, canCreateTransaction refuses every thread, so no new token is
        /// handed out.
        /// </summary>
        private IndexedCollection<Thread> threadsInCriticalSection = new IndexedCollection<Thread>();
        private Dictionary<BaseTransaction, EventWaitHandle> waitingToBeOldestTransactions = new Dictionary<BaseTransaction, EventWaitHandle>();

        public event EventHandler BeforeTransactionCommit;
        public event EventHandler AfterTransactionCommit;
        public event EventHandler TransactionBegin;
        public event EventHandler AfterTransactionRollback;
        public IDatabaseTransactional Database
        {
            get { return database; }
            set { database = value; }
        }

        /// <summary>
        /// Settings are read once here, so new values only take effect in a new factory.
        /// </summary>
        protected BaseTransactionFactory(LockManager lockManager)
        {
            this.lockManager = lockManager;
            maxTransactionRestartsCount = AppSettingTools.GetInt("MaxTransactionRestartsCount", 3);
            AllowedNumberOfThreads = AppSettingTools.GetInt("SimultaneousTransactionsCount", 8);
            eventsManager = new Norrizo.Tools.Common.EventsManager();
        }
        #region Factory methods for Transactions
        /// <summary>
        /// Creates a new TransactionWritting
        /// assuming meanwhile there is NOT any current alive Transaction for the current Thread
        /// </summary>
        public WritingNoConstraintsTransaction CreateWritingTransaction(LockManager lockManager, DataSource dataSource, SQLCheckBehaviour sqlCheckBehaviour)
        {
            // Throws before anything is created if the thread holds a data, reading or
            // lazy-loading transaction. An existing writing transaction is allowed, and the new
            // one nests above it on the stack.
            authorizationForNewWritingTransaction();
            WritingNoConstraintsTransaction transaction;
            transaction = new WritingNoConstraintsTransaction(lockManager, this, dataSource, sqlCheckBehaviour);

            // Dictionary is not thread-safe, so every access to the per-thread maps goes through
            // this one lock.
            lock (aliveTransactions)
            {
                //action to do the clean up when the transaction is finished by Commit
                eventsManager.Register(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));

                //Registration for the Current Thread
                Thread transactionCreationThread = transaction.getCreationThread();
                if (!writingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    writingTransactionsByThread.Add(transactionCreationThread, new Stack<WritingNoConstraintsTransaction>());
                }
                writingTransactionsByThread[transactionCreationThread].Push(transaction);
            }
            // Called outside the lock, so TransactionBegin subscribers run without holding
            // aliveTransactions.
            registerTransactionEvents(transaction);

            return transaction;
        }

        /// <summary>
        /// Creates a new TransactionReading
        /// assuming meanwhile there is NOT any current alive Transaction for the current Thread
        /// </summary>
        public ReadingNoConstraintsTransaction CreateReadingTransaction(LockManager lockManager, DataSource dataSource)
        {
            // Only a data or lazy-loading transaction blocks this. Reading transactions nest, and
            // one can be opened while a writing transaction is current.
            authorizationForNewReadingTransaction();

            ReadingNoConstraintsTransaction transaction;
            transaction = new ReadingNoConstraintsTransaction(lockManager, this, dataSource);

            lock (aliveTransactions)
            {
                //action to do the clean up when the transaction is finished by Commit
                eventsManager.Register(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));

                //Registration for the Current Thread
                Thread transactionCreationThread = transaction.getCreationThread();
                if (!readingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    readingTransactionsByThread.Add(transactionCreationThread, new Stack<ReadingNoConstraintsTransaction>());
                }
                readingTransactionsByThread[transactionCreationThread].Push(transaction);
            }

            registerTransactionEvents(transaction);

            return transaction;
        }

        /// <summary>
        /// Creates a new LazyLoadingTransaction.
        /// </summary>
        public LazyLoadingTransaction CreateLazyLoadingTransaction(LockManager lockManager, DataSource dataSource)
        {
            // There is no authorization step here, so a lazy-loading transaction can be created
            // whatever else the thread holds.
            LazyLoadingTransaction transaction;
            transaction = new LazyLoadingTransaction(lockManager, this, dataSource);

            lock (aliveTransactions)
            {
                //action to do the clean up when the transaction is finished by Commit
                eventsManager.Register(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));

                //Registration for the Current Thread
                Thread transactionCreationThread = transaction.getCreationThread();
                if (!lazyLoadingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    lazyLoadingTransactionsByThread.Add(transactionCreationThread, new Stack<LazyLoadingTransaction>());
                }
                lazyLoadingTransactionsByThread[transactionCreationThread].Push(transaction);
            }

            registerTransactionEvents(transaction);

            return transaction;
        }

        /// <summary>
        /// Pops from the top of the creator thread's stack while the top is this transaction or is
        /// obsolete, and stops at a live other one. Example: stack A, B (obsolete), C with C on
        /// top; destroying C pops C and B, stops at A and leaves one entry, so the lock is kept. If
        /// this transaction is not on top and the top is live, nothing is popped.
        /// </summary>
        internal void DestroyWritingTransaction(WritingNoConstraintsTransaction transaction)
        {
            bool mustReleaseWritingLock = false;
            Thread transactionCreationThread = transaction.getCreationThread();
            lock (aliveTransactions)
            {
                eventsManager.Unregister(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));
                if (writingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    WritingNoConstraintsTransaction transactionToCheck = null;
                    Stack<WritingNoConstraintsTransaction> transactionStack = writingTransactionsByThread[transactionCreationThread];
                    while (transactionStack.Count > 0)
                    {
                        transactionToCheck = transactionStack.Peek();
                        // A null entry stops the sweep and leaves the stack non-empty.
                        if (transactionToCheck == null)
                        {
                            break;
                        }
                        if (transactionToCheck != transaction
                            && !transactionToCheck.IsObsolete)
                        {
                            break;
                        }
                        transactionStack.Pop();
                    }
                    // Only an emptied stack releases the thread's writing lock. The map entry is
                    // removed at that point, so GetCurrentWritingTransaction returns null instead
                    // of peeking an empty stack.
                    if (transactionStack.Count == 0)
                    {
                        writingTransactionsByThread.Remove(transactionCreationThread);
                        mustReleaseWritingLock = true;
                    }
                }
            }
            // Released after leaving the lock, so the lock manager is never called while
            // aliveTransactions is held.
            if (mustReleaseWritingLock)
            {
                lockManager.ReleaseWritingLock(transactionCreationThread);
            }
        }

        /// <summary>
        /// Runs the same sweep as DestroyWritingTransaction on the reading stack; the reading lock
        /// is released only when the stack empties.
        /// </summary>
        internal void DestroyReadingTransaction(ReadingNoConstraintsTransaction transaction)
        {
            bool mustReleaseReadingLock = false;
            Thread transactionCreationThread = transaction.getCreationThread();
            lock (aliveTransactions)
            {
                eventsManager.Unregister(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));
                if (readingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    ReadingNoConstraintsTransaction transactionToCheck = null;
                    Stack<ReadingNoConstraintsTransaction> transactionStack = readingTransactionsByThread[transactionCreationThread];
                    while (transactionStack.Count > 0)
                    {
                        transactionToCheck = transactionStack.Peek();
                        if (transactionToCheck == null)
                        {
                            break;
                        }
                        if (transactionToCheck != transaction
                            && !transactionToCheck.IsObsolete)
                        {
                            break;
                        }
                        transactionStack.Pop();
                    }
                    if (transactionStack.Count == 0)
                    {
                        readingTransactionsByThread.Remove(transactionCreationThread);
                        mustReleaseReadingLock = true;
                    }
                }
            }
            if (mustReleaseReadingLock)
            {
                lockManager.releaseReadingLock(transactionCreationThread);
            }
        }
        /// <summary>
        /// Runs the same sweep on the lazy-loading stack and releases the lazy-loading lock when
        /// the last one goes.
        /// </summary>
        internal void DestroyLazyLoadingTransaction(LazyLoadingTransaction transaction)
        {
            bool mustReleaseLazyLoadingLock = false;
            Thread transactionCreationThread = transaction.getCreationThread();
            lock (aliveTransactions)
            {
                eventsManager.Unregister(transaction, "AfterCommit", new EventHandler(transaction_AfterCommit_Data));
                if (lazyLoadingTransactionsByThread.ContainsKey(transactionCreationThread))
                {
                    LazyLoadingTransaction transactionToCheck = null;
                    Stack<LazyLoadingTransaction> transactionStack = lazyLoadingTransactionsByThread[transactionCreationThread];
                    while (transactionStack.Count > 0)
                    {
                        transactionToCheck = transactionStack.Peek();
                        if (transactionToCheck == null)
                        {
                            break;
                        }
                        if (transactionToCheck != transaction
                            && !transactionToCheck.IsObsolete)
                        {
                            break;
                        }
                        transactionStack.Pop();
                    }
                    if (transactionStack.Count == 0)
                    {
                        lazyLoadingTransactionsByThread.Remove(transactionCreationThread);
                        mustReleaseLazyLoadingLock = true;
                    }
                }
            }
            if (mustReleaseLazyLoadingLock)
            {
                lockManager.releaseLazyLoadingLock(transactionCreationThread);
            }
        }

        #endregion

        #region Definition of the Transaction creation behaviours
        /// <summary>
        /// It authorizes the creation of a new data Transaction
        /// if and only if there is no alive one in the current Thread
        /// </summary>
        protected void authorizationForNewDataTransaction()
        {
            // Checks every kind of transaction, so a data transaction can never nest inside
            // anything else on its thread.
            BaseTransaction transaction;
            if ((transaction = GetCurrentDataTransaction()) == null)
            {
                if ((transaction = GetCurrentReadingTransaction()) == null)
                {
                    if ((transaction = GetCurrentWritingTransaction()) == null)
                    {
                        transaction = GetCurrentLazyLoadingTransaction();
                    }
                }
            }
            // The message names the thread and the first blocking transaction found, checked in
            // the order data, reading, writing, lazy-loading.
            if (transaction != null)
            {
                throw new ArgumentException("Cannot create a new data Transaction"
                                            + " in the Thread '" + Thread.CurrentThread.Name
                                            + " [" + Thread.CurrentThread.ManagedThreadId + "]'"
                                            + " because it still contains an alive Transaction: "
                                            + transaction);
            }
        }

        /// <summary>
        /// It authorizes the creation of a new reading Transaction
        /// if and only if there is no alive one in the current Thread
        /// </summary>
        protected void authorizationForNewReadingTransaction()
        {
            BaseTransaction transaction;
            if ((transaction = GetCurrentDataTransaction()) == null)
            {
                transaction = GetCurrentLazyLoadingTransaction();
            }
            if (transaction != null)
            {
                throw new ArgumentException("Cannot create a new reading Transaction"
                                            + " in the Thread '" + Thread.CurrentThread.Name
                                            + " [" + Thread.CurrentThread.ManagedThreadId + "]'"
                                            + " because it still contains an alive Transaction: "
                                            + transaction);
            }
        }

        /// <summary>
        /// It authorizes the creation of a new writing Transaction
        /// if and only if there is no alive one in the current Thread
        /// </summary>
        protected void authorizationForNewWritingTransaction()
        {
            // A current reading transaction blocks this, so a thread cannot open a writing
            // transaction from inside a reading one. Writing is not checked, which lets writing
            // transactions nest.
            BaseTransaction transaction;
            if ((transaction = GetCurrentDataTransaction()) == null)
            {
                if ((transaction = GetCurrentReadingTransaction()) == null)
                {
                    transaction = GetCurrentLazyLoadingTransaction();
                }
            }
            if (transaction != null)
            {
                throw new ArgumentException("Cannot create a new writing Transaction"
                                            + " in the Thread '" + Thread.CurrentThread.Name
                                            + " [" + Thread.CurrentThread.ManagedThreadId + "]'"
                                            + " because it still contains an alive Transaction: "
                                            + transaction);
            }
        }

        /// <summary>
        /// Returns the data Transaction belonging to the current Thread if there is any, and null otherwise.
        /// </summary>
        public BaseTransaction GetCurrentDataTransaction()
        {
            // Only the calling thread's entry is consulted; a transaction created on another
            // thread is not visible here.
            BaseTransaction transaction;
            lock (aliveTransactions)
            {
                if (transactionsByThreads.TryGetValue(Thread.CurrentThread, out transaction))
                {
                    return transaction;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the reading Transaction belonging to the current Thread if there is any, and null otherwise.
        /// </summary>
        public ReadingNoConstraintsTransaction GetCurrentReadingTransaction()
        {
            Stack<ReadingNoConstraintsTransaction> transactionStack;
            lock (aliveTransactions)
            {
                // Returns the top of the stack, which is the most recently created reading
                // transaction not yet swept by DestroyReadingTransaction.
                if (readingTransactionsByThread.TryGetValue(Thread.CurrentThread, out transactionStack))
                {
                    return transactionStack.Peek(); ;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the writing Transaction belonging to the current Thread if there is any, and null otherwise.
        /// </summary>
        public WritingNoConstraintsTransaction GetCurrentWritingTransaction()
        {
            Stack<WritingNoConstraintsTransaction> transactionStack;
            lock (aliveTransactions)
            {
                if (writingTransactionsByThread.TryGetValue(Thread.CurrentThread, out transactionStack))
                {
                    return transactionStack.Peek(); ;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the lazy loading Transaction belonging to the current Thread if there is any, and null otherwise.
        /// </summary>
        public LazyLoadingTransaction GetCurrentLazyLoadingTransaction()
        {
            Stack<LazyLoadingTransaction> transactionStack;
            lock (aliveTransactions)
            {
                if (lazyLoadingTransactionsByThread.TryGetValue(Thread.CurrentThread, out transactionStack))
                {
                    return transactionStack.Peek(); ;
                }
            }
            return null;
        }

        /// <summary>
        /// Authorizes the release of the writing lock only if there is not anymore 
        /// another writing transaction alive on the same Thread.
        /// </summary>
        internal bool CanReleaseWritingLock(WritingNoConstraintsTransaction transaction, Thread creationThread)
        {
            Stack<WritingNoConstraintsTransaction> transactionStack;
            lock (aliveTransactions)
            {
                if (writingTransactionsByThread.TryGetValue(creationThread, out transactionStack))
                {
                    // True only when the stack holds nothing besides this transaction. Examples:
                    // {T} gives 1 == 1, true; {S, T} gives 2 == 1, false; {S} without T gives 1 ==
                    // 0, false. A thread with no stack returns true.
                    return transactionStack.Count == (transactionStack.Contains(transaction) ? 1 : 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Authorizes the release of the reading lock only if there is not anymore 
        /// another reading transaction alive on the same Thread.
        /// </summary>
        internal bool CanReleaseReadingLock(ReadingNoConstraintsTransaction transaction, Thread creationThread)
        {
            Stack<ReadingNoConstraintsTransaction> transactionStack;
            lock (aliveTransactions)
            {
                if (readingTransactionsByThread.TryGetValue(creationThread, out transactionStack))
                {
                    // Applies the same rule as CanReleaseWritingLock to the reading stack.
                    return transactionStack.Count == (transactionStack.Contains(transaction) ? 1 : 0);
                }
            }
            return true;
        }
        #endregion

        #region Critical Sections
        /// <summary>
        /// Blocks until the token count equals the caller's own (1 when useToken says the caller
        /// holds one, otherwise 0), or throws TimeoutException after timeOut milliseconds. A
        /// timeOut of 0 waits without limit. Each call must be paired with CriticalSectionExit.
        /// </summary>
        public void CriticalSectionEnter(bool useToken, int timeOut)
        {
            // Splits milliseconds into minutes, seconds and milliseconds; for example, 125500
            // gives 2 min, 5 s, 500 ms.
            TimeSpan timeSpanOut = new TimeSpan(0, 0,
                                            timeOut/60000 % 60,
                                            timeOut/1000 % 60,
                                            timeOut % 1000);
            DateTime dtStart = DateTime.Now;

            lock (threadsInCriticalSection)
            {
                // The thread is registered before waiting, which makes canCreateTransaction refuse
                // new tokens, so the count can only fall.
                threadsInCriticalSection.Add(Thread.CurrentThread);
            }
            try
            {
                // Re-checked after each Set from restoreToken or after each one-second poll, since
                // one Set wakes only one waiter.
                while (semaphore != (useToken ? 1 : 0))
                {
                    if (timeOut != 0 && DateTime.Now.Subtract(dtStart) > timeSpanOut)
                    {
                        throw new TimeoutException();
                    }
                    waitTokenHandle.WaitOne(1000);
                }
            }
            catch (TimeoutException)
            {
                // Leaves the section on timeout, so other threads are no longer blocked from
                // taking tokens.
                CriticalSectionExit();
                throw;
            }
        }

        /// <summary>
        /// Removes only the calling thread; any other thread still in the section keeps new tokens
        /// blocked.
        /// </summary>
        public void CriticalSectionExit()
        {
            lock (threadsInCriticalSection)
            {
                threadsInCriticalSection.Remove(Thread.CurrentThread);
            }
        }

        public void CheckLockers()
        {
        }
        #endregion

        /// <summary>
        /// Registers a data transaction: adds it to the sorted alive list, maps its thread to it,
        /// and subscribes the commit and rollback handlers that later return its token.
        /// </summary>
        protected void initDataTransaction(BaseTransaction transaction)
        {
            lock (aliveTransactions)
            {
                aliveTransactions.Add(transaction);
                aliveTransactions.Sort();

                Thread transactionCreationThread = transaction.getCreationThread();
                // An unnamed thread still works; the warning only puts its ManagedThreadId into
                // the log.
                if (string.IsNullOrEmpty(transactionCreationThread.Name))
                {
                    Log.Warning(transaction.ToString() + " belongs to an unnamed thread (#" + transactionCreationThread.ManagedThreadId + ")");
                }
                transactionsByThreads[transactionCreationThread] = transaction;
            }
            // Subscribed outside the lock; these handlers take the lock themselves later, in
            // transaction_Ended.
            transaction.Committed += new EventHandler(transaction_Committed_Data);
            transaction.Rollbacked += new EventHandler(transaction_Rollbacked_Data);

            transaction.AfterCommit += new EventHandler(transaction_AfterCommit_Data);
        }

        /// <summary>
        /// TransactionBegin is raised, with the new transaction as sender, before the forwarding
        /// handlers are attached.
        /// </summary>
        protected void registerTransactionEvents(BaseTransaction transaction)
        {
            if (TransactionBegin != null)
                TransactionBegin(transaction, EventArgs.Empty);
            // Each handler relays the transaction's own event to the matching factory-level event
            // and keeps the transaction as sender.
            transaction.BeforeCommit += new EventHandler(transaction_BeforeCommit);
            transaction.Rollbacked += new EventHandler(transaction_Rollbacked);
            transaction.AfterCommit += new EventHandler(transaction_AfterCommit);
        }

        private void transaction_AfterCommit(object sender, EventArgs e)
        {
            if (AfterTransactionCommit != null)
                AfterTransactionCommit(sender, e);
        }

        private void transaction_Rollbacked(object sender, EventArgs e)
        {
            if (AfterTransactionRollback != null)
                AfterTransactionRollback(sender, e);
        }

        private void transaction_BeforeCommit(object sender, EventArgs e)
        {
            if (BeforeTransactionCommit != null)
                BeforeTransactionCommit(sender, e);
        }

        /// <summary>
        /// Detaches itself from the transaction's AfterCommit, so each subscription runs at most
        /// once.
        /// </summary>
        internal void transaction_AfterCommit_Data(object sender, EventArgs e)
        {
            BaseTransaction transaction = (BaseTransaction)sender;
            transaction.AfterCommit -= new EventHandler(transaction_AfterCommit_Data);
        }

        /// <summary>
        /// A commit ends every priority the thread held over others, so those threads can take
        /// tokens again. A rollback leaves the priorities in place.
        /// </summary>
        private void transaction_Committed_Data(object sender, EventArgs e)
        {
            Thread transactionCreationThread = ((BaseTransaction)sender).getCreationThread();
            lock (threadsPriorities)
            {
                threadsPriorities.Remove(transactionCreationThread);
            }

            transaction_Ended((BaseTransaction)sender);
        }

        private void transaction_Rollbacked_Data(object sender, EventArgs e)
        {
            transaction_Ended((BaseTransaction)sender);
        }

        /// <summary>
        /// Common end of a data transaction. It unsubscribes first so that a second end event is
        /// not handled, returns the token, drops the transaction, then disposes the managers that
        /// no longer have an older alive transaction.
        /// </summary>
        private void transaction_Ended(BaseTransaction transaction)
        {
            transaction.Committed -= new EventHandler(transaction_Committed_Data);
            transaction.Rollbacked -= new EventHandler(transaction_Rollbacked_Data);

            restoreToken();
            List<IDisposable> obsoletManagers;
            lock (aliveTransactions)
            {
                aliveTransactions.Remove(transaction);
                transactionsByThreads.Remove(transaction.getCreationThread());
                // Collected under the lock but disposed after leaving it, so Dispose calls never
                // run while aliveTransactions is held.
                obsoletManagers = getObsoleteManagers();
            }

            foreach (IDisposable obsoletManager in obsoletManagers)
            {
                obsoletManager.Dispose();
            }
        }

        /// <summary>
        /// Loops until a token is granted. Each wait lasts one second per alive transaction, for
        /// example 3000 ms with three alive. After being signalled, it checks each alive
        /// transaction's thread and drops priorities of dead threads before retrying.
        /// </summary>
        protected void getToken()
        {
            while (!tryToGetToken())
            {
                if (waitTokenHandle.WaitOne(1000 * aliveTransactions.Count, false))
                {
                    List<BaseTransaction> transactionsCopy;
                    lock (aliveTransactions)
                    {
                        // Copied so that checkThreadIsAlive runs without holding the lock.
                        transactionsCopy = new List<BaseTransaction>(aliveTransactions);
                    }

                    foreach (BaseTransaction aliveTransaction in transactionsCopy)
                    {
                        aliveTransaction.checkThreadIsAlive();
                    }

                    cleanObsoletePriorities();
                }
            }
        }

        /// <summary>
        /// Refuses while any thread is in a critical section or the caller is listed as lower
        /// priority; otherwise grants only while the count is below AllowedNumberOfThreads.
        /// </summary>
        private bool tryToGetToken()
        {
            lock (semaphoreLocker)
            {
                if (!canCreateTransaction(Thread.CurrentThread))
                {
                    return false;
                }
                if (semaphore < AllowedNumberOfThreads)
                {
                    semaphore++;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lowers the count and wakes one waiter in getToken or CriticalSectionEnter.
        /// </summary>
        private void restoreToken()
        {
            lock (semaphoreLocker)
            {
                semaphore--;
                waitTokenHandle.Set();
            }
        }

        /// <summary>
        /// Records that highPriority precedes lowPriority, so canCreateTransaction refuses tokens
        /// to lowPriority until highPriority's data transaction commits. Returns false if
        /// lowPriority already precedes highPriority directly or transitively, so no cycle forms.
        /// Example: after A over B and B over C, registerPriority(C, A) returns false.
        /// </summary>
        internal bool registerPriority(Thread highPriority, Thread lowPriority)
        {
            lock (threadsPriorities)
            {
                if (takesPrecedenceOver(lowPriority, highPriority))
                {
                    return false;
                }
                if (!threadsPriorities.ContainsKey(highPriority))
                {
                    threadsPriorities.Add(highPriority, new IndexedCollection<Thread>());
                }
                threadsPriorities[highPriority].Add(lowPriority);
            }
            return true;
        }

        /// <summary>
        /// Iterates copies of the keys and the lists so entries can be removed mid-loop. A dead
        /// high-priority thread loses its whole entry, and dead low-priority threads are dropped
        /// from the lists.
        /// </summary>
        private void cleanObsoletePriorities()
        {
            lock (threadsPriorities)
            {
                foreach (Thread highPriority in new List<Thread>(threadsPriorities.Keys))
                {
                    if (!highPriority.IsAlive)
                    {
                        threadsPriorities.Remove(highPriority);
                        continue;
                    }
                    foreach (Thread lowPriority in new List<Thread>(threadsPriorities[highPriority]))
                    {
                        if (!lowPriority.IsAlive)
                        {
                            threadsPriorities[highPriority].Remove(lowPriority);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search over the priority graph, which ends because registerPriority never
        /// adds an edge that closes a cycle. The nested lock is reentrant on the same thread.
        /// </summary>
        private bool takesPrecedenceOver(Thread highPriorityThread, Thread lowPriorityThread)
        {
            IndexedCollection<Thread> orderedLowPriorityThreads;
            lock (threadsPriorities)
            {
                if (threadsPriorities.TryGetValue(highPriorityThread, out orderedLowPriorityThreads))
                {
                    if (orderedLowPriorityThreads.Contains(lowPriorityThread))
                    {
                        return true;
                    }
                    foreach (Thread threadToCheck in orderedLowPriorityThreads)
                    {
                        if (takesPrecedenceOver(threadToCheck, lowPriorityThread))
                        {
                            return true;
                        }
                    }
                    return orderedLowPriorityThreads.Contains(lowPriorityThread);
                }
            }
            return false;
        }

        /// <summary>
        /// The critical-section check comes first. Then a thread listed as lower priority under any
        /// entry is refused, whether or not the higher thread is running.
        /// </summary>
        private bool canCreateTransaction(Thread thread)
        {
            lock (threadsInCriticalSection)
            {
                if (threadsInCriticalSection.Count > 0)
                {
                    return false;
                }
            }
            lock (threadsPriorities)
            {
                foreach (IndexedCollection<Thread> lowPriorityThreads in threadsPriorities.Values)
                {
                    if (lowPriorityThreads.Contains(thread))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Disposes the manager at once when no alive transaction has a timestamp at or below the
        /// given one; otherwise it is deferred until transaction_Ended. Example: with the oldest
        /// alive stamp at 100, stamp 120 is deferred and stamp 90 is disposed now.
        /// </summary>
        internal void registerForGarbageCollector(ResourceManager managerToDispose, long writtingTransactionTimeStamp)
        {
            if (hasOlderAliveTransactions(writtingTransactionTimeStamp))
            {
                lock (aliveTransactions)
                {
                    aliveManagers[managerToDispose] = writtingTransactionTimeStamp;
                }
            }
            else
            {
                managerToDispose.Dispose();
            }
        }

        /// <summary>
        /// Runs inside the lock held by transaction_Ended. Removes and returns each deferred
        /// manager whose timestamp is now older than the oldest alive transaction.
        /// </summary>
        private List<IDisposable> getObsoleteManagers()
        {
            List<IDisposable> obsoleteManagers = new List<IDisposable>();
            foreach (IDisposable manager in new List<IDisposable>(aliveManagers.Keys))
            {
                if (!hasOlderAliveTransactions(aliveManagers[manager]))
                {
                    obsoleteManagers.Add(manager);
                    aliveManagers.Remove(manager);
                }
            }
            cleanObsoletePriorities();
            return obsoleteManagers;
        }

        /// <summary>
        /// Returns false on an empty list, and an alive transaction with an equal timestamp counts
        /// as older. Only element 0 is read, relying on the sort in initDataTransaction.
        /// </summary>
        private bool hasOlderAliveTransactions(long transactionTimeStamp)
        {
            lock (aliveTransactions)
            {
                if (aliveTransactions.Count == 0)
                {
                    return false;
                }
                if (aliveTransactions[0].TimeStamp > transactionTimeStamp)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The finalizer passes false, and Dispose(false) releases nothing, so cleanup happens only
        /// through an explicit Dispose.
        /// </summary>
        ~BaseTransactionFactory()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the owned helpers, the pending managers and the alive transactions. The alive
        /// list is iterated through a copy, so the loop is unaffected if disposing a transaction
        /// changes it.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                eventsManager.Dispose();
                if (lockManager != null)
                {
                    lockManager.Dispose();
                }
                foreach (IDisposable manager in aliveManagers.Keys)
                {
                    manager.Dispose();
                }
                aliveManagers.Clear();
                waitingToBeOldestTransactions.Clear();
                lock (aliveTransactions)
                {
                    foreach (BaseTransaction transaction in new List<BaseTransaction>(aliveTransactions))
                    {
                        transaction.Dispose();
                    }
                    aliveTransactions.Clear();
                }
                transactionsByThreads.Clear();
                threadsPriorities.Clear();
                threadsInCriticalSection.Dispose();
                waitTokenHandle.Close();
            }
        }
    }
}
