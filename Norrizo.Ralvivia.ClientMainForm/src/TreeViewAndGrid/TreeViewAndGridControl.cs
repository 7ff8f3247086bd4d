/*
 * Holds the state and properties of a tab panel that shows nodes in a tree view next to a property
 * grid. Most data-access properties read through the public ActiveConnection field, so they need a
 * connection to be set first. Several boolean flags track which parts of the tree are stale;
 * IsValid sets them all at once, while RebuildNeeded and RefreshNeeded combine them into two
 * separate decisions. The tab icon, tooltip and title are derived on demand from the connection
 * and its theme. The IconSize and FontSize setters and the CutNodes setter react only to real
 * changes, clearing style flags or raising CutNodesChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using ExternalFunctions;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.Gui;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Icon = System.Drawing.Icon;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	///  Tabbed panel hosted by the main form.
	///  This panel provides a tree view of the nodes and a property grid for the current selection. 
	/// </summary>
	public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer
	{
		#region Constants and fields

		const int displayedNodesHistoryMaxSize = 50;
		readonly IPluginHost pluginHost;
		/// <summary>
		/// Created with the control, so it is available before any connection is opened.
		/// </summary>
		EventsManager eventsManager = new EventsManager();
		TreeViewIconManager treeViewIconManager;
		InsertionManager insertionManager;
		ContextualUpdateMenuManager contextUpdateMenuManager;
		/// <summary>
		/// The four validity flags start false and treeViewNotBuilt starts true, so before the
		/// first build both RebuildNeeded and RefreshNeeded report true.
		/// </summary>
		bool areWaysValid = false;
		bool areIconsValid = false;
		bool areLabelsValid = false;
		bool areStylesValid = false;
		/// <summary>
		/// Written by the RebuildNeeded setter directly and by the IsValid setter as the inverse of
		/// the value given.
		/// </summary>
		bool rebuildNeeded = false;
		bool treeViewNotBuilt = true;
		IViewDisplayer viewDisplayer;
		bool invalidatedTreeview = false;
		bool invalidatedWindowTitle = false;
		FindForm findForm = null;
		BackupForm backupForm = null;
		ImportExportManager importExportManager;
		ServerDescription serverDescription;
		/// <summary>
		/// Almost every property below dereferences this field without a null check, so reading
		/// RuleSet, ThemeManager or similar while it is null throws a NullReferenceException.
		/// </summary>
		public ActiveConnection ActiveConnection;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel activeConnectionTypeMenuItem;
		private ToolStripStatusLabel activeConnectionStatusMenuItem;
		private ToolStripStatusLabel numberOfSelectedNodesMenuItem;
		private TreeViewAndGridPreferencesControl preferences;
		/// <summary>
		/// Starts as an empty list, and SelectedNodes hands out this same instance.
		/// </summary>
		private List<TreeNode> selectedNodes = new List<TreeNode>();
		/// <summary>
		/// Default sizes that the IconSize and FontSize setters compare against; assigning the
		/// current value leaves the validity flags untouched.
		/// </summary>
		int iconSize = 24;
		int fontSize = 12;

		public event ResultFoundHandler ResultFound;
		public event EventHandler FindEnd;
		public event EventHandler TooManyResults;

		private SplitContainer splitContainer;
		private ContextMenuStrip contextMenuStrip;
		private ToolStrip toolStrip;
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripMenuItem connectAsToolStripMenuItem;
		private SaveFileDialog saveFileDialog;
		private ToolStripSeparator toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenChangeDisplayModeAndRefresh;
		private ToolStripMenuItem collapseAllToolStripMenuItem;
		private ToolStripMenuItem addAsFavoriteToolStripMenuItem;
		private ToolStripDropDownButton insertMenuItem;
		private ToolStripButton deleteMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenDeleteAndImport;
		private ToolStripButton copyMenuItem;
		private ToolStripButton pasteMenuItem;
		private ToolStripButton ConnectAsToolStripButton;
		private ToolStripSeparator toolStripSeparatorBetweenConnectAsAndInsert;
		private ToolStripMenuItem EditoolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem deleteAllToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenDeleteAllAndCut;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenFindAndActions;
		private ToolStripMenuItem actionsToolStripMenuItem;
		private ToolStripMenuItem insertToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenPasteAndRebuild;
		private ToolStripButton rebuildMenuItem;
		private ToolStripSeparator toolStripMenuItemSeparatorBetweenRebuildAndGridMode;
		private ToolStripButton gridModeMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripMenuItem rebuildToolStripMenuItem;
		private Timer refreshFrequencyTimer;
		private ToolStripMenuItem saveBackupToolStripMenuItem;
		private ToolStripButton saveBackupToolStripButton;
		private ToolStripButton findMenuItem;
		private ToolStripButton saveToolStripButton;
		private Timer timerSelectOnTreeView;
		private ToolStripMenuItem copySubTreeToolStripMenuItem;
		private ToolStripButton exportMenuItem;
		private ToolStripButton importMenuItem;
		private ToolStripButton copySubTreeMenuItem;
		private ToolStripMenuItem exportToolStripMenuItem;
		private ToolStripMenuItem importtoolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorBetweenBackupAndImport;
		private ToolStripSeparator toolStripSeparatorBetweenActionsAndChangePassword;
		private ToolStripMenuItem changePasswordToolStripMenuItem;
		private ToolStripMenuItem findToolStripMenuItem;
		private ToolStripMenuItem changeDisplayedModeOfPropertyGridToolStripMenuItem;
		private ToolStripButton cutMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripButton saveAsToolStripButton;
		private ToolStripSeparator toolStripSeparatorBetweenCollapseAllAndRefresh;
		private ToolStripMenuItem saveInDatabaseToolStripMenuItem;
		private ToolStripButton collapseAllMenuItem;
		private ToolStripMenuItem moveToTreeViewToolStripMenuItem;
		private ToolStripMenuItem moveToGridtoolStripMenuItem;
		private ToolStripMenuItem updateAttributesToolStripMenuItem;
		private ToolStripMenuItem menuItemDebug;
		private ToolStripMenuItem menuItemShowStructure;
		private ToolStripMenuItem menuItemShowWays;
		private ToolStripSplitButton printMenuItem;
		private ToolStripMenuItem printingOptionsMenuItem;
		private ToolStripMenuItem toolStripMenuItemFilePrint;
		private ToolStripMenuItem menuItemShowGuid;
		private ToolStripButton toolStripButtonHistoryPrevious;
		private ToolStripSeparator toolStripSeparatorBetweenPrintAndHistory;
		private ToolStripButton toolStripButtonHistoryNext;
		private ToolStripSeparator toolStripSeparatorBetweenPasswordAndHistory;
		private ToolStripMenuItem toolStripMenuItemHistoryPrevious;
		private ToolStripMenuItem toolStripMenuItemHistoryNext;
		private ToolStripButton showDataGridToolBarItem;
		private ToolStripMenuItem showDataGridMenuItem;
		private ToolStripMenuItem menuItemNodesOverview;
		#endregion

		#region ITabContent methods and properties

		string windowTitle
		{
			get { return ThemeManager.WindowTitle; }
		}

		Icon tabIcon
		{
			get
			{
				// Returns before touching the connection, so a disposed panel never opens a
				// transaction.
				if (IsDisposed)
					return null;

				// A read-only local server takes priority over the contributor's own icon.
				if (ActiveConnection is LocalConnection && ((LocalConnection)ActiveConnection).LocalServer.IsReadOnly)
					return Resources.ReadOnlyIcon;
 
				// Any exception while reading the icon leaves the tab with no icon instead of
				// failing.
				try
				{
					// The using block disposes the transaction on every exit path, including the
					// early returns inside it.
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
					{
						// The cast to HeapNode fails if the role node is of another type; the
						// catch below turns that into a null icon.
						Node Contributor = ((HeapNode)RsRole.Node).Contributor;
						Cell iconCell = IconProcessor.GetIcon(Contributor, transaction);
						if (iconCell != null)
							return DrawingTools.ByteArrayToIcon((byte[])iconCell.GetValue(transaction), GuiSize.Tiny);
						return null;
					}
				}
				catch
				{
					return null;
				}
			}
		}

		string tabToolTip
		{
			get
			{
				// Only a read-only local connection gets a tooltip; every other case returns null.
				if (ActiveConnection is LocalConnection && ((LocalConnection)ActiveConnection).LocalServer.IsReadOnly)
				{
					return Internationalization.Properties.Resources.FileAccessModeReadOnly;
				}
				return null;
			}
		}

		string tabTitle
		{
			get
			{
                // Stays empty when there is no connection or no theme manager, so the tab shows no
                // title rather than throwing.
                string title = "";
                if (ActiveConnection != null && ActiveConnection.ThemeManager != null)
                {
                    title = ThemeManager.TabPageTitle;
                    // Add Service name
                    if (preferences.ShowServiceInTab)
                    {
                        // For example, a TabPageTitle of "Sales" and a ServiceName of "Main" give
                        // the title "Sales@Main".
                        title = title + "@" + ThemeManager.ServiceName;
                    }
                }
				return title;
			}
		}

		#endregion

		#region Properties

        #region DSETA connection and data access

		#region Rule set

		public TypedRuleSet.TypedRuleSet RuleSet
		{
			// RuleSet, WritableNodeSet and NodeSet form a chain, each one read from the previous
			// one, so all three depend on ActiveConnection.
			get { return ActiveConnection.RuleSet; }
		}

		public WritableNodeSet.WritableNodeSet WritableNodeSet
		{
			get { return RuleSet.WritableNodeSet; }
		}

		public NodeSet NodeSet
		{
			get { return WritableNodeSet.NodeSet; }
		}

		#endregion

		/// <summary>
		/// Indicates when the whole tree must be updated (ways, icons, GUI style).
		/// </summary>
		public bool IsValid
		{
			// Setting true marks ways, icons, labels and styles valid and clears the rebuild
			// request; setting false invalidates all four and asks for a rebuild. Unlike the
			// RebuildNeeded setter, it does not increase newRefreshLevel.
			set
			{
				areWaysValid = value;
				areIconsValid = value;
				areLabelsValid = value;
				areStylesValid = value;
				rebuildNeeded = !value;
			}
		}

		/// <summary>
		/// Indicates when the tree must be rebuilt.
		/// </summary>
		public bool RebuildNeeded
		{
			get
			{
				// A tree that was never built always needs a rebuild, whatever the other flags
				// say.
				if (treeViewNotBuilt)
					return true;
				// An explicit rebuild request always wins. Otherwise stale ways or icons force a
				// rebuild only when the role's contributor kind code is neither "AppliArchitect"
				// nor "Administrator". For example, with areIconsValid false and kind
				// "Administrator" this returns false, while the same flag with any other kind
				// returns true.
				if (rebuildNeeded || (WRoleNode.Contributor.Kind.Code != "AppliArchitect" && WRoleNode.Contributor.Kind.Code != "Administrator" && (!areWaysValid || !areIconsValid)))
					return true;
				return false;
			}
			set
			{
				rebuildNeeded = value;
				// When rebuild is needed refresh level is increased in order to correctly manage the ResultFound event
				if (rebuildNeeded)
				{
					// The counter rises each time true is assigned, even if a rebuild was already
					// pending; assigning false does not lower it.
					newRefreshLevel++;
				}
			}
		}

		/// <summary>
		/// Indicates when the tree must be refreshed (label text, tooltip, style).
		/// </summary>
		public bool RefreshNeeded
		{
			// Independent of RebuildNeeded: stale labels or styles call for a refresh even when
			// ways and icons are valid.
			get { return !areLabelsValid || !areStylesValid; }
		}

		/// <summary>
		/// Gets the right panel.
		/// It can be filled with controls like the grid.
		/// </summary>
		public Panel RightPanel
		{
			// The second panel of the split container, beside the tree view.
			get { return splitContainer.Panel2; }
		}

		public ExpressionParser Parser
		{
			get { return RuleSet.ExpressionParser; }
		}

		public NodeLabelStyleManager NodeLabelStyleManager
		{
			get { return ActiveConnection.NodeLabelStyleManager; }
		}

		public GenericIconManager GenericIconManager
		{
			get { return ActiveConnection.GenericIconManager; }
		}

		public IKindBaptizer KindBaptizer
		{
			get { return ActiveConnection.KindBaptizer; }
		}

		public NodeLabelBaptizer NodeLabelBaptizer
		{
			get { return ActiveConnection.NodeLabelBaptizer; }
		}

		public ThemeManager ThemeManager
		{
			get { return ActiveConnection.ThemeManager; }
		}

		public IconProcessor IconProcessor
		{
			get { return ActiveConnection.IconProcessor; }
		}

		public GuiWayExplorer GuiWayExplorer
		{
			get { return ActiveConnection.GuiWayExplorer; }
		}

		public TreeViewAndGridPreferencesControl Preferences
		{
			get { return preferences; }
		}

        public TreeViewIconManager TreeViewIconManager
		{
			get { return treeViewIconManager; }
		}

		public ContextualUpdateMenuManager ContextUpdateMenuManager
		{
			get { return contextUpdateMenuManager; }
		}

		public InsertionManager InsertionManager
		{
			get { return insertionManager; }
		}

		public string RsaKeyModulus
		{
			get { return rsaKeyModulus; }
		}

		public string RsaKeyExponent
		{
			get { return rsaKeyExponent; }
		}

		/// <summary>
		/// The cast throws InvalidCastException if the role node is not a HeapNode.
		/// </summary>
		public HeapNode WRoleNode
		{
			get { return (HeapNode)ActiveConnection.RsRole.Node; }
		}

		public Role RsRole
		{
			get { return ActiveConnection.RsRole; }
		}

        #endregion

        #region GUI

        /// <summary>
		/// Gets the owning form.
		/// </summary>
		public Form OwnerForm
		{
			// The owner form comes from the plugin host given to this control, not from the
			// control's parent chain.
			get { return this.pluginHost.OwnerForm; }
		}

        // Displays node data to a plugin.
        internal IViewDisplayer ViewDisplayer
        {
            get { return viewDisplayer; }
            set { viewDisplayer = value; }
        }

        /// <summary>
        /// Gets or sets the icon size in the treeView.
        /// </summary>
        public int IconSize
        {
            get { return iconSize; }
            set
            {
                // Equal values are ignored, so re-applying the same size triggers no invalidation
                // or icon manager re-initialisation.
                if (value != iconSize)
                {
                    // Styles are always marked stale on a change, but icons only once treeView
                    // exists.
                    areStylesValid = false;
                    iconSize = value;
                    // To avoid exception in no opened connection case:
                    if (treeView != null)
                        areIconsValid = false;
                    // Both icon managers are re-initialised with the GUI size mapped from the new
                    // pixel size, so later icons come out at the new size.
                    if (treeViewIconManager != null)
                        treeViewIconManager.Init(DrawingTools.GetGuiSizeFromIconSize(value));
                    // GenericIconManager reads through ActiveConnection, so it is only used when
                    // ActiveConnection is set.
                    if (ActiveConnection != null && GenericIconManager != null)
                        GenericIconManager.Init(DrawingTools.GetGuiSizeFromIconSize(value));
                }
            }
        }

        /// <summary>
        /// Gets or sets the font size in the treeView.
        /// </summary>
        public int FontSize
		{
			get { return fontSize; }
			set
			{
				if (value != fontSize)
				{
					areStylesValid = false;
					fontSize = value;
					// The tree view's tooltip font follows the tree font size.
					treeView.ToolTipFontSize = (float)value;
				}
			}
		}
        /// <summary>
        /// Gets the treeView component.
        /// </summary>
        public ExtendedTreeView TreeView
        {
            get { return treeView; }
        }

        internal PropertyGridCache PropertyGridCache
		{
			get { return propertyGridCache; }
		}

        // Ask to the containing tab control
		public bool IsSelected
		{
			// Whether this tab is selected is decided by the plugin host, not by this control.
			get { return pluginHost.IsSelected(this); }
        }

        public GridDisplayingMode GridDisplayingMode
        {
            get
            {
                return gridDisplayingMode;
            }
            set
            {
                // Every assignment runs onGridDisplayingModeChanged, even when the mode does not
                // change.
                gridDisplayingMode = value;
                this.onGridDisplayingModeChanged();
            }
        }

        /// <summary>
        /// Gets the shared context menu strip for contextual menu.
        /// </summary>
        public ContextMenuStrip SharedContextMenuStrip
        {
            get { return contextMenuStrip; }
        }

        /// <summary>
        /// Raised by the CutNodes setter whenever a new list is stored.
        /// </summary>
        public event EventHandler CutNodesChanged;
        /// <summary>
        /// Gets / sets the list of nodes to be cut
        /// </summary>
        public List<TreeNode> CutNodes
        {
            get { return cutNodes; }
            set
            {
                // Sets the cut list only if there is content changing to avoid event trigger
                if (cutNodes.Count == 0 && value.Count == 0) { }
                else
                {
                    // The caller's list is stored by reference, so later changes to it also change
                    // the cut list.
                    cutNodes = value;
                    if (this.CutNodesChanged != null)
                        CutNodesChanged(this, System.EventArgs.Empty);
                }
            }
        }

        public List<TreeNode> SelectedNodes
        {
            // Returns the live list, so changes made by callers show up directly in the control's
            // selection.
            get { return selectedNodes; }
        }

        #endregion

        #endregion
    }
}
