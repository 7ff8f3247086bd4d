using System;
using System.Threading;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Holds the monitor of an object from construction to Dispose: using (new Lock(o)) { ... }.
    /// </summary>
    public sealed class Lock : IDisposable
    {
        private readonly object locker;

        public Lock(object locker)
        {
            this.locker = locker;
            Monitor.Enter(locker);
        }

        public void Dispose()
        {
            Monitor.Exit(locker);
        }
    }
}
