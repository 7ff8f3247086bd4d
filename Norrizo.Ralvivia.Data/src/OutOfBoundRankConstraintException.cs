namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a data constraint is violated at edition time, for rank.
   /// </summary>
   [Serializable]
   [System.CLSCompliant(true)]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class OutOfBoundRankConstraintException : ConstraintException
   {
      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public OutOfBoundRankConstraintException() {}


        /// <summary>
        /// Carries no bound field, unlike the low and high variants; any rank details must travel
        /// in the message arguments.
        /// </summary>
        public OutOfBoundRankConstraintException(string messageKey) : base(messageKey) {}

        /// <summary>
        /// Args are passed through unchanged to the base formatting of the message key.
        /// </summary>
        public OutOfBoundRankConstraintException(string messageKey, params object[] args) : base(messageKey, args) {}

        public OutOfBoundRankConstraintException(string messageKey, Exception innerException) : base(messageKey, innerException) {}

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public OutOfBoundRankConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
