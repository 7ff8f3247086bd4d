/*
 * Exception with no message or data that RoleSession throws when an outgoing message carries more
 * actions than the configured maximum.
 */
using System;

namespace Norrizo.Ralvivia.Communication
{
    public class MessageToSendTooBigException : ApplicationException
    {
        public MessageToSendTooBigException() { }
    }
}
