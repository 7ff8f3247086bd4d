/*
 * Exception that carries only a message and adds no state of its own.
 */
using System;

namespace ExternalFunctions
{
    public class DaemonSummaryException : Exception
    {
        public DaemonSummaryException(string message)
            :
            base(message)
        {
        }
    }
}
