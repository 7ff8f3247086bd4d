/*
 * Wraps a DsetaUpdater for the startup sequence. Construction loads the updater settings, with a
 * fallback built from the assembly's parent directory and version when a FileNotFoundException
 * occurs. It then opens the configuration dialog if asked to or if the settings are invalid.
 * PerformUpdate asks the DsetaUpdater to update the framework client and turns server and download
 * failures into dialogs. Those dialogs can reopen the configuration and retry, exit, continue
 * without an update, or record the failed version and save it. The splash screen is the owner of
 * these dialogs and is hidden while the configuration form is open.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.GenericClient
{
    /// <summary>
    /// Description of Updater.
    /// </summary>
    public class Updater
    {
        const string cstConfigArgument = "-Config";

        /// <summary>
        /// The constructor's fallback path and initAppStateOnFirstLoad replace this instance.
        /// </summary>
        DsetaUpdater ralviviaUpdater;
        /// <summary>
        /// Every use in this class checks it for null first.
        /// </summary>
        SplashScreen splashScreen;

        public Updater(bool showConfigForm, SplashScreen splashScreen)
        {
            this.splashScreen = splashScreen;
            try
            {
                // Tries the constructor that takes only the splash screen first.
                ralviviaUpdater = new DsetaUpdater(splashScreen);
            }
            catch (FileNotFoundException)
            {
                Assembly executingAssembly = Assembly.GetAssembly(typeof(Updater));
                // The root is the parent of the assembly's folder: an assembly in X\bin gives X.
                string rootDir = Directory.GetParent(Path.GetDirectoryName(executingAssembly.Location)).FullName;
                // Version.ToString gives all four parts, for example 1.2.0.0.
                string clientVersion = executingAssembly.GetName().Version.ToString();
                ralviviaUpdater = new DsetaUpdater(splashScreen, rootDir, clientVersion);
            }

            // Show the configuration form when requested or when the updater configuration is invalid.
            if (showConfigForm || !ralviviaUpdater.IsValid)
            {
                // The dialog runs inside the constructor, so by the time Main reads showConfigForm
                // the configuration has already been edited.
                ShowAppStatConfig();
            }
        }

        /// <summary>
        /// Rebuilds the updater from the startup path and the main window's assembly version, then
        /// saves it. If the save fails it reports the error, closes the splash screen and asks the
        /// application to exit.
        /// </summary>
        private void initAppStateOnFirstLoad()
        {
            ralviviaUpdater = new DsetaUpdater(splashScreen, Application.StartupPath, MainWindowForm.AssemblyVersion);
            try
            {
                ralviviaUpdater.Save();
            }
            catch (Exception ex)
            {
                MessageForm.Show(splashScreen, "Fail to save startup settings", ex);
                if (splashScreen != null)
                {
                    splashScreen.Close();
                }
                Application.Exit();
            }
        }

        #region Public Methods

        /// <summary>
        /// Hides the splash screen and shows a modal UpdaterConfigForm that edits ralviviaUpdater
        /// directly. Only an OK result leads to validation and saving.
        /// </summary>
        public void ShowAppStatConfig()
        {
            if (splashScreen != null)
            {
                splashScreen.Hide();
            }

            UpdaterConfigForm frmAppStatCfg = new UpdaterConfigForm(ralviviaUpdater);
            frmAppStatCfg.ShowDialog();
            if (frmAppStatCfg.DialogResult == DialogResult.OK)
            {
                if (!ralviviaUpdater.IsValid)
                {
                    DialogResult dr = MessageBox.Show("Configuration is not valid, "
                        + ralviviaUpdater.Error,
                        "Invalid updater configuration",
                        MessageBoxButtons.RetryCancel);
                    // Retry reopens the dialog recursively, so each invalid attempt adds a nested
                    // call. Cancel asks the application to exit.
                    if (dr == DialogResult.Retry)
                    {
                        ShowAppStatConfig();
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    try
                    {
                        // A save failure is only reported. It is not rethrown, so the caller goes
                        // on with the in-memory settings.
                        ralviviaUpdater.Save();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error while saving first startup settings: " + ex.Message +
                            Environment.NewLine + "You may not have enough rights.", "Failed to save updater configuration",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            if (splashScreen != null)
            {
                // The splash screen comes back with the closed form as owner. After a Retry this
                // runs once per nested call.
                splashScreen.Show(frmAppStatCfg);
            }
        }

        /// <summary>
        /// Engage downloadiing process
        /// </summary>
        /// <returns>true if a new version has been downloaded</returns>
        public bool PerformUpdate(bool forceGetLatestVersion)
        {
            try
            {
                // Returns true only when a new version was downloaded, and Main then hands it to
                // the starter.
                return ralviviaUpdater.UpdateFrameworkClientIfNecessary(splashScreen, forceGetLatestVersion, MainWindowForm.UpdatingDictionariesDirectory);
            }
            catch (ServerManifestException ex)
            {
                DialogResult dr = MessageBox.Show(splashScreen,
                    ex.Message + Environment.NewLine + "The URL of the server might be invalid." +
                    Environment.NewLine + Environment.NewLine +
                    "Click 'Retry' to display to the 'Ralvivia Framework Client Starter Config' dialog box." + Environment.NewLine,
                    "Unable to contact Server for updates",
                    MessageBoxButtons.AbortRetryIgnore);
                // Abort asks the application to exit and returns false. Retry reopens the
                // configuration and calls this method again recursively. Ignore returns false so
                // startup continues without an update.
                if (dr == DialogResult.Abort)
                {
                    Application.Exit();
                    return false;
                }
                else if (dr == DialogResult.Retry)
                {
                    ShowAppStatConfig();
                    return PerformUpdate(forceGetLatestVersion);
                }
                else
                {
                    return false;
                }
            }
            catch (DownloadFilesException ex)
            {
                // Yes leaves the settings unchanged. No stores ex.Version as the framework's last
                // version and saves it.
                string retryQuestion = "Do you want to retry to download the next time you launch the application ?";
                DialogResult dr = MessageBox.Show(splashScreen,
                    ex.Message + Environment.NewLine + Environment.NewLine + retryQuestion, "Fail to download the latest version files", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    ralviviaUpdater.SetFrameworkLastVersion(ex.Version);
                    try
                    {
                        ralviviaUpdater.Save();
                    }
                    catch (Exception saveEx)
                    {
                        MessageBox.Show(splashScreen, "Error while saving updater settings: " + saveEx.Message +
                            Environment.NewLine + "You may not have enough rights.", "Failed to save updater configuration",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // A download failure always returns false, whichever button was chosen.
                return false;
            }
        }
        #endregion
    }
}
