/*
 * Adds a Title to ApplicationErrorException and overrides Message to return the messageKey of the
 * first entry directly. This bypasses the translation and joining that the base Message performs.
 */
namespace Norrizo.Ralvivia.Data {
	using System;
	using System.Runtime.InteropServices;

	[Serializable()]
	[ComVisible(true)]
	[CLSCompliant(true)]
	public class ErrorMessageException : ApplicationErrorException {

		public readonly string Title;

		public ErrorMessageException() {
		}

		public ErrorMessageException(string title, string message)
			: base(message) {
			Title = title;
		}

		public override string Message {
			get {
				return ExceptionMessages[0].messageKey;
			}
		}
	}
}
