/*
 * Defines the error types the downloader raises for failures in add-on checks, installation
 * version, local configuration, the update server manifest, downloading and installing. Each
 * concrete type passes a message key, and optional inner exception and format arguments, unchanged
 * to ApplicationErrorException, and supplies its own dialog title. Callers catch
 * DownloaderException and call ShowInMessageForm to report any of them the same way, without
 * knowing which step failed.
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System;

namespace Norrizo.Ralvivia.Downloader
{

    /// <summary>
    /// Shared base whose only added behaviour is displaying itself; subclasses must provide the
    /// title through exceptionTitle.
    /// </summary>
    public abstract class DownloaderException : ApplicationErrorException
    {
        public DownloaderException() : base() { }
        public DownloaderException(string messageKey) : base(messageKey) { }
        public DownloaderException(string messageKey, Exception innerException) : base(messageKey, innerException) { }

        public DownloaderException(string messageKey, params object[] args) : base(messageKey, args) { }
        public DownloaderException(string messageKey, Exception innerException, params object[] args) : base(messageKey, innerException, args) { }

        /// <summary>
        /// Shows the exception's Message as an error-level dialog owned by frozenForm, titled by
        /// the subclass's exceptionTitle.
        /// </summary>
        public void ShowInMessageForm(Form frozenForm)
        {
            MessageForm.Show(frozenForm, exceptionTitle, this.Message, MessageFormLevel.Error);
        }

        /// <summary>
        /// Some subclasses return fixed English text here and others return localized resource
        /// strings.
        /// </summary>
        protected abstract string exceptionTitle { get; }
    }

    public class MissingMandatoryAddOnsException : DownloaderException
    {
        /// <summary>
        /// The issue description gets a newline appended, and both it and the service name are
        /// passed as format arguments for the "MandatoryAddOnsNotDownloaded" key.
        /// </summary>
        public MissingMandatoryAddOnsException(Exception innerException, string issueDescription, string serviceName)
            : base("MandatoryAddOnsNotDownloaded", innerException, issueDescription + Environment.NewLine, serviceName)
        { }
        protected override string exceptionTitle { get { return "Missing mandatory add ons"; } }
    }

    public class ObsoleteMSIVersionException : DownloaderException
    {
        public ObsoleteMSIVersionException() : base("ObsoleteInstallation") { }
        protected override string exceptionTitle { get { return "Obsolete installation version"; } }
    }

    public class LocalConfigurationException : DownloaderException
    {
        public LocalConfigurationException(string messageKey) : base(messageKey) { }
        public LocalConfigurationException(string messageKey, System.Exception innerException) : base(messageKey, innerException) { }

        protected override string exceptionTitle { get { return Resources.ConfigurationFileCorrupted; } }
    }

    public class ServerManifestException : DownloaderException
    {
        public ServerManifestException(string messageKey) : base(messageKey) { }
        public ServerManifestException(string messageKey, System.Exception innerException) : base(messageKey, innerException) { }
        public ServerManifestException(string messageKey, params object[] args) : base(messageKey, args) { }

        public ServerManifestException(string messageKey, System.Exception innerException, params object[] args)
            : base(messageKey, innerException, args) { }

        protected override string exceptionTitle { get { return Resources.UnableToContactUpdateServer; } }
    }

    public class DownloadFilesException : DownloaderException
    {
        public DownloadFilesException(string messageKey) : base(messageKey) { }
        public DownloadFilesException(string messageKey, System.Exception innerException) : base(messageKey, innerException) { }
        public DownloadFilesException(string messageKey, System.Exception innerException, params object[] args) : base(messageKey, innerException, args) { }

        /// <summary>
        /// Public field, null unless the code throwing the exception assigns it.
        /// </summary>
        public string Version = null;

        protected override string exceptionTitle { get { return Resources.FailToDownloadLatestVersion; } }
    }

    public class InstallFilesException : DownloaderException
    {
        public InstallFilesException(string messageKey) : base(messageKey) { }
        public InstallFilesException(string messageKey, System.Exception innerException) : base(messageKey, innerException) { }

        protected override string exceptionTitle { get { return Resources.FailToInstallDownloadedVersion; } }
    }

}
