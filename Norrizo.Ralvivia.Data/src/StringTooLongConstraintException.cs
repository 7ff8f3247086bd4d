namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a data constraint is violated at edition time, for maximal string length.
   /// </summary>
   [Serializable]
   [System.CLSCompliant(true)]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class StringTooLongConstraintException : ConstraintException
   {
        /// <summary>
        /// Length limit that the rejected string exceeded. Stays zero for the empty and
        /// serialization constructors, so zero does not mean a real limit of zero.
        /// </summary>
        public int MaxLength;

      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public StringTooLongConstraintException() {}


      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxLength">Maximal allowed length.</param>
        public StringTooLongConstraintException(int maxLength, string messageKey) : base(messageKey)
        {
            // The limit is stored here; message text is resolved from the key by the base class.
            MaxLength = maxLength;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxLength">Maximal allowed length.</param>
        public StringTooLongConstraintException(int maxLength, string messageKey, params object[] args) : base(messageKey, args)
        {
            MaxLength = maxLength;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="maxLength">Maximal allowed length.</param>
        public StringTooLongConstraintException(int maxLength, string messageKey, Exception innerException) : base(messageKey, innerException)
        {
            MaxLength = maxLength;
        }

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public StringTooLongConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
