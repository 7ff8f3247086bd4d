/*
 * Defines the rule-set processor's exception and a way-explorer subtype. Each constructor forwards
 * a message key, an optional inner exception and optional format arguments to
 * ApplicationErrorException unchanged.
 */
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public class RuleSetProcessorException : ApplicationErrorException
    {
        #region Constructors
        public RuleSetProcessorException(string messageKey) : base(messageKey) { }
        /// <summary>
        /// A call with a key and one Exception binds here rather than to the params overload,
        /// because C# prefers a candidate that applies without expanding params.
        /// </summary>
        public RuleSetProcessorException(string messageKey, Exception innerException) : base(messageKey, innerException) { }
        public RuleSetProcessorException(string messageKey, Exception innerException, params object[] args) : base(messageKey, innerException, args) { }
        public RuleSetProcessorException(string messageKey, params object[] args) : base(messageKey, args) { }
        #endregion
    }

    public class WayExplorerException : RuleSetProcessorException
    {
        #region Constructors
        public WayExplorerException(string messageKey) : base(messageKey) { }
        public WayExplorerException(string messageKey, Exception innerException) : base(messageKey, innerException) { }
        /// <summary>
        /// Unlike its base, this type has no constructor that takes both an inner exception and
        /// format arguments.
        /// </summary>
        public WayExplorerException(string messageKey, params object[] args) : base(messageKey, args) { }
        #endregion
    }
}
