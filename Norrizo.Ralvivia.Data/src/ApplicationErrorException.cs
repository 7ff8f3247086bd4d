/*
 * Carries an ordered list of message entries, each a key with arguments, plus a separate list of
 * suggestions, and renders them only when read. Constructors seed the first entry, Prefix and
 * Append grow the list at either end, and AddSuggestion adds to the suggestions. Message and
 * MessageWithHyperlinks render every entry through ExceptionMessage.ToString with this instance's
 * TranslationMode and join the results. Serialization writes both lists next to the base exception
 * data.
 */
namespace Norrizo.Ralvivia.Data {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;

	[Serializable()]
	[ComVisible(true)]
	[CLSCompliant(true)]
	public class ApplicationErrorException : ApplicationException {

		/// <summary>
		/// Free slot for caller data; nothing in this class reads or writes it.
		/// </summary>
		public object Tag;

		public List<ExceptionMessage> ExceptionMessages {
			get {
				return exceptionMessages;
			}
		}

		public List<ExceptionMessage> SuggestionsList {
			get {
				return suggestionsList;
			}
		}

		public TranslationMode TranslationMode {
			get {
				return translationMode;
			}
		}

		private List<ExceptionMessage> suggestionsList = new List<ExceptionMessage>();
		private List<ExceptionMessage> exceptionMessages = new List<ExceptionMessage>();
		/// <summary>
		/// Stays On unless a constructor sets it. Only the parameterless constructor turns it Off,
		/// and the serialization constructor leaves this default.
		/// </summary>
		private TranslationMode translationMode = TranslationMode.On;

		public ApplicationErrorException()
			: base() {
			// With no entries, Message and MessageWithHyperlinks return an empty string.
			translationMode = TranslationMode.Off;
		}

		/// <summary>
		/// Chains with an empty key and translation On, so the list still starts with one entry.
		/// </summary>
		public ApplicationErrorException(Exception innerException)
			: this("", innerException) {
		}

		public ApplicationErrorException(string messageKey)
			: this(messageKey, TranslationMode.On) {
		}

		/// <summary>
		/// The raw text also goes to the base constructor, but the overridden Message below ignores
		/// it and renders the entry list instead.
		/// </summary>
		public ApplicationErrorException(string message, TranslationMode translationMode)
			: base(message) {
			insert(0, message);
			this.translationMode = translationMode;
		}

		public ApplicationErrorException(string messageKey, Exception innerException)
			: this(messageKey, TranslationMode.On, innerException) {
		}

		public ApplicationErrorException(string message, TranslationMode translationMode, Exception innerException)
			: base(message, innerException) {
			insert(0, message);
			this.translationMode = translationMode;
		}

		public ApplicationErrorException(string messageKey, Exception innerException, params object[] args)
			: this(messageKey, TranslationMode.On, innerException, args) {
		}

		public ApplicationErrorException(string message, TranslationMode translationMode, Exception innerException, params object[] args)
			: base(message, innerException) {
			insert(0, message, args);
			this.translationMode = translationMode;
		}

		public ApplicationErrorException(string messageKey, params object[] args)
			: this(messageKey, TranslationMode.On, args) {
		}

		public ApplicationErrorException(string message, TranslationMode translationMode, params object[] args)
			: base(message) {
			insert(0, message, args);
			this.translationMode = translationMode;
		}

		/// <summary>
		/// Keeps the given lists themselves, not copies, so later Prefix, Append and AddSuggestion
		/// calls change the caller's lists too. No base message is set.
		/// </summary>
		public ApplicationErrorException(List<ExceptionMessage> suggestions, List<ExceptionMessage> exceptionMessages, TranslationMode translationMode) {
			this.suggestionsList = suggestions;
			this.exceptionMessages = exceptionMessages;
			this.translationMode = translationMode;
		}

		public ApplicationErrorException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			// Only the two lists are restored; translationMode keeps its field default, On.
			this.suggestionsList = (List<ExceptionMessage>)info.GetValue("suggestionsList", typeof(List<ExceptionMessage>));
			this.exceptionMessages = (List<ExceptionMessage>)info.GetValue("exceptionMessages", typeof(List<ExceptionMessage>));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("suggestionsList", suggestionsList);
			info.AddValue("exceptionMessages", exceptionMessages);
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Renders without hyperlinks. A suggestion whose rendering throws is logged as a warning
		/// and left out, so the result can be shorter than SuggestionsList.
		/// </summary>
		public List<string> Suggestions {
			get {
				List<string> suggestions = new List<string>();
				foreach (ExceptionMessage suggestion in this.suggestionsList) {
					try {
						suggestions.Add(suggestion.ToString(false, this.TranslationMode));
					} catch (Exception e) {
						Log.Warning("Suggestion failed to be translated : " + e.Message, e);
					}
				}
				return suggestions;
			}
		}

		/// <summary>
		/// Same as Suggestions, but asks each entry for its hyperlinked form.
		/// </summary>
		public List<string> SuggestionsWithHyperlinks {
			get {
				List<string> suggestions = new List<string>();
				foreach (ExceptionMessage suggestion in this.suggestionsList) {
					try {
						suggestions.Add(suggestion.ToString(true, this.TranslationMode));
					} catch (Exception e) {
						Log.Warning("Suggestion failed to be translated : " + e.Message, e);
					}
				}
				return suggestions;
			}
		}

		public void AddSuggestion(string suggestionKey, params object[] args) {
			this.suggestionsList.Add(new ExceptionMessage(suggestionKey, args));
		}

		private void insert(int index, string messageKey, params object[] args) {
			ExceptionMessage exceptionMessage = new ExceptionMessage(messageKey, args);
			this.exceptionMessages.Insert(index, exceptionMessage);
		}

		private void insert(int index, ExceptionMessage exceptionMessage) {
			this.exceptionMessages.Insert(index, exceptionMessage);
		}

		/// <summary>
		/// Inserts at index 0, so the newest prefix reads first. An instance built with "A" becomes
		/// [B, A] after Prefix("B"), then [B, A, C] after Append("C").
		/// </summary>
		public void Prefix(string messageKey, params object[] args) {
			insert(0, messageKey, args);
		}

		public void Append(string messageKey, params object[] args) {
			insert(exceptionMessages.Count, messageKey, args);
		}

		public void Prefix(ExceptionMessage exceptionMessage) {
			insert(0, exceptionMessage);
		}

		public void Append(ExceptionMessage exceptionMessage) {
			insert(exceptionMessages.Count, exceptionMessage);
		}
		/// <summary>
		/// Adds the given entries at the end, in their enumeration order.
		/// </summary>
		public void Append(IEnumerable<ExceptionMessage> exceptionMessages) {
			foreach (ExceptionMessage exceptionMessage in exceptionMessages) {
				insert(this.exceptionMessages.Count, exceptionMessage);

			}
		}

		/// <summary>
		/// Joins the rendered entries with one space, skipping it when the text so far already ends
		/// in a space: "Failed." and "Retry." give "Failed. Retry.". Each two-character backslash-n
		/// sequence then becomes Environment.NewLine. Unlike Suggestions, this does not catch a
		/// rendering failure.
		/// </summary>
		public override string Message {
			get {
				// en cas d'erreurs multiples, les messages sont retournés sur un seul message.
				string value = "";
				foreach (ExceptionMessage exceptionMessage in exceptionMessages) {
					if (!string.IsNullOrEmpty(value) && !value.EndsWith(" ")) {
						value += " ";
					}
					value += exceptionMessage.ToString(false, this.TranslationMode);
				}
				value = value.Replace("\\n", System.Environment.NewLine);
				return value;
			}
		}

		/// <summary>
		/// Same joining and newline rule as Message, with hyperlinked rendering.
		/// </summary>
		public string MessageWithHyperlinks {
			get {
				string value = "";
				foreach (ExceptionMessage exceptionMessage in exceptionMessages) {
					if (!string.IsNullOrEmpty(value) && !value.EndsWith(" ")) {
						value += " ";
					}
					value += exceptionMessage.ToString(true, this.TranslationMode);
				}
				value = value.Replace("\\n", System.Environment.NewLine);
				return value;
			}
		}

		/// <summary>
		/// Builds a report from the hyperlinked message, then a "Suggestions:" block with one " - "
		/// line per rendered suggestion when any exist, then the stack trace.
		/// </summary>
		public override string ToString() {
			string result = this.MessageWithHyperlinks;
			if (this.suggestionsList.Count > 0) {
				result += "\nSuggestions:";
				foreach (string suggestion in this.Suggestions) {
					result += "\n - " + suggestion;
				}
			}
			result+=Environment.NewLine+StackTrace;

			Exception exception = this.InnerException;
			// Walks the whole InnerException chain. It appends each exception's text and, for
			// ApplicationErrorException links, their stack trace as well.
			while (exception != null) {
				if (exception is ApplicationErrorException)
					result += "\n" + exception + "\n" + exception.StackTrace;
				else
					result += "\n" + exception;
				exception = exception.InnerException;
			}
			return result;

		}
	}
}
