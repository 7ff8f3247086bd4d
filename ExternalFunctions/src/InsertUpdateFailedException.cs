/*
 * Subclass of ApplicationErrorException whose constructors each pass a message key, an optional
 * inner exception and optional format arguments unchanged to the base constructor. StorageTable
 * throws it when a header, key or kind in a table cannot be resolved.
 */
using System;

using Norrizo.Ralvivia.Data;

namespace ExternalFunctions
{
    public class InsertUpdateFailedException : ApplicationErrorException
    {
        #region Constructor
        public InsertUpdateFailedException()
            :
            base()
        {
        }

        public InsertUpdateFailedException(string messageKey)
            :
            base(messageKey)
        {
        }

        /// <summary>
        /// StorageTable passes the cell text that failed and the expected form as args.
        /// </summary>
        public InsertUpdateFailedException(string messageKey, params object[] args)
            :
            base(messageKey, args)
        {
        }

        public InsertUpdateFailedException(string messageKey, Exception innerException)
            :
            base(messageKey, innerException)
        {
        }

        public InsertUpdateFailedException(string messageKey, Exception innerException, params object[] args)
            :
            base(messageKey, innerException, args)
        {
        }
        #endregion Constructor
    }
}
