/*
 * Declares, for each asynchronous web method of WebServiceMailingTools, the delegate type of its
 * completion event and the arguments that event carries. Each argument object is built from the
 * call's results array, its exception, its cancel flag and the caller's state. Reading Result then
 * either throws or returns the string the web method sent back. All six pairs work the same way;
 * only the call they belong to differs.
 */
#pragma warning disable 1591

namespace Norrizo.Tools.Common.net.norrizo.mailingtool {
    // Completion handlers and arguments of the asynchronous calls of WebServiceMailingTools,
    // in the form wsdl.exe gives them: Result is the string the web method returns.

    public delegate void SendErrorMessageToSupportCompletedEventHandler(object sender, SendErrorMessageToSupportCompletedEventArgs e);

    public partial class SendErrorMessageToSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Results of the call; only index 0 is read, as the returned string.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code of this assembly can create these arguments; exception, cancelled
        /// and userState go to AsyncCompletedEventArgs.
        /// </summary>
        internal SendErrorMessageToSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                // Throws when the call failed (TargetInvocationException wrapping Error) or was
                // cancelled (InvalidOperationException); check Error and Cancelled first to read
                // it without an exception.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion event of the plain mail call; Result follows the same rules, throwing on error or
    /// cancellation.
    /// </summary>
    public delegate void SendMailToSupportCompletedEventHandler(object sender, SendMailToSupportCompletedEventArgs e);

    public partial class SendMailToSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendMailToSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion event of the call with attachments; it carries only the returned string.
    /// </summary>
    public delegate void SendMailWithAttachmentsToSupportCompletedEventHandler(object sender, SendMailWithAttachmentsToSupportCompletedEventArgs e);

    public partial class SendMailWithAttachmentsToSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendMailWithAttachmentsToSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same pattern for the other error message call; the results array is kept by reference, not
    /// copied.
    /// </summary>
    public delegate void SendErrorMessageToRalviviaSupportCompletedEventHandler(object sender, SendErrorMessageToRalviviaSupportCompletedEventArgs e);

    public partial class SendErrorMessageToRalviviaSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendErrorMessageToRalviviaSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Plain mail call of the other group; Result casts results[0] to string, so a null or empty
    /// results array makes reading it throw.
    /// </summary>
    public delegate void SendMailToRalviviaSupportCompletedEventHandler(object sender, SendMailToRalviviaSupportCompletedEventArgs e);

    public partial class SendMailToRalviviaSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendMailToRalviviaSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Attachments call of the other group; userState is the object given when the call started,
    /// handed back so that concurrent calls can be told apart.
    /// </summary>
    public delegate void SendMailWithAttachmentsToRalviviaSupportCompletedEventHandler(object sender, SendMailWithAttachmentsToRalviviaSupportCompletedEventArgs e);

    public partial class SendMailWithAttachmentsToRalviviaSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendMailWithAttachmentsToRalviviaSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

}

#pragma warning restore 1591
