/*
 * Defines an exception that wraps another exception as its inner exception and carries an empty
 * message.
 */
using System;

namespace Norrizo.Ralvivia.Communication
{
    public class ClientLoginDeltaException : Exception
    {
        public ClientLoginDeltaException(Exception innerException)
            : base("", innerException)
        { }
    }
}
