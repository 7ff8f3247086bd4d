using System;
using System.Collections.Generic;
using System.Reflection;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Keeps the event handlers it subscribes, so that they can be unsubscribed by source and
    /// event name, and all at once on Dispose.
    /// </summary>
    public class EventsManager : IDisposable
    {
        private class Registration
        {
            public object Source;
            public EventInfo Event;
            public Delegate Handler;
        }

        private readonly List<Registration> registrations = new List<Registration>();

        /// <summary>
        /// Subscribes handler to the event eventName of source.
        /// </summary>
        public void Register(object source, string eventName, Delegate handler)
        {
            EventInfo eventInfo = source.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (eventInfo == null)
                throw new ArgumentException("'" + source.GetType().FullName + "' has no event '" + eventName + "'.", "eventName");
            eventInfo.AddEventHandler(source, handler);
            lock (registrations)
                registrations.Add(new Registration { Source = source, Event = eventInfo, Handler = handler });
        }

        /// <summary>
        /// Unsubscribes the handlers registered here for the event eventName of source: all of
        /// them, or only those equal to handler when one is given.
        /// </summary>
        public void Unregister(object source, string eventName, Delegate handler = null)
        {
            lock (registrations)
                registrations.RemoveAll(delegate(Registration r)
                {
                    if (r.Source != source || r.Event.Name != eventName || (handler != null && !r.Handler.Equals(handler)))
                        return false;
                    r.Event.RemoveEventHandler(r.Source, r.Handler);
                    return true;
                });
        }

        /// <summary>
        /// Unsubscribes every handler registered here.
        /// </summary>
        public void Dispose()
        {
            lock (registrations)
            {
                foreach (Registration r in registrations)
                    r.Event.RemoveEventHandler(r.Source, r.Handler);
                registrations.Clear();
            }
        }
    }
}
