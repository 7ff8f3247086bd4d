/*
 * Builds the main window's menus, toolbar, status strip and plugin tab area, wires their events to
 * handlers, and exposes host state to plugins through IPluginHost. InitializeComponent creates the
 * controls, applies localized resources by control name and then adds them to the form. Several
 * host properties are computed from startOptions on every read, so startOptions must be assigned
 * before any of them is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm
{
	public partial class MainWindowForm: Form, IPluginHost
	{
		#region public and private members

		/// <summary>
		/// Layout is suspended on each container before its properties change and resumed at the
		/// end, so the form lays out once instead of after every change. ApplyResources looks up
		/// resource keys by the string passed, so a renamed control needs matching keys. MergeIndex
		/// sets each item's position if this menu strip is merged with another one. For example,
		/// the File items use 10, 20, 30, 33 and onward up to 80, and the help menu uses 1000 to
		/// stay last.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowForm));
			this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.extendedTabControlContainer = new System.Windows.Forms.Panel();
			this.pluginsTabControl = new Norrizo.Ralvivia.ClientControls.ExtendedXtraTabControl();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.newEmptySolutionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectFromFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorBetweenOpenFromDatabaseAndConnections = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemConnectionsList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorBetweenConnectionsAndFavorites = new System.Windows.Forms.ToolStripSeparator();
			this.connectFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSeparatorBetweenRecentAndExit = new System.Windows.Forms.ToolStripSeparator();
			this.fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.viewLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeSetFixerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updaterOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.interrogationMarkToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorBetweenConnectionsListAndAbout = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNewEmptySolution = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButtonFavorites = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripDropDownButtonRecent = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparatorAfterRecent = new System.Windows.Forms.ToolStripSeparator();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelExternalListener = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemStartExternalListener = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStopExternalListener = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialogLoadNodeSet = new System.Windows.Forms.OpenFileDialog();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.extendedTabControlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pluginsTabControl)).BeginInit();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
			this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.mainSplitContainer.Name = "mainSplitContainer";
			resources.ApplyResources(this.mainSplitContainer.Panel1, "mainSplitContainer.Panel1");
			this.mainSplitContainer.Panel1.Controls.Add(this.extendedTabControlContainer);
			resources.ApplyResources(this.mainSplitContainer.Panel2, "mainSplitContainer.Panel2");
			resources.ApplyResources(this.extendedTabControlContainer, "extendedTabControlContainer");
			this.extendedTabControlContainer.Controls.Add(this.pluginsTabControl);
			this.extendedTabControlContainer.Name = "extendedTabControlContainer";
			resources.ApplyResources(this.pluginsTabControl, "pluginsTabControl");
			this.pluginsTabControl.AllowDrop = true;
			this.pluginsTabControl.Name = "pluginsTabControl";
			this.pluginsTabControl.CloseButtonClick += new System.EventHandler(this.pluginsTabControl_CloseButtonClick);
			this.pluginsTabControl.Deselected += new DevExpress.XtraTab.TabPageEventHandler(this.pluginsTabControl_Deselected);
			this.pluginsTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.pluginsTabControl_Selected);
			this.pluginsTabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.control_DragDrop);
			this.pluginsTabControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.control_DragEnter);
			this.pluginsTabControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pluginsTabControl_MouseUp);
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewMenu,
            this.optionsMenu,
            this.interrogationMarkToolStripMenu});
			this.menuStrip.Name = "menuStrip";
			resources.ApplyResources(this.fileMenu, "fileMenu");
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newEmptySolutionMenuItem,
            this.connectFromFileMenuItem,
            this.connectToolStripMenuItem,
            this.openFromDatabaseToolStripMenuItem,
            this.toolStripSeparatorBetweenOpenFromDatabaseAndConnections,
            this.toolStripMenuItemConnectionsList,
            this.toolStripSeparatorBetweenConnectionsAndFavorites,
            this.connectFavoritesMenuItem,
            this.recentMenuItem,
            this.toolStripMenuItemSeparatorBetweenRecentAndExit,
            this.fileExitMenuItem});
			this.fileMenu.MergeIndex = 10;
			this.fileMenu.Name = "fileMenu";
			resources.ApplyResources(this.newEmptySolutionMenuItem, "newEmptySolutionMenuItem");
			this.newEmptySolutionMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.New;
			this.newEmptySolutionMenuItem.MergeIndex = 10;
			this.newEmptySolutionMenuItem.Name = "newEmptySolutionMenuItem";
			this.newEmptySolutionMenuItem.Click += new System.EventHandler(this.newEmptySolutionMenuItem_Click);
			resources.ApplyResources(this.connectFromFileMenuItem, "connectFromFileMenuItem");
			this.connectFromFileMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
			this.connectFromFileMenuItem.MergeIndex = 20;
			this.connectFromFileMenuItem.Name = "connectFromFileMenuItem";
			this.connectFromFileMenuItem.Click += new System.EventHandler(this.fileOpenMenuItem_Click);
			resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
			this.connectToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Connect;
			this.connectToolStripMenuItem.MergeIndex = 30;
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			resources.ApplyResources(this.openFromDatabaseToolStripMenuItem, "openFromDatabaseToolStripMenuItem");
			this.openFromDatabaseToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Database;
			this.openFromDatabaseToolStripMenuItem.MergeIndex = 33;
			this.openFromDatabaseToolStripMenuItem.Name = "openFromDatabaseToolStripMenuItem";
			this.openFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openFromDatabaseToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStripSeparatorBetweenOpenFromDatabaseAndConnections, "toolStripSeparatorBetweenOpenFromDatabaseAndConnections");
			this.toolStripSeparatorBetweenOpenFromDatabaseAndConnections.MergeIndex = 34;
			this.toolStripSeparatorBetweenOpenFromDatabaseAndConnections.Name = "toolStripSeparatorBetweenOpenFromDatabaseAndConnections";
			resources.ApplyResources(this.toolStripMenuItemConnectionsList, "toolStripMenuItemConnectionsList");
			this.toolStripMenuItemConnectionsList.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ConnectInfo;
			this.toolStripMenuItemConnectionsList.MergeIndex = 35;
			this.toolStripMenuItemConnectionsList.Name = "toolStripMenuItemConnectionsList";
			this.toolStripMenuItemConnectionsList.Click += new System.EventHandler(this.toolStripMenuItemConnectionsList_Click);
			resources.ApplyResources(this.toolStripSeparatorBetweenConnectionsAndFavorites, "toolStripSeparatorBetweenConnectionsAndFavorites");
			this.toolStripSeparatorBetweenConnectionsAndFavorites.MergeIndex = 37;
			this.toolStripSeparatorBetweenConnectionsAndFavorites.Name = "toolStripSeparatorBetweenConnectionsAndFavorites";
			resources.ApplyResources(this.connectFavoritesMenuItem, "connectFavoritesMenuItem");
			this.connectFavoritesMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Favorites;
			this.connectFavoritesMenuItem.MergeIndex = 40;
			this.connectFavoritesMenuItem.Name = "connectFavoritesMenuItem";
			resources.ApplyResources(this.recentMenuItem, "recentMenuItem");
			this.recentMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Recent;
			this.recentMenuItem.MergeIndex = 45;
			this.recentMenuItem.Name = "recentMenuItem";
			resources.ApplyResources(this.toolStripMenuItemSeparatorBetweenRecentAndExit, "toolStripMenuItemSeparatorBetweenRecentAndExit");
			this.toolStripMenuItemSeparatorBetweenRecentAndExit.MergeIndex = 70;
			this.toolStripMenuItemSeparatorBetweenRecentAndExit.Name = "toolStripMenuItemSeparatorBetweenRecentAndExit";
			resources.ApplyResources(this.fileExitMenuItem, "fileExitMenuItem");
			this.fileExitMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
			this.fileExitMenuItem.MergeIndex = 80;
			this.fileExitMenuItem.Name = "fileExitMenuItem";
			this.fileExitMenuItem.Click += new System.EventHandler(this.fileExitMenuItem_Click);
			resources.ApplyResources(this.viewMenu, "viewMenu");
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLogMenuItem,
            this.tabsToolStripMenuItem});
			this.viewMenu.MergeIndex = 20;
			this.viewMenu.Name = "viewMenu";
			resources.ApplyResources(this.viewLogMenuItem, "viewLogMenuItem");
			this.viewLogMenuItem.Checked = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.ShowLogWindow;
			this.viewLogMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Log;
			this.viewLogMenuItem.MergeIndex = 10;
			this.viewLogMenuItem.Name = "viewLogMenuItem";
			this.viewLogMenuItem.Click += new System.EventHandler(this.viewLogMenuItem_Click);
			resources.ApplyResources(this.tabsToolStripMenuItem, "tabsToolStripMenuItem");
			this.tabsToolStripMenuItem.Name = "tabsToolStripMenuItem";
			resources.ApplyResources(this.optionsMenu, "optionsMenu");
			this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeSetFixerToolStripMenuItem,
            this.updaterOptionsToolStripMenuItem,
            this.preferencesToolStripMenuItem});
			this.optionsMenu.MergeIndex = 50;
			this.optionsMenu.Name = "optionsMenu";
			resources.ApplyResources(this.nodeSetFixerToolStripMenuItem, "nodeSetFixerToolStripMenuItem");
			this.nodeSetFixerToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Check;
			this.nodeSetFixerToolStripMenuItem.MergeIndex = 10;
			this.nodeSetFixerToolStripMenuItem.Name = "nodeSetFixerToolStripMenuItem";
			this.nodeSetFixerToolStripMenuItem.Click += new System.EventHandler(this.nodeSetFixerToolStripMenuItem_Click);
			resources.ApplyResources(this.updaterOptionsToolStripMenuItem, "updaterOptionsToolStripMenuItem");
			this.updaterOptionsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Network;
			this.updaterOptionsToolStripMenuItem.MergeIndex = 20;
			this.updaterOptionsToolStripMenuItem.Name = "updaterOptionsToolStripMenuItem";
			this.updaterOptionsToolStripMenuItem.Click += new System.EventHandler(this.updaterOptionsToolStripMenuItem_Click);
			resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
			this.preferencesToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Preferences;
			this.preferencesToolStripMenuItem.MergeIndex = 30;
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			resources.ApplyResources(this.interrogationMarkToolStripMenu, "interrogationMarkToolStripMenu");
			this.interrogationMarkToolStripMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.interrogationMarkToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparatorBetweenConnectionsListAndAbout,
            this.aboutToolStripMenuItem});
			this.interrogationMarkToolStripMenu.MergeIndex = 1000;
			this.interrogationMarkToolStripMenu.Name = "interrogationMarkToolStripMenu";
			this.interrogationMarkToolStripMenu.DropDownOpening += new System.EventHandler(this.interrogationMarkToolStripMenu_DropDownOpening);
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Help;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStripSeparatorBetweenConnectionsListAndAbout, "toolStripSeparatorBetweenConnectionsListAndAbout");
			this.toolStripSeparatorBetweenConnectionsListAndAbout.Name = "toolStripSeparatorBetweenConnectionsListAndAbout";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Idea;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewEmptySolution,
            this.toolStripButtonOpen,
            this.toolStripButtonConnect,
            this.toolStripDropDownButtonFavorites,
            this.toolStripDropDownButtonRecent,
            this.toolStripSeparatorAfterRecent});
			this.toolStrip.Name = "toolStrip";
			resources.ApplyResources(this.toolStripButtonNewEmptySolution, "toolStripButtonNewEmptySolution");
			this.toolStripButtonNewEmptySolution.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNewEmptySolution.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.New;
			this.toolStripButtonNewEmptySolution.Name = "toolStripButtonNewEmptySolution";
			this.toolStripButtonNewEmptySolution.Click += new System.EventHandler(this.toolStripButtonNewEmptySolution_Click);
			resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
			resources.ApplyResources(this.toolStripButtonConnect, "toolStripButtonConnect");
			this.toolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonConnect.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Connect;
			this.toolStripButtonConnect.Name = "toolStripButtonConnect";
			this.toolStripButtonConnect.Click += new System.EventHandler(this.toolStripButtonConnect_Click);
			resources.ApplyResources(this.toolStripDropDownButtonFavorites, "toolStripDropDownButtonFavorites");
			this.toolStripDropDownButtonFavorites.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButtonFavorites.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Favorites;
			this.toolStripDropDownButtonFavorites.Name = "toolStripDropDownButtonFavorites";
			resources.ApplyResources(this.toolStripDropDownButtonRecent, "toolStripDropDownButtonRecent");
			this.toolStripDropDownButtonRecent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButtonRecent.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Recent;
			this.toolStripDropDownButtonRecent.Name = "toolStripDropDownButtonRecent";
			resources.ApplyResources(this.toolStripSeparatorAfterRecent, "toolStripSeparatorAfterRecent");
			this.toolStripSeparatorAfterRecent.Name = "toolStripSeparatorAfterRecent";
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelExternalListener});
			this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip.Name = "statusStrip";
			resources.ApplyResources(this.toolStripStatusLabelExternalListener, "toolStripStatusLabelExternalListener");
			this.toolStripStatusLabelExternalListener.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripStatusLabelExternalListener.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStartExternalListener,
            this.toolStripMenuItemStopExternalListener});
			this.toolStripStatusLabelExternalListener.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ExternalListenerAdd;
			this.toolStripStatusLabelExternalListener.Name = "toolStripStatusLabelExternalListener";
			resources.ApplyResources(this.toolStripMenuItemStartExternalListener, "toolStripMenuItemStartExternalListener");
			this.toolStripMenuItemStartExternalListener.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
			this.toolStripMenuItemStartExternalListener.Name = "toolStripMenuItemStartExternalListener";
			this.toolStripMenuItemStartExternalListener.Click += new System.EventHandler(this.toolStripMenuItemStartExternalListener_Click);
			resources.ApplyResources(this.toolStripMenuItemStopExternalListener, "toolStripMenuItemStopExternalListener");
			this.toolStripMenuItemStopExternalListener.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
			this.toolStripMenuItemStopExternalListener.Name = "toolStripMenuItemStopExternalListener";
			this.toolStripMenuItemStopExternalListener.Click += new System.EventHandler(this.toolStripMenuItemStopExternalListener_Click);
			this.openFileDialogLoadNodeSet.DefaultExt = "xml";
			resources.ApplyResources(this.openFileDialogLoadNodeSet, "openFileDialogLoadNodeSet");
			this.openFileDialogLoadNodeSet.InitialDirectory = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.OpenFileInitialDirectory;
			resources.ApplyResources(this.notifyIcon, "notifyIcon");
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainSplitContainer);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainWindowForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainWindowForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindowForm_FormClosed);
			this.ClientSizeChanged += new System.EventHandler(this.MainWindowForm_ClientSizeChanged);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.ResumeLayout(false);
			this.extendedTabControlContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pluginsTabControl)).EndInit();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Plugins see only the interface, while the backing field keeps the concrete
		/// ExternalListener type.
		/// </summary>
		public IExternalListener ExternalListener
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return externalListener;
			}
		}

		private List<ServerDescription> initialServerDescriptions
		{
			get
			{
				return startOptions.ServerDescriptions;
			}
		}

		/// <summary>
		/// This is derived on every read rather than stored: a true startOptions.Light gives
		/// LightClient and false gives Client. A null startOptions would throw here.
		/// </summary>
		private ClientMode clientMode
		{
			get
			{
				return startOptions.Light ? ClientMode.LightClient : ClientMode.Client;
			}
		}

		/// <summary>
		/// A true startOptions.ReadOnly gives ReadOnly, and false gives ReadWrite.
		/// </summary>
		private ReadOnlyMode readOnlyMode
		{
			get
			{
				return startOptions.ReadOnly ? ReadOnlyMode.ReadOnly : ReadOnlyMode.ReadWrite;
			}
		}

		private bool debugMode
		{
			get
			{
				return startOptions.Debug;
			}
		}

		private bool startRuleSetClientAddOns
		{
			get
			{
				return startOptions.StartRuleSetClientAddOns;
			}
		}

		public string TemplatesFolder
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return templatesFolder;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				templatesFolder = value;
			}
		}

		public Norrizo.Ralvivia.ClientControls.LogMessagesManager LogMessagesManager
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return logMessagesManager;
			}
		}

		public bool IsClosing
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return isClosing;
			}
		}

		public ClientMode ClientMode
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return clientMode;
			}
		}

		public ReadOnlyMode ReadOnlyMode
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return readOnlyMode;
			}
		}

		public string HostAssemblyVersion
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				// This returns the static AssemblyVersion, so every instance reports the same
				// value.
				return MainWindowForm.AssemblyVersion;
			}
		}

		/// <summary>
		/// The log sits in Panel2, which InitializeComponent makes the fixed panel, so collapsing
		/// Panel2 hides the log.
		/// </summary>
		public bool LogTreeViewVisible
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return !this.mainSplitContainer.Panel2Collapsed;
			}
		}

		public bool LogTreeViewFocused
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				// The null check short-circuits, so this gives false before logTreeView is created
				// instead of throwing.
				return (logTreeView != null) && logTreeView.ContainsFocus;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public void LogTreeViewFocus()
		{
			// This does nothing until logTreeView exists.
			if (logTreeView != null)
			{
				logTreeView.Focus();
			}
		}

		public bool DebugMenusVisible
		{
			get
			{
				// Until generalPreferences is created, the debug flag from the start options
				// decides. After that, the preference wins even if the debug flag was set.
				if (generalPreferences == null)
				{
					return debugMode;
				}
				else
				{
					return generalPreferences.DebugMenusVisible;
				}
			}
		}

		private ExtendedXtraTabControl pluginsTabControl;
		private SplitContainer mainSplitContainer;
		private MenuStrip menuStrip;
		private ToolStrip toolStrip;
		private StatusStrip statusStrip;
		private ToolStripMenuItem viewMenu;
		private ToolStripMenuItem viewLogMenuItem;
		private Norrizo.Tools.Gui.LogTreeView logTreeView;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem connectFavoritesMenuItem;
		private ToolStripSeparator toolStripMenuItemSeparatorBetweenRecentAndExit;
		private ToolStripMenuItem fileExitMenuItem;
		private ToolStripMenuItem newEmptySolutionMenuItem;
		private ToolStripMenuItem connectFromFileMenuItem;
		private ToolStripMenuItem connectToolStripMenuItem;
		private OpenFileDialog openFileDialogLoadNodeSet;
		private ToolStripMenuItem optionsMenu;
		private ToolStripMenuItem preferencesToolStripMenuItem;
		private ToolStripMenuItem interrogationMarkToolStripMenu;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenConnectionsListAndAbout;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private Norrizo.Ralvivia.ClientControls.PreferencesForm preferences;
		private GeneralPreferencesControl generalPreferences;
		private Norrizo.Ralvivia.ClientControls.DragDropTabManager dragDropTabManager;
		private Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewAndGridPlugin treeViewAndGridPlugin;
		private System.Windows.Forms.Timer automaticSavingTimer;
		private ExternalListener externalListener;
		private MainWindowFormStartOptions startOptions;
		private Panel extendedTabControlContainer;
		private ToolStripMenuItem recentMenuItem;
		private ToolStripButton toolStripButtonNewEmptySolution;
		private ToolStripButton toolStripButtonOpen;
		private ToolStripButton toolStripButtonConnect;
		private ToolStripSeparator toolStripSeparatorAfterRecent;
		private ToolStripDropDownButton toolStripDropDownButtonFavorites;
		private ToolStripDropDownButton toolStripDropDownButtonRecent;
		private ToolStripMenuItem openFromDatabaseToolStripMenuItem;
		private NotifyIcon notifyIcon;
		private ToolStripDropDownButton toolStripStatusLabelExternalListener;
		private ToolStripMenuItem toolStripMenuItemStartExternalListener;
		private ToolStripMenuItem toolStripMenuItemStopExternalListener;
		private ToolStripMenuItem nodeSetFixerToolStripMenuItem;
		/// <summary>
		/// This starts false on each new form.
		/// </summary>
		private bool languageSetFromServer = false;
		private ToolStripMenuItem updaterOptionsToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemConnectionsList;
		private ToolStripSeparator toolStripSeparatorBetweenOpenFromDatabaseAndConnections;
		private ToolStripSeparator toolStripSeparatorBetweenConnectionsAndFavorites;
		/// <summary>
		/// This is the backing field for TemplatesFolder. It is null until the setter runs.
		/// </summary>
		private string templatesFolder;
		private ToolStripMenuItem tabsToolStripMenuItem;

		#endregion
	}
}
