/*
 * Runs a DoWork handler on a thread obtained through a delegate's BeginInvoke and reports progress
 * and completion through an AsyncOperation. As a result, ProgressChanged and RunWorkerCompleted
 * handlers run in the synchronization context that was current when RunWorkerAsync was called.
 * RunWorkerAsync resets the run state and starts WorkerThreadStart, which calls OnDoWork, packs
 * the outcome into RunWorkerCompletedEventArgs and posts AsyncOperationCompleted, where isRunning
 * is finally cleared. Beyond the usual background worker members it adds a blocking run with a
 * timeout that rethrows the handler's error, and an Abort of the running handler guarded by
 * abortLocker and canBeAborted. It also offers a settable thread name and carries the constructing
 * thread's culture onto the worker thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Globalization;

namespace Norrizo.Tools.Common
{
    public class ExtendedBackgroundWorker : Component, IProgressReporter
    {
        // Fields
        private string name;

        /// <summary>
        /// Set by OnDoWork on the worker thread, so it stays null until a run has begun;
        /// BackgroundThreadName and Abort test it.
        /// </summary>
        private Thread workerThread;
        // Thread that runs the user's work.
        private AsyncOperation asyncOperation;

        // The AsyncOperation tracking our lifetime.

        private bool supportsCancellation;
        // Whether we can support cancellation.
        private bool workerReportsProgress;
        private bool showProgressBar;
        /// <summary>
        /// Set by CancelAsync and cleared when a run starts and when it completes; the DoWork
        /// handler must poll CancellationPending itself.
        /// </summary>
        private bool cancellationPending;
        // After cancellation is signalled, the user may choose to stop.
        private static readonly object doWorkKey;
        /// <summary>
        /// Set on the caller's thread in RunWorkerAsync and cleared only in
        /// AsyncOperationCompleted, so IsBusy stays true until the posted completion callback has
        /// run.
        /// </summary>
        private bool isRunning;

        private readonly SendOrPostCallback operationCompleted; // delegate to post our UI completion callbacks
        private static readonly object progressChangedKey;
        private readonly SendOrPostCallback progressReporter; // delegate to post our UI progress update callbacks
        private static readonly object runWorkerCompletedKey;
        private readonly WorkerThreadStartDelegate threadStart;
        /// <summary>
        /// Cleared when a run starts, filled by WorkerThreadStart before completion is posted, and
        /// read by RunWorkerSync and the RunWorkerCompletedEventArgs property.
        /// </summary>
        private RunWorkerCompletedEventArgs runWorkerCompletedEventArgs;
        private DoWorkEventArgs doWorkEventArgs;
        /// <summary>
        /// Culture of the thread that constructed the worker, copied onto the worker thread in
        /// OnDoWork.
        /// </summary>
        private CultureInfo cultureInfo;

        /// <summary>
        /// The work is started through this delegate's BeginInvoke, and RunWorkerSync waits on the
        /// IAsyncResult it returns.
        /// </summary>
        private delegate void WorkerThreadStartDelegate(object argument);

        #region Properties

        /// <summary>
        /// The name can only be changed before a run has recorded workerThread; after that the
        /// setter throws.
        /// </summary>
        public string BackgroundThreadName
        {
            get { return name; }
            set
            {
                if (workerThread != null)
                {
                    throw new ApplicationException("Cannot set the 'Name' of a backGroundWorker because the thread has already been created");
                }
                name = value;
            }
        }

        public bool CancellationPending
        {
            get
            {
                return cancellationPending;
            }
        }

        public bool IsBusy
        {
            get
            {
                return isRunning;
            }
        }

        public bool ReportsProgress
        {
            get
            {
                return workerReportsProgress;
            }
            set
            {
                workerReportsProgress = value;
            }
        }

        public bool ShowProgressBar
        {
            get
            {
                return showProgressBar;
            }
            set
            {
                showProgressBar = value;
                // Raised on every assignment, even when the value does not change.
                if (ShowProgressBarChanged != null) ShowProgressBarChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ShowProgressBarChanged;

        public bool WorkerSupportsCancellation
        {
            get
            {
                return supportsCancellation;
            }
            set
            {
                supportsCancellation = value;
            }
        }

        public RunWorkerCompletedEventArgs RunWorkerCompletedEventArgs
        {
            get { return runWorkerCompletedEventArgs; }
        }

        public DoWorkEventArgs DoWorkEventArgs
        {
            get { return doWorkEventArgs; }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers are stored in the Component's Events list under a static key object, so each
        /// instance keeps its own handler list without a delegate field.
        /// </summary>
        public event DoWorkEventHandler DoWork
        {
            add
            {
                Events.AddHandler(doWorkKey, value);
            }
            remove
            {
                Events.RemoveHandler(doWorkKey, value);
            }
        }

        public event ProgressChangedEventHandler ProgressChanged
        {
            add
            {
                Events.AddHandler(progressChangedKey, value);
            }
            remove
            {
                Events.RemoveHandler(progressChangedKey, value);
            }
        }

        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add
            {
                Events.AddHandler(runWorkerCompletedKey, value);
            }
            remove
            {
                Events.RemoveHandler(runWorkerCompletedKey, value);
            }
        }

        #endregion Events

        static ExtendedBackgroundWorker()
        {
            doWorkKey = new object();
            runWorkerCompletedKey = new object();
            progressChangedKey = new object();
        }

        ///<summary>
        /// Construct backGround worker
        ///</summary>
        public ExtendedBackgroundWorker() : this("ExtendedBackgroundWorker")
        {
        }

        #region CancelProcessLocker

        /// <summary>
        /// Last percentage sent, reused by ReportInfo: after ReportProgress(40),
        /// ReportInfo("copying") posts 40 with "copying".
        /// </summary>
        private int lastPercentage = 0;
        /// <summary>
        /// True only while the DoWork handler itself executes, so Abort never hits the thread
        /// during setup in OnDoWork or while WorkerThreadStart posts the completion.
        /// </summary>
        private bool canBeAborted = false;
        private object abortLocker = new object();

        #endregion CancelProcessLocker

        #region Dispose

        private bool disposed = false;

        #endregion Dispose

        /// <summary>
        /// The culture is captured here, at construction: a worker built on a fr-FR thread runs its
        /// handler under fr-FR.
        /// </summary>
        public ExtendedBackgroundWorker(string name)
        {
            this.name = name;
            threadStart = new WorkerThreadStartDelegate(WorkerThreadStart);
            operationCompleted = new SendOrPostCallback(AsyncOperationCompleted);
            progressReporter = new SendOrPostCallback(ProgressReporter);
            cultureInfo = Thread.CurrentThread.CurrentCulture;
        }

        public void CancelAsync()
        {
            // Cancellation only sets a flag; nothing stops the handler, which has to check
            // CancellationPending and set e.Cancel.
            if (!WorkerSupportsCancellation)
            {
                throw new InvalidOperationException("BackgroundWorker_WorkerDoesntSupportCancellation");
            }

            cancellationPending = true;
        }

        ///<summary>
        /// Report the percentage progress
        ///</summary>
        ///<param name="percentProgress"></param>
        public void ReportProgress(int percentProgress)
        {
            // Unlike the two-argument overload, this one posts without checking ReportsProgress.
            lastPercentage = percentProgress;
            reportProgress(percentProgress, null);
        }

        ///<summary>
        /// Report the informations.
        ///</summary>
        ///<param name="userState"></param>
        public void ReportInfo(Object userState)
        {
            // Sends new user state with the percentage from the last ReportProgress call, 0 if
            // none was made.
            reportProgress(lastPercentage, userState);
        }

        ///<summary>
        /// Report the progress
        ///</summary>
        ///<param name="percentProgress">
        ///Percentage progression
        ///</param>
        ///<param name="userState">
        ///Informations to report
        ///</param>
        public void ReportProgress(int percentProgress, Object userState)
        {
            if (!this.ReportsProgress)
            {
                throw new InvalidOperationException("BackgroundWorker_WorkerDoesntReportProgress");
            }

            lastPercentage = percentProgress;

            reportProgress(percentProgress, userState);
        }

        private void reportProgress(int percentProgress, Object userState)
        {
            ProgressChangedEventArgs e = new ProgressChangedEventArgs(percentProgress, userState);
            Object lockObject = new Object();

            // After RunWorkerAsync the event is posted to the captured context; before any run
            // asyncOperation is null and the handler runs at once on the calling thread.
            if (asyncOperation != null)
            {
                asyncOperation.Post(progressReporter, e);
            }
            else
            {
                progressReporter(e);
            }
        }

        public void RunWorkerAsync()
        {
            RunWorkerAsync(null);
        }

        public void Abort()
        {
            // Returns quietly when nothing runs or the worker thread has not yet been recorded by
            // OnDoWork.
            if (!IsBusy) return;
            if (workerThread == null) return;
            // Holding abortLocker keeps canBeAborted from changing between the check and
            // Thread.Abort, so the abort lands inside the handler, where OnDoWork converts it.
            lock (abortLocker)
            {
                if (canBeAborted)
                {
                    workerThread.Abort();
                }
            }
        }

        /// <summary>
        /// Returns the IAsyncResult of the delegate call; its wait handle is signalled when
        /// WorkerThreadStart returns, which can be before the posted completion callback runs.
        /// </summary>
        public IAsyncResult RunWorkerAsync(Object argument)
        {
            // A second start while a run is still busy, including one whose completion has not yet
            // been delivered, throws.
            if (isRunning)
            {
                throw new InvalidOperationException("BackgroundWorker_WorkerAlreadyRunning");
            }
            isRunning = true;
            cancellationPending = false;
            runWorkerCompletedEventArgs = null;
            // CreateOperation captures the SynchronizationContext current on this thread; progress
            // and completion are posted back through it.
            asyncOperation = AsyncOperationManager.CreateOperation(null);


            return threadStart.BeginInvoke(argument, null, null);
        }

        public void RunWorkerSync(Object argument)
        {
            RunWorkerSync(argument, -1);
        }

        /// <summary>
        /// timeOut is in milliseconds; -1, as used by the one-argument overload, waits without
        /// limit.
        /// </summary>
        public void RunWorkerSync(Object argument, int timeOut)
        {
            IAsyncResult result = RunWorkerAsync(argument);
            if (result.AsyncWaitHandle.WaitOne(timeOut /*ms */, true))
            {
                // EndInvoke completes the delegate call; WorkerThreadStart catches its own
                // exceptions, so the handler's error is read from the event args below instead.
                threadStart.EndInvoke(result);

                // WorkerThreadStart fills these args before returning, so they are available here
                // even if the posted completion has not run yet.
                if (RunWorkerCompletedEventArgs.Error != null)
                {
                    // The handler's own exception object is thrown to the caller of RunWorkerSync.
                    throw RunWorkerCompletedEventArgs.Error;
                }
            }
            else
            {
                // On timeout the worker is left running and still busy; only a TimeoutException is
                // thrown.
                if (workerThread != null && workerThread.IsAlive)
                {
                    // Not aborting required - have the TimeGuard task it
                }
                throw new TimeoutException();
            }
        }

        private void AsyncOperationCompleted(Object arg)
        {
            // Flags are cleared before the event is raised so a RunWorkerCompleted handler can
            // start the next run without hitting the already-running check.
            isRunning = false;
            cancellationPending = false;
            OnRunWorkerCompleted((RunWorkerCompletedEventArgs)arg);
        }

        ///<description>
        /// The body of the background work
        ///</description>
        ///<param name="e"></param>
        protected virtual void OnDoWork(DoWorkEventArgs e)
        {
            doWorkEventArgs = e;
            workerThread = Thread.CurrentThread;
            // A thread's Name can be assigned only once, and the same pool thread may serve
            // several runs, so an existing name is kept.
            if (workerThread.Name == null)
                workerThread.Name = "ExtendedBackgroundWorker(" + name + ")";
            workerThread.CurrentCulture = cultureInfo;
            workerThread.CurrentUICulture = cultureInfo;
            DoWorkEventHandler handler = (DoWorkEventHandler)Events[doWorkKey];
            if (handler != null)
                try
                {
                    lock (abortLocker)
                    {
                        // Opens the window in which Abort may act; the finally below closes it
                        // whether the handler returns or throws.
                        canBeAborted = true;
                    }
                    try
                    {
                        handler(this, e);
                    }
                    finally
                    {
                        lock (abortLocker)
                        {
                            canBeAborted = false;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    // ResetAbort stops the ThreadAbortException from being rethrown at the end of
                    // this catch, so the thread survives and the abort reaches WorkerThreadStart
                    // as an ExtendedBackgroundWorkerThreadAbortedException, which becomes the
                    // run's Error.
                    Thread.ResetAbort();
                    canBeAborted = false;
                    throw new ExtendedBackgroundWorkerThreadAbortedException(name);
                }
        }

        protected virtual void OnProgressChanged(ProgressChangedEventArgs e)
        {
            ProgressChangedEventHandler handler = (ProgressChangedEventHandler)Events[progressChangedKey];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Stored before the handlers run so the RunWorkerCompletedEventArgs property matches
            // what they receive.
            runWorkerCompletedEventArgs = e;

            RunWorkerCompletedEventHandler handler = (RunWorkerCompletedEventHandler)Events[runWorkerCompletedKey];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ProgressReporter(Object arg)
        {
            OnProgressChanged((ProgressChangedEventArgs)arg);
        }

        private void WorkerThreadStart(Object userState)
        {
            // Runs on the worker thread; the outer catch logs anything that escapes, such as a
            // failure while posting, so no exception ends the BeginInvoke call.
            try
            {
                Object result = null;
                Exception e = null;
                Boolean cancelled = false;
                try
                {
                    DoWorkEventArgs doWorkArgs = new DoWorkEventArgs(userState);
                    OnDoWork(doWorkArgs);
                    // A cancelled run discards doWorkArgs.Result; the completion args carry a null
                    // result with Cancelled true.
                    if (doWorkArgs.Cancel)
                    {
                        cancelled = true;
                    }
                    else
                    {
                        result = doWorkArgs.Result;
                    }
                }
                catch (Exception exception)
                {
                    // A failed run reports the exception as Error with a null result and Cancelled
                    // false.
                    e = exception;
                    Log.CodeDebug("[BackgroundWorker] Error " + e.Message, e);
                }

                // RunWorkerAsync resets the field to null, so in a normal run the args are created
                // here.
                if (runWorkerCompletedEventArgs == null)
                {
                    runWorkerCompletedEventArgs = new RunWorkerCompletedEventArgs(result, e, cancelled);
                }
                // Completion is posted only while the run still counts as running;
                // PostOperationCompleted also ends the AsyncOperation.
                if(isRunning)
                    asyncOperation.PostOperationCompleted(operationCompleted, runWorkerCompletedEventArgs);
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed ressources
                    Thread thread = new Thread(new ThreadStart(Abort));
                    thread.Name = "Aborting BackgroundWorker...";
                    thread.Start();
                }
                workerThread = null;
                disposed = true;
            }
        }

        #endregion Dispose
    }
}
