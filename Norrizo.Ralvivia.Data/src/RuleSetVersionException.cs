namespace Norrizo.Ralvivia.Data
{
using System;
using Norrizo.Ralvivia.Multithreading;

   /// <summary>
   /// The exception that is thrown when the <see cref="RuleSetVersion"/> of a 
   /// ruleSet is not corresponding to the <see cref="NodeSet"/>.
   /// </summary>
   [Serializable]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.CLSCompliant(true)]
   public class RuleSetVersionException : ApplicationErrorException
   {
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      public RuleSetVersionException() : base("RuleSetVersionException") {}
  
  
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      /// <param name="messageKey">Message to set.</param>
      /// <param name="args">additionnal arguments (like in string.format).</param>
      public RuleSetVersionException(string messageKey, params object[] args) : base(messageKey, args) {}

  
      /// <summary>
      /// Constructs new instance.
      /// </summary>
      /// <param name="messageKey">Message to set.</param>
      /// <param name="inner">Inner exception.</param>
      /// <param name="args">additionnal arguments (like in string.format).</param>
      public RuleSetVersionException(string messageKey, Exception inner, params object[] args) : base(messageKey, inner, args) {}
  
  
  }
}
