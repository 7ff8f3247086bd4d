/*
 * Sets up the main window, runs its close sequence and keeps the favorites menus in step with a
 * per-user folder of saved server descriptions. The constructor and init build the log view,
 * status strip, preferences and autosave timer, restore the saved window bounds, and hide every
 * open or connect entry point in batch mode. When the form is shown it connects to the initial
 * server descriptions, and in batch mode it closes again if no connection is open. Closing asks
 * for confirmation and lets each connection or its watchers veto, then disposes connections, saves
 * the bounds and ends the process. The connections dictionary, which maps each connection to its
 * watchers, is the state shared by closing, current-connection lookup and AccessProxies.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization;

using System.Drawing;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls;
using System.Collections;
using Norrizo.Ralvivia.Data;
using System.ComponentModel;
using Norrizo.Ralvivia.RuleSetProcessor;
using ExternalFunctions;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class MainWindowForm : Form, IPluginHost
    {
        /// <summary>
        /// Folder under the per-user local application data folder, rebuilt on every read; nothing
        /// here creates it on disk.
        /// </summary>
        private static string referenceDataFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Norrizo\\Dseta Framework Client\\ReferenceData");
            }
        }

        /// <summary>
        /// Parses the stored setting string on every read, so a value that names no enum member
        /// makes Enum.Parse throw here rather than when the settings load.
        /// </summary>
        public ModifiedContentBehavior ModifiedContentBehavior
        {
            get
            {
                return (ModifiedContentBehavior)Enum.Parse(typeof(ModifiedContentBehavior), Properties.Settings.Default.ModifiedContentBehavior);
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Attached to the status strip in init so status strip items can show its tooltips.
        /// </summary>
        private ExtendedToolTip statusStripToolTip = new ExtendedToolTip(0, 10000);

        public event EventHandler PreferencesShow;
        public event CancelEventHandler PreferencesOK;
        public event EventHandler PreferencesCancel;
        public event LogTreeView.LinkClickedHandler LogLinkClicked;

        private object locker = new object();

        public event EventHandler SessionStateChanged;

        /// <summary>
        /// Each open connection with the watchers attached to it. An empty list means the
        /// connection has no watcher, so at close time the connection itself is asked whether
        /// closing may go on.
        /// </summary>
        private Dictionary<ActiveConnection, List<IActiveConnectionWatcher>> connections = new Dictionary<ActiveConnection, List<IActiveConnectionWatcher>>();
        private Dictionary<String, IPlugin> plugins = new Dictionary<string, IPlugin>();
        private Dictionary<String, List<ITabContent>> tabContents = new Dictionary<String, List<ITabContent>>();

        private IndexedCollection<ActiveConnection> connectionsInProgress = new IndexedCollection<ActiveConnection>();

        public Form OwnerForm
        {
            get { return this; }
        }
        public StatusStrip StatusStrip
        {
            get { return statusStrip; }
        }

        /// <summary>
        /// Uses default start options and treats the language as not set by a server.
        /// </summary>
        public MainWindowForm()
            : this(new MainWindowFormStartOptions(), false)
        {
        }

        private MenuStrip loadedMenuStrip = null;
        private ToolStrip loadedToolStrip = null;
        private StatusStrip loadedStatusStrip = null;
        // The tab items merged into the main menu and toolbar, each with its collection and index there.
        private readonly Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>> mergedMenuItems = new Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>>();
        private readonly Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>> mergedToolItems = new Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>>();

        private LogMessagesManager logMessagesManager = null;

        /// <summary>
        /// True only while mainWindowForm_FormClosing runs, because its finally block resets it on
        /// every exit path, including the early returns.
        /// </summary>
        private bool isClosing = false;
        private bool isDisposed = false;

        /// <summary>
        /// startOptions and languageSetFromServer must be assigned before init, and
        /// InitializeComponent must run before it, because init reads both fields and the
        /// designer-created controls. A hidden start leaves the window minimized and out of the
        /// taskbar, but it is still a shown form.
        /// </summary>
        public MainWindowForm(MainWindowFormStartOptions startOptions, bool languageSetFromServer)
        {
            this.startOptions = startOptions;
            this.languageSetFromServer = languageSetFromServer;
            InitializeComponent();
            updaterOptionsToolStripMenuItem.Visible = startOptions.ShowUpdaterOptions;
            init();
            Shown += new EventHandler(mainWindowForm_Shown);

            if (startOptions.Hidden)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
            }

            // Settings that were never saved can come back null, so each is replaced with an empty
            // collection and readers never see null.
            if (Properties.Settings.Default.TabsHidden == null)
            {
                Properties.Settings.Default.TabsHidden = new StringCollection();
            }

            if (Properties.Settings.Default.TabsShown == null)
            {
                Properties.Settings.Default.TabsShown = new StringCollection();
            }
        }

        /// <summary>
        /// Builds the runtime parts that the designer does not create, reading startOptions for
        /// what to show or hide. Some steps depend on earlier ones: the log view must exist before
        /// the log messages manager and its status strip button, and the general preferences
        /// control needs the preferences form it is added to.
        /// </summary>
        private void init()
        {
            // Debug start options give the log view partial advanced mode; otherwise it has none.
            logTreeView = new LogTreeView(startOptions.Debug ? LogTreeView.AdvancedMode.SomeOnly : LogTreeView.AdvancedMode.None);
            logTreeView.LinkClicked += new LogTreeView.LinkClickedHandler(logTreeView_LinkClicked);
            mainSplitContainer.Panel2.Controls.Add(logTreeView);
            logTreeView.Dock = DockStyle.Fill;
            logTreeView.Closing += new EventHandler(logTreeView_Closing);

            logMessagesManager = new LogMessagesManager(this, new MainNodeDisplayer(this));
            statusStrip.Items.Add(logMessagesManager.ToolStripButton);

            StatusStripLayoutManager.Plug(statusStrip);
            statusStripToolTip.PlugToolStrip(statusStrip);

            dragDropTabManager = new DragDropTabManager(pluginsTabControl);

            setMainIconAndTitle();

            // The log panel starts collapsed unless the view-log menu item is checked.
            mainSplitContainer.Panel2Collapsed = !viewLogMenuItem.Checked;

            preferences = new PreferencesForm();
            preferences.PreferencesOk += new CancelEventHandler(preferences_PreferencesOk);
            preferences.PreferencesCancel += new EventHandler(preferences_PreferencesCancel);

            generalPreferences = new GeneralPreferencesControl(this, languageSetFromServer);
            // Each preference group hidden here is turned off by its own start option, so any mix
            // of groups can be shown.
            if (!startOptions.PreferencesDebugVisible) { generalPreferences.HideDebugFields(); }
            if (!startOptions.PreferencesLanguageVisible) { generalPreferences.HideLanguageFields(); }
            if (!startOptions.PreferencesProxyVisible) { generalPreferences.HideProxyFields(); }
            if (!startOptions.PreferencesSizeVisible) { generalPreferences.HideSizeFields(); }
            if (!startOptions.PreferencesTCPPortVisible) { generalPreferences.HideTCPInputPortFields(); }
            AddPreferences("General", Norrizo.Ralvivia.Internationalization.Properties.Resources.PreferencesCategoryGeneral, generalPreferences);
            generalPreferences.PreferencesOK += new EventHandler(generalPreferences_PreferencesOK);

            refreshFavoritesMenu();
            refreshRecentMenu();
            
            // Ticks every 60000 ms, one minute; updateAutomaticSavingTimer then decides whether it
            // runs.
            automaticSavingTimer = new Timer();
            automaticSavingTimer.Tick += new EventHandler(automaticSavingTimer_Tick);
            automaticSavingTimer.Interval = 60000; // 1 minute

            updateAutomaticSavingTimer();

            updateNotifyIconVisibility();

            // Negative saved coordinates are clamped to 0, so a stored StartX of -8 puts the
            // window at x = 0. The saved size is used as it is.
            Location = new Point(Math.Max(0, Properties.Settings.Default.StartX), Math.Max(0, Properties.Settings.Default.StartY));
            Size = new Size(Properties.Settings.Default.StartWidth, Properties.Settings.Default.StartHeight);

            if (Properties.Settings.Default.StartMaximized)
            {
                WindowState = FormWindowState.Maximized;
            }

            // The listener object is always created but is started only when the start option asks
            // for it; otherwise its status label is hidden.
            externalListener = new ExternalListener(this);

            if (startOptions.EnableExternalListener)
            {
                startExternalListener();
                toolStripStatusLabelExternalListener.Alignment = ToolStripItemAlignment.Right;
            }
            else
            {
                toolStripStatusLabelExternalListener.Visible = false;
            }

            if (readOnlyMode == ReadOnlyMode.ReadOnly)
            {
                Notify(NotificationType.Warning, Norrizo.Ralvivia.Internationalization.Properties.Resources.FileAccessModeReadOnly, Norrizo.Ralvivia.Internationalization.Properties.Resources.FileAccessModeReadOnlyMessage);
            }
            
            // Batch mode turns off every way to open, connect or pick a favorite or recent entry,
            // hiding and disabling each one so it cannot be reached at all.
            if(ClientMode == ClientMode.Batch)
            {
                newEmptySolutionMenuItem.Visible = false;
                toolStripButtonNewEmptySolution.Visible = false;

                newEmptySolutionMenuItem.Enabled = false;
                toolStripButtonNewEmptySolution.Enabled = false;

                toolStripButtonOpen.Visible = false;
                openFromDatabaseToolStripMenuItem.Visible = false;
                connectFromFileMenuItem.Visible = false;

                toolStripButtonOpen.Enabled = false;
                openFromDatabaseToolStripMenuItem.Enabled = false;
                connectFromFileMenuItem.Enabled = false;

                toolStripButtonConnect.Visible = false;
                connectToolStripMenuItem.Visible = false;

                toolStripButtonConnect.Enabled = false;
                connectToolStripMenuItem.Enabled = false;

                toolStripDropDownButtonFavorites.Visible = false;
                connectFavoritesMenuItem.Visible = false;

                toolStripDropDownButtonFavorites.Enabled = false;
                connectFavoritesMenuItem.Enabled = false;

                toolStripDropDownButtonRecent.Visible = false;
                recentMenuItem.Visible = false;

                toolStripDropDownButtonRecent.Enabled = false;
                recentMenuItem.Enabled = false;

                toolStripSeparatorBetweenOpenFromDatabaseAndConnections.Visible = false;
                toolStripMenuItemSeparatorBetweenRecentAndExit.Visible = false;
                toolStripSeparatorAfterRecent.Visible = false;
                toolStripMenuItemSeparatorBetweenRecentAndExit.Enabled = false;
                toolStripSeparatorAfterRecent.Enabled = false;
                nodeSetFixerToolStripMenuItem.Visible = false;
                nodeSetFixerToolStripMenuItem.Enabled = false;
                toolStripStatusLabelExternalListener.Visible = false;
            }

            Log.CodeDebug("Init of MainWindowForm done.");
        }

        /// <summary>
        /// The default title and icon are set first and are overridden only when there is exactly
        /// one server description. With zero or several, the defaults stay.
        /// </summary>
        private void setMainIconAndTitle()
        {
            Text = Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientMainFormDefaultTitle;
            Icon = Properties.Resources.DsetaIcon;

            if (startOptions.ServerDescriptions.Count == 1)
            {
                ServerDescription sd = startOptions.ServerDescriptions[0];

                if (sd.DefaultWindowIcon != null)
                {
                    // A bad icon is only logged, so the title override below still applies.
                    try
                    {
                        UpdateWindowIcon(sd.DefaultWindowIcon);
                    }
                    catch (Exception e)
                    {
                        Log.CodeError(e.Message, e, sd.ToString());
                    }
                }

                if (!string.IsNullOrEmpty(sd.DefaultWindowTitle))
                {
                    Text = sd.DefaultWindowTitle;
                }
            }
        }

        /// <summary>
        /// Treats the link text as a file path and, if that file exists, opens it with
        /// Process.Start. Any failure, such as an invalid path or a failed start, is swallowed, and
        /// subscribers to LogLinkClicked are notified in every case.
        /// </summary>
        void logTreeView_LinkClicked(object sender, string linkData)
        {
            try
            {
                FileInfo file = new FileInfo(linkData);
                if (file.Exists)
                {
                    Process.Start(file.FullName);
                }
            }
            catch (Exception) { }

            if (LogLinkClicked != null)
            {
                LogLinkClicked(sender, linkData);
            }
        }

        /// <summary>
        /// Initial connections are made here rather than in the constructor, so they start only
        /// once the window is on screen.
        /// </summary>
        private void mainWindowForm_Shown(object sender, EventArgs e)
        {
            try
            {
                toolStrip.Visible = isToolStripVisible(toolStrip);

                connectToInitialServerDescriptions();

                logMessagesManager.SetButtonVisibility(mainSplitContainer.Panel2Collapsed);

                // In batch mode the form has nothing to do without a connection, so it closes
                // itself when none opened.
                if ((clientMode == ClientMode.Batch) && (connections.Count == 0))
                {
                    Close();
                }
            }
            catch (Exception exc)
            {
                MessageForm.Show(FindForm(), "MainWindowForm_Shown", exc);
            }
        }

        /// <summary>
        /// Connects to each description in turn. A failed connection is logged and the loop goes on
        /// to the next. The language is noted only after Connect succeeds, because a thrown
        /// exception skips that step.
        /// </summary>
        private void connectToInitialServerDescriptions()
        {
            if ((initialServerDescriptions != null) && (initialServerDescriptions.Count != 0))
            {
                Log.AdminInfo("Initial Connections", "Client", "Connecting to servers given on command line");
                string lang = null;
                bool langMismatch = false;
                foreach (ServerDescription sd in initialServerDescriptions)
                {
                    try
                    {
                        Connect(sd, true);
                        // lang keeps the first non-empty language. The first different one sets
                        // langMismatch, and later languages are then ignored. For example, "en",
                        // "en", "fr" leaves lang as "en" and langMismatch true.
                        if (!string.IsNullOrEmpty(sd.Language) && !langMismatch)
                        {
                            if ((lang != null) && (lang != sd.Language))
                            {
                                Log.CodeDebug("Languages mismatch", "connect to two servers with different languages");
                                langMismatch = true;
                            }
                            else
                            {
                                lang = sd.Language;
                            }
                        }
                    }
                    catch (ApplicationErrorException exAE)
                    {
                        Log.DsetaError(exAE.Message, exAE, sd.ToString());
                    }
                    catch (Exception e)
                    {
                        Log.CodeError(e.Message, e, sd.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Runs in this order: a forced-quit prompt if already cancelled, an exit confirmation, the
        /// connection and watcher veto, disposal of connections, and finally saving the window
        /// bounds and log visibility. Any step can cancel and return early, which skips everything
        /// after it.
        /// </summary>
        private void mainWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                isClosing = true;

                // e.Cancel can already be true on entry when another part of the form or a child
                // control refused to close. The user can then force the quit, and the checks below
                // still run after a yes; a no keeps the close cancelled and stops here.
                if (e.Cancel)
                {
                    DialogResult dr = MessageBox.Show(this, "Force quit the application ?", "Quit Temp Handling", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        return;
                    }
                }

                // The exit confirmation appears only when the preference is on and at least one
                // connection is open.
                if (generalPreferences.ExitConfirmation && (connections.Count > 0))
                {
                    if (MessageForm.Show(this, Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientConfirmExitTitle,
                        Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientConfirmExitMessage,
                        Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientConfirmExitQuestion,
                        MessageFormLevel.Question, MessageFormButtons.OKCancel) == MessageFormDialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // For these close reasons, returning here skips the veto, the disposal of
                // connections and the saving of settings.
                if ((e.CloseReason == CloseReason.ApplicationExitCall) ||
                    (e.CloseReason == CloseReason.TaskManagerClosing) ||
                    (e.CloseReason == CloseReason.WindowsShutDown))
                {
                    return;
                }

                {
                    // A single args object is shared by all connections and watchers, and the
                    // first one that sets Cancel stops the loop and cancels the close.
                    CancelEventArgs args = new CancelEventArgs();
                    // The key list is copied so closing handlers can change the connections
                    // dictionary without breaking the iteration.
                    foreach (ActiveConnection ac in new List<ActiveConnection>(connections.Keys))
                    {
                        if (connections[ac].Count == 0)
                        {
                            ac.OnClosing(args);

                            if (args.Cancel)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // The watcher list is copied for the same reason. A connection that
                            // has watchers is not asked itself; only its watchers decide.
                            foreach (IActiveConnectionWatcher watcher in new List<IActiveConnectionWatcher>(connections[ac]))
                            {
                                watcher.OnConnectionClosing(this, args);
                                if (args.Cancel)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                {
                    // Reached only when nothing vetoed, so every connection is disposed before the
                    // settings are saved.
                    foreach (ActiveConnection ac in connections.Keys)
                    {
                        ac.Dispose();
                    }
                }

                // When maximized, store default bounds for the normal state
                if (WindowState == FormWindowState.Maximized)
                {
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartMaximized = true;
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartX = 200;
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartY = 100;
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartWidth = 900;
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartHeight = 600;
                }
                else
                {
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartMaximized = false;

                    // Position is clamped to 0 and size to a 600 x 400 minimum. A window at Left =
                    // -8 with Width = 500 is stored as StartX 0 and StartWidth 600.
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartX = Math.Max(Left, 0);
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartY = Math.Max(Top, 0);
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartWidth = Math.Max(Width, 600);
                    Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.StartHeight = Math.Max(Height, 400);
                }

                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.ShowLogWindow = viewLogMenuItem.Checked;

                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Save();
            }
            catch (ApplicationErrorException exAE)
            {
                Log.DsetaError("mainWindowForm_FormClosing", exAE);
            }
            catch (Exception ex)
            {
                Log.CodeError("mainWindowForm_FormClosing", ex);
            }
            finally
            {
                isClosing = false;
            }
        }

        /// <summary>
        /// Stops the timer, hides the tray icon so it leaves the notification area, stops the
        /// listener and disposes the form. Environment.Exit(0) sits in finally, so the process ends
        /// with code 0 even if cleanup throws.
        /// </summary>
        private void MainWindowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                automaticSavingTimer.Enabled = false;
                notifyIcon.Visible = false;
                stopExternalListener();
                Dispose();
            }
            catch(Exception ex)
            {
                Log.CodeError("MainWindowForm_FormClosed", ex);
            }
            finally
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Runs on every client size change but collects only when the window is minimized.
        /// </summary>
        private void MainWindowForm_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Garbage collect LOHeap to avoid OutOfMemory
                if (WindowState == FormWindowState.Minimized)
                {
                    GC.Collect();
                    GC.Collect();
                }
            }
            catch (Exception exc)
            {
                MessageForm.Show(FindForm(), "MainWindowForm_ClientSizeChanged", exc);
            }
        }

        /// <summary>
        /// Rebuilt on every read. It is also passed to ManageFavoritesForm, which then works on the
        /// same folder the menus are built from.
        /// </summary>
        internal static String favoritesDirectory
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(
                                System.Environment.SpecialFolder.LocalApplicationData),
                                "Norrizo\\Dseta Framework Client\\Favorites");
            }
        }
        /// <summary>
        /// Saves a clone, not the passed object, into the favorites folder, creating the folder if
        /// needed. The file name comes from FileTools.BuildUniqueFileName for the base "favorite"
        /// and the favorite file extension. Both favorites menus are then rebuilt so the new entry
        /// appears right away.
        /// </summary>
        public void AddFavorite(ServerDescription favorite)
        {
            ServerDescription res = (ServerDescription)favorite.Clone();

            if (!Directory.Exists(favoritesDirectory))
            {
                Directory.CreateDirectory(favoritesDirectory);
            }

            string basePath = Path.Combine(favoritesDirectory, "favorite");
            string fullPath = FileTools.BuildUniqueFileName(basePath, ".dseta");

            res.Save(fullPath);

            refreshFavoritesMenu();
        }
        /// <summary>
        /// Rebuilds one menu from disk: one item per favorite file that loads, then a separator,
        /// then a "..." item that opens the manage dialog. A file that fails to load or build is
        /// logged and skipped. For example, two good files and one broken one give four entries:
        /// two favorites, the separator and "...".
        /// </summary>
        private void refreshFavoritesMenuEntries(ToolStripItemCollection collection)
        {
            collection.Clear();

            DirectoryInfo directory = new DirectoryInfo(favoritesDirectory);
            if (directory.Exists)
            {
                foreach (FileInfo file in directory.GetFiles("*.dseta"))
                {
                    try
                    {
                        ServerDescription temp = ServerDescription.Load(file.FullName);
                        ToolStripMenuItem item = new ToolStripMenuItem();
                        // With a window title set, the title becomes the text and the display name
                        // moves into a two-line tooltip. Database entries show ShortURI instead of
                        // URI in either case.
                        if (!String.IsNullOrEmpty(temp.DefaultWindowTitle))
                        {
                            item.Text = temp.DefaultWindowTitle;
                            item.ToolTipText = temp.Display + Environment.NewLine + (temp.Protocole == ProxyType.Database ? temp.ShortURI : temp.URI);
                        }
                        else
                        {
                            item.Text = temp.Display;
                            item.ToolTipText = temp.Protocole == ProxyType.Database ? temp.ShortURI : temp.URI;
                        }
                        item.Tag = temp;
                        item.AutoToolTip = true;
                        item.Click += new EventHandler(menuItemFavorite_Click);
                        // The favorite's own icon wins. Otherwise the image follows the protocol,
                        // and any protocol not listed gets no image.
                        if (temp.DefaultWindowIcon != null)
                        {
                            item.Image = temp.DefaultWindowIcon.ToBitmap();
                        }
                        else if ((temp.Protocole == ProxyType.WebService) || (temp.Protocole == ProxyType.Remoting))
                        {
                            item.Image = Properties.Resources.Network;
                        }
                        else if (temp.Protocole == ProxyType.File)
                        {
                            item.Image = Properties.Resources.File;
                        }
                        else if (temp.Protocole == ProxyType.Database)
                        {
                            item.Image = Properties.Resources.Database;
                        }
                        collection.Add(item);
                    }
                    catch
                    {
                        Log.Warning("Favorite entry for file '" + file + "' could not be read");
                    }
                }
            }

            // The separator is added only when at least one favorite loaded, so an empty folder
            // shows just "...".
            if (collection.Count > 0)
            {
                ToolStripSeparator separator = new ToolStripSeparator();
                collection.Add(separator);
            }

            ToolStripMenuItem menuEdit = new ToolStripMenuItem();
            menuEdit.Text = "...";
            menuEdit.Click += new EventHandler(manageFavoriteMenuItem_Click);
            collection.Add(menuEdit);
        }

        /// <summary>
        /// Reads the folder once per menu, because a ToolStripItem belongs to a single collection
        /// and cannot be shared between the menu and the toolbar drop-down.
        /// </summary>
        private void refreshFavoritesMenu()
        {
            refreshFavoritesMenuEntries(connectFavoritesMenuItem.DropDownItems);
            refreshFavoritesMenuEntries(toolStripDropDownButtonFavorites.DropDownItems);
        }

        /// <summary>
        /// The Tag holds the description loaded when the menu was built, so edits made to the file
        /// since then are not seen until the menu is refreshed. A failed connection is shown to the
        /// user, not rethrown.
        /// </summary>
        private void menuItemFavorite_Click(object obj, EventArgs args)
        {
            ServerDescription temp = (ServerDescription)((ToolStripMenuItem)obj).Tag;
            try
            {
                Connect(temp, true);
            }
            catch (Exception e)
            {
                MessageForm.Show(this, Norrizo.Ralvivia.Internationalization.Properties.Resources.ConnectionFailedTitle, e, temp.ToString());
            }
        }

        private void manageFavoriteMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The current connection may be null when no tab is selected. The menus are
                // rebuilt after the dialog closes, whatever its result.
                ManageFavoritesForm form = new ManageFavoritesForm(favoritesDirectory, this, getCurrentConnection());
                form.ShowDialog(this);
                refreshFavoritesMenu();
            }
            catch (Exception exc)
            {
                MessageForm.Show(this.FindForm(), "manageFavoriteMenuItem_Click", exc);
            }
        }

        /// <summary>
        /// Returns the connection that owns the selected tab, whether the tab is a watcher itself
        /// or sits inside a watcher that holds several tabs. It stops at the first match in
        /// dictionary order, and returns null when no watcher's tab is selected.
        /// </summary>
        private ActiveConnection getCurrentConnection()
        {
            foreach (ActiveConnection ac in connections.Keys)
            {
                foreach (IActiveConnectionWatcher watcher in connections[ac])
                {
                    if (watcher is ITabContent)
                    {
                        ITabContent tc = (ITabContent)watcher;
                        if (IsSelected(tc))
                        {
                            return ac;
                        }
                    }
                    else if (watcher is ITabContentsContainer)
                    {
                        foreach (ITabContent tc in ((ITabContentsContainer)watcher).TabContents)
                        {
                            if (IsSelected(tc))
                            {
                                return ac;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on each read that holds only network connections' proxies, so other
        /// connection types are left out and later changes to connections do not affect a list
        /// already returned.
        /// </summary>
        public IEnumerable<AccessProxy> AccessProxies
        {
            get
            {
                List<AccessProxy> result = new List<AccessProxy>();
                foreach (ActiveConnection ac in connections.Keys)
                {
                    if (ac is NetworkConnection)
                    {
                        result.Add(((NetworkConnection)ac).AccessProxy);
                    }
                }
                return result;
            }
        }

        // Recent Temporary files repository
        internal static String recentDirectory
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(
                                System.Environment.SpecialFolder.LocalApplicationData),
                                "Norrizo\\Dseta Framework Client\\Recent");
            }
        }
        /// <summary>
        /// Deletes every favorite-extension file in the recent folder and leaves the folder and any
        /// other files in place. A missing folder does nothing, and an error while deleting a file
        /// goes to the caller.
        /// </summary>
        private void cleanRecent()
        {
            if (!Directory.Exists(recentDirectory))
            {
                return;
            }

            DirectoryInfo recent = new DirectoryInfo(recentDirectory);

            foreach (FileInfo file in recent.GetFiles("*.dseta"))
            {
                file.Delete();
            }
        }
    }
}
