using System;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Exception returned if the query is wrong
    /// </summary>
    public class BadSearchQueryException : ApplicationException
    {
        /// <summary>
        /// This is thrown when a search query is invalid. Without a message, the base exception
        /// supplies a default one.
        /// </summary>
        public BadSearchQueryException()
        {
            
        }

        public BadSearchQueryException(string message)
            :base(message)
        {
            
        }
    }
}
