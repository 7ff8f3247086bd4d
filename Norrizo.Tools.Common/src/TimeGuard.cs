/*
 * Limits how long the thread that creates it may run. The constructor records the current thread
 * and starts a one-shot timer. If the timer fires before Dispose, timeExpired aborts the recorded
 * thread and repeats the abort with longer pauses until Dispose is called. Dispose stops the timer
 * and, when an abort was raised, resets it and throws TimeoutException, so it must run on the
 * guarded thread, for example at the end of a using block.
 */
using System;
using System.Threading;

namespace Norrizo.Tools.Common
{
    public class TimeGuard : IDisposable
    {
        readonly Thread thread;
        readonly Timer timer;
        bool isDisposed = false;
        bool hasThrownThreadAbort = false;
        readonly object locker = new Object();
        public TimeGuard(int timeOutSeconds)
        {
            thread = Thread.CurrentThread;
            // Seconds become milliseconds, so 30 gives a due time of 30000; an Infinite period
            // makes the timer fire once.
            timer = new Timer(timeExpired, null, timeOutSeconds * 1000 /*dueTime*/, Timeout.Infinite);
        }

        private void timeExpired(Object arg0)
        {
            try
            {
                int attemptNumber = 1;
                // The abort is repeated because the guarded thread may reset it; pauses grow by a
                // second each round: 1 s, 2 s, 3 s.
                while (true)
                {
                    lock (locker)
                    {
                        if (isDisposed) return;
                        if (!isDisposed)
                        {
                            hasThrownThreadAbort = true;
                            thread.Abort();
                            Log.AdminInfo("TimeGuard - Abort Thread. Aptemps Number= " + attemptNumber);
                        }
                    }

                    afterAbort(attemptNumber);

                    Thread.Sleep(1000 * attemptNumber);
                    attemptNumber++;
                }
            }
            catch(Exception ex)
            {
                Log.CodeError(ex);
            }             
        }
        /// <summary>
        /// Hook called after each abort, outside the lock, with the 1-based attempt number.
        /// </summary>
        protected virtual void afterAbort(int attemptNumber)
        {
        }
        #region IDisposable Members

        public void Dispose()
        {
            lock (locker)
            {
                isDisposed = true;
                timer.Dispose();

                if (hasThrownThreadAbort)
                {
                    // ResetAbort acts only on the current thread's pending abort and throws
                    // ThreadStateException otherwise, which is why Dispose has to run on the
                    // guarded thread.
                    Thread.ResetAbort();
                    throw new TimeoutException();
                }
            }
        }

        #endregion

    }
}
