using System;
using System.Resources;
using System.Runtime.InteropServices;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Represents an error caused by an unfound server implementation or a bad version for this server implementation.
	/// </summary>
	[System.Serializable]
	[ComVisible (true)]
	[System.CLSCompliant (true)]
	public class ServerInternalErrorException: System.Exception
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ServerInternalErrorException ()
			: this ("")
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">Message of the exception</param>
		public ServerInternalErrorException (string message)
		{
			// The message is kept in its own field, so Message always wraps it, for example "x"
			// gives "Server Internal Error (x)".
			this.message = message;
		}

		private string message;

		/// <summary>
		/// Gets the message of the exception
		/// </summary>
		public override string Message
		{
			get { return "Server Internal Error (" + message + ")"; }
		}
	}
}
