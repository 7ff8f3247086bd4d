namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a data constraint is violated at edition time, for high bounds.
   /// </summary>
   [Serializable]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.CLSCompliant(true)]
   public class OutOfBoundHighConstraintException : ConstraintException
   {
        /// <summary>
        /// Upper bound that the rejected value exceeded; typed as object so any key type fits.
        /// Stays null for the empty and serialization constructors.
        /// </summary>
        public object MaxValue;

      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public OutOfBoundHighConstraintException() {}


      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxValue">Max value of the range.</param>
        public OutOfBoundHighConstraintException(object maxValue, string messageKey) : base(messageKey)
        {
            // Only the bound is kept locally; the message key is resolved by the base class.
            MaxValue = maxValue;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxValue">Max value of the range.</param>
        public OutOfBoundHighConstraintException(object maxValue, string messageKey, params object[] args) : base(messageKey, args)
        {
            MaxValue = maxValue;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxValue">Max value of the range.</param>
        public OutOfBoundHighConstraintException(object maxValue, string messageKey, Exception innerException) : base(messageKey, innerException)
        {
            MaxValue = maxValue;
        }

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public OutOfBoundHighConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
