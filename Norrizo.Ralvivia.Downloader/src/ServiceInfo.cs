/*
 * Tracks one service (an add-on, or the generic client when the service name is null) and decides
 * whether to fetch a newer version from the update server. ServiceInfoSettings holds the persisted
 * state: installed version, last version checked, last check date, update mode and notes.
 * ServiceInfo wraps that state together with the shared DsetaUpdater. An update runs in order:
 * DownloadServerManifest, then NeedsToContactServer asks the update mode and the user, then
 * DownloadLatestVersion downloads, verifies and extracts into a temp directory.
 * InstallDownloadedFiles then moves the files into ServiceDirectory. Only DownloadLatestVersion
 * and InstallDownloadedFiles share the pending installer, so the install step does nothing unless
 * a download has just succeeded.
 */
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.IO;
using System;

namespace Norrizo.Ralvivia.Downloader
{
    [Serializable]
	public class ServiceInfoSettings
	{
        /// <summary>
        /// Non-null exactly when no version is recorded; the message states that the service is now
        /// uninstalled, and a null ServiceName is labelled as the generic client.
        /// </summary>
        public string Error
        {
            get
            {
                if (string.IsNullOrEmpty(Version))
                {
                    var serviceLabel = ServiceName == null ? "Dseta Framework Client" : ServiceName;

                    return "No available version of '" + serviceLabel + "' on this machine. This service is now uninstalled.";

                }
                else return null;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string ServiceName = null;

        public UpdateMode UpdateMode = Norrizo.Ralvivia.Downloader.UpdateMode.DEFAULT;

        public string Version = null;
        public string LastCheckedVersion = null;
        public string LastCheckedDate = null;

        public string About = null;
    }

    /// <summary>
    /// All info of a service available (from or to be installed on) the client
    /// </summary>
	class ServiceInfo
	{
        readonly DsetaUpdater dsetaUpdater;
        /// <summary>
        /// Same instance GetSettings returns, so changes made here show up in whatever the updater
        /// saves.
        /// </summary>
        ServiceInfoSettings content;
        /// <summary>
        /// Set only by a successful DownloadLatestVersion and cleared after InstallDownloadedFiles
        /// moves the files.
        /// </summary>
        Installer lastVersionInstaller;

        /// <summary>
        /// Read-only info
        /// </summary>
        public ServiceInfo(ServiceInfoSettings settings, DsetaUpdater dsetaUpdater)
        {
            this.dsetaUpdater = dsetaUpdater;

            // A null settings object becomes an empty one, so content is never null and the
            // properties never need null checks on it.
            if (settings != null)
            {
                content = settings;
            }
            else 
            { 
                content = new ServiceInfoSettings(); 
            }
        }

        /// <summary>
        /// Used to initialize the Service to be installed on Client
        /// </summary>
        public ServiceInfo(IProgressReporter progressReporter, string serviceName, string serverManifestURL, IEncryptionKey publicKey, DsetaUpdater dsetaUpdater)
        {
            this.dsetaUpdater = dsetaUpdater;

            content = new ServiceInfoSettings();

            content.ServiceName = serviceName;

            var serverManifest = DownloadServerManifest(progressReporter, serverManifestURL);

            if (NeedsToContactServer(serverManifest))
            {
                DownloadLatestVersion(progressReporter, serverManifest, publicKey);                
            }
        }

        /// <summary>
        /// Registers a service without any network access: the given version is recorded as both
        /// installed and last checked.
        /// </summary>
        public ServiceInfo(string serviceName, string version, DsetaUpdater dsetaUpdater)
        {
            this.dsetaUpdater = dsetaUpdater;
            content = new ServiceInfoSettings();

            content.ServiceName = serviceName;
            content.Version = version;
            content.LastCheckedVersion = version;
            content.About="New service "+serviceName;
        }

        /// <summary>
        /// Update mode dedicated to this service. May be superceded by default update mode of DsetaUpdater
        /// </summary>
        public UpdateMode UpdateMode
        {
            get
            {
                return content.UpdateMode;
            }
            set
            {
                content.UpdateMode = value;
            }
        }

        /// <summary>
        /// Update mode which really applies for service management.
        /// </summary>
        public UpdateMode GetEffectiveUpdateMode()
        {
            if (UpdateMode == UpdateMode.DEFAULT)
            {
                return dsetaUpdater.DefaultUpdateMode;
            }
            else
            {
                return UpdateMode;
            }
        }

        public ServerManifest DownloadServerManifest(IProgressReporter progressReporter, string serverManifestUrl)
        {
            if (progressReporter != null)
            {
                progressReporter.ReportInfo("Looking for new versions (" + serverManifestUrl + ")");
            }

            // The check date is written only after Load returns, so a failing load leaves the
            // previous date in place.
            var manifest = ServerManifest.Load(dsetaUpdater, serverManifestUrl);

            // Stored as text in the current culture's format; LastCheckedDate parses it back.
            content.LastCheckedDate = DateTime.Now.ToString();

            return manifest;
        }

        /// <returns> true if another version is detected on the server AND the user really want to install it.</returns>
        public bool NeedsToContactServer(ServerManifest manifest)
        {

            // Null manifest, update mode OFF, or a published version of all zeros each mean there
            // is nothing to install.
            if (manifest == null)
            {
                return false;
            }

            if (GetEffectiveUpdateMode() == UpdateMode.OFF)
            {
                return false;
            }

            var publishedVersion = new System.Version(manifest.Version);
            
            if ((publishedVersion.Major<=0)
                && (publishedVersion.Minor <= 0)
                && (publishedVersion.Build <= 0)
                && (publishedVersion.Revision <= 0))
            {
                Log.CodeDebug("There is no published version of the " + GetServiceLabel());
                return false;
            }

            // Critical versions bypass the delay and the version comparison, and install whatever
            // the mode; the user is only informed.
            if (manifest.IsCritical(content.LastCheckedVersion))
            {
                MessageForm.Show(dsetaUpdater.ParentForm, "Version " + manifest.Version + " available", "The new published version 'v." + manifest.Version + "' of the "+GetServiceLabel()+" is critical." + Environment.NewLine + "As a result, it is going to be installed to assert the good behaviour of the application.", MessageFormLevel.Information);
                return true;
            }

            // A non-critical version is offered only if a version was checked before,
            // DownloadDelay days have passed since the manifest date, and it is newer than the
            // last checked version. Example: dated day 10 with a delay of 3, it is first offered
            // after day 13. With LastCheckedVersion null, only the critical branch can return
            // true.
            if ((content.LastCheckedVersion!=null)
                && (manifest.DateTime.AddDays(dsetaUpdater.DownloadDelay).CompareTo(DateTime.Now) < 0)
                && ( publishedVersion>new System.Version(content.LastCheckedVersion) ) )
            {
                if (GetEffectiveUpdateMode() ==UpdateMode.NOTIFY)
                {
                    var buttons = new CustomButtons(
                                            Resources.MessageBoxYes,
                                            Resources.MessageBoxNo,
                                            Resources.MessageBoxAskMeLater
                                        );

                    //"si l'utilisateur clique sur oui, on continue la procédure de mise à jour
                    var result = MessageForm.Show(dsetaUpdater.ParentForm, "New version v."+ manifest.Version, "A new version of the "+ GetServiceLabel() + " is available.", "Do you want to download and install it ?", null, null, MessageFormLevel.Information, buttons);

                    if (result == MessageFormDialogResult.button1)
                    {
                        return true;
                    }

                    // "No" records this version as checked and saves, so the user is not asked
                    // again until a newer one appears. "Ask me later" or closing the dialog falls
                    // through to false without recording anything, so the question returns next
                    // time.
                    if (result == MessageFormDialogResult.button2)
                    {
                        content.LastCheckedVersion = manifest.Version;
                        dsetaUpdater.Save();
                        return false;
                    }
                }
                else  
                {
                    MessageForm.Show(dsetaUpdater.ParentForm, "Version " + manifest.Version + " available", "A new version of the " + GetServiceLabel() + " is available" + Environment.NewLine + "and is going to be installed (AutoUpdate mode)", MessageFormLevel.Information);
                    return true;
                }
            }
            return false;
        }

        public void DownloadLatestVersion(IProgressReporter progressReporter, ServerManifest serverManifest, IEncryptionKey publicKey)
        {
            if (progressReporter != null)
            {
                progressReporter.ReportProgress(5, "Installing version " + serverManifest.Version + " of " + GetServiceLabel());
            }

            string tempDirectory = dsetaUpdater.GetTempDirectory();
                
            // Download progress is given the bounds 5 and 70, between the 5 reported before and
            // the 75 reported after.
            Installer versionInstaller = serverManifest.Download(tempDirectory, dsetaUpdater, new ProgressionArgs(progressReporter, 5, 70));

            if (versionInstaller == null)
            {
                throw new DownloadFilesException("FailToDownloadLatestVersion");
            }

            // The signature is checked before extraction, so unverified archive contents are never
            // unpacked.
            versionInstaller.CheckSignatureValidity(publicKey);

            if (progressReporter != null)
            {
                progressReporter.ReportProgress(75, "Extracting files on local machine...");
            }

            versionInstaller.ExtractArchive(null);

            // Installed and checked versions are updated once extraction succeeds, although the
            // files still sit in the temp directory until InstallDownloadedFiles.
            content.Version = versionInstaller.VersionName;
            content.LastCheckedVersion = versionInstaller.VersionName;
            content.About = versionInstaller.VersionDescription;

            lastVersionInstaller = versionInstaller;
        }

        public void InstallDownloadedFiles(IProgressReporter progressReporter)
        {
            // Without a pending download this does nothing, so repeated calls are harmless.
            if (lastVersionInstaller != null)
            {
                if (progressReporter != null)
                {
                    progressReporter.ReportInfo("Moving files to " + ServiceDirectory);
                }
                lastVersionInstaller.Move(ServiceDirectory);
                // The shared temp directory is cleaned only after the move, and clearing the
                // installer stops a second move.
                dsetaUpdater.CleanTempDirectory();

                lastVersionInstaller = null;
            }
        }


        /// <summary>
        /// Version of the service actually installed on local machine.
        /// </summary>
        public string InstalledVersion
        {
            get
            {
                return content.Version;
            }
        }

        public string AboutInstalledVersion
        {
            get
            {
                return content.About;
            }
        }

        /// <summary>
        /// This is the version number the framework takes into account in order to download a new version on server
        /// </summary>
        public string LastCheckedVersion
        {
            get
            {
                return content.LastCheckedVersion;
            }
            set
            {
                content.LastCheckedVersion = value;
            }
        }

        public DateTime LastCheckedDate
        {
            get
            {
                // A missing or unparseable stored date yields DateTime(0), the same as never
                // checked; parse failures are logged, not thrown.
                if (content.LastCheckedDate != null)
                {
                    try
                    {
                        return Convert.ToDateTime(content.LastCheckedDate);
                    }
                    catch (Exception e)
                    {
                        Log.CodeError(e);
                    }
                }
                return new DateTime(0);
            }
        }

        public string ServiceDirectory
        {
            get
            {
                // Generic client: a GenericClient folder under the installation directory.
                // Standalone updater: the installation directory itself. Otherwise: the AddOns
                // subfolder of a fixed folder under the common application data folder.
                if (isGenericClientInfo)
                {
                    return Path.Combine(dsetaUpdater.InstallationDirectory, "GenericClient");
                }

                if (!dsetaUpdater.IsStandaloneServiceUpdater)
                {
                    return GetServiceDirectory(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Norrizo\\Dseta Framework Client"), content.ServiceName, false);
                }
                else
                {
                    return GetServiceDirectory(dsetaUpdater.InstallationDirectory, content.ServiceName, true);
                }
            }
        }

        /// <summary>
        /// Example: root "C:\Root" and service "Foo" give "C:\Root\AddOns\Foo" when not standalone,
        /// and "C:\Root" when standalone (the name is ignored).
        /// </summary>
        public static string GetServiceDirectory(string installationRootDirectory, string serviceName, bool isStandAlone)
        {
            if (isStandAlone)
            {
                return installationRootDirectory;
            }
            else
            {
                var subDir = Path.Combine("AddOns", serviceName);

                return Path.Combine(installationRootDirectory, subDir);
            }
        }

        public string GetServiceLabel()
        {
            return isGenericClientInfo ? "Dseta Framework Client" : "service " + content.ServiceName;
        }

        bool isGenericClientInfo { get { return content.ServiceName == null; } }

        /// <summary>
        /// Returns the live settings object, not a copy.
        /// </summary>
        public ServiceInfoSettings GetSettings()
        {
            return content;
        }
    }
}
