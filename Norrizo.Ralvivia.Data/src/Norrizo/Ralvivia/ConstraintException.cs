using System;
using System.Diagnostics.CodeAnalysis;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia
{
    /// <summary>
    /// Defines exceptions that occur during constraint tests.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ConstraintException : ApplicationErrorException
    {
        #region --- Constructors ---

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class.
        /// </summary>
        public ConstraintException() : base() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class with a translation property key.
        /// </summary>
        /// <param name="messageKey">The translation key.</param>
        public ConstraintException(String messageKey)
            : base(messageKey)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class with a message as is or as a translation property key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="translationMode">Indicates how the <paramref name="message"/> is to be interpreted.</param>
        public ConstraintException(String message, TranslationMode translationMode)
            : base(message, translationMode)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class with a translation property key and parameters.
        /// </summary>
        /// <param name="messageKey">The translation key.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        public ConstraintException(String messageKey, params Object[] args)
            : base(messageKey, args)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class with a translation property key and an inner exception.
        /// </summary>
        /// <param name="messageKey">The translation key.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference.</param>
        public ConstraintException(String messageKey, Exception innerException)
            : base(messageKey, innerException)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstraintException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        public ConstraintException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info,context)
        { }

        #endregion
    }
}
