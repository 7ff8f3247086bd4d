/*
 * Serializable copy of an ErrorMessageException that keeps its Title next to the data held by the
 * base application-error form.
 */
using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
	[Serializable()]
	public class SerializableErrorMessageException : SerializableApplicationErrorException
	{
		public string Title;

		public SerializableErrorMessageException() : base()
		{
		}

		public SerializableErrorMessageException(ErrorMessageException errorMessageException) : base((ApplicationErrorException)errorMessageException)
		{
			if (errorMessageException != null)
				Title = errorMessageException.Title;
		}

		/// <summary>
		/// Rebuilds the exception from Title and only the first message key. ExceptionMessages must
		/// hold at least one entry. A null input gives null.
		/// </summary>
		public static new Exception Deserialize(SerializableErrorMessageException serializableErrorMessageException)
		{
			if (serializableErrorMessageException != null)
				return new ErrorMessageException(serializableErrorMessageException.Title, serializableErrorMessageException.ExceptionMessages[0].messageKey);
			else
				return null;
		}
	}
}
