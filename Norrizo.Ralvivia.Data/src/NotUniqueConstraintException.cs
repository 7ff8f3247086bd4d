namespace Norrizo.Ralvivia.Data
{
using System;
using System.Runtime.Serialization;

   /// <summary>
   /// Exception thrown when a uniqueness constraint is violated at edition time.
   /// </summary>
   public class NotUniqueConstraintException : ConstraintException
   {
        /// <summary>
        /// Node that already holds the duplicate value, so callers can point at the clash. Null
        /// when built with the empty or serialization constructor.
        /// </summary>
        public Node ConflictingNode;

      /// <summary>
      /// Constructs new instance.
      /// </summary>
        public NotUniqueConstraintException() {}


      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="conflictingNode">Node already holding the value.</param>
        public NotUniqueConstraintException(Node conflictingNode, string messageKey) : base(messageKey)
        {
            // Kept alongside the message key; the base class only sees the key.
            ConflictingNode = conflictingNode;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="conflictingNode">Node already holding the value.</param>
        public NotUniqueConstraintException(Node conflictingNode, string messageKey, params object[] args) : base(messageKey, args)
        {
            ConflictingNode = conflictingNode;
        }

      /// <summary>
      /// Constructs new instance with properties passed as parameters.
      /// </summary>
      /// <param name="conflictingNode">Node already holding the value.</param>
        public NotUniqueConstraintException(Node conflictingNode, string messageKey, Exception innerException) : base(messageKey, innerException)
        {
            ConflictingNode = conflictingNode;
        }

      /// <summary>
      /// Constructs new instance with a serialization instance.
      /// </summary>
      /// <param name="info">Serialization info.</param>
      /// <param name="context">Streaming context.</param>
        public NotUniqueConstraintException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
