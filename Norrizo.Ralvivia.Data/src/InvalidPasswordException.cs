namespace Norrizo.Ralvivia.Data
{
using System;

   /// <summary>
   /// The exception that is thrown when an INVALID PASSWORD was provided.
   /// </summary>
   [Serializable]
   [System.CLSCompliant(true)]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class InvalidPasswordException : ApplicationErrorException
   {
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      public InvalidPasswordException() : base("ProxyExecutionException") {}
  
  
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      /// <param name="message">Message to set.</param>
      public InvalidPasswordException(string message) : base (message) {}
  
  
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      /// <param name="message">Message to set.</param>
      /// <param name="inner">Inner exception.</param>
      public InvalidPasswordException(string message, Exception inner) : base(message, inner) {}  
  
  }
}
