using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Represents a problem during a proxy execution
    /// </summary>
	[Serializable()]
	[System.CLSCompliant(true)]
	[System.Runtime.InteropServices.ComVisible(true)]
    public class ProxyException: ApplicationErrorException
    {
		/// <summary>
		/// Initializes a new ProxyException instance.
		/// </summary>
        public ProxyException():
            base("Proxy execution exception")
        {
        }
        
        /// <summary>
        /// Initializes a new ProxyException instance using a messageKey.
		/// </summary>
		/// <param name="messageKey">String code id of the message.</param>
        public ProxyException(string messageKey): 
            base(messageKey)
        {
        }
        
        /// <summary>
        /// Initializes a new ProxyException instance with a specific messageKey and a inner Exception.
        /// </summary>
		/// <param name="messageKey">String code id of the message.</param>
		/// <param name="inner">The inner exception.</param>
		public ProxyException(string messageKey, Exception inner) :
            base(messageKey, inner)
        {
        }

		/// <summary>
		/// Initializes a new ProxyException instance with a specific messageKey, a inner Exception and optional messages parameters.
		/// </summary>
		/// <param name="messageKey">String code id of the message.</param>
		/// <param name="inner">The inner exception.</param>
		/// <param name="args">An array of one or more objects to substitute into the format string.</param>
		public ProxyException(string messageKey, Exception inner, params object[] args):
			base(messageKey, inner, args)
        {
        }
        
		/// <summary>
		/// Initializes a new ProxyException instance with a specific messageKey and optional messages parameters.
		/// </summary>
		/// <param name="messageKey">String code id of the message.</param>
		/// <param name="args">An array of one or more objects to substitute into the format string.</param>
        public ProxyException(string messageKey, params object[] args):
            base(messageKey, args)
        {
        }

        /// <summary>
        /// Attaches the network-related suggestion keys to this exception in a fixed order.
        /// </summary>
        public void AddSuggestionsForNetworkDown()
        {
            this.AddSuggestion("SuggestionNetworkTryAgainLater");
            this.AddSuggestion("SuggestionNetworkCheckConnection");
            this.AddSuggestion("SuggestionNetworkContactSupport");
        }
    }
}
