/*
 * Exception thrown by ExtendedBackgroundWorker when its DoWork handler is aborted, carrying the
 * worker's name.
 */
using System;

namespace Norrizo.Tools.Common
{
    public class ExtendedBackgroundWorkerThreadAbortedException : ApplicationException
    {
        public readonly string Name;
        public ExtendedBackgroundWorkerThreadAbortedException(string name)
        {
            this.Name = name;
        }
    }
}
