namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a data constraint is violated at edition time, for minimal string length.
   /// </summary>
   [Serializable]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.CLSCompliant(true)]
   public class StringTooShortConstraintException : ConstraintException
   {
        /// <summary>
        /// Minimum length the rejected string did not reach. Zero for the empty and serialization
        /// constructors, so zero cannot be read as a real limit.
        /// </summary>
        public int MinLength;

      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public StringTooShortConstraintException() {}


      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="minLength">Minimal allowed length.</param>
        public StringTooShortConstraintException(int minLength, string messageKey) : base(messageKey)
        {
            // The limit is stored here; message text is resolved from the key by the base class.
            MinLength = minLength;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="minLength">Minimal allowed length.</param>
        public StringTooShortConstraintException(int minLength, string messageKey, params object[] args) : base(messageKey, args)
        {
            MinLength = minLength;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="minLength">Minimal allowed length.</param>
        public StringTooShortConstraintException(int minLength, string messageKey, Exception innerException) : base(messageKey, innerException)
        {
            MinLength = minLength;
        }

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public StringTooShortConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
