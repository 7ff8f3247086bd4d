/*
 * Maps live exceptions to XML-serializable records and back again. New chooses the record type by
 * testing for ErrorMessageException first, then ApplicationErrorException, and wraps anything else
 * as a SerializableServerException. Deserialize reverses that choice using the record's runtime
 * type. The XmlInclude attributes let the serializer handle the derived records wherever a
 * SerializableException is declared. The base record keeps only a message and a stack trace.
 */
using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;


namespace Norrizo.Ralvivia.CommunicationData
{

    [Serializable]
    [XmlInclude(typeof(SerializableServerException))]
    [XmlInclude(typeof(SerializableApplicationErrorException))]
    [XmlInclude(typeof(SerializableErrorMessageException))]
    public class SerializableException
    {
        #region Properties
        public string Stack;
        public string Message;

        #endregion

        #region Constructors
        [Obsolete("Needed for deserialization only")]
        public SerializableException()
        {
        }

        public static Exception Deserialize(SerializableException serializableException)
        {
            // Any record that is neither a server record nor an error-message record is cast to
            // SerializableApplicationErrorException. A null record fails both type tests, reaches
            // this last branch, and comes back as null.
            if (serializableException is SerializableServerException)
                return SerializableServerException.Deserialize((SerializableServerException)serializableException);
            else if (serializableException is SerializableErrorMessageException)
                return SerializableErrorMessageException.Deserialize((SerializableErrorMessageException)serializableException);
            else
                return SerializableApplicationErrorException.Deserialize((SerializableApplicationErrorException)serializableException);
        }

        public static SerializableException New(Exception exception)
        {
            // The first test that matches decides the record type, so this order matters if one of
            // these exception types derives from the other.
            if (exception is ErrorMessageException)
                return new SerializableErrorMessageException((ErrorMessageException)exception);
            else if (exception is ApplicationErrorException)
                return new SerializableApplicationErrorException((ApplicationErrorException)exception);
            else
                return new SerializableServerException(exception);
        }
        #endregion

    }

    /// <summary>
    /// A client exception representing an "application" error ie an anticipated error linked to Dseta user client action (changing a code with the sar code as another node...)
    /// </summary>
    [Serializable]
    public class SerializableApplicationErrorException : SerializableException
    {
        #region Properties
        /// <summary>
        /// Both lists start empty, so a record built from a null exception still has non-null
        /// lists.
        /// </summary>
        public List<ExceptionMessage> SuggestionsList = new System.Collections.Generic.List<ExceptionMessage>();
        public List<ExceptionMessage> ExceptionMessages = new System.Collections.Generic.List<ExceptionMessage>();

        public TranslationMode TranslationMode = TranslationMode.Off;
        #endregion

        #region Constructors
        [Obsolete("Needed for deserialization only")]
        public SerializableApplicationErrorException()
        {
        }

        /// <summary>
        /// A null argument leaves every field at its default value.
        /// </summary>
        public SerializableApplicationErrorException(ApplicationErrorException applicationErrorException)
        {
            if (applicationErrorException != null)
            {
                this.Message = applicationErrorException.Message;
                this.Stack = applicationErrorException.StackTrace;
                this.SuggestionsList = applicationErrorException.SuggestionsList;
                this.ExceptionMessages = applicationErrorException.ExceptionMessages;
                this.TranslationMode = applicationErrorException.TranslationMode;
            }
        }


        /// <summary>
        /// Only the suggestions, the messages and the translation mode are passed to the new
        /// exception; Message and Stack are not.
        /// </summary>
        public static Exception Deserialize(SerializableApplicationErrorException serializableApplicationErrorException)
        {
            if (serializableApplicationErrorException != null)
                return new ApplicationErrorException(
                    serializableApplicationErrorException.SuggestionsList,
                    serializableApplicationErrorException.ExceptionMessages,
                    serializableApplicationErrorException.TranslationMode);
            else
                return null;
        }
        #endregion
    }
}
