using System;
using System.Threading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Exception thrown if the Transaction Manager capacity is exceeded.
    /// WaitForSever methodes are used to enable user choice while waiting for the server to release some capacity.
    /// </summary>
    public class ServerBusyException : Exception
    {
        #region static fields
        /// <summary>
        /// These values are shared by all instances and can be changed at runtime; DefaultTimeOut
        /// is in milliseconds, 3000 being three seconds.
        /// </summary>
        public static int MaximumConcurrentTransactionsCount = 256;
		public static int DefaultTimeOut = 3000;
		#endregion

        /// <summary>
		/// Creates a exception with a default message :"The transaction factory already handles too many transactions.Please wait."
		/// </summary>
        public ServerBusyException()
            : base("The transaction factory already handles too many transactions. Please wait.")
        {
        }

        /// <summary>
		/// Creates a exception with a user defined message
		/// </summary>
		/// <param name="message">
		/// The message to be send back to the user.
		/// </param>
		/// <seealso cref="ServerBusyException()"/>
        public ServerBusyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The simplest wait for a server loop that waits until there's some room on the server side.
        /// </summary>
        /// <returns>True.</returns>
        public bool WaitForServer()
        {
			// This sleeps for DefaultTimeOut and always returns true, so a do/while loop around it
			// retries without end until the call stops throwing.
			return WaitForServer(DefaultTimeOut);
        }

		/// <summary>
		/// For reentrant WaitForServer methods (in case you'd like change the polling time) you should override this method
		/// </summary>
		/// <param name="timeoutInMilliseconds">The time in ms to wait for the server till it frees enough ressources to process the transaction</param>
		/// <returns>True. This boolean is used to enable the "do while... while(this.WaitForServer())" loop. You can ommit the boolean and have a "do /while();" loop. </returns>
		public virtual bool WaitForServer(int timeoutInMilliseconds)
        {
            // This blocks the calling thread for the whole period, with no early wake-up when
            // capacity frees.
            Thread.Sleep(timeoutInMilliseconds);
            // It always returns true so it can serve as the condition of a retry loop; subclasses
            // can return false to stop retrying.
            return true;
        }
	}
}
