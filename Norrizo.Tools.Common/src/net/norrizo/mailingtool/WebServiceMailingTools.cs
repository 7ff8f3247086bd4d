#pragma warning disable 1591

namespace Norrizo.Tools.Common.net.norrizo.mailingtool {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMailingToolsSoap", Namespace="http://mailingtool.example/")]
    public class WebServiceMailingTools : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendErrorMessageToSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailToSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailWithAttachmentsToSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendErrorMessageToRalviviaSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailToRalviviaSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailWithAttachmentsToRalviviaSupportOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceMailingTools() {
            this.Url = global::Norrizo.Tools.Common.Properties.Settings.Default.Common_net_norrizo_framework_WebServiceMailingTools;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendErrorMessageToSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendErrorMessageToSupport(string mailPrefix, string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string dotNetVersion, string userComment) {
            object[] results = this.Invoke("SendErrorMessageToSupport", new object[] {
                        mailPrefix,
                        productName,
                        errorTitle,
                        errorContent,
                        errorStack,
                        innerException,
                        errorLevel,
                        typeOfError,
                        details,
                        userName,
                        osVersion,
                        dotNetVersion,
                        userComment});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendErrorMessageToSupportAsync(string mailPrefix, string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string dotNetVersion, string userComment) {
            this.SendErrorMessageToSupportAsync(mailPrefix, productName, errorTitle, errorContent, errorStack, innerException, errorLevel, typeOfError, details, userName, osVersion, dotNetVersion, userComment, null);
        }
        
        /// <remarks/>
        public void SendErrorMessageToSupportAsync(string mailPrefix, string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string dotNetVersion, string userComment, object userState) {
            if ((this.SendErrorMessageToSupportOperationCompleted == null)) {
                this.SendErrorMessageToSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendErrorMessageToSupportOperationCompleted);
            }
            this.InvokeAsync("SendErrorMessageToSupport", new object[] {
                        mailPrefix,
                        productName,
                        errorTitle,
                        errorContent,
                        errorStack,
                        innerException,
                        errorLevel,
                        typeOfError,
                        details,
                        userName,
                        osVersion,
                        dotNetVersion,
                        userComment}, this.SendErrorMessageToSupportOperationCompleted, userState);
        }
        
        private void OnSendErrorMessageToSupportOperationCompleted(object arg) {
            if ((this.SendErrorMessageToSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendErrorMessageToSupportCompleted(this, new SendErrorMessageToSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendMailToSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailToSupport(string subject, string body) {
            object[] results = this.Invoke("SendMailToSupport", new object[] {
                        subject,
                        body});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendMailToSupportAsync(string subject, string body) {
            this.SendMailToSupportAsync(subject, body, null);
        }
        
        /// <remarks/>
        public void SendMailToSupportAsync(string subject, string body, object userState) {
            if ((this.SendMailToSupportOperationCompleted == null)) {
                this.SendMailToSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailToSupportOperationCompleted);
            }
            this.InvokeAsync("SendMailToSupport", new object[] {
                        subject,
                        body}, this.SendMailToSupportOperationCompleted, userState);
        }
        
        private void OnSendMailToSupportOperationCompleted(object arg) {
            if ((this.SendMailToSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailToSupportCompleted(this, new SendMailToSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendMailWithAttachmentsToSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailWithAttachmentsToSupport(string subject, string body, byte[][] streams, string[] streamsLabels) {
            object[] results = this.Invoke("SendMailWithAttachmentsToSupport", new object[] {
                        subject,
                        body,
                        streams,
                        streamsLabels});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendMailWithAttachmentsToSupportAsync(string subject, string body, byte[][] streams, string[] streamsLabels) {
            this.SendMailWithAttachmentsToSupportAsync(subject, body, streams, streamsLabels, null);
        }
        
        /// <remarks/>
        public void SendMailWithAttachmentsToSupportAsync(string subject, string body, byte[][] streams, string[] streamsLabels, object userState) {
            if ((this.SendMailWithAttachmentsToSupportOperationCompleted == null)) {
                this.SendMailWithAttachmentsToSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailWithAttachmentsToSupportOperationCompleted);
            }
            this.InvokeAsync("SendMailWithAttachmentsToSupport", new object[] {
                        subject,
                        body,
                        streams,
                        streamsLabels}, this.SendMailWithAttachmentsToSupportOperationCompleted, userState);
        }
        
        private void OnSendMailWithAttachmentsToSupportOperationCompleted(object arg) {
            if ((this.SendMailWithAttachmentsToSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailWithAttachmentsToSupportCompleted(this, new SendMailWithAttachmentsToSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendErrorMessageToRalviviaSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendErrorMessageToRalviviaSupport(string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string userComment) {
            object[] results = this.Invoke("SendErrorMessageToRalviviaSupport", new object[] {
                        productName,
                        errorTitle,
                        errorContent,
                        errorStack,
                        innerException,
                        errorLevel,
                        typeOfError,
                        details,
                        userName,
                        osVersion,
                        userComment});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendErrorMessageToRalviviaSupportAsync(string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string userComment) {
            this.SendErrorMessageToRalviviaSupportAsync(productName, errorTitle, errorContent, errorStack, innerException, errorLevel, typeOfError, details, userName, osVersion, userComment, null);
        }
        
        /// <remarks/>
        public void SendErrorMessageToRalviviaSupportAsync(string productName, string errorTitle, string errorContent, string errorStack, string innerException, string errorLevel, string typeOfError, string details, string userName, string osVersion, string userComment, object userState) {
            if ((this.SendErrorMessageToRalviviaSupportOperationCompleted == null)) {
                this.SendErrorMessageToRalviviaSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendErrorMessageToRalviviaSupportOperationCompleted);
            }
            this.InvokeAsync("SendErrorMessageToRalviviaSupport", new object[] {
                        productName,
                        errorTitle,
                        errorContent,
                        errorStack,
                        innerException,
                        errorLevel,
                        typeOfError,
                        details,
                        userName,
                        osVersion,
                        userComment}, this.SendErrorMessageToRalviviaSupportOperationCompleted, userState);
        }
        
        private void OnSendErrorMessageToRalviviaSupportOperationCompleted(object arg) {
            if ((this.SendErrorMessageToRalviviaSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendErrorMessageToRalviviaSupportCompleted(this, new SendErrorMessageToRalviviaSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendMailToRalviviaSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailToRalviviaSupport(string subject, string body) {
            object[] results = this.Invoke("SendMailToRalviviaSupport", new object[] {
                        subject,
                        body});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendMailToRalviviaSupportAsync(string subject, string body) {
            this.SendMailToRalviviaSupportAsync(subject, body, null);
        }
        
        /// <remarks/>
        public void SendMailToRalviviaSupportAsync(string subject, string body, object userState) {
            if ((this.SendMailToRalviviaSupportOperationCompleted == null)) {
                this.SendMailToRalviviaSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailToRalviviaSupportOperationCompleted);
            }
            this.InvokeAsync("SendMailToRalviviaSupport", new object[] {
                        subject,
                        body}, this.SendMailToRalviviaSupportOperationCompleted, userState);
        }
        
        private void OnSendMailToRalviviaSupportOperationCompleted(object arg) {
            if ((this.SendMailToRalviviaSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailToRalviviaSupportCompleted(this, new SendMailToRalviviaSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mailingtool.example/SendMailWithAttachmentsToRalviviaSupport", RequestNamespace="http://mailingtool.example/", ResponseNamespace="http://mailingtool.example/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailWithAttachmentsToRalviviaSupport(string subject, string body, byte[][] streams, string[] streamsLabels) {
            object[] results = this.Invoke("SendMailWithAttachmentsToRalviviaSupport", new object[] {
                        subject,
                        body,
                        streams,
                        streamsLabels});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendMailWithAttachmentsToRalviviaSupportAsync(string subject, string body, byte[][] streams, string[] streamsLabels) {
            this.SendMailWithAttachmentsToRalviviaSupportAsync(subject, body, streams, streamsLabels, null);
        }
        
        /// <remarks/>
        public void SendMailWithAttachmentsToRalviviaSupportAsync(string subject, string body, byte[][] streams, string[] streamsLabels, object userState) {
            if ((this.SendMailWithAttachmentsToRalviviaSupportOperationCompleted == null)) {
                this.SendMailWithAttachmentsToRalviviaSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailWithAttachmentsToRalviviaSupportOperationCompleted);
            }
            this.InvokeAsync("SendMailWithAttachmentsToRalviviaSupport", new object[] {
                        subject,
                        body,
                        streams,
                        streamsLabels}, this.SendMailWithAttachmentsToRalviviaSupportOperationCompleted, userState);
        }
        
        private void OnSendMailWithAttachmentsToRalviviaSupportOperationCompleted(object arg) {
            if ((this.SendMailWithAttachmentsToRalviviaSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailWithAttachmentsToRalviviaSupportCompleted(this, new SendMailWithAttachmentsToRalviviaSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }

        /// <remarks/>
        public event SendErrorMessageToSupportCompletedEventHandler SendErrorMessageToSupportCompleted;
        
        /// <remarks/>
        public event SendMailToSupportCompletedEventHandler SendMailToSupportCompleted;
        
        /// <remarks/>
        public event SendMailWithAttachmentsToSupportCompletedEventHandler SendMailWithAttachmentsToSupportCompleted;
        
        /// <remarks/>
        public event SendErrorMessageToRalviviaSupportCompletedEventHandler SendErrorMessageToRalviviaSupportCompleted;
        
        /// <remarks/>
        public event SendMailToRalviviaSupportCompletedEventHandler SendMailToRalviviaSupportCompleted;
        
        /// <remarks/>
        public event SendMailWithAttachmentsToRalviviaSupportCompletedEventHandler SendMailWithAttachmentsToRalviviaSupportCompleted;
    }
}

#pragma warning restore 1591
