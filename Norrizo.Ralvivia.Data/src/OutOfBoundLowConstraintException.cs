namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a data constraint is violated at edition time, for low bounds.
   /// </summary>
   [Serializable]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.CLSCompliant(true)]
   public class OutOfBoundLowConstraintException : ConstraintException
   {
        /// <summary>
        /// Lower bound that the rejected value fell below; typed as object so one exception serves
        /// any comparable key type. Stays null when the empty or serialization constructor is used.
        /// </summary>
        public object MinValue;

      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public OutOfBoundLowConstraintException() {}


      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
        public OutOfBoundLowConstraintException(object minValue, string messageKey) : base(messageKey)
        {
            // Only the bound is stored here; the message key and format arguments go to the base
            // constructor.
            MinValue = minValue;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
        public OutOfBoundLowConstraintException(object minValue, string messageKey, params object[] args) : base(messageKey, args)
        {
            MinValue = minValue;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
        public OutOfBoundLowConstraintException(object minValue, string messageKey, Exception innerException) : base(messageKey, innerException)
        {
            MinValue = minValue;
        }

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public OutOfBoundLowConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
