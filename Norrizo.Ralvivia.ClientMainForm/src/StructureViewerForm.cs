/*
 * Displays the kinds of the rule set as a tree beside tabbed detail grids, and lets the user
 * insert and delete kinds. The constructor resolves the grid vertices for the user's role, tags
 * the insert menus with base kinds, caches writable rule-set members and builds the tree inside
 * one read transaction, and only then subscribes to rule-set change events. Structural change
 * handlers just raise an invalidated flag, and the tree is rebuilt once when the writer commits a
 * transaction. Selecting a tree node restarts a timer, and its tick fills the property, key kind
 * and contributor grids for the selected kind. Insert commands build a detached node and show it
 * in an insertion grid until that grid is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Kind = Norrizo.Ralvivia.Data.Kind;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class StructureViewerForm : Form
    {
        #region Fields

        /// <summary>
        /// True when the contributor of the role node has the AppliArchitect kind. It is read again
        /// on each access, and initGuiVertices tests it before loggedAsAdministrator, so a kind
        /// that satisfies both takes the architect branch.
        /// </summary>
        private bool loggedAsArchitect
        {
            get { return treeViewAndGridControl.WRoleNode.Contributor.Kind.Is(treeViewAndGridControl.RuleSet.Structure.AppliArchitect); }
        }

        /// <summary>
        /// Read on each access from the role node, like loggedAsArchitect; initGuiVertices uses it
        /// to pick the administrator vertices.
        /// </summary>
        private bool loggedAsAdministrator
        {
            get { return treeViewAndGridControl.WRoleNode.Contributor.Kind.Is(treeViewAndGridControl.RuleSet.Structure.Administrator); }
        }

        /// <summary>
        /// Grid last shown in panelDetails. displayGrids reuses it while it is undisposed and still
        /// has a node, instead of building a new grid on each selection.
        /// </summary>
        private DsetaPropertyGrid lastUsedDsetaPropertyGrid = null;
        /// <summary>
        /// Grid of the node being inserted, shown directly in the right split panel. At most one is
        /// referenced at a time, because createInsertionView clears the previous one first;
        /// updateStructureTreeView, updateDetailGrids and Dispose clear it too.
        /// </summary>
        private DsetaPropertyGrid insertionPropertyGrid = null;
        /// <summary>
        /// Holds every event subscription made in the constructor and is disposed with the form.
        /// </summary>
        private EventsManager eventsManager = new EventsManager();
        /// <summary>
        /// Tooltips on the statistics labels. Terminal is a fixed-width font, which keeps the
        /// PadLeft columns built in updateStatisticsPanel aligned.
        /// </summary>
        private ExtendedToolTip toolTip = new ExtendedToolTip(0, 10000, new Font("Terminal", 10));
        /// <summary>
        /// Grid vertices filled by initGuiVertices according to role. They stay null when the user
        /// is neither architect nor administrator.
        /// </summary>
        private GuiVertex baseKindVertex = null;
        private GuiVertex modeKindVertex = null;
        private GuiVertex modeLinkKindVertex = null;
        private GuiVertex propertyVertex = null;
        private GuiVertex keyKindVertex = null;
        private GuiVertex contributorVertex = null;
        /// <summary>
        /// True only while treeViewStructure_NodeMouseClick handles a right click; the finally
        /// block there resets it. updateDetailGrids skips the detail display while it is set.
        /// </summary>
        private bool rightMouseClick = false;
        /// <summary>
        /// Raised by the structural AfterChange handlers and consumed in
        /// NodeChangeEvents_AfterTransactionCommit, so several changes inside one transaction lead
        /// to a single tree rebuild.
        /// </summary>
        private bool invalidated = false;
        /// <summary>
        /// Set on each selection change and cleared by the timer tick, which refreshes the details
        /// only when it finds it set.
        /// </summary>
        private bool treeViewSelectionHasChanged = false;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// The icon manager and the insertion tools are built from the owning control before
        /// InitializeComponent runs. The tree's ImageList is assigned afterwards, once the tree
        /// exists.
        /// </summary>
        public StructureViewerForm(TreeViewAndGridControl treeViewAndGridControl)
        {
            this.treeViewAndGridControl = treeViewAndGridControl;

            guiWayExplorer = treeViewAndGridControl.GuiWayExplorer;
            nodeSet = treeViewAndGridControl.NodeSet;
            treeViewIconManager = new TreeViewIconManager(treeViewAndGridControl.IconProcessor);
            // Icon images are sized from the control's configured icon size after conversion to a
            // GUI size.
            treeViewIconManager.Init(DrawingTools.GetGuiSizeFromIconSize(treeViewAndGridControl.IconSize));

            insertionTools = new InsertionManagerTools(treeViewAndGridControl.ActiveConnection);

            InitializeComponent();

            // On main form is given TreeView and panel icons of treeViewIconManager
            treeViewStructure.ImageList = treeViewIconManager.ImageList;

            // The background image that resources load into panelDetails is shared by the right
            // split panel and by all four tab pages.
            System.Drawing.Image panelTopBackgroundImage = panelDetails.BackgroundImage;
            splitContainerBottom.Panel2.BackgroundImage = panelTopBackgroundImage;
            tabPageKind.BackgroundImage = panelTopBackgroundImage;
            tabPageProperties.BackgroundImage = panelTopBackgroundImage;
            tabPageKeyKinds.BackgroundImage = panelTopBackgroundImage;
            tabPageContributors.BackgroundImage = panelTopBackgroundImage;

            // The four init steps and the first tree build share one read transaction. Their order
            // matters: initInsertionFeatures sets rsRootConfig, which createHeapKindsRootNode and
            // the statistics read, and initEmphasizeMenuItems creates treeViewEmphasizer, which
            // updateStructureTreeView refreshes.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
            {
                initGuiVertices();
                initInsertMenuItem(transaction);
                initInsertionFeatures(transaction);
                initEmphasizeMenuItems();
                updateStructureTreeView();
            }

            // Subscriptions are made after the first tree build. Kind, key kind, contribution
            // link, mode-core link and key kind constraint changes mark the tree invalid;
            // attribute changes refresh only the statistics.
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.Kind, "AfterChange", new TypedRuleSet.Global.KindGlobal.EventDelegate(Kind_AfterChange));
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.Attribute, "AfterChange", new TypedRuleSet.Global.AttributeGlobal.EventDelegate(Attribute_AfterChange));
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.ContributionLink, "AfterChange", new TypedRuleSet.Global.ContributionLinkGlobal.EventDelegate(Contributor_AfterChange));
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.KeyKind, "AfterChange", new TypedRuleSet.Global.KeyKindGlobal.EventDelegate(KeyKind_AfterChange));
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.LinkBetweenModeAndCore, "AfterChange", new TypedRuleSet.Global.LinkBetweenModeAndCoreGlobal.EventDelegate(Core_AfterChange));
            eventsManager.Register(treeViewAndGridControl.RuleSet.Global.KeyKindConstraint, "AfterChange", new TypedRuleSet.Global.KeyKindConstraintGlobal.EventDelegate(KeyKindConstraint_AfterChange));
            // The deferred rebuild happens here, after the writer commits, rather than inside each
            // AfterChange handler.
            eventsManager.Register(treeViewAndGridControl.WritableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(NodeChangeEvents_AfterTransactionCommit));
            // Disposing the owning control also disposes this form, through
            // treeViewAndGridControl_Disposed.
            eventsManager.Register(treeViewAndGridControl, "Disposed", new EventHandler(treeViewAndGridControl_Disposed));
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, the event subscriptions, the icon manager, the
            // emphasizer and the tooltip, nulling each so that a second call skips it. The
            // insertion grid is only detached from the panel here, not disposed.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (eventsManager != null)
                {
                    eventsManager.Dispose();
                    eventsManager = null;
                }
                if (treeViewIconManager != null)
                {
                    treeViewIconManager.Dispose();
                    treeViewIconManager = null;
                }
                if (treeViewEmphasizer != null)
                {
                    treeViewEmphasizer.Dispose();
                    treeViewEmphasizer = null;
                }
                if (toolTip != null)
                {
                    toolTip.Dispose();
                    toolTip = null;
                }
                clearInsertionPropertyGrid();

                // Cached vertices, rule-set members and the owning control are dropped, so the
                // disposed form keeps no references to them.
                baseKindVertex = null;
                modeKindVertex = null;
                modeLinkKindVertex = null;
                guiWayExplorer = null;
                nodeSet = null;
                treeViewAndGridControl = null;
                lastUsedDsetaPropertyGrid = null;

                kindParentRelation = null;
                rsRootConfig = null;
                wMonoParentKindParentState = null;
                wKeyKindKind = null;
                wKeyKindParentState = null;
                wKeyKindVersionField = null;
                wContributorLinkKind = null;
                wContributorToHeapKindKeyKind = null;
                wDsetaClassKind = null;
            }
            base.Dispose(disposing);
        }

        #endregion Constructor

        #region Gui stuff

        #region Fields

        /// <summary>
        /// Owning control that supplies the node set, rule set, role node, connection and icon
        /// services. It is set once in the constructor and nulled on dispose.
        /// </summary>
        TreeViewAndGridControl treeViewAndGridControl;
        private Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiWayExplorer guiWayExplorer;
        private Norrizo.Ralvivia.Data.NodeSet nodeSet;
        private TreeViewEmphasizer treeViewEmphasizer;
        private TreeViewIconManager treeViewIconManager;

        /// <summary>
        /// The insertion tools and the writable rule-set members below are cached once, by the
        /// constructor and initInsertionFeatures, and are read by the insert handlers and the
        /// insert helper methods.
        /// </summary>
        private Norrizo.Ralvivia.ClientControls.InsertionManagerTools insertionTools;
        /// <summary>
        /// Parent relation of the tree kind, passed to CreateDetachedNode for every inserted kind.
        /// </summary>
        private Norrizo.Ralvivia.Data.IKindRelation kindParentRelation;
        /// <summary>
        /// Application configuration root. It provides the kinds list, the heap kinds, kind lookup
        /// by code and the parent node of inserted kinds.
        /// </summary>
        private Norrizo.Ralvivia.TypedRuleSet.Config rsRootConfig;
        private Norrizo.Ralvivia.WritableNodeSet.State wMonoParentKindParentState;
        private Norrizo.Ralvivia.WritableNodeSet.TreeKind wKeyKindKind;
        private Norrizo.Ralvivia.WritableNodeSet.State wKeyKindParentState;
        private Norrizo.Ralvivia.WritableNodeSet.Field wKeyKindVersionField;
        private Norrizo.Ralvivia.WritableNodeSet.LinkKind wContributorLinkKind;
        private Norrizo.Ralvivia.WritableNodeSet.KeyKind wContributorToHeapKindKeyKind;
        private Norrizo.Ralvivia.WritableNodeSet.HeapKind wDsetaClassKind;

        #endregion Fields

        #region Initializations

        // Initializes vertex GUI for all displayer
        private void initGuiVertices()
        {
            // The architect resolves six separate vertices from rule-set paths, one for each grid,
            // and each path is looked up in guiWayExplorer through its key.
            if (loggedAsArchitect)
            {
                Norrizo.Ralvivia.TypedRuleSet.Vertex baseKindVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "BaseKind", "AppliArchitect.Root_A.Config.GetBaseKind");
                this.baseKindVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(baseKindVertex_));
                Norrizo.Ralvivia.TypedRuleSet.Vertex modeKindVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "MonoParentKind", "AppliArchitect.Root_E.Config.ModeMonoParentKind");
                this.modeKindVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(modeKindVertex_));
                Norrizo.Ralvivia.TypedRuleSet.Vertex modeLinkKindVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "LinkKind", "AppliArchitect.Root_F.Config.ModeLinkKind");
                this.modeLinkKindVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(modeLinkKindVertex_));
                Norrizo.Ralvivia.TypedRuleSet.Vertex propertyVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "Property", "AppliArchitect.Root_G.Config.Kind.PropertyGroup.Property");
                this.propertyVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(propertyVertex_));
                Norrizo.Ralvivia.TypedRuleSet.Vertex keyKindVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "KeyKind", "AppliArchitect.Root_A.KeyKind");
                this.keyKindVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(keyKindVertex_));
                Norrizo.Ralvivia.TypedRuleSet.Vertex contributorVertex_ = treeViewAndGridControl.RuleSet.Vertex("Root()", "ContributionLink", "AppliArchitect.Root_A.ContributionLink");
                this.contributorVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(contributorVertex_));
            }
            else if (loggedAsAdministrator)
            {
                // The administrator uses structure vertices. One kind vertex serves base kinds,
                // modes and link modes alike, so createPropertyGrid ends up showing the same
                // vertex for every kind.
                Norrizo.Ralvivia.TypedRuleSet.Structure structure = treeViewAndGridControl.RuleSet.Structure;
                this.baseKindVertex = guiWayExplorer.GetStructureVertex(structure.Kind.Kind_);
                this.modeKindVertex = this.baseKindVertex;
                this.modeLinkKindVertex = this.baseKindVertex;
                this.propertyVertex = guiWayExplorer.GetStructureVertex(structure.Property.Kind_);
                this.keyKindVertex = guiWayExplorer.GetStructureVertex(structure.KeyKind.Kind_);
                this.contributorVertex = guiWayExplorer.GetStructureVertex(structure.ContributionLink.Kind_);
            }
        }

        // Initializes insert menu item
        //   Icons of sub-menus
        //   Tag of sub-menus
        private void initInsertMenuItem(BaseTransaction transaction)
        {
            // Each toolbar insert item and its context menu twin get the same image and the same
            // Tag. The context entries share the toolbar click handlers, which read only the
            // toolbar item's Tag, so the copied Tags keep both menus holding the same kind.
            Norrizo.Ralvivia.TypedRuleSet.Global.IconGlobal iconTS = treeViewAndGridControl.RuleSet.Global.Icon;

            // Icon bytes from the rule set are converted at the tiny GUI size. The OnlyKind and
            // TreeKind parent items get icons as well, although only their sub-items have click
            // handlers.
            menuItemHeapKind.Image = DrawingTools.ByteArrayToIcon(iconTS.HeapKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemHeapKind.Image = menuItemHeapKind.Image;
            menuItemLinkKind.Image = DrawingTools.ByteArrayToIcon(iconTS.LinkKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemLinkKind.Image = menuItemLinkKind.Image;
            menuItemOnlyKind.Image = DrawingTools.ByteArrayToIcon(iconTS.OnlyKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemOnlyKind.Image = menuItemOnlyKind.Image;
            menuItemMandatoryOnlyKind.Image = DrawingTools.ByteArrayToIcon(iconTS.MandatoryOnlyKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemMandatoryOnlyKind.Image = menuItemMandatoryOnlyKind.Image;
            menuItemOptionalOnlyKind.Image = DrawingTools.ByteArrayToIcon(iconTS.OptionalOnlyKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemOptionalOnlyKind.Image = menuItemOptionalOnlyKind.Image;
            menuItemTreeKind.Image = DrawingTools.ByteArrayToIcon(iconTS.TreeKind.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemTreeKind.Image = menuItemTreeKind.Image;
            menuItemIntTreeKind.Image = DrawingTools.ByteArrayToIcon(iconTS.TreeKind_IntKey.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemIntTreeKind.Image = menuItemIntTreeKind.Image;
            menuItemRankTreeKind.Image = DrawingTools.ByteArrayToIcon(iconTS.TreeKind_AutoIncrementKey.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemRankTreeKind.Image = menuItemRankTreeKind.Image;
            menuItemStringTreeKind.Image = DrawingTools.ByteArrayToIcon(iconTS.TreeKind_StringKey.Image, GuiSize.Tiny).ToBitmap();
            contextMenuItemStringTreeKind.Image = menuItemStringTreeKind.Image;

            // Gets Kinds from appli and root configurations
            menuItemHeapKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseHeapKind", transaction);
            // Each Tag holds the kind found by code in the given transaction. The insert handlers
            // cast it to Kind and pass it to CreateDetachedNode as the kind of the new node.
            contextMenuItemHeapKind.Tag = menuItemHeapKind.Tag;
            menuItemLinkKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseLinkKind", transaction);
            contextMenuItemLinkKind.Tag = menuItemLinkKind.Tag;
            menuItemOnlyKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseOnlyKind", transaction);
            contextMenuItemOnlyKind.Tag = menuItemOnlyKind.Tag;
            menuItemMandatoryOnlyKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseMandatoryOnlyKind", transaction);
            contextMenuItemMandatoryOnlyKind.Tag = menuItemMandatoryOnlyKind.Tag;
            menuItemOptionalOnlyKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseOptionalOnlyKind", transaction);
            contextMenuItemOptionalOnlyKind.Tag = menuItemOptionalOnlyKind.Tag;
            menuItemTreeKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseTreeKind", transaction);
            contextMenuItemTreeKind.Tag = menuItemTreeKind.Tag;
            menuItemIntTreeKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseIntTreeKind", transaction);
            contextMenuItemIntTreeKind.Tag = menuItemIntTreeKind.Tag;
            menuItemRankTreeKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseRankTreeKind", transaction);
            contextMenuItemRankTreeKind.Tag = menuItemRankTreeKind.Tag;
            menuItemStringTreeKind.Tag = treeViewAndGridControl.NodeSet.FindKind("BaseStringTreeKind", transaction);
            contextMenuItemStringTreeKind.Tag = menuItemStringTreeKind.Tag;
        }


        // Inits data for insertion features
        private void initInsertionFeatures(BaseTransaction transaction)
        {
            // A writable rule set is built over the node set within the caller's transaction, only
            // to read members from it. The cast assumes that its Kind member is a writable
            // TreeKind.
            WritableRuleSet ruleSet = new WritableRuleSet(treeViewAndGridControl.NodeSet, treeViewAndGridControl.WritableNodeSet, transaction);
            // Parent relation of the rule set's Kind tree kind, used as the attachment relation
            // for every detached node.
            kindParentRelation = ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)ruleSet.Kind).TreeKind_.GetParentRelation(transaction);

            rsRootConfig = treeViewAndGridControl.RuleSet.Root.Config;
            // Members used when new nodes are filled: the mono-parent parent state for only and
            // tree kinds; the key kind, its parent state and version field for link kinds; and for
            // heap kinds the contribution link, its key kind toward the heap kind and the
            // DsetaClass kind.
            wMonoParentKindParentState = ruleSet.MonoParentKind.ParentKind_State;
            wKeyKindKind = ruleSet.KeyKind;
            wKeyKindParentState = ruleSet.KeyKind.KeyParentKind_State;
            wKeyKindVersionField = ruleSet.KeyKind.Version_Field;
            wContributorLinkKind = ruleSet.ContributionLink;
            wContributorToHeapKindKeyKind = ruleSet.ContributionLink.ContributionLink_BaseHeapKind;
            wDsetaClassKind = ruleSet.DsetaClass;
        }

        // Inits emphasize features
        private void initEmphasizeMenuItems()
        {
            // Maps each emphasize menu item to the predicate that decides whether a tree node gets
            // emphasized. The stop item is not in the map and has its own click handler.
            Dictionary<ToolStripItem, TreeViewEmphasizer.FilterEmphasizedNodesMethod> toolStripItemToEmphasizeFunc = new Dictionary<ToolStripItem, TreeViewEmphasizer.FilterEmphasizedNodesMethod>();
            toolStripItemToEmphasizeFunc.Add(menuItemHasModes, shouldEmphasizeHasModes);
            toolStripItemToEmphasizeFunc.Add(menuItemHasNodes, shouldEmphasizeHasNodes);
            toolStripItemToEmphasizeFunc.Add(menuItemHasProperties, shouldEmphasizeHasProperties);
            toolStripItemToEmphasizeFunc.Add(menuItemIsComplete, shouldEmphasizeIsComplete);

            treeViewEmphasizer = new TreeViewEmphasizer(toolStripItemToEmphasizeFunc, treeViewStructure);
        }

        #endregion Initializations

        #region Events

        /// <summary>
        /// Attribute changes don't alter the tree, so only the statistics panel is recomputed,
        /// right away and outside the commit path.
        /// </summary>
        private void Attribute_AfterChange(Norrizo.Ralvivia.TypedRuleSet.Attribute attribute, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            try
            {
                updateStatisticsPanel();
            }
            catch (Exception e)
            {
                handleException(e);
            }
        }

        /// <summary>
        /// Structural changes only set the flag, and the rebuild waits for the commit handler. The
        /// four handlers below do the same for their own event.
        /// </summary>
        private void Kind_AfterChange(Norrizo.Ralvivia.TypedRuleSet.Kind kind, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            invalidated = true;
        }

        private void KeyKindConstraint_AfterChange(Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint keyKindConstraint, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            invalidated = true;
        }

        private void Core_AfterChange(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore linkBetweenModeAndCore, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            invalidated = true;
        }

        private void KeyKind_AfterChange(Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            invalidated = true;
        }

        private void Contributor_AfterChange(Norrizo.Ralvivia.TypedRuleSet.ContributionLink contributionLink, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails)
        {
            invalidated = true;
        }

        /// <summary>
        /// Runs after every commit of the writer and does no work when nothing structural changed.
        /// Example: a commit carrying two kind changes and one key kind change runs
        /// updateStructureTreeView once and then clears the flag.
        /// </summary>
        private void NodeChangeEvents_AfterTransactionCommit(Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs args)
        {
            try
            {
                if (invalidated)
                {
                    // From a non-UI thread the rebuild is marshalled with Invoke, which waits
                    // until it finishes. The assertion on nodeSet comes before that wait, because
                    // the rebuild opens its own read transactions on the UI thread.
                    if (this.InvokeRequired)
                    {
                        NodeSet.AssertOutOfTransaction(nodeSet);
                        this.Invoke(new MethodInvoker(updateStructureTreeView));
                    }
                    else
                    {
                        updateStructureTreeView();
                    }
                    // Cleared only after a successful rebuild. If the rebuild throws, the flag
                    // stays set, so the next commit tries again.
                    invalidated = false;
                }
            }
            catch (Exception e)
            {
                handleException(e);
            }
        }

        /// <summary>
        /// Inserting a heap kind: a detached node of the base heap kind is created under the root
        /// config node. It gets a contribution link to the selected kind and is then shown in the
        /// insertion grid for editing.
        /// </summary>
        private void menuItemHeapKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemHeapKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    addContributorLink(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        /// <summary>
        /// Inserting a link kind adds a key kind child whose parent is the selected kind, in place
        /// of the mono-parent state.
        /// </summary>
        private void menuItemLinkKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemLinkKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    addKeyKindParent(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        /// <summary>
        /// Mandatory and optional only kinds and the three tree kinds all fill the same mono-parent
        /// state with the selected kind. They differ only in the kind held by the toolbar item's
        /// Tag.
        /// </summary>
        private void menuItemMandatoryOnlyKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemMandatoryOnlyKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    setMonoParentKind(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void menuItemOptionalOnlyKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemOptionalOnlyKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    setMonoParentKind(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void menuItemIntTreeKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemIntTreeKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    setMonoParentKind(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void menuItemRankTreeKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemRankTreeKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    setMonoParentKind(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void menuItemStringTreeKind_Click(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert = insertionTools.CreateDetachedNode((Kind)menuItemStringTreeKind.Tag, kindParentRelation, rsRootConfig.Node.GetBufferedNode(), transaction);
                    setMonoParentKind(nodeToInsert, transaction);
                    createInsertionView(nodeToInsert, transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        // Update detailGrids when a node is selected in treeview
        private void treeViewStructure_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Acts as a debounce. Each selection restarts the timer, which the designer sets to
            // 500 ms, so five quick arrow-key moves cause one detail refresh, for the last node,
            // 500 ms after the last move.
            try
            {
                treeViewSelectionHasChanged = true;
                timerForTreeView.Stop();
                timerForTreeView.Start();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void timerForTreeView_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping on the first tick makes the timer fire once per burst of selections; it
                // runs again only after the next selection.
                timerForTreeView.Stop();
                if (treeViewSelectionHasChanged)
                {
                    treeViewSelectionHasChanged = false;
                    // The status text is set before the grid build; updateStatusBar replaces it
                    // once the grids are shown.
                    toolStripStatusLabel.Text = "Displaying details view...";
                    toolStrip.Refresh();
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                    {
                        updateDetailGrids(transaction);
                        // The right panel stays hidden when no kind is selected, as for the heap
                        // kinds summary node whose Tag is null, and when the root kind is
                        // selected. The null test short-circuits before the cast.
                        tabControlRightPanel.Visible = getSelectedKindNode(transaction) != null && !((Kind)treeViewStructure.SelectedNode.Tag).IsRoot;
                        updateStatusBar();
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        // Expand all or collaspe to first level according to the tree state
        private void toolStripButtonCollapse_Click(object sender, EventArgs e)
        {
            try
            {
                // Only top-level nodes are checked. If either the heap summary or the structure
                // root is expanded, the whole tree collapses; otherwise the whole tree expands.
                bool isExpanded = false;
                foreach (TreeNode treenode in treeViewStructure.Nodes)
                {
                    if (treenode.IsExpanded)
                    {
                        isExpanded = true;
                        break;
                    }
                }

                if (isExpanded)
                    treeViewStructure.CollapseAll();
                else
                    treeViewStructure.ExpandAll();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the tree on demand, whatever the invalidated flag says, and leaves that
                // flag unchanged.
                updateStructureTreeView();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        // Select a node in tree view in case of right button mouse click
        private void treeViewStructure_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A right click makes the clicked node the selection before the menu opens, so the
                // Insert and Delete handlers act on it. Setting SelectedNode raises AfterSelect,
                // which restarts the details timer.
                if (e.Button == MouseButtons.Right)
                {
                    rightMouseClick = true;

                    // Select current node
                    treeViewStructure.SelectedNode = e.Node;

                    // And show context menu
                    contextMenuStrip.Show(treeViewStructure, e.Location);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
            finally
            {
                rightMouseClick = false;
            }
        }

        // Display grid when selecting another mode of a kind
        private void comboBoxModeKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each item carries a mode kind in its Tag, and choosing one shows the grids of
                // that mode. A null item, for instance after the list is cleared, is ignored.
                ComboBoxObjectItem modeKindSelectedItem = (ComboBoxObjectItem)comboBoxModeKinds.SelectedItem;
                if (modeKindSelectedItem != null)
                {
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                    {
                        displayGrids((Kind)modeKindSelectedItem.Tag, transaction);
                    }
                }
            }
            catch(Exception ex)
            {
                handleException(ex);
            }
        }

        // Delete node if possible, ie KindNode is a mode
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only tree nodes that hold a kind qualify; the heap summary node has no Tag.
                if (treeViewStructure.SelectedNode != null && treeViewStructure.SelectedNode.Tag != null)
                {
                    Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode = null;
                    // The kind node is read in a short transaction that is closed before the
                    // confirmation dialog and the deletion run.
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                    {
                        selectedKindNode = getSelectedKindNode(transaction);
                    }
                    List<Node> list = new List<Node>(new Node[] { selectedKindNode.Node_ });
                    // The confirmation gets the single node together with the role, icon and label
                    // services. The deletion runs only when it returns true.
                    if (ViewDisplayerManager.ConfirmDeletionAction(list, treeViewAndGridControl.WritableNodeSet, treeViewAndGridControl.WRoleNode, treeViewAndGridControl.GenericIconManager, treeViewAndGridControl.NodeLabelBaptizer, treeViewAndGridControl, this))
                    {
                        selectedKindNode.Delete();
                        // A buffered node keeps the deletion in its input buffer until that buffer
                        // is sent with the role node.
                        if (selectedKindNode.UseBuffer)
                        {
                            selectedKindNode.InputBuffer.Send(treeViewAndGridControl.WRoleNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        #endregion Events

        #region Display methods

        // Check that layout of panel containing detail grids is OK
        protected override void OnLayout(LayoutEventArgs levent)
        {
            try
            {
                // The detail panel's layout is held while the form lays out and is resumed once
                // afterwards. Errors go to a message box instead of leaving the layout call.
                panelDetails.SuspendLayout();

                base.OnLayout(levent);

                panelDetails.ResumeLayout();
            }
            catch (Exception e)
            {
                MessageForm.Show(this, "Structure Overview", e, treeViewAndGridControl.GetConnectionDetails());
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Closing the form disposes it at once, which also disposes the events manager and the
            // icon manager.
            base.OnClosed(e);
            this.Dispose();
        }

        /// <summary>
        /// Ties the form's lifetime to the owning control.
        /// </summary>
        private void treeViewAndGridControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                this.Dispose();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        /// <summary>
        /// Shared error sink for the event handlers. The dialog shows the exception with the form's
        /// title and the connection details.
        /// </summary>
        private void handleException(Exception ex)
        {
            MessageForm.Show(this, "Structure Overview", ex, treeViewAndGridControl.GetConnectionDetails());
        }

        private void updateStructureTreeView()
        {
            // Any open insertion view is dropped first. The tree nodes are built inside a read
            // transaction, but the TreeView itself is swapped outside it, so the visible tree is
            // replaced in one step by fully built nodes.
            clearInsertionPropertyGrid();
            TreeNode heapKindsRootNode;
            TreeNode structureRootKind;
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                heapKindsRootNode = createHeapKindsRootNode(transaction);
                // The structure root is the node set's RootKind, and the recursive overload fills
                // its subtree.
                structureRootKind = createTreeNode(nodeSet.RootKind, transaction);
                updateStructureTreeView(nodeSet.RootKind, structureRootKind, transaction);
            }

            treeViewStructure.Nodes.Clear();
            treeViewStructure.Nodes.Add(heapKindsRootNode);
            treeViewStructure.Nodes.Add(structureRootKind);

            structureRootKind.ExpandAll(); // Must be expanded : retrieve it when create grid.

            // Styles are applied again because the emphasized nodes were all replaced.
            treeViewEmphasizer.RefreshStyles();
            updateStatisticsPanel();
        }

        /// <summary>
        /// Depth-first build: the children of every mode of currentKind are collected, sorted by
        /// text and attached, then each child recurses with the Kind taken from its node's Tag.
        /// Sorting happens per level, so siblings are ordered while the shape follows the kind
        /// hierarchy.
        /// </summary>
        private void updateStructureTreeView(Kind currentKind, TreeNode currentTreeNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            List<TreeNode> childTreeNodes = new List<TreeNode>();

            // Building not sorted TreeNodes
            foreach (Kind kindChild in getAllChildrenKinds(currentKind, transaction))
            {
                childTreeNodes.Add(createTreeNode(kindChild, transaction));
            }

            // Sort TreeNodes
            childTreeNodes.Sort(compareTreeNodes);

            // Add TreeNodes to parent node and launch by recursivity their creation
            currentTreeNode.Nodes.AddRange(childTreeNodes.ToArray());

            foreach (TreeNode childNode in childTreeNodes)
            {
                updateStructureTreeView((Kind)childNode.Tag, childNode, transaction);
            }
        }

        private TreeNode createHeapKindsRootNode(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Builds the first top-level node, which groups the heap kinds that are application
            // kinds. The node itself has no Tag, and other methods rely on that to recognise it.
            List<TreeNode> heapKindNodes = new List<TreeNode>();
            foreach (Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind heapKindToCheck in rsRootConfig.BaseHeapKinds)
            {
                if (heapKindToCheck.IsApplicationKind)
                {
                    // Heap kinds from the configuration are matched to data kinds by their code.
                    Kind heapKind = nodeSet.FindKind(heapKindToCheck.Code, transaction);
                    heapKindNodes.Add(createTreeNode(heapKind, transaction));
                }
            }

            heapKindNodes.Sort(compareTreeNodes);
            string message;
            // Label examples: no heap kinds gives "(No Heap Kind)", one gives "1 Heap Kind" and
            // three give "3 Heap Kinds".
            if (heapKindNodes.Count == 0)
            {
                message = "(No Heap Kind)";
            }
            else
            {
                string plural = heapKindNodes.Count > 1 ? "s" : "";
                message = String.Format("{0} Heap Kind{1}", heapKindNodes.Count, plural);
            }
            TreeNode root = new TreeNode(message);
            // Icon for HeapKind
            string treeKindIconKey = treeViewIconManager.GetPluralIconKey(treeViewAndGridControl.RuleSet.Structure.HeapKind, transaction);
            root.ImageKey = treeKindIconKey;
            root.SelectedImageKey = treeKindIconKey;
            root.NodeFont = treeViewStructure.Font;

            root.Nodes.AddRange(heapKindNodes.ToArray());
            return root;
        }

        // Create a tree node according to attribute of Kind :
        //   icon; the kind code.
        private TreeNode createTreeNode(Norrizo.Ralvivia.Data.Kind dataKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // The icon comes from the kind's configuration node, not from the data kind. The node
            // text is the kind code, which compareTreeNodes sorts on.
            string iconKey = treeViewIconManager.GetIconKey(getKindNode(dataKind, transaction), transaction);

            return new TreeNode(dataKind.GetCode(transaction))
            {
                Tag = dataKind,
                ImageKey = iconKey,
                SelectedImageKey = iconKey,
                NodeFont = treeViewStructure.Font
            };
        }


        private int compareTreeNodes(TreeNode treeNode1, TreeNode treeNode2)
        {
            // A null node sorts first. Otherwise String.Compare orders nodes by text under the
            // current culture; equal codes compare as 0 and get no guaranteed order, because
            // List.Sort is not stable.
            if (treeNode1 == null)
            {
                return -1;
            }
            else if (treeNode2 == null)
            {
                return 1;
            }
            return String.Compare(treeNode1.Text, treeNode2.Text);
        }

        // Updates grids that give information about clicked kind
        private void updateDetailGrids(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            TreeNode selectedTreeNode = treeViewStructure.SelectedNode;

            // Any open insertion view is dropped, and insert and delete are enabled for the new
            // selection before the details are rebuilt.
            clearInsertionPropertyGrid();
            updateInsertDeleteEnability(selectedTreeNode);

            // Display informations and buttons
            if (selectedTreeNode != null && !rightMouseClick)
            {
                Kind dataKindSelected = (Kind)selectedTreeNode.Tag;
                if (dataKindSelected == null)
                {
                    // A node without a kind also disables delete here, repeating what
                    // updateInsertDeleteEnability set for it.
                    deleteToolStripMenuItem.Enabled = false;
                    toolStripButtonDelete.Enabled = false;
                    return;
                }
                else
                {
                    if (!dataKindSelected.IsRoot)
                    {
                        // The tab control is added back to the right panel if it was taken out of
                        // it, and then shown. The root kind has no details, so the tab control is
                        // hidden for it.
                        if (tabControlRightPanel.Parent == null)
                        {
                            splitContainerBottom.Panel2.Controls.Add(tabControlRightPanel);
                        }
                        tabControlRightPanel.Show();
                        // Grids for the kind itself come first. updateModesCombBox then selects
                        // its first mode, and that selection shows the grids of that mode.
                        displayGrids(dataKindSelected, transaction);
                        updateModesCombBox(dataKindSelected, transaction);
                    }
                    else
                    {
                        tabControlRightPanel.Hide();
                    }
                }
            }
        }

        // Update comboBoxModeKinds according to dataKindSelected
        private void updateModesCombBox(Kind selectedKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Cleared on each call. The list is filled from GetAllModeKinds only when GetModeKinds
            // is not empty; otherwise the combo box is hidden.
            comboBoxModeKinds.Items.Clear();

            if (selectedKind.GetModeKinds(transaction).Count > 0) // just one mode -> root
            {
                foreach (Kind modeKind in selectedKind.GetAllModeKinds(transaction))
                {
                    System.Drawing.Icon icon = treeViewAndGridControl.GenericIconManager.GetIcon(getKindNode(modeKind, transaction), transaction);
                    ComboBoxObjectItem item = new ComboBoxObjectItem(modeKind, icon.ToBitmap(), modeKind.GetCode(transaction));
                    comboBoxModeKinds.Items.Add(item);
                }
                // Selecting index 0 raises SelectedIndexChanged, so
                // comboBoxModeKinds_SelectedIndexChanged shows the grids of the first listed mode
                // straight away.
                comboBoxModeKinds.SelectedIndex = 0;
                comboBoxModeKinds.Show();
            }
            else
            {
                comboBoxModeKinds.Hide();
            }
        }

        private void updateInsertDeleteEnability(TreeNode treeNode)
        {
            // Insert is allowed for any kind node, the root included, while delete needs a
            // non-root kind; nodes without a kind disable both. Example: selecting the structure
            // root enables insert only.
            if (treeNode != null && treeNode.Tag != null)
            {
                Kind selectedKind = (Kind)treeNode.Tag;
                toolStripButtonInsert.Enabled = true;
                insertToolStripMenuItem.Enabled = true;
                if (!selectedKind.IsRoot)
                {
                    deleteToolStripMenuItem.Enabled = true;
                    toolStripButtonDelete.Enabled = true;
                }
                else
                {
                    deleteToolStripMenuItem.Enabled = false;
                    toolStripButtonDelete.Enabled = false;
                }
            }
            else
            {
                toolStripButtonInsert.Enabled = false;
                insertToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }
        }

        // Update panel displaying kinds and properties count according attributes of kinds in rule set
        private void updateStatisticsPanel()
        {
            // Counts the application kinds of the configuration by class, and their properties by
            // class, skipping the root kind. Kinds or properties outside the listed classes are
            // not counted, and the chain of is tests counts each item once, under the first class
            // it matches.
            int treeKindCount = 0;
            int onlyKindCount = 0;
            int linkKindCount = 0;
            int heapKindCount = 0;

            int fieldCount = 0;
            int stateCount = 0;
            int triggerCount = 0;
            int attributeCount = 0;

            using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(nodeSet))
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.Kind kind in rsRootConfig.Kinds)
                {
                    if (kind.IsRoot)
                        continue;

                    if (kind.IsApplicationKind)
                    {
                        if (kind is Norrizo.Ralvivia.TypedRuleSet.TreeKind)
                            treeKindCount++;
                        else if (kind is Norrizo.Ralvivia.TypedRuleSet.OnlyKind)
                            onlyKindCount++;
                        else if (kind is Norrizo.Ralvivia.TypedRuleSet.LinkKind)
                            linkKindCount++;
                        else if (kind is Norrizo.Ralvivia.TypedRuleSet.HeapKind)
                            heapKindCount++;

                        foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in kind.PropertyGroup(rsRootConfig).Properties)
                        {
                            if (property is Norrizo.Ralvivia.TypedRuleSet.Field)
                                fieldCount++;
                            else if (property is Norrizo.Ralvivia.TypedRuleSet.State)
                                stateCount++;
                            else if (property is Norrizo.Ralvivia.TypedRuleSet.Trigger)
                                triggerCount++;
                            else if (property is Norrizo.Ralvivia.TypedRuleSet.GetterExpression)
                                attributeCount++;
                        }
                    }
                }
            }
            int kindCount = treeKindCount + onlyKindCount + linkKindCount + heapKindCount;
            int propertiesCount = fieldCount + stateCount + triggerCount + attributeCount;
            // Each tooltip line pads the count to four characters and adds an s above one. For
            // example 2 gives "   2 TreeKinds", 1 gives "   1 TreeKind" and 0 gives "   0
            // TreeKind".
            string kindsToolTip = treeKindCount.ToString().PadLeft(4) + " TreeKind" + (treeKindCount > 1 ? "s" : "") + Environment.NewLine
                                + onlyKindCount.ToString().PadLeft(4) + " OnlyKind" + (onlyKindCount > 1 ? "s" : "") + Environment.NewLine
                                + linkKindCount.ToString().PadLeft(4) + " LinkKind" + (linkKindCount > 1 ? "s" : "") + Environment.NewLine
                                + heapKindCount.ToString().PadLeft(4) + " HeapKind" + (heapKindCount > 1 ? "s" : "");
            string propertiesToolTip = fieldCount.ToString().PadLeft(4) + " Field" + (fieldCount > 1 ? "s" : "") + Environment.NewLine
                                     + stateCount.ToString().PadLeft(4) + " State" + (stateCount > 1 ? "s" : "") + Environment.NewLine
                                     + triggerCount.ToString().PadLeft(4) + " Trigger" + (triggerCount > 1 ? "s" : "") + Environment.NewLine
                                     + attributeCount.ToString().PadLeft(4) + " GetterExpression" + (attributeCount > 1 ? "s" : "");
            // The counts are computed on the calling thread. Only the label and tooltip update is
            // posted to the UI thread, with BeginInvoke, which does not wait for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(
                    delegate { updateStatisticsPanel(kindCount, propertiesCount, kindsToolTip, propertiesToolTip); }
                ));
            }
            else
            {
                updateStatisticsPanel(kindCount, propertiesCount, kindsToolTip, propertiesToolTip);
            }
        }

        private void updateStatisticsPanel(int kindCount, int propertiesCount, string kindsToolTip, string propertiesToolTip)
        {
            // Each breakdown is attached to its label, its count label and its picture box, so
            // hovering any of the three shows it.
            labelKindsCount.Text = kindCount.ToString();
            labelPropertiesCount.Text = propertiesCount.ToString();
            toolTip.SetToolTip(labelKinds, kindsToolTip);
            toolTip.SetToolTip(labelKindsCount, kindsToolTip);
            toolTip.SetToolTip(pictureBoxKinds, kindsToolTip);
            toolTip.SetToolTip(labelProperties, propertiesToolTip);
            toolTip.SetToolTip(labelPropertiesCount, propertiesToolTip);
            toolTip.SetToolTip(pictureBoxProperties, propertiesToolTip);
        }

        // Update statusBar with selected kind in treeView
        private void updateStatusBar()
        {
            TreeNode kindNodeSelected = treeViewStructure.SelectedNode;
            if (kindNodeSelected != null && kindNodeSelected.Tag != null)
            {
                Kind selectedDataKind = (Kind)kindNodeSelected.Tag;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    // The mode count is the GetAllModeKinds count minus one, so a kind whose list
                    // holds 3 entries shows "(2 modes)".
                    toolStripStatusLabel.Text = selectedDataKind.ToString(transaction) + " (" + (selectedDataKind.GetAllModeKinds(transaction).Count - 1) + " modes)";
                }
            }
            else
            {
                toolStripStatusLabel.Text = "";
            }
        }

        // Displays informations according to kindNode
        private void displayGrids(Kind selectedKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // The contributor and key kind pages are hidden first. The display methods below then
            // add or remove these pages from the tab control according to the kind.
            tabPageContributors.Hide();
            tabPageKeyKinds.Hide();

            Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode = getKindNode(selectedKind, transaction);

            // The property grid is reused when possible. The same node needs nothing, a node of
            // the same kind only swaps the core node in the existing grid, and any other case
            // builds a new grid through createPropertyGrid.
            bool lastUsedDsetaPropertyGridNodeIsNotNullAndValid = lastUsedDsetaPropertyGrid != null &&
                !lastUsedDsetaPropertyGrid.IsDisposed &&
                lastUsedDsetaPropertyGrid.Node != null;
            if (lastUsedDsetaPropertyGridNodeIsNotNullAndValid && object.Equals(lastUsedDsetaPropertyGrid.Node, selectedKindNode))
            {
                // Nothing to do
            }
            else if (lastUsedDsetaPropertyGridNodeIsNotNullAndValid && object.Equals(lastUsedDsetaPropertyGrid.Node.Kind, selectedKindNode.Kind))
            {
                lastUsedDsetaPropertyGrid.PropertyGridManager.ChangeCoreNode(selectedKindNode.GetBufferedNode(), transaction);
            }
            else
            {
                lastUsedDsetaPropertyGrid = createPropertyGrid(selectedKind, selectedKindNode, transaction);
            }

            // Display properties grid
            displayPropertiesDataGrid(selectedKind, selectedKindNode, transaction);

            // Display key kinds grid
            displayKeyKindsDataGrid(selectedKind, selectedKindNode, transaction);

            // Display contributors grid
            displayContributorsDataGrid(selectedKind, selectedKindNode, transaction);
        }

        private DsetaPropertyGrid createPropertyGrid(Kind dataKind, Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            GuiVertex vertexToUse;
            // Vertex choice: base kinds use baseKindVertex, link mode kinds use modeLinkKindVertex
            // and all other modes use modeKindVertex.
            if (dataKind.IsBaseKind)
            {
                vertexToUse = baseKindVertex;
            }
            else if (dataKind is LinkKind)
            {
                vertexToUse = modeLinkKindVertex;
            }
            else
            {
                vertexToUse = modeKindVertex;
            }

            DsetaPropertyGrid propertyGrid = RuleSetPropertyGridFiller.CreatePropertyGrid(treeViewAndGridControl, panelDetails, vertexToUse, selectedKindNode, PropertyGridMode.Update, null, treeViewAndGridControl.OwnerForm, transaction);

            // The logic is to hide the current grids and creates
            // a new grid each time, apart of the dsetaPropertyGrid
            // The dsetaPropertyGrid handling is managed by the
            // PropertyGridManager. Don't destroy dsetaPropertyGrid.
            panelDetails.Controls.Clear();
            // The finally block restores layout and the default cursor even when showing the grid
            // fails.
            try
            {
                panelDetails.Cursor = Cursors.WaitCursor;
                panelDetails.SuspendLayout();
                panelDetails.Controls.Add(propertyGrid);
                propertyGrid.ShowCachedGrid(panelDetails, transaction);
            }
            finally
            {
                panelDetails.ResumeLayout();
                panelDetails.Cursor = Cursors.Default;
            }
            return propertyGrid;
        }

        private void displayPropertiesDataGrid(Kind selectedKind, Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Old grid controls are disposed before they are removed. The data source built next
            // maps each property node to no tree node.
            foreach (Control c in tabPageProperties.Controls)
            {
                c.Dispose();
            }
            tabPageProperties.Controls.Clear();

            Norrizo.Ralvivia.TypedRuleSet.Kind typedKind = getTypedKind(selectedKind, transaction);
            Norrizo.Ralvivia.TypedRuleSet.PropertyGroup typedPropertyGroup = typedKind.PropertyGroup(rsRootConfig);

            // Property grid datasource creation ...
            Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode> nodeToTreeNode = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode>();
            foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in typedPropertyGroup.Properties)
            {
                nodeToTreeNode.Add(property.Node, null);
            }
            IPropertyGridFiller propertyFiller = new RuleSetPropertyGridFiller(treeViewAndGridControl, propertyVertex, PropertyGridMode.Update, null, treeViewAndGridControl.OwnerForm);
            // The first of the vertex's previous edges links the data grid to its parent. At least
            // one such edge must exist, or indexing the list throws.
            SuperEdge edgeBetweenKData = new List<SuperEdge>(propertyVertex.TreeViewPreviousEdges)[0];
            DsetaDataGrid grid = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, nodeToTreeNode, edgeBetweenKData, typedPropertyGroup.Node, propertyFiller, true, transaction);

            tabPageProperties.Controls.Add((Control)grid.GetControl());
            // The properties page is always added back, even for a kind without properties, unlike
            // the key kind and contributor pages.
            if (!tabControlRightPanel.TabPages.Contains(tabPageProperties))
            {
                tabControlRightPanel.TabPages.Add(tabPageProperties);
            }
        }

        private void displayKeyKindsDataGrid(Kind selectedKind, Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            foreach (Control c in tabPageKeyKinds.Controls)
            {
                c.Dispose();
            }
            tabPageKeyKinds.Controls.Clear();

            Norrizo.Ralvivia.TypedRuleSet.Kind typedKind = getTypedKind(selectedKind, transaction);

            // Datasource ....
            Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode> nodeToTreeNode = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode>();
            // Key kinds come from the link kind itself, or for a link mode from its base link
            // kind. Any other kind has none, and its page is removed.
            if (typedKind is Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind in ((Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind)typedKind).KeyKinds)
                {
                    nodeToTreeNode.Add(keyKind.Node, null);
                }
            }
            else if (typedKind is Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind in ((Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind)typedKind).BaseLinkKind.KeyKinds)
                {
                    nodeToTreeNode.Add(keyKind.Node, null);
                }
            }

            if (nodeToTreeNode.Count > 0)
            {
                IPropertyGridFiller propertyFiller = new RuleSetPropertyGridFiller(treeViewAndGridControl, keyKindVertex, PropertyGridMode.Update, null, treeViewAndGridControl.OwnerForm);
                SuperEdge edgeBetweenKData = new List<SuperEdge>(keyKindVertex.TreeViewPreviousEdges)[0];
                DsetaDataGrid grid = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, nodeToTreeNode, edgeBetweenKData, typedKind.Node, propertyFiller, true, transaction);
                tabPageKeyKinds.Controls.Add((Control)grid.GetControl());

                if (!tabControlRightPanel.TabPages.Contains(tabPageKeyKinds))
                {
                    tabControlRightPanel.TabPages.Add(tabPageKeyKinds);
                }
            }
            else
            {
                if (tabControlRightPanel.TabPages.Contains(tabPageKeyKinds))
                {
                    tabControlRightPanel.TabPages.Remove(tabPageKeyKinds);
                }
            }
        }

        private void displayContributorsDataGrid(Kind selectedKind, Norrizo.Ralvivia.WritableNodeSet.Node selectedKindNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            foreach (Control c in tabPageContributors.Controls)
            {
                c.Dispose();
            }
            tabPageContributors.Controls.Clear();

            Norrizo.Ralvivia.TypedRuleSet.Kind typedKind = getTypedKind(selectedKind, transaction);

            // Datasource ....
            Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode> nodeToTreeNode = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode>();
            // Only base heap kinds list contribution links. For heap modes and for all other kinds
            // the contributors page is removed.
            if (typedKind is Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.ContributionLink contributionLink in ((Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind)typedKind).ContributionLinks)
                {
                    nodeToTreeNode.Add(contributionLink.Node, null);
                }
            }

            if (nodeToTreeNode.Count > 0)
            {
                IPropertyGridFiller propertyFiller = new RuleSetPropertyGridFiller(treeViewAndGridControl, contributorVertex, PropertyGridMode.Update, null, treeViewAndGridControl.OwnerForm);
                SuperEdge edgeBetweenKData = new List<SuperEdge>(contributorVertex.TreeViewPreviousEdges)[0];
                DsetaDataGrid grid = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, nodeToTreeNode, edgeBetweenKData, typedKind.Node, propertyFiller, true, transaction);
                tabPageContributors.Controls.Add((Control)grid.GetControl());

                if (!tabControlRightPanel.TabPages.Contains(tabPageContributors))
                {
                    tabControlRightPanel.TabPages.Add(tabPageContributors);
                }
            }
            else
            {
                if (tabControlRightPanel.TabPages.Contains(tabPageContributors))
                {
                    tabControlRightPanel.TabPages.Remove(tabPageContributors);
                }
            }
        }

        #endregion Display methods

        #region Emphasize methods

        // Returns true if TreeNode(Kind) has modes.
        private bool shouldEmphasizeHasModes(TreeNode treeNode)
        {
            // Each predicate opens its own read transaction, because the emphasizer hands it only
            // the tree node.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                Kind kind = (Kind)treeNode.Tag;
                return kind.GetModeKinds(transaction).Count > 0;
            }
        }

        // Returns true if TreeNode(Kind) has properties.
        private bool shouldEmphasizeHasProperties(TreeNode treeNode)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                Kind kind = (Kind)treeNode.Tag;
                // The properties enumeration is copied to a list only so it can be counted.
                return new List<Property>(kind.GetProperties(transaction)).Count > 0;
            }
        }

        // Returns true if TreeNode(Kind) has nodes.
        private bool shouldEmphasizeHasNodes(TreeNode treeNode)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                Kind kind = (Kind)treeNode.Tag;
                return kind.GetNodesCount(transaction) > 0;
            }
        }

        // Returns true if TreeNode(Kind) is complete.
        private bool shouldEmphasizeIsComplete(TreeNode treeNode)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                Kind kind = (Kind)treeNode.Tag;
                return kind.GetIsComplete(transaction);
            }
        }

        private void toolStripMenuItemStopEmphasizing_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors go to the same message box that handleException uses.
                treeViewEmphasizer.StopEmphasize();
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, "Structure Overview", ex, treeViewAndGridControl.GetConnectionDetails());
            }
        }

        #endregion Emphasize methods

        #region Insert methods

        private void setMonoParentKind(Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Sets the new node's parent kind state to the selected kind's configuration node,
            // which is null when nothing suitable is selected.
            nodeToInsert[wMonoParentKindParentState] = getSelectedKindNode(transaction);
        }

        private void addKeyKindParent(Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Adds a key kind child whose parent state is the selected kind and whose version
            // field is an empty string.
            nodeToInsert.InsertChild(treeViewAndGridControl.WRoleNode, wKeyKindKind, null, false, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] { new Norrizo.Ralvivia.WritableNodeSet.StateNode(wKeyKindParentState, getSelectedKindNode(transaction)), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(wKeyKindVersionField, "") });
        }

        private void addContributorLink(Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Adds a contribution link child, through the key kind toward the heap kind, that
            // points at the DsetaClass child of the selected kind's node.
            nodeToInsert.InsertChild(treeViewAndGridControl.WRoleNode, wContributorLinkKind, wContributorToHeapKindKeyKind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { getSelectedKindNode(transaction).Child(wDsetaClassKind) }, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[0]);
        }

        private void createInsertionView(Norrizo.Ralvivia.WritableNodeSet.Node nodeToInsert, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Every inserted kind gets an Insert-mode grid built on baseKindVertex, shown in the
            // right split panel in place of the tab control.
            toolStripStatusLabel.Text = "Displaying insertion view...";
            clearInsertionPropertyGrid();
            insertionPropertyGrid = RuleSetPropertyGridFiller.CreatePropertyGrid(treeViewAndGridControl, baseKindVertex, nodeToInsert, PropertyGridMode.Insert, null, treeViewAndGridControl.OwnerForm, transaction);
            // When the grid is disposed, this handler releases the detached node if it was never
            // inserted.
            insertionPropertyGrid.Disposed += new EventHandler(insertionPropertyGrid_Disposed);

            tabControlRightPanel.Hide();
            try
            {
                splitContainerBottom.Panel2.SuspendLayout();
                splitContainerBottom.Panel2.Controls.Add(insertionPropertyGrid);
                insertionPropertyGrid.ShowCachedGrid(splitContainerBottom.Panel2, transaction);
                toolStripStatusLabel.Text = "Insertion of " + nodeToInsert.ToString(transaction);
            }
            catch (Exception e)
            {
                // On failure the half-built grid is disposed and forgotten, and the exception goes
                // on to the click handler's catch block.
                toolStripStatusLabel.Text = "Displaying insertion view failed.";
                insertionPropertyGrid.Dispose();
                insertionPropertyGrid = null;
                throw e;
            }
            finally
            {
                splitContainerBottom.Panel2.ResumeLayout();
            }
        }

        private void clearInsertionPropertyGrid()
        {
            // Does nothing when no insertion grid is open.
            if (insertionPropertyGrid != null)
            {
                if (splitContainerBottom.Panel2.Controls.Contains(insertionPropertyGrid))
                {
                    splitContainerBottom.Panel2.Controls.Remove(insertionPropertyGrid);
                }
                // No handling of dispose here : as done in RuleSetPropertyGridFiller.
                insertionPropertyGrid = null;
            }
        }

        private void insertionPropertyGrid_Disposed(object sender, EventArgs e)
        {
            // Unhooks itself first, so it runs once per grid. A node that is still detached and
            // not deleted was never inserted, so it is disposed; an inserted or deleted node is
            // left alone.
            DsetaPropertyGrid dpg = (DsetaPropertyGrid)sender;
            dpg.Disposed -= insertionPropertyGrid_Disposed;
            if (dpg != null && dpg.PropertyGridManager != null)
            {
                Norrizo.Ralvivia.WritableNodeSet.Node myNode = dpg.Node;
                if (myNode != null && myNode.IsDetached && !myNode.IsDeleted)
                {
                    myNode.Dispose();
                }
            }
        }

        #endregion Insert methods

        #region Private tieups

        // Returns DataKind children
        private IEnumerable<Kind> getAllChildrenKinds(Kind dataKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Children are gathered across all modes returned by GetAllModeKinds and are added in
            // mode order.
            IndexedCollection<Kind> dataKindsCollection = new IndexedCollection<Kind>();
            // Get children of all modes ...
            foreach (Kind dataModeKind in dataKind.GetAllModeKinds(transaction))
            {
                dataKindsCollection.AddRange(getDirectChildrenKinds(dataModeKind, transaction));
            }
            return dataKindsCollection;
        }

        private IEnumerable<Kind> getDirectChildrenKinds(Kind dataKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // A child is kept only when its typed kind is an application kind and the data kind is
            // its declared parent: the parent kind of a tree or only kind, the parenthood kind of
            // a link kind's key kind, or one of a heap kind's contributor kinds.
            List<Kind> dataKindList = new List<Kind>();
            // Add the childTreeKinds to the returned collection.
            foreach (TreeKind dataTreeKind in dataKind.ChildTreeKinds[transaction]) // Kind declared in AppliArchitect, that is such as dataTreeKind.GetParentKind(transaction) == dataKind
                if (getTypedKind(dataTreeKind, transaction).IsApplicationKind && dataTreeKind.GetParentKind(transaction) == dataKind)
                    dataKindList.Add(dataTreeKind);

            // Add the childOnlyKinds to the returned collection.
            foreach (OnlyKind dataOnlyKind in dataKind.ChildOnlyKinds[transaction]) // Kind declared in AppliArchitect, that is such as dataOnlyKind.GetParentKind(transaction) == dataKind and that are not LinkKind children
                if (dataOnlyKind.GetCode(transaction) == "iRoot")
                {
                }
                else if (getTypedKind(dataOnlyKind, transaction).IsApplicationKind && dataOnlyKind.GetParentKind(transaction) == dataKind)
                    dataKindList.Add(dataOnlyKind);

            // Add the childLinkKinds to the returned collection.
            foreach (KeyKind dataKeyKind in dataKind.ChildKeyKinds[transaction]) // Kind declared in AppliArchitect, that are LinkKind children and such as keyKind.ParenthoodKind == dataKind
            {
                // Link kinds are reached through their key kinds, and only key kinds whose
                // parenthood kind is this kind count.
                if (dataKeyKind.ParenthoodKind == dataKind)
                {
                    LinkKind dataLinkKind = dataKeyKind.LinkKind;
                    if (getTypedKind(dataLinkKind, transaction).IsApplicationKind)
                        dataKindList.Add(dataLinkKind);
                }
            }

            // Add the childHeapKinds (To heaps) to the returned collection.
            foreach (HeapKind dataHeapKind in dataKind.ChildHeapKinds[transaction])
            {
                if (getTypedKind(dataHeapKind, transaction).IsApplicationKind && dataHeapKind.GetContributorKinds(transaction).Contains(dataKind, transaction))
                    dataKindList.Add(dataHeapKind);
            }

            return dataKindList;
        }

        // Returns typed rule set kind of a data kind.
        private Norrizo.Ralvivia.TypedRuleSet.Kind getTypedKind(Norrizo.Ralvivia.Data.Kind dataKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Looks the kind up by its code in the application configuration; a data kind and its
            // typed kind are matched only through their codes.
            return rsRootConfig.Kind(dataKind.GetCode(transaction)); // Kind declared in appli Config
        }

        // Returns node kind of a kind
        private Norrizo.Ralvivia.WritableNodeSet.Node getKindNode(Norrizo.Ralvivia.Data.Kind dataKind, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Returns the buffered form of the kind's configuration node, which is the form used
            // for icons, grids, insertion parents and deletion.
            return getTypedKind(dataKind, transaction).Node.GetBufferedNode();
        }

        // Returns node kind of selected kind node
        private Norrizo.Ralvivia.WritableNodeSet.Node getSelectedKindNode(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Returns null when nothing is selected or when the selected node carries no Kind, as
            // with the heap kinds summary node.
            if (treeViewStructure.SelectedNode == null)
                return null;
            Norrizo.Ralvivia.Data.Kind dataKind = treeViewStructure.SelectedNode.Tag as Norrizo.Ralvivia.Data.Kind;
            if (dataKind == null)
                return null;
            return getKindNode(dataKind, transaction);
        }

        #endregion Private tieups

        #endregion Gui stuff
    }
}
