using System;
using Norrizo.Ralvivia.Multithreading;
using System.Threading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    /// <summary>
    /// Calendar timer that fires the base action once the event's date has passed, but only while
    /// it is less than five minutes late.
    /// </summary>
    internal class OnTimerCalendar : OnTimer
    {
        protected CalendarIncomingEvent CalendarIncomingEvent
        {
            get
            {
                return (CalendarIncomingEvent)this.incomingEvent.Contributor;
            }
        }

        internal OnTimerCalendar(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent)
            : base(businessLogicProcessor, incomingEvent)
        {
            setTimer();
        }

        protected override void setTimer()
        {
            if (timer != null)
                timer.Dispose();
            // The period of -1 makes this a one-shot timer, so it fires once at the event date and
            // a later reset must build a new timer. Any previous timer is disposed first so two
            // never fire for the same event.
            timer = new System.Threading.Timer(timerDelegate, null, getDelay(CalendarIncomingEvent.DateTime), -1L);
        }

        /// <summary>
        /// Lateness limit of five minutes past the event date, beyond which a calendar event is
        /// dropped instead of performed.
        /// </summary>
        private static TimeSpan outDatedLimit = new TimeSpan(0, 5, 0);

        public override void Perform(object statusInfo)
        {
            try
            {
                // While reSet is set, the timer is only rebuilt from the current event date and
                // the event is not performed on this call.
                if (reSet)
                    setTimer();
                else
                {
                    // Fires only when the event date is already past and less than five minutes
                    // old. For example, an event due at 10:00 fires if the callback runs at 10:03
                    // and is skipped at 10:06.
                    if (CalendarIncomingEvent.DateTime.CompareTo(DateTime.Now) < 0 && DateTime.Now.Subtract(CalendarIncomingEvent.DateTime) < outDatedLimit) 
                        base.Perform(statusInfo);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
