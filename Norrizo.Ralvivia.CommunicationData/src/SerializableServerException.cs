/*
 * Serializable carrier for an exception's message and stack trace. Deserialize rebuilds a
 * ServerInternalErrorException from the message only, so neither the stack trace nor the original
 * exception type comes back.
 */
using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class SerializableServerException : SerializableException
    {
        public SerializableServerException() { }

        public SerializableServerException(Exception ex)
        {
            Message = ex.Message;
            Stack = ex.StackTrace;
        }

        public static Exception Deserialize(SerializableServerException serializableServerException)
        {
            return new ServerInternalErrorException(serializableServerException.Message);
        }
    }
}
