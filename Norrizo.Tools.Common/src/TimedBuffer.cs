/*
 * Debounces bursts of calls: each ReportProcess restarts a one-shot System.Timers.Timer, so
 * TimerElapsed fires only once calls have stopped for TimerInterval milliseconds, 500 by default.
 * With the default interval, calls at 0, 300 and 600 ms raise the event once at about 1100 ms. The
 * event is raised on the timer's thread, not on the caller's.
 */
using System;
using System.Timers;

namespace Norrizo.Tools.Common
{
    public class TimedBuffer : IDisposable
    {
        private const double defaultInterval = 500;
        public event EventHandler TimerElapsed;
        private readonly System.Timers.Timer timer;

        public double TimerInterval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }
        public TimedBuffer() : this(defaultInterval)
        {
        }

        public TimedBuffer(double timerInterval)
        {
            timer = new Timer(timerInterval);
            // AutoReset false makes the timer fire once per Start and not periodically.
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timer.Stop();
            raiseTimerElapsed();
        }

        #region Report process methods
        /// <summary>
        /// wait a little time until no process has posted for a little time 
        /// before warning the linked plan forms
        /// </summary>
        public void ReportProcess()
        {
            // Stop and then Start restarts the countdown from the full interval.
            timer.Stop();
            timer.Start();
        }

        #endregion 

        private void raiseTimerElapsed()
        {
            if (TimerElapsed != null) TimerElapsed(this, EventArgs.Empty);
        }


        #region IDisposable Members

        public void Dispose()
        {
            // A new delegate instance removes the handler because delegates compare equal by
            // target and method.
            timer.Elapsed -= new ElapsedEventHandler(timer_Elapsed);
            timer.Dispose();
        }

        #endregion

    }
}
