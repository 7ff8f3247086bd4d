/*
 * A transaction routes resource reads and writes through a shared LockManager, records what it
 * edited, and ends by commit or rollback. After that it is obsolete, and most further access
 * throws. Each instance takes a process-wide increasing timestamp when built; that value orders
 * transactions, defines equality and names the creating thread. When a lock request must wait,
 * waitFor records the awaited transaction, refuses waits that would close a cycle, and blocks on
 * that transaction's end handle, which tagAsObsolete signals. NoConstraintsTransaction takes a
 * global lock in its constructor and then works on committed content directly. When InvolvesSQL
 * holds and the factory has a database, that database is told to begin, commit or roll back
 * alongside.
 */
using System;
using System.Threading;
using Norrizo.Tools.Common;
using System.Diagnostics;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.Multithreading
{
    /// <summary>
    /// Base class for transactions in Dseta. From a transaction you request resources.
    /// </summary>
    [DebuggerDisplay("{this}, {editedResources.Count} modified objects.")]
    public abstract class BaseTransaction : IComparable, IDisposable
    {
        /// <summary>
        /// Begin returns false once the nesting count passes this value, so at most 128 nested
        /// Begin calls report success.
        /// </summary>
        private const int maxStackDepth = 128;

		/// <summary>
		/// Caller-owned key/value store; nothing in this class reads or writes it.
		/// </summary>
		public Dictionary<string, object> Tags = new Dictionary<string, object>();

        protected readonly LockManager lockManager = null;
        protected readonly BaseTransactionFactory transactionFactory;
        public readonly DataSource DataSource;

        ///	<summary>
        ///	A simple timestamp allowing to order transactions.
        ///	</summary>
        private static long transactionsCount = 0;

        /// <summary>
        /// Serializes the increment in initTimeStamp, so transactions built at the same moment on
        /// different threads never share a timestamp.
        /// </summary>
        private static object transactionsCountLock = new object();

        /// <summary>
        /// Identity of the transaction: Equals, GetHashCode, the comparison operators and ToString
        /// all use only this value.
        /// </summary>
        private long timeStamp;

        /// <summary>
        /// Filled by GetContent with editable set, by SetContent and by WritingRequest; HasEdited
        /// and hasEditedSomething query it, and Dispose clears it.
        /// </summary>
        [CLSCompliant(false)]
        protected IndexedCollection<TransactionalResource> editedResources = new IndexedCollection<TransactionalResource>();

        /// <summary>
        /// Filled only through registerEditedListOrDictionary; in this class it is only counted, by
        /// hasEditedSomething, and cleared on Dispose.
        /// </summary>
        private IndexedCollection<object> editedListsAndDictionnaries = new IndexedCollection<object>();

        /// <summary>
        /// Set in initTimeStamp to the constructing thread. IsObsolete and checkThreadIsAlive treat
        /// its death as the end of the transaction, and the lock manager keys global locks by it.
        /// </summary>
        protected Thread creationThread;

        /// <summary>
        /// Tells whether the transaction is obsolete (commited or rollbacked)
        /// </summary>
        private bool isObsolete;



        /// <summary>
        /// While true, GetContent and SetContent skip both the lock manager and the obsolete check
        /// and act on committed content directly; Rollback clears it.
        /// </summary>
        protected bool inGlobalLock;

        /// <summary>
        /// Signalled by tagAsObsolete; transactions blocked in waitFor on this one wait on it. As
        /// an AutoResetEvent, each Set releases one waiting thread.
        /// </summary>
        private readonly EventWaitHandle endedWaitHandle = new AutoResetEvent(false);
        /// <summary>
        /// The transaction this one is blocked on, or null; canWaitFor follows the chain of these
        /// links to detect cycles. Read and written under waitingLock.
        /// </summary>
        private BaseTransaction transactionToWaitFor;
        /// <summary>
        /// Static, so one lock guards the wait links of every transaction, which keeps the cycle
        /// walk consistent while links change.
        /// </summary>
        private static object waitingLock = new object();
        private int depth = 0;

        #region public events

        public event EventHandler Rollbacked;
        public event EventHandler BeforeCommit;
        public event EventHandler Committed;
        public event EventHandler AfterCommit;

        #endregion

        public long TimeStamp
        {
            get { return timeStamp; }
        }

        /// <summary>
        /// This getter has a side effect: if the creating thread has ended, it marks the
        /// transaction obsolete and signals its end handle. It does not roll back;
        /// checkThreadIsAlive does that.
        /// </summary>
        public bool IsObsolete
        {
            get
            {
                // We destroy the transaction if its creation thread has been stopped
                if (isObsolete == false && creationThread.IsAlive == false)
                    tagAsObsolete();
                return isObsolete;
            }
        }

        public bool IsInGlobalLock
        {
            get
            {
                return inGlobalLock;
            }
            protected set
            {
                inGlobalLock = value;
            }
        }

        public abstract bool IsReadonly { get; }

        public abstract bool InvolvesSQL { get; }

        public BaseTransactionFactory Factory
        {
            get { return transactionFactory; }
        }

        public abstract bool ReadingContextCohabitation { get; }







        /// <summary>
        /// Performs the global lock in the case of a NoConstraintsTransaction.
        /// </summary>
        public abstract void PerformGlobalLock();


        public abstract void CheckConstraints();

        public abstract bool PerformCheckConstraints { get; }



        /// <summary>
        /// Goes through the IsObsolete property, so a transaction whose thread has ended is
        /// reported, and tagged, obsolete here too.
        /// </summary>
        public static bool IsNullOrObsolete(BaseTransaction transaction)
        {
            return transaction == null || transaction.IsObsolete;
        }




        /// <summary>
        /// initTimeStamp runs first so the timestamp and creation thread exist before anything
        /// else. InvolvesSQL is abstract and is called from the base constructor, so a subclass
        /// override runs before the subclass constructor body.
        /// </summary>
        protected BaseTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource)
        {
            initTimeStamp();

            this.lockManager = lockManager;
            this.transactionFactory = factory;
            this.DataSource = dataSource;
            if (InvolvesSQL && transactionFactory.Database != null)
                transactionFactory.Database.BeginTransaction(this);
        }

        /// <summary>
        /// A readonly transaction rejects editable requests before either path. In a global lock
        /// the committed content comes back without locking or any obsolete check. Otherwise the
        /// lock manager obtains it, retrying after waits, and an editable request is recorded as an
        /// edit.
        /// </summary>
        public virtual ICloneable GetContent(bool editable, TransactionalResource resource)
        {
            if (editable && IsReadonly)
                throw new ArgumentException("Cannot edit resources in a readonly transaction.");
            if (inGlobalLock)
            {
                return resource.GetCommittedContent();
            }
            else
            {
                if (isObsolete)
                    throw new ObsoleteTransactionException(this, "Cannot get the content of the '" + resource.ToString() + "' resource in an obsolete transaction.");
                ICloneable returnedValue = lockManager.getContent(editable, resource, this);
                if (editable)
                    registerEditedResource(resource);
                return returnedValue;
            }
        }

        /// <summary>
        /// Same split as GetContent: in a global lock the committed content is replaced at once;
        /// otherwise the lock manager takes the write lock and stores the content, and the resource
        /// is recorded as edited.
        /// </summary>
        public virtual void SetContent(TransactionalResource resource, ICloneable content)
        {
            if (IsReadonly)
                throw new ArgumentException("Cannot edit resources in a readonly transaction.");
            if (inGlobalLock)
            {
                resource.SetCommittedContent(content, this);
            }
            else
            {
                if (isObsolete)
                    throw new ObsoleteTransactionException(this, "Cannot set the content of the '" + resource.ToString() + "' resource in an obsolete transaction.");
                lockManager.setContent(resource, content, this);
                registerEditedResource(resource);
            }
        }

        protected ICloneable getCommittedContent(TransactionalResource resource)
        {
            return resource.GetCommittedContent();
        }

        protected void setCommittedContent(TransactionalResource resource, ICloneable newValue)
        {
            resource.SetCommittedContent(newValue, this);
        }

        /// <summary>
        /// The resource's data source must match this transaction's. The edit is recorded only
        /// after the lock manager grants the lock, because a refused request throws first.
        /// </summary>
        public virtual void WritingRequest(TransactionalResource resource)
        {
            if (isObsolete)
                throw new ObsoleteTransactionException(this, "Cannot edit the resource '" + resource.ToString() + "' in an obsolete transaction.");
            checkDataSource(resource);
            lockManager.writingRequest(resource, this);
            registerEditedResource(resource);
        }

        public virtual void ReadingRequest(TransactionalResource resource)
        {
            if (isObsolete)
                throw new ObsoleteTransactionException(this, "Cannot read the resource '" + resource.ToString() + "' in an obsolete transaction.");
            checkDataSource(resource);
            lockManager.readingRequest(resource, this);
        }

        protected void checkDataSource(TransactionalResource resource)
        {
            // object.Equals is used, so two null data sources count as the same.
            if (!object.Equals(resource.DataSource, this.DataSource))
            {
                throw new ArgumentException(string.Format("Cannot access the resource '{0}' in {1}: the data source must be the same.", resource.ToString(), ToString()));
            }
        }


        private void registerEditedResource(TransactionalResource resource)
        {
            editedResources.Add(resource);
        }

        internal void registerEditedListOrDictionary(object listOrDico)
        {
            editedListsAndDictionnaries.Add(listOrDico);
        }

        public bool HasEdited(TransactionalResource resource)
        {
            return editedResources.Contains(resource);
        }

        protected bool hasEditedSomething()
        {
            return editedResources.Count > 0 || editedListsAndDictionnaries.Count > 0;
        }

        /// <summary>
        /// First registers the wait, which throws on a cycle. Then it checks whether the awaited
        /// transaction has already ended; if not, it blocks on that transaction's end handle for up
        /// to timeOut milliseconds and checks again. The link is cleared only once the awaited
        /// transaction is null or obsolete, so after a timeout it stays for the next cycle check.
        /// </summary>
        internal void waitFor(BaseTransaction transactionToWaitFor, object lockedResource, int timeOut)
        {
            registerTransactionToWaitFor(lockedResource, transactionToWaitFor);

            Log.CodeDebug("[WAIT] " + this + " must wait for " + transactionToWaitFor);

            bool waitForEnd;
            lock (waitingLock)
            {
                waitForEnd = IsNullOrObsolete(this.transactionToWaitFor);
            }
            if (!waitForEnd)
            {
                this.transactionToWaitFor.endedWaitHandle.WaitOne(timeOut, false);
                waitForEnd = IsNullOrObsolete(this.transactionToWaitFor);
            }
            if (waitForEnd)
            {
                lock (waitingLock)
                {
                    this.transactionToWaitFor = null;
                }
            }
        }

        /// <summary>
        /// Under waitingLock, either stores the wait link and passes both creation threads to the
        /// factory's registerPriority, or throws if the wait would close a cycle.
        /// </summary>
        private void registerTransactionToWaitFor(object lockedResource, BaseTransaction transactionToWait)
        {
            lock (waitingLock)
            {
                if (canWaitFor(transactionToWait))
                {
                    this.transactionToWaitFor = transactionToWait;
                    transactionFactory.registerPriority(transactionToWait.creationThread, this.creationThread);
                }
                else
                {
                    throw new ObsoleteTransactionException(lockedResource, this, transactionToWait, "A cycle has been detected in waiting transactions.");
                }
            }
        }

        /// <summary>
        /// Follows the wait links starting at the candidate and returns false if they lead back
        /// here. Example: A waits for B and B waits for C; when C asks to wait for A, the walk sees
        /// A's link to B, then B's link to C, which equals C, so the result is false.
        /// </summary>
        private bool canWaitFor(BaseTransaction transactionToWaitFor)
        {
            if (transactionToWaitFor.transactionToWaitFor == null)
                return true;
            if (transactionToWaitFor.transactionToWaitFor.Equals(this))
                return false;
            return canWaitFor(transactionToWaitFor.transactionToWaitFor);
        }

        /// <summary>
        /// Repeated calls are no-ops once obsolete. The lock manager rolls back first; Rollbacked
        /// then fires while the transaction is not yet tagged obsolete. Tagging then wakes waiters,
        /// and the database rollback comes last.
        /// </summary>
        public virtual void Rollback()
        {
            if (isObsolete == true)
                return;

            lockManager.rollback(this);
            inGlobalLock = false;

            if (Rollbacked!=null)
            {
                Rollbacked(this, EventArgs.Empty);
            }

            tagAsObsolete();

            if (InvolvesSQL && transactionFactory.Database != null)
                transactionFactory.Database.RollBackTransaction(this);
        }

        /// <summary>
        /// Unlike Rollback, committing an obsolete transaction throws. BeforeCommit fires before
        /// any waiting. The transaction then waits until no other thread holds a global lock, and
        /// commits under lockerObject, which LockManager.commit needs its caller to hold.
        /// </summary>
        public virtual void Commit()
        {
            if (isObsolete == true)
                throw new ObsoleteTransactionException(this, "Cannot commit an obsolete transaction.");

            sendBeforeCommitEvent();

            lockManager.waitForGlobalLockThreads(this, creationThread);


            lock (LockManager.lockerObject)
            {
                lockManager.commit(this);
                sendCommittedEvent();
            }

            tagAsObsolete();

            sendAfterCommitEvent();

            if (InvolvesSQL && transactionFactory.Database != null)
                transactionFactory.Database.CommitTransaction(this);
        }

        protected void sendBeforeCommitEvent()
        {
            if (BeforeCommit != null)
            {
                BeforeCommit(this, EventArgs.Empty);
            }
        }

        protected void sendCommittedEvent()
        {
            if (Committed != null)
            {
                Committed(this, EventArgs.Empty);
            }
        }

        protected virtual void sendAfterCommitEvent()
        {
            if (AfterCommit != null)
            {
                AfterCommit(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// After rolling back, waits in 2000 ms slices until the other transaction ends. Each slice
        /// registers the wait again, so a cycle throws ObsoleteTransactionException.
        /// </summary>
        public void RollbackAndWait(BaseTransaction transactionToWait)
        {
            Rollback();
            while (!IsNullOrObsolete(transactionToWait))
            {
                waitFor(transactionToWait, null, 2000);
            }
        }

        /// <summary>
        /// Besides setting the flag, signals the end handle, waking a transaction blocked in
        /// waitFor on this one.
        /// </summary>
        protected void tagAsObsolete()
        {
            isObsolete = true;
            endedWaitHandle.Set();
        }

        /// <summary>
        /// The count rises even when false is returned, so every Begin needs a matching End.
        /// Example: the 129th nested call makes depth 129 and returns false.
        /// </summary>
        public bool Begin()
        {
            depth++;
            if (depth > maxStackDepth)
                return false;
            return true;
        }

        public void End()
        {
            // A count below zero is only logged, not prevented.
            depth--;
            if (depth<0)
                Log.CodeError("levelTransaction.depth < 0");
        }

        public int Depth
        {
            get { return depth; }
        }

        /// <summary>
        /// Unlike the IsObsolete getter, this performs a full Rollback when the creating thread has
        /// ended.
        /// </summary>
        internal void checkThreadIsAlive()
        {
            if (!creationThread.IsAlive && !isObsolete)
                this.Rollback();
        }

        /// <summary>
        /// If the increment overflows into negative values, the counter restarts at 0. The thread
        /// is named only after timeStamp is set, so an unnamed thread gets a name such as
        /// "Transaction 5".
        /// </summary>
        private void initTimeStamp()
        {
            lock (transactionsCountLock)
            {
                transactionsCount++;
                if (transactionsCount < 0)
                {
                    transactionsCount = 0;
                }
                this.timeStamp = transactionsCount;
                creationThread = Thread.CurrentThread;
                if (creationThread.Name == null)
                    creationThread.Name = ToString();
                isObsolete = false;
            }
        }

        internal Thread getCreationThread()
        {
            return creationThread;
        }

        #region comparisions

        /// <summary>
        /// A null or obsolete left side is never greater; a live left side beats a null or obsolete
        /// right side; two live transactions compare by timestamp. Example: live t1 with timestamp
        /// 7 against obsolete t2 with timestamp 9 gives true.
        /// </summary>
        public static bool operator >(BaseTransaction t1, BaseTransaction t2)
        {
            if (t1 == null || t1.isObsolete)
                return false;
            if (t2 == null || t2.isObsolete)
                return true;
            return t1.timeStamp > t2.timeStamp;
        }

        public static bool operator <(BaseTransaction t1, BaseTransaction t2)
        {
            return t2 > t1;
        }

        /// <summary>
        /// Two obsolete transactions compare as 0, as do two live ones with equal timestamps.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is BaseTransaction)
            {
                BaseTransaction transaction = (BaseTransaction)obj;
                if (this < transaction)
                    return -1;
                else if (this > transaction)
                    return 1;
                else
                    return 0;
            }
            else
            {
                throw new ArgumentException("The object to compare must be a Transaction");
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is BaseTransaction)
                return timeStamp == ((BaseTransaction)obj).timeStamp;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return (int)timeStamp;
        }

        #endregion

        public override string ToString()
        {
            string returnValue = "Transaction " + timeStamp;
            if (isObsolete)
                returnValue = "[obsolete]" + returnValue;
            return returnValue;
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose(true) rolls back, which does nothing if already obsolete. It then clears the
        /// edit records and detaches the Committed, Rollbacked and AfterCommit handlers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Rollback();
                editedResources.Clear();
                editedListsAndDictionnaries.Clear();
                Committed = null;
                Rollbacked = null;
                AfterCommit = null;
            }
        }

        /// <summary>
        /// Dispose(false) does nothing in this class.
        /// </summary>
        ~BaseTransaction()
        {
            Dispose(false);
        }
        #endregion

    }

    /// <summary>
    /// Takes a global lock at construction through the subclass's PerformGlobalLock. It then reads
    /// and writes committed content directly, with no constraint checking and no reading locks.
    /// </summary>
    public abstract class NoConstraintsTransaction : BaseTransaction
    {

        public static bool UseToken
        {
            get { return false; }
        }

        /// <summary>
        /// Creates a transaction that doesn't request for the check of constraints on commit and doesn't use a
        /// get-release principle, but does a single lock.
        /// </summary>
        protected NoConstraintsTransaction(LockManager lockManager, BaseTransactionFactory factory, DataSource dataSource)
            : base(lockManager, factory, dataSource)
        {
            // A virtual call from the constructor, so the subclass override runs before the
            // subclass constructor body.
            PerformGlobalLock();
        }

        /// <summary>
        /// Requests the given resource as editable and sets its committed content.
        /// Doesn't launch any constraints checking in case of early release of resource.
        /// </summary>
        /// <param name="resource">Resource that's requested by the transaction.</param>
        /// <param name="content">New content of the resource.</param>
        public override void SetContent(TransactionalResource resource, ICloneable content)
        {
            // Takes the per-resource write lock, then overwrites committed content at once,
            // instead of using the lock manager's setContent.
            WritingRequest(resource);
            setCommittedContent(resource, content);
        }

        /// <summary>
        /// Requests the given resource as editable or not and returns its content.
        /// If the resource is released early after use, doesn't launch any constraints checking.
        /// </summary>
        /// <param name="editable">True if the resource must be requested as editable.</param>
        /// <param name="resource">Resource that's requested by the transaction.</param>
        /// <returns>Content of the current resource committed value.</returns>
        public override ICloneable GetContent(bool editable, TransactionalResource resource)
        {
            // Read access takes no per-resource lock; only editable access first takes the write
            // lock.
            if (editable)
                WritingRequest(resource);
            return getCommittedContent(resource);
        }

        public override void ReadingRequest(TransactionalResource resource)
        {
            // Only the data source is checked; no reading lock is requested and no obsolete check
            // is made.
            checkDataSource(resource);
        }

        public override bool PerformCheckConstraints
        {
            get { return false; }
        }

        public override void CheckConstraints()
        {
            // Does nothing as this is a light transaction.

        }

        /// <summary>
        /// base.Commit already reaches sendAfterCommitEvent, which disposes too. Dispose(true) here
        /// only clears the global lock flag and tags obsolete, so running it again leaves the same
        /// state.
        /// </summary>
        public override void Commit()
        {
            base.Commit();
            Dispose(true);
        }


        protected override void sendAfterCommitEvent()
        {
            // Runs before the handlers, so AfterCommit handlers see the transaction out of its
            // global lock and obsolete.
            Dispose(true);
            base.sendAfterCommitEvent();
        }

        /// <summary>
        /// Replaces the base disposal entirely: no rollback, no clearing of edit records, no
        /// detaching of handlers. It only leaves the global lock state and tags obsolete, which
        /// also signals waiters.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            inGlobalLock = false;
            tagAsObsolete();
        }

        public abstract void ReleaseGlobalLock();

    }
}
