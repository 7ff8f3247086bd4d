/*
 * Starts the client and tears it down again. Start turns on logging. In light mode it may take one
 * language shared by the given server descriptions and save it to the settings. It then sets the
 * thread culture from those settings, builds the form, registers two plugins and runs the message
 * loop until the form closes. Logging is ended and the loggers unplugged in a finally block, so
 * this happens even when startup throws. The nested structs each carry several values as one
 * argument. MainNodeDisplayer reads the selected plugin tab's control on the GUI thread for the
 * expressions editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using System.Windows.Forms;
using Settings = Norrizo.Ralvivia.ClientMainForm.Properties.Settings;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class MainWindowForm : Form, IPluginHost
    {
        /// <summary>
        /// Exceptions from startup or the message loop are logged and not rethrown, so the caller
        /// gets a normal return either way. The language must be saved before
        /// setCultureFromSettings runs, or the culture would still come from the older setting.
        /// </summary>
        public static void Start(MainWindowFormStartOptions startOptions)
        {
            try
            {
                Thread.CurrentThread.Name = "GuiThread";
                Application.EnableVisualStyles();
                Log.PlugFileLogger();
                Log.Begin("Dseta Generic Client");
                var loadServerDescriptionInfoLanguage = false;
                // A language is adopted only in light mode and only when at least one server
                // description is given.
                if (startOptions.ServerDescriptions != null && startOptions.ServerDescriptions.Count > 0 && startOptions.Light)
                {
                    string serverLanguage = null;
                    var mismatch = false;
                    foreach (var sd in startOptions.ServerDescriptions)
                    {
                        // Descriptions with no language are skipped, and once a mismatch is seen
                        // the rest are ignored. For example, "French", "" and "French" give
                        // serverLanguage "French". "English" then "French" sets mismatch, so the
                        // settings are left unchanged.
                        if (!String.IsNullOrEmpty(sd.Language) && !mismatch)
                        {
                            if (serverLanguage != null && serverLanguage != sd.Language)
                            {
                                Log.CodeDebug("Languages mismatch", "Client", "connect to two servers with different languages");
                                mismatch = true;
                            }
                            else
                            {
                                serverLanguage = sd.Language;
                            }
                        }
                    }
                    if (serverLanguage != null && !mismatch)
                    {
                        try
                        {
                            // Enum.Parse followed by ToString stores the enum member's name. A
                            // value that Enum.Parse rejects throws and ends in the catch below. A
                            // failure in Save does the same, and in both cases
                            // loadServerDescriptionInfoLanguage stays false.
                            Settings.Default.Language = ((Language)Enum.Parse(typeof(Language), serverLanguage)).ToString();
                            Settings.Default.Save();
                            loadServerDescriptionInfoLanguage = true;
                        }
                        catch
                        {
                            Log.Warning("Language error", "Client", "Bad value '" + serverLanguage + "' found in given server description(s).");
                        }
                    }

                }
                setCultureFromSettings();
                // The flag tells the constructor whether the language setting came from the server
                // descriptions.
                var mainWindowForm = new MainWindowForm(startOptions, loadServerDescriptionInfoLanguage);

                mainWindowForm.AddPlugin(new TreeViewAndGrid.TreeViewAndGridPlugin());
                mainWindowForm.AddPlugin(new ArchitectPlugIn());

                // Blocks on this thread until the main form closes.
                Application.Run(mainWindowForm);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
            finally
            {
                Log.End("Dseta Generic Client");
                Log.UnplugLoggers();
            }
        }

        /// <summary>
        /// Returns en-GB for English and fr-FR for French, and null for any other member of
        /// Language. A setting that is not a Language name makes Enum.Parse throw.
        /// </summary>
        public static CultureInfo UserCultureInfo
        {
            get
            {
                switch ((Language)Enum.Parse(typeof(Language), Settings.Default.Language))
                {
                    case Language.English:
                        return CultureInfo.CreateSpecificCulture("en-GB");
                    case Language.French:
                        return CultureInfo.CreateSpecificCulture("fr-FR");
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// When UserCultureInfo is null, the current Application.CurrentCulture is kept. Both the
        /// formatting culture and the UI culture of this thread are then set to that same culture.
        /// </summary>
        private static void setCultureFromSettings()
        {
            CultureInfo cultureInfo = UserCultureInfo;
            if (cultureInfo != null)
            {
                Application.CurrentCulture = cultureInfo;
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = Application.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
        }

        /// <summary>
        /// Gives the version of the assembly that contains MainWindowForm as a dotted version
        /// string.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                Assembly assembly = Assembly.GetAssembly(typeof(MainWindowForm));
                return assembly.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// The setting is resolved against the folder holding the executing assembly. The folder is
        /// created when missing, so callers always receive a path that exists. If the setting holds
        /// an absolute path, Path.Combine returns that path unchanged.
        /// </summary>
        public static string UpdatingDictionariesDirectory
        {
            get
            {
                string filename = Assembly.GetExecutingAssembly().Location;
                filename = Directory.GetParent(filename).FullName;
                string directory = Path.Combine(filename, Settings.Default.UpdatingDictionariesDirectory);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return directory;
            }

        }

        /// <summary>
        /// The isDisposed flag makes a second call with disposing true skip the cleanup. Each field
        /// is null-checked because construction may have stopped before creating it. The form is
        /// hidden first, and base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!isDisposed)
                {
                    Hide();
                    if (statusStripToolTip != null)
                        statusStripToolTip.Dispose();
                    if (automaticSavingTimer != null)
                        automaticSavingTimer.Dispose();
                    if (logTreeView != null)
                        logTreeView.Dispose();
                    if (logMessagesManager != null)
                        logMessagesManager.Dispose();
                    if (preferences != null)
                        preferences.Dispose();
                    if (generalPreferences != null)
                        generalPreferences.Dispose();
                    if (externalListener != null)
                        externalListener.Dispose();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    isDisposed = true;
                }
            }
            base.Dispose(disposing);
        }

        #region private struct BuildLocalServerArgs

        /// <summary>
        /// Holds the node set, the server description and the file lock together, so the three can
        /// be passed as one value.
        /// </summary>
        private struct BuildLocalServerArgs
        {
            public Data.NodeSet NodeSet;
            public ServerDescription ServerDescription;
            public FileLock FileLock;

            public BuildLocalServerArgs(Data.NodeSet nodeSet, ServerDescription serverDescription, FileLock fileLock)
            {
                NodeSet = nodeSet;
                ServerDescription = serverDescription;
                FileLock = fileLock;
            }
        }

        #endregion

        #region private struct ConnectToServerArgs

        /// <summary>
        /// Holds the connection, role info, server description, local server and progress reporter
        /// together, so the five can be passed as one value.
        /// </summary>
        private struct ConnectToServerArgs
        {
            public ActiveConnection Connection;
            public CommunicationData.RoleInfo RoleInfo;
            public ServerDescription ServerDescription;
            public LocalServer LocalServer;
            public IProgressReporter ProgressReporter;

            public ConnectToServerArgs(ActiveConnection connection, CommunicationData.RoleInfo roleInfo, ServerDescription serverDescription, LocalServer localServer, IProgressReporter progressReporter)
            {
                Connection = connection;
                RoleInfo = roleInfo;
                ServerDescription = serverDescription;
                LocalServer = localServer;
                ProgressReporter = progressReporter;
            }
        }

        #endregion

        #region private struct GetNetworkConnectionArgs

        /// <summary>
        /// Holds the proxy, the anonymous flag and the login credentials together, so they can be
        /// passed as one value.
        /// </summary>
        private struct GetNetworkConnectionArgs
        {
            public AccessProxy AccessProxy;
            public bool Anonymous;
            public string Login, Password;

            public GetNetworkConnectionArgs(AccessProxy accessProxy, bool anonymous, string login, string password)
            {
                AccessProxy = accessProxy;
                Anonymous = anonymous;
                Login = login;
                Password = password;
            }
        }

        #endregion

        #region DataProvider for expressions editor

        /// <summary>
        /// Gives the expressions editor the node displayer of the plugin tab that is currently
        /// selected, through the owning form.
        /// </summary>
        private class MainNodeDisplayer : INodeDisplayerProvider
        {
            private MainWindowForm mainWindowForm;

            public MainNodeDisplayer(MainWindowForm mainWindowForm)
            {
                this.mainWindowForm = mainWindowForm;
            }

            #region INodeDisplayerProvider Members

            public INodeDisplayer NodeDisplayer
            {
                get
                {
                    // With no tab pages this returns null at once, without touching
                    // SelectedTabPage.
                    if (mainWindowForm.pluginsTabControl.TabPages.Count > 0)
                        return getSelectedTabNodeDisplayer();
                    else
                        return null;
                }

            }
            private delegate INodeDisplayer GetNodeDisplayerHandler();

            private INodeDisplayer getSelectedTabNodeDisplayer()
            {
                try
                {
                    // When called off the GUI thread, the method runs itself again through Invoke
                    // on the tab control. That second call takes the else branch on the GUI
                    // thread.
                    if (mainWindowForm.pluginsTabControl.InvokeRequired)
                    {
                        return (INodeDisplayer)mainWindowForm.pluginsTabControl.Invoke(
                            new GetNodeDisplayerHandler(getSelectedTabNodeDisplayer));
                    }
                    else
                    {
                        // The selected page's Tag must be an ITabContent. A missing page or a Tag
                        // of another type throws, the exception is logged, and the method returns
                        // null. A main control that does not implement INodeDisplayer also results
                        // in null.
                        Control tag = ((ITabContent)mainWindowForm.pluginsTabControl.SelectedTabPage.Tag).MainControl;
                        if (tag != null && tag is INodeDisplayer)
                            return (INodeDisplayer)tag;
                    }
                }
                catch (Exception e)
                {
                    Log.CodeError(e);
                }
                return null;
            }
            #endregion
        }


        #endregion

        /// <summary>
        /// Delegate type that takes one IPlugin and returns nothing.
        /// </summary>
        public delegate void AddPluginDelegate(IPlugin plugin);
        /// <summary>
        /// Delegate type that takes an ITabContent and returns a bool.
        /// </summary>
        public delegate bool IsTabContentSelectedDelegate(ITabContent tabContent);
    }
}
