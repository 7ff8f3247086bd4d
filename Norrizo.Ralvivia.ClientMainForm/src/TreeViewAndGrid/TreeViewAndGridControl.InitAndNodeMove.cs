/*
 * Hosts one connection's node tree beside a property grid in a plugin tab, and turns drag-moves of
 * tree nodes into rank updates. The constructor wires every event through a single eventsManager,
 * configures file and status-strip menus for the connection type and client mode, and registers
 * the control with the plugin host. When a node move begins, the same column search used to build
 * the update decides whether the move is cancelled. After a move, an update action is built inside
 * a read transaction and executed on a background worker. Node actions and commits from the
 * writable node set then mark the tree and window title for refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using AfterNodeActionDelegate = Norrizo.Ralvivia.CommunicationData.AfterNodeActionDelegate;
using AfterTransactionCommitDelegate = Norrizo.Ralvivia.WritableNodeSet.AfterTransactionCommitDelegate;
using Field = Norrizo.Ralvivia.Data.Field;
using FieldValue = Norrizo.Ralvivia.Data.FieldValue;
using Kind = Norrizo.Ralvivia.Data.Kind;
using NodeSetEventArgs = Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs;
using RankField = Norrizo.Ralvivia.Data.RankField;
using RankKey = Norrizo.Ralvivia.Data.RankKey;
using TransactionCommitEventArgs = Norrizo.Ralvivia.WritableNodeSet.TransactionCommitEventArgs;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid {
    public partial class TreeViewAndGridControl : System.Windows.Forms.UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer {
        private bool disposed = false;
        /// <summary>
        /// Set elsewhere in the class; nothing in this part reads or writes it after
        /// initialisation.
        /// </summary>
        private bool afterCollapse = false;
        private PropertyGridCache propertyGridCache = new PropertyGridCache();

        private Norrizo.Tools.Gui.ExtendedTreeView treeView = new Norrizo.Tools.Gui.ExtendedTreeView();
        /// <summary>
        /// Starts as MouseButtons.None; the mouse handlers registered in initTreeView are the only
        /// ones named here that could update it.
        /// </summary>
        private MouseButtons MouseButtonDownClick = MouseButtons.None;

        private bool isClosing = false;

        /// <summary>
        /// Paths of nodes that have been displayed, in order; displayedNodesHistoryCurrentIndex
        /// points into this list.
        /// </summary>
        private List<TreeViewNodePath> displayedNodesHistory = new List<TreeViewNodePath>();

        /// <summary>
        /// Starts at -1, meaning no entry of displayedNodesHistory is current yet; any valid
        /// position is 0 to Count - 1.
        /// </summary>
        private int displayedNodesHistoryCurrentIndex = -1;

        private bool isDisplayingHistory = false;

        private string rsaKeyModulus = null;

        private string rsaKeyExponent = null;

        /// <summary>
        /// newRefreshLevel is incremented by NodeChangeEvents_AfterTransactionCommit while the tree
        /// is invalidated; oldRefreshLevel starts equal to it at zero, so the two differ once a
        /// commit has invalidated the tree.
        /// </summary>
        private int newRefreshLevel = 0;
        private int oldRefreshLevel = 0;

        private List<ToolStripItem> additionalMenus = new List<ToolStripItem>();
        private Dictionary<string, object> tags = new Dictionary<string, object>();

        private GridDisplayingMode gridDisplayingMode = GridDisplayingMode.GroupBox;

        /// <summary>
        /// Tree nodes currently marked as cut; pluginHost_Activated passes them with the current
        /// selection to refreshPasteMenus.
        /// </summary>
        private List<TreeNode> cutNodes = new List<TreeNode>();

        /// <summary>
        /// Starts at zero, so the control begins unfrozen.
        /// </summary>
        private int freezeLevel = 0;

        private List<TreeViewNodePath> selectedNodesPaths = new List<TreeViewNodePath>();

        private string cutString = null;

        private System.ComponentModel.IContainer components = null;

        public TreeViewAndGridControl(TreeViewAndGridPreferencesControl preferences, IPluginHost pluginHost, PluginConnectArgs args) {
            InitializeComponent();

            // eventsManager must exist before anything else here, because every subscription
            // below, including the one inside initTreeView, goes through it.
            eventsManager = new Norrizo.Tools.Common.EventsManager();
            this.ActiveConnection = args.Connection;
            // SourceURIChanged is only raised by a local server, so network connections skip this
            // subscription.
            if (ActiveConnection is LocalConnection) {
                eventsManager.Register(((LocalConnection)ActiveConnection).LocalServer, "SourceURIChanged", new EventHandler(this.LocalServer_SourceURIChanged));
            }
            serverDescription = args.ServerDescription;
            this.pluginHost = pluginHost;
            this.preferences = preferences;

            eventsManager.Register(this.pluginHost, "LogLinkClicked", new Norrizo.Tools.Gui.LogTreeView.LinkClickedHandler(this.pluginHost_LogLinkClicked));
            eventsManager.Register(this.treeView, "SelectedNodesChanged", new EventHandler(this.treeView_SelectedNodesChanged));
            eventsManager.Register(this.deleteToolStripMenuItem, "Disposed", new EventHandler(this.menuItem_Disposed));
            eventsManager.Register(this.findToolStripMenuItem, "Disposed", new EventHandler(this.menuItem_Disposed));
            eventsManager.Register(this.ActiveConnection, "Disposed", new EventHandler(this.activeConnection_Disposed));

            // Depends on ActiveConnection and pluginHost already being set above; it enables or
            // disables the save menus and pushes tab title, icon and tooltip to the host.
            this.updateFileMenus();
            // Validates the rule set's context-free expressions once, before any tree or grid is
            // built from it.
            RuleSetTools.CheckRuleSetExpressionsWithoutContext(RuleSet);

            eventsManager.Register(this.pluginHost, "Activated", new EventHandler(this.pluginHost_Activated));

            this.importExportManager = new ImportExportManager(this.pluginHost.OwnerForm, this.ActiveConnection);

            treeViewIconManager = new TreeViewIconManager(IconProcessor);
            eventsManager.Register(this.treeViewIconManager, "ImageListChanged", new EventHandler(this.treeViewIconManager_ImageListChanged));

            insertionManager = new InsertionManager(this);

            contextUpdateMenuManager = new ContextualUpdateMenuManager(ActiveConnection, this, this.pluginHost.OwnerForm, this.pluginHost.StatusStrip);

            eventsManager.Register(this.preferences, "PreferencesChanged", new EventHandler(this.preferences_PreferencesChanged));
            eventsManager.Register(this.preferences, "PreferencesOK", new PreferencesOkEventHandler(this.preferences_PreferencesOK));

            // The status strip holds three labels: the selected-node count on the left, then
            // connection status and connection type on the right.
            statusStrip = new StatusStrip();

            activeConnectionTypeMenuItem = new ToolStripStatusLabel();
            activeConnectionTypeMenuItem.ImageAlign = ContentAlignment.MiddleRight;
            activeConnectionTypeMenuItem.Spring = false;
            activeConnectionTypeMenuItem.Alignment = ToolStripItemAlignment.Right;

            activeConnectionStatusMenuItem = new ToolStripStatusLabel();
            activeConnectionStatusMenuItem.ImageAlign = ContentAlignment.MiddleRight;
            activeConnectionStatusMenuItem.Spring = false;
            activeConnectionStatusMenuItem.Alignment = ToolStripItemAlignment.Right;
            numberOfSelectedNodesMenuItem = new ToolStripStatusLabel();
            numberOfSelectedNodesMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            numberOfSelectedNodesMenuItem.Spring = false;
            numberOfSelectedNodesMenuItem.Alignment = ToolStripItemAlignment.Left;
            statusStrip.Items.Add(numberOfSelectedNodesMenuItem);
            statusStrip.Items.Add(activeConnectionStatusMenuItem);
            statusStrip.Items.Add(activeConnectionTypeMenuItem);
            // Fills the connection status label immediately; pluginHost_SessionStateChanged keeps
            // it current afterwards.
            this.updateActiveConnectionStatusMenuItem();
            eventsManager.Register(this.pluginHost, "SessionStateChanged", new EventHandler(this.pluginHost_SessionStateChanged));

            // Icon and font sizes must be known before initTreeView and resetGridDisplayMode build
            // anything that uses them.
            updateGuiSizes();
            this.Dock = DockStyle.Fill;
            RightPanel.BackgroundImage = ThemeManager.GridBackgroundImage;
            RightPanel.BackgroundImageLayout = ThemeManager.GridBackgroundImageLayout;

            this.initTreeView();
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the control paint
            // off-screen; UpdateStyles applies the new flags immediately.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            resetGridDisplayMode();

            // These connection-level changes (ways, icons, labels, styles, sizes) each get their
            // own handler so the displayed tree can follow them.
            eventsManager.Register(ActiveConnection, "WaysChanged", new EventHandler(ActiveConnection_WaysChanged));
            eventsManager.Register(ActiveConnection, "IconsChanged", new EventHandler(ActiveConnection_IconsChanged));
            eventsManager.Register(ActiveConnection, "LabelsChanged", new EventHandler(ActiveConnection_LabelsChanged));
            eventsManager.Register(ActiveConnection, "StylesChanged", new EventHandler(ActiveConnection_StylesChanged));
            eventsManager.Register(ActiveConnection, "SizesChanged", new EventHandler(ActiveConnection_SizesChanged));

            // Commit events come from the writable node set itself, while per-action events come
            // from its writer; together they drive invalidatedTreeview and newRefreshLevel.
            eventsManager.Register(WritableNodeSet.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(NodeChangeEvents_AfterTransactionCommit));
            eventsManager.Register(WritableNodeSet.Writer.NodeChangeEvents, "AfterNodeAction", new AfterNodeActionDelegate(NodeChangeEvents_AfterNodeAction));

            eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInit", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInit));
            eventsManager.Register(RuleSet.Global.Theme, "AfterUpdateGridBackgroundImage", new ThemeGlobal.EventDelegate(Theme_AfterUpdateGridBackgroundImage));
            eventsManager.Register(RuleSet.Global.Theme, "AfterUpdateGridBackgroundImageLayout", new ThemeGlobal.EventDelegate(Theme_AfterUpdateGridBackgroundImageLayout));
            eventsManager.Register(RuleSet.Global.Role, "AfterUpdateTheme", new RoleGlobal.EventDelegate(Role_AfterUpdateTheme));

            // A connection with no URI cannot be stored as a favourite, so the menu item is
            // disabled.
            if (serverDescription.URI == null) {
                addAsFavoriteToolStripMenuItem.Enabled = false;
            }
            // This block runs after updateFileMenus, so in light-client mode it overrides whatever
            // that method enabled: all save, backup and favourite commands end up disabled.
            if (pluginHost.ClientMode == ClientMode.LightClient) {
                addAsFavoriteToolStripMenuItem.Visible = false;
                toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave.Visible = false;
                addAsFavoriteToolStripMenuItem.Enabled = false;
                toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave.Enabled = false;
                saveAsToolStripButton.Visible = false;
                // For a local connection the Save As menu item stays visible but disabled, while
                // the toolbar button is hidden.
                if (!(ActiveConnection is LocalConnection)) {
                    saveAsToolStripMenuItem.Visible = false;
                }
                saveAsToolStripButton.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                this.saveBackupToolStripButton.Visible = false;
                this.saveBackupToolStripMenuItem.Visible = false;
                this.saveBackupToolStripButton.Enabled = false;
                this.saveBackupToolStripMenuItem.Enabled = false;
                saveToolStripButton.Visible = false;
                if (!(ActiveConnection is LocalConnection)) {
                    saveToolStripMenuItem.Visible = false;
                }
                saveToolStripButton.Enabled = false;
                saveToolStripMenuItem.Enabled = false;
                this.saveInDatabaseToolStripMenuItem.Visible = false;
                this.saveInDatabaseToolStripMenuItem.Enabled = false;
            }

            // Marks the tree as not built yet; nodes are not populated in the constructor.
            this.treeViewNotBuilt = true;
            // Registration with the host comes last, once menus, status strip and tree view are
            // fully set up.
            this.pluginHost.AddActiveConnectionWatcher(this);

            this.pluginHost.AddTabContent(this);

            this.findForm = new FindForm(this.pluginHost.OwnerForm, this);
            this.backupForm = new BackupForm();
            // Attaches collapse behaviour to the splitter and hands it the tree view's tooltip.
            CollapsableSplitter.PlugToSplitContainer(splitContainer, false, false, false, treeView.ToolTip);
        }

        /// <summary>
        /// Only the tab that is currently selected reacts, so a log link shows its node in the
        /// visible tab only.
        /// </summary>
        private void pluginHost_LogLinkClicked(object sender, string linkData) {
            if (pluginHost.IsSelected(this)) {
                Guid guid = Guid.Empty;
                try {
                    // Link data must parse as a Guid; the outer catch ignores anything that does
                    // not, with no message.
                    guid = new Guid(linkData);
                    try {
                        // Display failures are shown to the user in a message form; only parse
                        // failures are ignored silently.
                        this.DisplayNode(guid);
                    } catch (Exception exc) {
                        Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Node display Failed", exc);
                    }
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Network connections get every save and backup command disabled. Local connections get
        /// Save disabled when the server is read-only, and backup enabled only for an XML source.
        /// Any other connection type leaves these menus as they are.
        /// </summary>
        private void updateFileMenus() {
            if (this.ActiveConnection is NetworkConnection) {
                this.saveAsToolStripMenuItem.Enabled = false;
                this.saveAsToolStripButton.Enabled = false;
                this.saveToolStripMenuItem.Enabled = false;
                this.saveToolStripButton.Enabled = false;
                this.saveBackupToolStripButton.Enabled = false;
                this.saveBackupToolStripMenuItem.Enabled = false;
                this.saveInDatabaseToolStripMenuItem.Enabled = false;
            } else if (this.ActiveConnection is LocalConnection) {
                this.changePasswordToolStripMenuItem.Enabled = false;
                this.saveInDatabaseToolStripMenuItem.Enabled = true;
                this.saveToolStripMenuItem.Enabled = !((LocalConnection)this.ActiveConnection).LocalServer.IsReadOnly;
                this.saveToolStripButton.Enabled = !((LocalConnection)this.ActiveConnection).LocalServer.IsReadOnly;
                this.saveAsToolStripMenuItem.Enabled = true;
                this.saveAsToolStripButton.Enabled = true;
                // For an XML source the Save button tooltip shows the target, e.g. the Save menu
                // text followed by " [" + URI + "]"; an empty URI clears the tooltip instead.
                if (((LocalConnection)this.ActiveConnection).LocalServer.Source == NodeSetSource.XML) {
                    if (!String.IsNullOrEmpty(((LocalConnection)this.ActiveConnection).LocalServer.URI)) {
                        this.saveToolStripButton.ToolTipText = this.saveToolStripMenuItem.Text + " [" + ((LocalConnection)this.ActiveConnection).LocalServer.URI + "]";
                    } else {
                        this.saveToolStripButton.ToolTipText = "";
                    }
                    this.saveBackupToolStripButton.Enabled = true;
                    this.saveBackupToolStripMenuItem.Enabled = true;
                } else {
                    this.saveBackupToolStripButton.Enabled = false;
                    this.saveBackupToolStripMenuItem.Enabled = false;
                }
            }
            // Host updates are wrapped so a failure is logged with the connection details instead
            // of breaking the constructor or other callers.
            try {
                pluginHost.UpdateTabContentTitle(this, this.tabTitle);
                pluginHost.UpdateTabContentIcon(this, this.tabIcon);
                pluginHost.UpdateTabContentToolTip(this, this.tabToolTip);
                // The window title belongs to the selected tab only, so other tabs must not
                // overwrite it.
                if (pluginHost.IsSelected(this)) {
                    pluginHost.UpdateWindowTitle(windowTitle);
                }
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }


        /// <summary>
        /// The event may arrive on a worker thread; the label update is then marshalled to the UI
        /// thread with a blocking Invoke.
        /// </summary>
        private void pluginHost_SessionStateChanged(object sender, EventArgs e) {
            if (this.InvokeRequired) {
                // Invoke waits for the UI thread, so the calling thread is first checked to hold
                // no open transaction on NodeSet.
                Norrizo.Ralvivia.Data.NodeSet.AssertOutOfTransaction(NodeSet);
                this.Invoke(new MethodInvoker(this.updateActiveConnectionStatusMenuItem));
            } else {
                updateActiveConnectionStatusMenuItem();
            }
        }

        /// <summary>
        /// The stored setting is a percentage of the container width, and the multiplication comes
        /// first so integer division keeps precision: 30 * 800 / 100 gives 240 pixels, while 30 /
        /// 100 * 800 would give 0.
        /// </summary>
        private void initPanelsWidths() {
            splitContainer.SplitterDistance = Properties.Settings.Default.DefaultSplitterDistance * splitContainer.Width / 100;
        }

        /// <summary>
        /// Re-assigns the image list whenever the icon manager replaces it, so node icons are drawn
        /// from the current list.
        /// </summary>
        private void treeViewIconManager_ImageListChanged(object sender, EventArgs e) {
            try {
                treeView.ImageList = TreeViewIconManager.ImageList;
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Paste and import availability can change while the tab is in the background, so both are
        /// recomputed from the current selection and cut nodes when the host is activated.
        /// </summary>
        private void pluginHost_Activated(object sender, EventArgs e) {
            try {
                refreshPasteMenus(this.treeView.SelectedNodes, cutNodes);
                refreshImportMenus();
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Configures the tree view created by the field initialiser, subscribes its events through
        /// eventsManager so they are managed with the others, and docks it into the left panel.
        /// </summary>
        private void initTreeView() {
            this.treeView.Dock = DockStyle.Fill;

            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.TabIndex = 0;
            eventsManager.Register(treeView, "BeforeExpand", new TreeViewCancelEventHandler(treeView_BeforeExpand));
            eventsManager.Register(treeView, "AfterSelect", new TreeViewEventHandler(treeView_AfterSelect));
            eventsManager.Register(treeView, "BeforeSelect", new TreeViewCancelEventHandler(treeView_BeforeSelect));
            eventsManager.Register(treeView, "AfterExpand", new TreeViewEventHandler(treeView_AfterExpand));
            // BeforeNodeMove and AfterNodeMove are the ExtendedTreeView events that drive the rank
            // logic further down.
            eventsManager.Register(treeView, "BeforeNodeMove", new ExtendedTreeView.BeforeNodeMoveHandler(this.treeView_BeforeNodeMove));
            eventsManager.Register(treeView, "AfterNodeMove", new ExtendedTreeView.AfterNodeMoveHandler(this.treeView_AfterNodeMove));
            eventsManager.Register(treeView, "KeyDown", new KeyEventHandler(this.treeView_KeyDown));
            eventsManager.Register(treeView, "MouseDown", new MouseEventHandler(this.treeView_MouseDown));
            eventsManager.Register(treeView, "MouseUp", new MouseEventHandler(this.treeView_MouseUp));
            eventsManager.Register(treeView, "AfterCollapse", new TreeViewEventHandler(this.treeView_AfterCollapse));
            eventsManager.Register(treeView, "Enter", new EventHandler(this.treeView_Enter));
            eventsManager.Register(treeView, "Leave", new EventHandler(this.treeView_Leave));

            splitContainer.Panel1.Controls.Add(treeView);
        }

        /// <summary>
        /// Panel widths are set before base.OnLoad, at a point where splitContainer already has its
        /// width.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            initPanelsWidths();
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
        }

        /// <summary>
        /// Tab title, icon and tooltip are recomputed whenever preferences change, even before they
        /// are confirmed with OK.
        /// </summary>
        private void preferences_PreferencesChanged(object sender, EventArgs e) {
            try {
                pluginHost.UpdateTabContentTitle(this, this.tabTitle);
                pluginHost.UpdateTabContentIcon(this, this.tabIcon);
                pluginHost.UpdateTabContentToolTip(this, this.tabToolTip);
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Sizes are recomputed before the tree is refreshed or rebuilt. rebuildNeeded is true only
        /// for PreferencesChangeNeedRebuild.Yes; any other value means a refresh is enough.
        /// </summary>
        private void preferences_PreferencesOK(object sender, PreferencesChangeNeedRebuild needRebuild) {
            try {
                updateGuiSizes();
                this.rebuildNeeded = (needRebuild == PreferencesChangeNeedRebuild.Yes);
                this.RefreshOrRebuildTreeView();
                this.updateDebugMenus();
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Debug items need exactly one selected node. Show Structure applies to a vertex node, or
        /// when the current view displayer is a DsetaPropertyGrid. Show Guid applies only to a
        /// vertex node.
        /// </summary>
        private void updateDebugMenus() {
            this.menuItemDebug.Visible = pluginHost.DebugMenusVisible;

            this.selectedNodes = treeView.SelectedNodes;
            if (selectedNodes.Count == 1 && pluginHost.DebugMenusVisible) {
                this.menuItemShowStructure.Enabled = (selectedNodes[0] is VertexTreeViewNode) || (viewDisplayer is DsetaPropertyGrid);
                this.menuItemShowGuid.Enabled = (selectedNodes[0] is VertexTreeViewNode);
                // Show Ways applies when the selected vertex node, or the next vertex of a
                // selected edge node, is a RuleSetGuiVertex.
                if ((selectedNodes[0] is VertexTreeViewNode && ((VertexTreeViewNode)selectedNodes[0]).Vertex is RuleSetGuiVertex) ||
                    (selectedNodes[0] is EdgeTreeViewNode && ((EdgeTreeViewNode)selectedNodes[0]).Edge.NextVertex is RuleSetGuiVertex)) {
                    menuItemShowWays.Enabled = true;
                } else {
                    menuItemShowWays.Enabled = false;
                }
            } else {
                this.menuItemShowStructure.Enabled = false;
                this.menuItemShowGuid.Enabled = false;
                this.menuItemShowWays.Enabled = true;
            }
        }

        /// <summary>
        /// UseThemeSize chooses between the theme's tree view sizes and sizes derived from the
        /// connection's own CustomSize.
        /// </summary>
        private void updateGuiSizes() {
            IconSize = ActiveConnection.UseThemeSize ? ThemeManager.TreeViewIconSize : DrawingTools.GetIconSize(ActiveConnection.CustomSize);
            FontSize = ActiveConnection.UseThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize(ActiveConnection.CustomSize);
        }

        /// <summary>
        /// Returns true only if a rank update could be built for the node, using the same search as
        /// treeView_AfterNodeMove. A tree kind keyed by RankKey needs an updatable TreeKey column.
        /// Any other kind needs a RankField with an updatable Field column bound to that exact
        /// field. In both cases the column must belong to a kind the node's kind Is.
        /// </summary>
        private bool rerankingAllowed(VertexTreeViewNode vertexNode, BaseTransaction transaction) {
            if (vertexNode.Node.Kind.Kind_ is TreeKind && ((TreeKind)vertexNode.Node.Kind.Kind_).GetKey(transaction) is RankKey) {
                foreach (KeyValuePair<Kind, List<ConfigColumn>> columnDescription in vertexNode.Vertex.GetAllColumns(transaction)) {
                    if (vertexNode.Node.Kind.Kind_.Is(columnDescription.Key, transaction)) {
                        foreach (ConfigColumn column in columnDescription.Value) {
                            if ((column.Category == ColumnCategory.TreeKey) && column.AllowUpdate) {
                                return true;
                            }
                        }
                    }
                }
            } else {
                // Every field of the kind is scanned, and the first RankField with a matching
                // updatable column is enough.
                foreach (Field field in vertexNode.Node.Kind.Kind_.Fields[transaction]) {
                    if (field is RankField) {
                        foreach (KeyValuePair<Kind, List<ConfigColumn>> columnDescription in vertexNode.Vertex.GetAllColumns(transaction)) {
                            if (vertexNode.Node.Kind.Kind_.Is(columnDescription.Key, transaction)) {
                                foreach (ConfigColumn column in columnDescription.Value) {
                                    if ((column.Category == ColumnCategory.Field) && (column.KindFeature == field) && column.AllowUpdate) {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no updatable rank column exists, including for kinds with no RankField.
            return false;
        }

        /// <summary>
        /// Turns a completed drag-move into one rank update action and runs it in the background.
        /// The cast relies on treeView_BeforeNodeMove having cancelled moves of any node that is
        /// not a VertexTreeViewNode.
        /// </summary>
        private void treeView_AfterNodeMove(object sender, ExtendedTreeView.AfterNodeMoveEventArgs e) {
            try {
                ActionsList updatesList = new ActionsList(ActiveConnection.WRole.HeapNode_);
                VertexTreeViewNode movedVertexTreeViewNode = (VertexTreeViewNode)e.MovedNode;
                // Ranks are 1-based while tree indexes are 0-based: a node dropped at index 3 gets
                // rank 4.
                int newRank = e.NewIndex + 1;
                // A leading EllipsisTreeViewNode takes a tree slot without being a sibling with a
                // rank, so it is not counted: with it at index 0, a drop at index 3 gives rank 3.
                if (e.MovedNode.Parent.FirstNode is EllipsisTreeViewNode) {
                    newRank--;
                }
                // The columns are read inside a read transaction, and the update action is built
                // inside it too; executing the action happens later, outside this transaction.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet)) {
                    // Mirrors rerankingAllowed: a tree kind keyed by RankKey is re-ranked through
                    // its tree key; any other kind through a RankField.
                    if (movedVertexTreeViewNode.Node.Kind.Kind_ is TreeKind && ((TreeKind)movedVertexTreeViewNode.Node.Kind.Kind_).GetKey(transaction) is RankKey) {
                        foreach (KeyValuePair<Kind, List<ConfigColumn>> columnDescription in movedVertexTreeViewNode.Vertex.GetAllColumns(transaction)) {
                            if (movedVertexTreeViewNode.Node.Kind.Kind_.Is(columnDescription.Key, transaction)) {
                                foreach (ConfigColumn column in columnDescription.Value) {
                                    if ((column.Category == ColumnCategory.TreeKey) && column.AllowUpdate) {
                                        updatesList.Add(
                                            new UpdateTreeKeyNodeAction(NodeSet, movedVertexTreeViewNode.Node.NodeGuid, newRank, transaction),
                                            transaction
                                        );
                                        // Only the first updatable TreeKey column is used; the
                                        // Count check below then stops the outer loop, so exactly
                                        // one action is queued.
                                        break;
                                    }
                                }
                            }
                            if (updatesList.Count != 0) {
                                break;
                            }
                        }
                    } else {
                        foreach (Field field in movedVertexTreeViewNode.Node.Kind.Kind_.Fields[transaction]) {
                            if (field is RankField) {
                                foreach (KeyValuePair<Kind, List<ConfigColumn>> columnDescription in movedVertexTreeViewNode.Vertex.GetAllColumns(transaction)) {
                                    if (movedVertexTreeViewNode.Node.Kind.Kind_.Is(columnDescription.Key, transaction)) {
                                        foreach (ConfigColumn column in columnDescription.Value) {
                                            // The column must be bound to this exact RankField, so
                                            // a kind with several rank fields updates the first
                                            // one that has an updatable column.
                                            if ((column.Category == ColumnCategory.Field) && (column.KindFeature == field) && column.AllowUpdate) {
                                                updatesList.Add(
                                                    new UpdateFieldNodeAction(movedVertexTreeViewNode.Node.NodeGuid, new FieldValue(field, newRank), transaction),
                                                    transaction
                                                );
                                                break;
                                            }
                                        }
                                    }
                                    // These nested Count checks end all three loops once an action
                                    // is queued, so no second field or column adds a duplicate
                                    // update.
                                    if (updatesList.Count != 0) {
                                        break;
                                    }
                                }
                            }
                            if (updatesList.Count != 0) {
                                break;
                            }
                        }
                    }
                }
                // When no updatable column was found, nothing is executed and the tree shows the
                // new position without a matching data update.
                if (updatesList.Count != 0) {
                    // Runs rerankNode_DoWork on a background worker with updatesList as its
                    // argument, shows a busy status labelled with the node's text, and calls
                    // rerankNode_Completed at the end.
                    BackgroundBusyStatusBar busyStatusBar = new BackgroundBusyStatusBar(pluginHost.StatusStrip, "Moving " + movedVertexTreeViewNode.Text, Properties.Resources.Clock, new DoWorkEventHandler(this.rerankNode_DoWork), updatesList, new RunWorkerCompletedEventHandler(this.rerankNode_Completed));
                    busyStatusBar.RunAsync();
                }
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        private void rerankNode_DoWork(object sender, DoWorkEventArgs e) {
            // e.Argument is the ActionsList built in treeView_AfterNodeMove; Execute runs on the
            // worker thread, not the UI thread.
            this.WritableNodeSet.Execute((ActionsList)e.Argument);
        }

        /// <summary>
        /// A failed execution is only logged with the connection details; nothing here undoes the
        /// move in the tree.
        /// </summary>
        private void rerankNode_Completed(object sender, RunWorkerCompletedEventArgs args) {
            if (args.Error != null) {
                Log.CodeError(args.Error.Message, args.Error, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Cancellation is the default, and it is lifted only for a vertex node that
        /// rerankingAllowed accepts. If an exception is thrown before the final assignment,
        /// e.Cancel keeps the value it had on entry and the error is logged.
        /// </summary>
        private void treeView_BeforeNodeMove(object sender, ExtendedTreeView.BeforeNodeMoveEventArgs e) {
            try {
                bool cancel = true;
                if (e.MovedNode is VertexTreeViewNode) {
#pragma warning disable 183
                    VertexTreeViewNode movedVertexTreeViewNode = e.MovedNode as VertexTreeViewNode;
#pragma warning restore 183
                    // rerankingAllowed reads kind and column data, so it must run inside a read
                    // transaction, which is disposed right after the check.
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet)) {
                        if (rerankingAllowed(movedVertexTreeViewNode, transaction)) {
                            cancel = false;
                        }
                    }
                }
                e.Cancel = cancel;
            } catch (Exception exc) {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Every node action except trigger updates and server messages marks the tree as
        /// invalidated; those two kinds leave the flag unchanged. The flag is not cleared here.
        /// </summary>
        private void NodeChangeEvents_AfterNodeAction(Norrizo.Ralvivia.Data.Node node, NodeSetEventArgs args) {
            if (!(args.Action is UpdateTriggerNodeAction) && !(args.Action is ServerMessageAction)) {
                this.invalidatedTreeview = true;
            }
        }

        /// <summary>
        /// Runs once per committed transaction. newRefreshLevel grows only while
        /// invalidatedTreeview is set, e.g. three commits after one invalidating action raise it by
        /// three. The window title is always marked stale and the tab title is pushed to the host.
        /// </summary>
        private void NodeChangeEvents_AfterTransactionCommit(TransactionCommitEventArgs args) {
            if (invalidatedTreeview) {
                newRefreshLevel++;
            }
            this.invalidatedWindowTitle = true;
            pluginHost.UpdateTabContentTitle(this, this.tabTitle);
        }
    }
}
