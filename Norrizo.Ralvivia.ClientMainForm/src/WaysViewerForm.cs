/*
 * Builds a tree of "ways" for the role chosen in a combo box and shows property grids for the
 * selected tree node in three tabs. Each tree node carries the Edge that reaches its vertex in
 * Tag, and treeViewNodes maps every Edge to all tree nodes showing it. Rule-set change events file
 * the touched edges per transaction into inserted, deleted and changed buckets; when the
 * transaction commits, applyTransactionChanges moves to the UI thread and patches only the
 * affected nodes. A full rebuild runs on role, display-mode or refresh changes. Selecting one node
 * restarts a 500 ms timer, and only its tick loads the detail grids.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;
using VertexTreeViewNode = Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.VertexTreeViewNode;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Node = Norrizo.Ralvivia.Data.Node;
using View = Norrizo.Ralvivia.TypedRuleSet.View;
using GuiVertex = Norrizo.Ralvivia.TypedRuleSet.GuiVertex;
using AfterTransactionCommitDelegate = Norrizo.Ralvivia.CommunicationData.AfterTransactionCommitDelegate;
using Color = System.Drawing.Color;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using TransactionCommitEventArgs = Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs;
using TreeNode = System.Windows.Forms.TreeNode;

#endregion Using Directives

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class WaysViewerForm : Form
    {
        #region Fields

        #region PropertyGrids
        /// <summary>
        /// Reused across selections: updateWayDetails swaps its core node with ChangeCoreNode while
        /// it exists and is not disposed, and builds a new grid otherwise.
        /// toolStripButtonRefresh_Click sets it to null so that the next selection builds a fresh
        /// one.
        /// </summary>
        private DsetaPropertyGrid vertexPropertyGrid = null;
        /// <summary>
        /// Built lazily, only when the Edge tab is shown. updateWayDetails sets it back to null on
        /// every new selection, so the next visit to that tab builds a grid for the new edge.
        /// </summary>
        private DsetaPropertyGrid edgePropertyGrid = null;
        /// <summary>
        /// Built lazily on the Views tab. updateWayDetails disposes it and sets it to null on each
        /// new selection, and createViewDataGrid returns at once while it is non-null.
        /// </summary>
        private DsetaDataGrid viewsDataGrid = null;
        #endregion PropertyGrids

        /// <summary>
        /// Derived once in init from the rule set's global role icon. RolesComboItem falls back to
        /// it when a kind has no grouping icon or that icon fails to load.
        /// </summary>
        private Image defaultRoleIcon = null;
        /// <summary>
        /// Edge of the tree node whose details were last loaded. It stays null until a first
        /// selection is loaded, and the tab handlers return early while it is null.
        /// </summary>
        private Edge currentEdge = null;

        /// <summary>
        /// The same edge can be rendered under several parents when its vertex is reachable by more
        /// than one path, so each key holds a list. Incremental updates walk these lists to reach
        /// every copy.
        /// </summary>
        private Dictionary<Edge, List<TreeNode>> treeViewNodes = new Dictionary<Edge, List<TreeNode>>();

        /// <summary>
        /// Edges reported as inserted, grouped by the transaction that raised the event. They are
        /// filled during the transaction and consumed and disposed by applyTransactionChanges after
        /// commit. The next two dictionaries do the same for deleted and updated edges.
        /// </summary>
        private Dictionary<BaseTransaction, IndexedCollection<Edge>> justInsertedEdges = new Dictionary<BaseTransaction, IndexedCollection<Edge>>();
        private Dictionary<BaseTransaction, IndexedCollection<Edge>> justDeletedEdges = new Dictionary<BaseTransaction, IndexedCollection<Edge>>();
        private Dictionary<BaseTransaction, IndexedCollection<Edge>> justChangedEdges = new Dictionary<BaseTransaction, IndexedCollection<Edge>>();
        /// <summary>
        /// Transactions during which a contribution link changed. When such a transaction commits,
        /// the role combo box is rebuilt and the entry is removed.
        /// </summary>
        private IndexedCollection<BaseTransaction> rolesInvalidated = new IndexedCollection<BaseTransaction>();
        /// <summary>
        /// Holds every handler registration made in init, and Dispose releases them through it.
        /// </summary>
        private EventsManager eventsManager = null;

        //attributs utilises lors de l'appel du UpdateWaysTreeView()
        private Vertex rsVertex = null;
        /// <summary>
        /// Last edge reported as inserted. Tree building selects the node whose edge equals it, and
        /// both tree-update paths reset it to null when they finish.
        /// </summary>
        private Edge rsNewEdge = null;

        /// <summary>
        /// Re-evaluated on every read: true when the contributor kind of the current role node Is
        /// the structure's AppliArchitect kind.
        /// </summary>
        private bool loggedAsArchitect
        {
            get
            {

                return treeViewAndGridControl.WRoleNode.Contributor.Kind.Is(treeViewAndGridControl.RuleSet.Structure.AppliArchitect);
            }
        }
        /// <summary>
        /// Same test as loggedAsArchitect, against the structure's Administrator kind.
        /// </summary>
        private bool loggedAsAdministrator
        {
            get
            {

                return treeViewAndGridControl.WRoleNode.Contributor.Kind.Is(treeViewAndGridControl.RuleSet.Structure.Administrator);
            }
        }
        /// <summary>
        /// Set by AfterSelect and cleared by the timer tick, so a tick reloads details only after a
        /// new single-node selection.
        /// </summary>
        private bool treeViewSelectionHasChanged = false;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// The order matters. InitializeComponent creates the controls that init uses, and init
        /// creates defaultRoleIcon, treeViewIconManager and treeViewEmphasizer, which the combo box
        /// fill and the tree build need.
        /// </summary>
        public WaysViewerForm(TreeViewAndGridControl treeViewAndGridControl)
        {
            InitializeComponent();

            init(treeViewAndGridControl);

            updateRolesComboBox();

            if (comboBoxRoleSelection.Items.Count > 0)
            {
                // Selecting the first role raises comboBoxRoleSelection_SelectedIndexChanged,
                // which builds the tree. With no roles the index is left unset and the tree stays
                // empty.
                comboBoxRoleSelection.SelectedIndex = 0;
            }
        }
        #endregion Constructors

        #region Methods
        private void init(TreeViewAndGridControl treeViewAndGridControl)
        {
            this.treeViewAndGridControl = treeViewAndGridControl;
            // The explorer is taken from the host control and shared with it.
            guiWayExplorer = this.treeViewAndGridControl.GuiWayExplorer;

            // The icon manager's ImageList becomes the tree's list, so the keys returned by
            // GetIconKey in updateTreeViewNode resolve to images in the tree.
            treeViewIconManager = new TreeViewIconManager(treeViewAndGridControl.IconProcessor);
            treeViewIconManager.Init(DrawingTools.GetGuiSizeFromIconSize(treeViewAndGridControl.IconSize));

            treeViewWays.ImageList = treeViewIconManager.ImageList;
             
            treeViewWays.ShowNodeToolTips = true;

            // The key is checked first so that the loop icon is added only once. followNextEdge
            // assigns "LoopInWays" to nodes where a cycle is found.
            if (!treeViewWays.ImageList.Images.ContainsKey("LoopInWays"))
            {
                treeViewWays.ImageList.Images.Add("LoopInWays", Properties.Resources.LoopIcon);
            }

            defaultRoleIcon = treeViewAndGridControl.RuleSet.Global.Icon.Role.Image.ByteArrayToIcon(GuiSize.Large).ToBitmap();

            // This must run before any tree build, because updateWaysTreeView and
            // updateTreeViewInsertedEdges call treeViewEmphasizer.RefreshStyles.
            initEmphasizeMenuItems();


            // The three GuiVertex roots describe the grids for vertices, edges and views. The
            // architect branch is tested first and wins when both roles match. When neither
            // matches, the fields keep their default null and are passed on as they are to the
            // grid builders.
            if (loggedAsArchitect)
            {
                // The architect looks the roots up by path in the rule set itself. The
                // administrator branch below takes them from the structure instead.
                Vertex vertexRoot = this.treeViewAndGridControl.RuleSet.Vertex("Root()", "Vertex", "AppliArchitect.Root_H.Config.Kind.Vertex");

                //it is exactly what VertexRootFormProcessor is doing, but with a RuleSet not migrated
                vertexVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(vertexRoot));

                Vertex edgeRoot = this.treeViewAndGridControl.RuleSet.Vertex("Root()", "Edge", "AppliArchitect.Root_H.Config.Kind.Vertex.NextEdge");

                //it is exactly what EdgeRootFormProcessor is doing, but with a RuleSet not migrated
                edgeVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(edgeRoot));

                Vertex viewsRoot = this.treeViewAndGridControl.RuleSet.Vertex("Root()", "View", "AppliArchitect.Root_H.Config.Kind.Vertex.View");

                //it is exactly what ViewRootFormProcessor is doing, but with a RuleSet not migrated
                viewsVertex = guiWayExplorer.GetVertex(RuleSetGuiVertex.GetKey(viewsRoot));
            }
            else if (loggedAsAdministrator)
            {
                //it is exactly what VertexRootFormProcessor is doing, but with a RuleSet not migrated
                TypedRuleSet.Structure structure = treeViewAndGridControl.RuleSet.Structure;

                vertexVertex = guiWayExplorer.GetStructureVertex(structure.Vertex.Kind_);
                edgeVertex = guiWayExplorer.GetStructureVertex(structure.Edge.Kind_);
                viewsVertex = guiWayExplorer.GetStructureVertex(structure.View.Kind_);
            }

            // register event handlers
            eventsManager = new EventsManager();
            // When the host control is disposed, this form disposes itself.
            eventsManager.Register(this.treeViewAndGridControl, "Disposed", new EventHandler(treeViewAndGridControl_Disposed));
            // Vertex, edge and kind-name changes only record invalidated edges per transaction
            // here. No tree node changes until the commit event registered last.
            eventsManager.Register(this.treeViewAndGridControl.RuleSet.Global.Vertex, "AfterChange", new VertexGlobal.EventDelegate(Vertex_AfterChange));
            eventsManager.Register(this.treeViewAndGridControl.RuleSet.Global.Edge, "AfterChange", new EdgeGlobal.EventDelegate(Edge_AfterChange));
            eventsManager.Register(this.treeViewAndGridControl.RuleSet.Global.Kind, "AfterUpdateName", new KindGlobal.EventDelegate(Kind_AfterUpdateName));
            // Contribution-link changes mark the current transaction so that the role combo box is
            // rebuilt after commit.
            eventsManager.Register(this.treeViewAndGridControl.RuleSet.Global.ContributionLink, "AfterChange", new ContributionLinkGlobal.EventDelegate(ContributionLink_AfterChange));
            // The commit event is what triggers the actual tree and combo box updates for each
            // recorded transaction.
            eventsManager.Register(this.treeViewAndGridControl.WritableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(NodeChangeEvents_AfterTransactionCommit));
        }

        private void menuTextBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key starts a search. Other keys just edit the text.
                if (e.KeyCode == Keys.Return)
                {
                    find();
                }
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }

        private void menuItemFind_Click(object sender, EventArgs e)
        {
            try
            {
                find();
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }

        /// <summary>
        /// An empty search box does nothing. The search starts after the selected node in
        /// pre-order; with no selection getNextNode returns null and the search starts at the first
        /// root. If nothing matches up to the end, it restarts from the first root, so it wraps.
        /// For example, with roots A (children A1, A2) and B, and A2 selected, the search begins at
        /// B; if B fails it rescans from A and can find A1.
        /// </summary>
        private void find()
        {
            if (!string.IsNullOrEmpty(menuTextBoxFind.Text))
            {
                TreeNode currentNode = getNextNode(treeViewWays.SelectedNode, true);

                if (currentNode == null && treeViewWays.Nodes.Count > 0)
                {
                    currentNode = treeViewWays.Nodes[0];
                }

                bool found = this.find(menuTextBoxFind.Text, currentNode);

                if (!found && treeViewWays.Nodes.Count > 0)
                {
                    found = this.find(menuTextBoxFind.Text, treeViewWays.Nodes[0]);
                }

                // The message is shown only when neither pass found a match.
                if (!found)
                {
                    // if we end up here, the text wasn't found
                    string msg = string.Format("The following specified text was not found in Ways:{0}{0}{1}", Environment.NewLine, menuTextBoxFind.Text);

                    MessageForm.Show(this, "Find", msg, MessageFormLevel.Information);
                }
            }
        }

        /// <summary>
        /// Pre-order search from currentNode to the end of the tree, one recursive call per visited
        /// node. It selects the first node whose lower-cased text is AreSimilar to the lower-cased
        /// query. Selecting it raises AfterSelect, so its details load after the timer.
        /// </summary>
        private bool find(string textToFind, TreeNode currentNode)
        {
            if (currentNode == null)
            {
                return false;
            }

            // when the node matches, scroll to it and exit
            if (currentNode.Text.ToLower().AreSimilar(textToFind.ToLower()))
            {
                currentNode.TreeView.SelectedNode = currentNode;
                return true;
            }

            // go to the next node and loop until all nodes are exhausted
            TreeNode nextNode = getNextNode(currentNode, true);
            if (nextNode != null)
            {
                return this.find(textToFind, nextNode);
            }

            return false;
        }

        /// <summary>
        /// Returns the pre-order successor: the first child, else the next sibling, else the next
        /// sibling of the nearest ancestor that has one, and null past the last node. When climbing
        /// to the parent, lookIntoChildren is false so the subtree just left is not entered again.
        /// For example, after A2 (the last child of A) the call climbs to A and returns A's sibling
        /// B.
        /// </summary>
        private static TreeNode getNextNode(TreeNode currentNode, bool lookIntoChildren)
        {
            // make sure that a node was found
            if (currentNode == null)
            {
                return null;
            }

            // explore children first, if desired
            if (lookIntoChildren && currentNode.Nodes.Count > 0)
            {
                return currentNode.Nodes[0];
            }

            // explore sibling nodes next, if available
            if (currentNode.NextNode != null)
            {
                return currentNode.NextNode;
            }

            // explore parent siblings last by recursively calling this function
            if (currentNode.Parent != null)
            {
                return getNextNode(currentNode.Parent, false);
            }

            return null;
        }

        /// <summary>
        /// Uses the clicked menu item's text as a kind code and inserts a contribution link for
        /// that kind's class on the "Role" base heap kind. The role combo box then updates through
        /// ContributionLink_AfterChange and the commit handler.
        /// </summary>
        private void buttonAddRole_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownItem menuItem = (ToolStripDropDownItem)sender;
                string kindCode = menuItem.Text;
                DsetaClass dsetaClass = this.treeViewAndGridControl.RuleSet.Root.Config.Kind(kindCode).DsetaClass;

                BaseHeapKind role = treeViewAndGridControl.RuleSet.Root.Config.BaseHeapKind("Role");
                role.InsertContributionLink(dsetaClass);
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Asks for confirmation over the nodes of every selected edge and of its next vertex. It
        /// then removes the next vertex's children ways before deleting each edge. The tree itself
        /// is not touched here; it is updated from the change events when the transaction commits.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string busyFormText = "";

                    // The busy text names the path for a single edge and shows only a count for
                    // several, e.g. "Deleting 3 vertices".
                    if (edgesSelected.Count == 1)
                    {
                        busyFormText = "Deleting " + edgesSelected[0].NextVertex.Path;
                    }
                    else
                    {
                        busyFormText = "Deleting " + edgesSelected.Count + " vertices";
                    }

                    // Two nodes per edge go to the confirmation, so 3 selected edges give 6 nodes.
                    List<Node> nodesToDelete = new List<Node>();
                    foreach (Edge edge in edgesSelected)
                    {
                        nodesToDelete.Add(edge.Node.Node_);
                        nodesToDelete.Add(edge.NextVertex.Node.Node_);
                    }

                    if (ViewDisplayerManager.ConfirmDeletionAction(nodesToDelete, treeViewAndGridControl.WritableNodeSet, treeViewAndGridControl.WRoleNode, treeViewAndGridControl.GenericIconManager, treeViewAndGridControl.NodeLabelBaptizer, treeViewAndGridControl, this))
                    {
                        using (new BusyForm(this, busyFormText))
                        {
                            foreach (Edge edge in edgesSelected)
                            {
                                Vertex nextVertex = edge.NextVertex;

                                nextVertex.RemoveChildrenWaysClick();

                                edge.Delete();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Only next vertices that are WayVertex get a default view; GuiVertex items in the
        /// selection are skipped without notice.
        /// </summary>
        private void createDefaultViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    // The suffix appears only for several edges: 3 selected gives " (3 vertices)",
                    // 1 gives "".
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Creating default views" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.CreateDefaultViewClick();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Unlike the view commands, the read-only flag is set on every next vertex, whatever its
        /// type. contextMenuStrip_Opening likewise always enables the two vertex items when a node
        /// is selected.
        /// </summary>
        private void setVertexAsEditableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Set vertex as editable" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            edge.NextVertex.VertexIsReadonly = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void setVertexAsReadonlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Set vertex as read-only" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            edge.NextVertex.VertexIsReadonly = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Views belong only to WayVertex, so other next vertices in the selection are left as they
        /// are.
        /// </summary>
        private void setViewAsReadwriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Set vertex as read-write" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            //Views are only for WayVertex
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.ViewsAreReadonly = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void setViewsAsReadonlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Set views as read-only" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            //Views are only for WayVertex
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.ViewsAreReadonly = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Runs BuildChildrenWaysClick on each WayVertex among the selected next vertices; the new
        /// edges reach the tree through the insert events after commit.
        /// </summary>
        private void buildChildrenWaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Build children ways" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            //Views are only for WayVertex
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.BuildChildrenWaysClick();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Runs RemoveChildrenWaysClick on each WayVertex among the selected next vertices; the
        /// tree is pruned through the delete events after commit.
        /// </summary>
        private void removeChildrenWaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Remove children ways" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            //Views are only for WayVertex
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.RemoveChildrenWaysClick();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Runs CreatePrintingWaysClick on each WayVertex among the selected next vertices; other
        /// vertex types are skipped.
        /// </summary>
        private void createPrintingWaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Edge> edgesSelected = getSelectedEdges();

                if (edgesSelected.Count > 0)
                {
                    string nbVertices = (edgesSelected.Count > 1) ? " (" + edgesSelected.Count + " vertices)" : "";

                    using (new BusyForm(this, "Create printing ways" + nbVertices))
                    {
                        foreach (Edge edge in edgesSelected)
                        {
                            Vertex nextVertex = edge.NextVertex;
                            //Views are only for WayVertex
                            WayVertex wayVertex = nextVertex as WayVertex;

                            if (wayVertex != null)
                            {
                                wayVertex.CreatePrintingWaysClick();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        /// <summary>
        /// Every tree node gets its Edge as Tag in createVertexTreeNode, so the cast relies on
        /// that. The order follows SelectedNodes, and the list is empty when nothing is selected.
        /// </summary>
        private List<Edge> getSelectedEdges()
        {
            List<Edge> edgesSelected = new List<Edge>();

            foreach (TreeNode treeNode in treeViewWays.SelectedNodes)
            {
                edgesSelected.Add((Edge)(treeNode.Tag));
            }

            return edgesSelected;
        }
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With no primary selection, every item is disabled.
                if (treeViewWays.SelectedNode == null)
                {
                    deleteToolStripMenuItem.Enabled = false;

                    createDefaultViewToolStripMenuItem.Enabled = false;
                    setVertexAsEditableToolStripMenuItem.Enabled = false;
                    setVertexAsReadonlyToolStripMenuItem.Enabled = false;
                    setViewAsReadwriteToolStripMenuItem.Enabled = false;
                    setViewsAsReadonlyToolStripMenuItem.Enabled = false;
                    buildChildrenWaysToolStripMenuItem.Enabled = false;
                    removeChildrenWaysToolStripMenuItem.Enabled = false;
                    createPrintingWaysToolStripMenuItem.Enabled = false;
                }
                else
                {
                    deleteToolStripMenuItem.Enabled = true;

                    // Enabling is decided from the primary SelectedNode only, even when several
                    // nodes are selected. The handlers then skip each non-WayVertex edge on their
                    // own.
                    bool isWayVertex = (((Edge)(treeViewWays.SelectedNode.Tag)).NextVertex is WayVertex);

                    createDefaultViewToolStripMenuItem.Enabled = isWayVertex;
                    setVertexAsEditableToolStripMenuItem.Enabled = true;
                    setVertexAsReadonlyToolStripMenuItem.Enabled = true;
                    setViewAsReadwriteToolStripMenuItem.Enabled = isWayVertex;
                    setViewsAsReadonlyToolStripMenuItem.Enabled = isWayVertex;
                    buildChildrenWaysToolStripMenuItem.Enabled = isWayVertex;
                    removeChildrenWaysToolStripMenuItem.Enabled = isWayVertex;
                    createPrintingWaysToolStripMenuItem.Enabled = isWayVertex;
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #region EventHandlers
        #region delegate NodeEvents
        /// <summary>
        /// Commit events may come from another thread; applyTransactionChanges moves the work to
        /// the UI thread.
        /// </summary>
        private void NodeChangeEvents_AfterTransactionCommit(TransactionCommitEventArgs args)
        {
            try
            {
                applyTransactionChanges(args.Transaction);
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion delegate NodeEvents

        #region delegate KindGlobal

        /// <summary>
        /// Node text shows the next vertex's kind code, so a renamed kind marks as changed every
        /// edge that enters any vertex of that kind. These edges always go to justChangedEdges,
        /// whatever the change type.
        /// </summary>
        private void Kind_AfterUpdateName(Kind kind, EventContextArgs advancedDetails)
        {
            try
            {
                BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

                foreach (Edge edge in kind.Vertices.PreviousEdges)
                {
                    addInvalidatedEdge(justChangedEdges, transaction, edge);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion delegate KindGlobal

        #region delegate VertexGlobal
        /// <summary>
        /// Tree nodes are keyed by edge, not vertex, so the vertex's incoming edges are recorded.
        /// The bucket follows the change type; for a deleted vertex its incoming edges land in
        /// justDeletedEdges and their nodes are removed at commit.
        /// </summary>
        private void Vertex_AfterChange(Vertex vertex, EventContextArgs advancedDetails)
        {
            try
            {
                Dictionary<BaseTransaction, IndexedCollection<Edge>> dictionary = getDictionaryToInvalidate(advancedDetails.NodeSetEventArgs);
                BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

                foreach (Edge edge in vertex.PreviousEdges)
                {
                    addInvalidatedEdge(dictionary, transaction, edge);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion delegate VertexGlobal

        #region delegate EdgeGlobal
        /// <summary>
        /// The edge itself is recorded in the bucket that matches the change type.
        /// </summary>
        private void Edge_AfterChange(Edge edge, EventContextArgs advancedDetails)
        {
            try
            {
                Dictionary<BaseTransaction, IndexedCollection<Edge>> dictionary = getDictionaryToInvalidate(advancedDetails.NodeSetEventArgs);
                BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

                addInvalidatedEdge(dictionary, transaction, edge);

                // Only inserts set rsNewEdge; when several edges are inserted in one transaction,
                // the last one reported wins the focus.
                if (advancedDetails.NodeSetEventArgs.IsInserted)
                {
                    //This is an Edge where there are chances that its Previous Vertex is not visible (because of filtered Edge and the Display Mode option)
                    //So we need to know its NextVertex so that we will be able to display it
                    rsNewEdge = edge;
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion delegate EdgeGlobal

        #region delegate ContributionLink

        private void ContributionLink_AfterChange(ContributionLink contributionLink, EventContextArgs advancedDetails)
        {
            try
            {
                //TreeView Explorer is always updated when needed
                //GuiContributionLinkProcessor is doing it as soon as a new ContributionLink is inserted
                //
                //So we don't need to know in which Transaction this event was thrown, because the ComboBox Roles shall be updated
                //by the end of the Transaction execution.
                //
                //Otherwise the ComboBox is updated only if at least one ContributionLink was modified (ie just inserted)           
                this.rolesInvalidated.Add(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion delegate ContributionLink
        #endregion EventHandlers

        #region EventHandlers Behavior

        /// <summary>
        /// Creates the transaction's bucket the first time the transaction is seen. For example,
        /// two edges changed in transaction T give one entry T holding both edges.
        /// </summary>
        private static void addInvalidatedEdge(Dictionary<BaseTransaction, IndexedCollection<Edge>> dictionary, BaseTransaction transaction, Edge invalidatedEdge)
        {
            if (!dictionary.ContainsKey(transaction))
            {
                dictionary.Add(transaction, new IndexedCollection<Edge>());
            }

            dictionary[transaction].Add(invalidatedEdge);
        }

        /// <summary>
        /// The flags are tested in the order deleted, inserted, updated. An event with none of them
        /// set throws, and the calling handler catches that and reports it through handleException.
        /// </summary>
        private Dictionary<BaseTransaction, IndexedCollection<Edge>> getDictionaryToInvalidate(WritableNodeSet.NodeSetEventArgs args)
        {
            if (args.IsDeleted)
            {
                return this.justDeletedEdges;
            }
            else if (args.IsInserted)
            {
                return this.justInsertedEdges;
            }
            else if (args.IsUpdated)
            {
                return this.justChangedEdges;
            }

            throw new NotImplementedException("Unhandled type of change");
        }
        #endregion EventHandlers Behavior

        private void treeViewWays_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+F moves focus to the find box and selects its whole text, so the next
                // typing replaces the old query.
                if (e.KeyCode == Keys.F && e.Control)
                {
                    menuTextBoxFind.Focus();
                    menuTextBoxFind.SelectionStart = 0;
                    menuTextBoxFind.SelectionLength = menuTextBoxFind.Text.Length;
                }
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        private void treeViewWays_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right clicks are handled. A multi-selection is kept so the context menu
                // acts on all of it; with at most one node selected, the selection becomes the
                // node under the pointer.
                if (e.Button == MouseButtons.Right)
                {
                    //on delete pas la selection des items precedemment selectionnes si on click avec le bouton droit sur un item non selectionne
                    if (treeViewWays.SelectedNodes.Count <= 1)
                    {
                        treeViewWays.SelectedNodes = new List<TreeNode> { treeViewWays.GetNodeAt(e.Location) };
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void treeViewWays_SelectedNodesChanged(object sender, EventArgs e)
        {
            try
            {
                // The delete button follows whether anything is selected. The timer tick also
                // enables it after a single selection.
                this.toolStripButtonDelete.Enabled = (treeViewWays.SelectedNodes.Count > 0);
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void treeViewWays_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Multi-selections do not load details. For a single node, restarting the timer
                // (500 ms, set in InitializeComponent) means fast arrow-key moves load the grid
                // only once, after movement stops.
                if (treeViewWays.SelectedNodes.Count == 1)
                {
                    this.treeViewSelectionHasChanged = true;
                    this.timerForTreeView.Stop();
                    this.timerForTreeView.Start();
                }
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
                // Stopping first makes each restart fire a single tick.
                timerForTreeView.Stop();

                if (this.treeViewSelectionHasChanged)
                {
                    this.treeViewSelectionHasChanged = false;

                    toolStripButtonDelete.Enabled = true;

                    if (treeViewWays.SelectedNode != null)
                    {
                        // Placeholder shown while the grids load; updateStatusBar replaces it with
                        // the edge's text.
                        toolStripStatusLabel.Text = "Loading grid...";
                        toolStrip.Refresh();
                    }

                    // The read transaction stays open for the whole grid build, so the grids read
                    // one consistent state of the node set.
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                    {
                        updateWayDetails(transaction);
                    }

                    updateStatusBar();
                }
            }
            catch (Exception ex)
            {
                handleException(ex); 
            }
        }
        private void comboBoxDisplayMode_Click(object sender, EventArgs e)
        {
            // Any display-mode change triggers a full rebuild, since updateWaysTreeView reads the
            // selected index while recursing.
            updateWaysTreeView();
        }

        private void comboBoxRoleSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                updateWaysTreeView();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void toolStripButtonCollapse_Click(object sender, EventArgs e)
        {
            try
            {
                // Only root nodes are checked: if any root is expanded everything collapses,
                // otherwise everything expands.
                bool containsExpandedNodes = false;
                foreach (TreeNode rootNode in this.treeViewWays.Nodes)
                {
                    if (rootNode.IsExpanded)
                    {
                        containsExpandedNodes = true;
                        break;
                    }
                }

                if (containsExpandedNodes)
                {
                    this.treeViewWays.CollapseAll();
                }
                else
                {
                    this.treeViewWays.ExpandAll();
                }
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
                // PropertyGrid and DataGrid of Ways need to be totally rebuilt (ie: disposed) 
                // otherwise the components are not resized anymore (there's a trick somewhere)
                vertexPropertyGrid = null;

                //no use of the other <propertyGrid = null> because they are done by updateWaysTreeView()

                updateRolesComboBox();
                updateWaysTreeView();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // Nothing is shown before a first selection has been loaded.
                if (currentEdge == null) return;

                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    // The vertex tab's grid is built by updateWayDetails; the Edge and Views grids
                    // are built here on their first visit after each selection.
                    if (tabControl.SelectedTabPage == tabPageEdge) createEdgePropertyGrid(transaction);
                    else if (tabControl.SelectedTabPage == tabPageViews) createViewDataGrid(transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same lazy, page-driven creation as tabControl_SelectedPageChanged.
                if (currentEdge == null) return;

                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
                {
                    if (tabControl.SelectedTabPage == tabPageEdge) createEdgePropertyGrid(transaction);
                    else if (tabControl.SelectedTabPage == tabPageViews) createViewDataGrid(transaction);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        private void tabControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Only visible property grids are resized; the views data grid is not resized
                // here.
                if (edgePropertyGrid != null && edgePropertyGrid.Visible) edgePropertyGrid.ResizeGrid();
                if (vertexPropertyGrid != null && vertexPropertyGrid.Visible) vertexPropertyGrid.ResizeGrid();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            try
            {
                // Layout of the tab control is held while the form lays out and then resumed with
                // one pass.
                tabControl.SuspendLayout();

                base.OnLayout(levent);

                tabControl.ResumeLayout();
            }
            catch (Exception ex)
            {
                handleException(ex); 
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Closing disposes the form and, through Dispose, releases the event registrations and
            // the per-transaction buckets.
            Dispose(true);
        }

        /// <summary>
        /// Enabled when a ComboBox item is selected
        /// </summary> 
        private void toolStripComboBoxNewRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 means nothing is chosen, which disables the create button. This
                // handler also runs on Click.
                toolStripButtonNewRole.Enabled = toolStripComboBoxNewRoles.SelectedIndex >= 0;
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }

        /// <summary>
        ///  create new Role from the selected ComboBox item
        /// </summary>
        private void toolStripButtonNewRole_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripComboBoxNewRoles.SelectedItem != null)
                {
                    // Items come from updateCreateNewRole, which fills the list only with
                    // ComboBoxKindItem objects.
                    ComboBoxKindItem comboBoxKindItem = (ComboBoxKindItem)toolStripComboBoxNewRoles.SelectedItem;
                    string kindCode = comboBoxKindItem.Kind.Code;

                    DsetaClass dsetaClass = this.treeViewAndGridControl.RuleSet.Root.Config.Kind(kindCode).DsetaClass;

                    BaseHeapKind role = treeViewAndGridControl.RuleSet.Root.Config.BaseHeapKind("Role");
                    // Inserts a contribution link for the chosen kind's class on the "Role" base
                    // heap kind. The role combo box is refreshed after commit.
                    role.InsertContributionLink(dsetaClass);

                    //No need to explicitly update the ComboBox Roles, because the ContributionLink.AfterChange
                    // delegate is registered too
                    toolStripComboBoxNewRoles.SelectedIndex = -1;       //annule la selection
                    toolStripComboBoxNewRoles.Text = "";
                    toolStripButtonNewRole.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void treeViewAndGridControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                // The form disposes itself when the host control it reads from is disposed.
                base.Dispose();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion Methods

        #region HandleException
        private void handleException(Exception ex)
        {
            // Every handler reports errors here with the host's connection details, except the
            // find handlers, which use SimpleMessageForm.
            MessageForm.Show(this, "Ways Overview", ex, treeViewAndGridControl.GetConnectionDetails());
        }
        #endregion HandleException

        #region Ways ListTreeView

        #region updateTreeView
        private delegate void applyTransactionChangesDelegate(BaseTransaction transaction);
        /// <summary>
        /// On the UI thread it processes, in order, the role invalidation, then the inserted,
        /// deleted and changed edges recorded for this transaction. Each bucket is disposed and
        /// removed after use, so a transaction is applied once. Transactions that recorded nothing
        /// are ignored.
        /// </summary>
        private void applyTransactionChanges(BaseTransaction transaction)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run, and the UI work opens its
                // own ReadableUsableTransaction on the same node set, so the caller must be
                // outside any transaction first.
                Norrizo.Ralvivia.Data.NodeSet.AssertOutOfTransaction(treeViewAndGridControl.NodeSet);
                this.Invoke(new applyTransactionChangesDelegate(applyTransactionChanges), transaction);
            }
            else
            {
                if (this.rolesInvalidated.Contains(transaction))
                {
                    updateRolesComboBox();

                    this.rolesInvalidated.Remove(transaction);
                }

                if (this.justInsertedEdges.ContainsKey(transaction))
                {
                    updateTreeViewInsertedEdges(this.justInsertedEdges[transaction]);
                    this.justInsertedEdges[transaction].Dispose();
                    this.justInsertedEdges.Remove(transaction);
                }

                if (this.justDeletedEdges.ContainsKey(transaction))
                {
                    updateTreeViewDeletedEdges(this.justDeletedEdges[transaction]);
                    this.justDeletedEdges[transaction].Dispose();
                    this.justDeletedEdges.Remove(transaction);
                }

                if (this.justChangedEdges.ContainsKey(transaction))
                {
                    updateTreeViewChangedEdges(this.justChangedEdges[transaction]);
                    this.justChangedEdges[transaction].Dispose();
                    this.justChangedEdges.Remove(transaction);
                }
            }
        }

        /// <summary>
        /// A new edge hangs under its previous vertex. Every tree node showing that vertex is keyed
        /// by an edge entering it, so those nodes are found through sourceVertex.PreviousEdges and
        /// passed back through updateWaysTreeView. That call skips the children already present and
        /// adds only the missing subtrees. If the source vertex is not rendered anywhere, nothing
        /// is added.
        /// </summary>
        private void updateTreeViewInsertedEdges(IEnumerable<Edge> newEdges)
        {
            TreeNode focusNode = null;

            using (ReadableUsableTransaction trans = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                foreach (Edge newEdge in newEdges)
                {
                    Vertex sourceVertex = newEdge.PreviousVertex;

                    foreach (Edge prevEdge in sourceVertex.PreviousEdges)
                    {
                        if (treeViewNodes.ContainsKey(prevEdge))
                        {
                            foreach (TreeNode oldTreeNode in treeViewNodes[prevEdge])
                            {
                                updateWaysTreeView(oldTreeNode, sourceVertex, ref focusNode, trans);
                            }
                        }
                    }
                }
            }

            // The node for rsNewEdge, if the rebuild met it, becomes the selection.
            if (focusNode != null)
            {
                treeViewWays.SelectedNode = focusNode;
            }

            // Emphasis is reapplied so that active filters also style the new nodes.
            treeViewEmphasizer.RefreshStyles();

            rsNewEdge = null;
        }

        /// <summary>
        /// Every node showing a deleted edge is removed, either from its parent or from the roots,
        /// and then the edge's mapping is dropped.
        /// </summary>
        private void updateTreeViewDeletedEdges(IEnumerable<Edge> oldEdges)
        {
            using (new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                foreach (Edge prevEdge in oldEdges)
                {
                    if (treeViewNodes.ContainsKey(prevEdge))
                    {
                        foreach (TreeNode oldTreeNode in treeViewNodes[prevEdge])
                        {
                            if (oldTreeNode.Parent != null)
                            {
                                oldTreeNode.Parent.Nodes.Remove(oldTreeNode);
                            }
                            else if (this.treeViewWays.Nodes.Contains(oldTreeNode))
                            {
                                this.treeViewWays.Nodes.Remove(oldTreeNode);
                            }
                        }

                        treeViewNodes.Remove(prevEdge);
                    }
                }
            }
        }

        /// <summary>
        /// Only icon, text and colour of the existing nodes are refreshed; the structure of the
        /// tree is not changed.
        /// </summary>
        private void updateTreeViewChangedEdges(IEnumerable<Edge> updatedEdges)
        {
            using (ReadableUsableTransaction trans = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                foreach (Edge updatedEdge in updatedEdges)
                {
                    List<TreeNode> list;

                    if (treeViewNodes.TryGetValue(updatedEdge, out list))
                    {
                        foreach (TreeNode oldTreeNode in list)
                        {
                            updateTreeViewNode(updatedEdge, oldTreeNode, trans);
                        }
                    }
                }
            }
        }
        #endregion

        #region updateRolesComboBox
        /// <summary>
        /// Role entries are the next vertices of the start vertex; kinds that are not application
        /// kinds appear only for administrators. The earlier role is reselected when its vertex is
        /// still present, otherwise SelectedItem becomes null. The new-role picker is rebuilt at
        /// the end.
        /// </summary>
        private void updateRolesComboBox()
        {
            RolesComboItem oldSelectedRole = comboBoxRoleSelection.SelectedItem as RolesComboItem;

            RolesComboItem roleToSelect = null;
            List<object> values = new List<object>();

            // Read once, since the property recomputes its kind test on every access.
            bool loggedAsAdministrator = this.loggedAsAdministrator;

            foreach (Vertex roleVertex in this.treeViewAndGridControl.RuleSet.Root.StartVertex.NextEdges.NextVertices)
            {
                // ultra-technical Kinds are visibles only for Administator
                if (loggedAsAdministrator || roleVertex.Kind.IsApplicationKind)
                {
                    RolesComboItem current = new RolesComboItem(roleVertex, this.defaultRoleIcon);

                    values.Add(current);

                    // find the previously selected role (if any)
                    if (oldSelectedRole != null && object.Equals(oldSelectedRole.RoleVertex, roleVertex))
                    {
                        roleToSelect = current;
                    }
                }
            }

            // replace the ComboBox contents, select the same item than before       
            this.comboBoxRoleSelection.Items.Clear();
            this.comboBoxRoleSelection.Items.AddRange(values.ToArray());
            this.comboBoxRoleSelection.SelectedItem = roleToSelect;

            updateCreateNewRole();
        }
        #endregion updateRolesComboBox

        #region updateCreateNewRole
        private void updateCreateNewRole()
        {
            toolStripComboBoxNewRoles.Items.Clear();

            // Codes of kinds that are already role contributors, which the picker excludes.
            IndexedCollection<string> kindsToDisplay = new IndexedCollection<string>();

            foreach (WritableNodeSet.Kind roleKind in treeViewAndGridControl.RuleSet.Structure.Role.ContributorKinds)
            {
                kindsToDisplay.Add(roleKind.Code);
            }

            //Caching technique in order to sort the items
            SortedDictionary<string, Kind> map = new SortedDictionary<string, Kind>();

            foreach (BaseKind baseKind in treeViewAndGridControl.RuleSet.Root.Config.BaseKinds)
            {
                // A candidate must be an application kind, must not be a root kind and must not
                // already be a contributor.
                if (baseKind.IsApplicationKind && !baseKind.IsRoot && !kindsToDisplay.Contains(baseKind.Code))
                {
                    // The SortedDictionary keeps items in code order. A second base kind with the
                    // same code would make Add throw ArgumentException.
                    map.Add(baseKind.Code, baseKind);
                }
            }

            //Adding sorted item to ComboBox
            List<object> values = new List<object>();

            using (ReadableUsableTransaction trans = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                foreach (Kind kind in map.Values)
                {
                    WritableNodeSet.Kind wKind = treeViewAndGridControl.WritableNodeSet.FindKind(kind.Code);
                    // The icon comes from the shared ImageList through the same key the tree uses
                    // for that kind.
                    Image icone = treeViewIconManager.ImageList.Images[treeViewIconManager.GetIconKey(kind.Node, trans)];
                    string displayedValue = kind.Name;

                    values.Add(new ComboBoxKindItem(wKind, icone, displayedValue));
                }
            }

            toolStripComboBoxNewRoles.Items.AddRange(values.ToArray());
        }
        #endregion updateCreateNewRole

        #region updateWayTreeView
        /// <summary>
        /// Lance la construction de l'ArborescenceMetier dans le TreeView
        /// </summary>
        private void updateWaysTreeView()
        {
            // A full rebuild starts by dropping every edge-to-node mapping, since all nodes are
            // recreated.
            foreach(List<TreeNode> list in treeViewNodes.Values)
            {
                list.Clear();
            }

            treeViewNodes.Clear();

            // Details are hidden behind a placeholder label until a node is selected;
            // updateWayDetails shows the tab control again.
            tabControl.Hide();

            Label label = new Label();
            label.Text = "Please select a Node to edit/view details";
            label.Dock = DockStyle.Fill;
            label.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Italic);
            label.ForeColor = SystemColors.GrayText;
            label.TextAlign = ContentAlignment.MiddleCenter;

            splitContainerBottom.Panel2.Controls.Add(label);

            toolStripButtonDelete.Enabled = false;
            this.treeViewWays.Nodes.Clear();

            // Pending per-transaction buckets are discarded because the rebuilt tree already
            // reflects the current state.
            justChangedEdges.Clear();
            justDeletedEdges.Clear();
            justInsertedEdges.Clear();

            List<TreeNode> tempNodeCollection = new List<TreeNode>();
            TreeNode focusOnNode = null;

            using (ReadableUsableTransaction trans = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
            {
                RolesComboItem currentRole = this.comboBoxRoleSelection.SelectedItem as RolesComboItem;

                // Roots are the edges that go from the start vertex into the selected role vertex;
                // each root's subtree is built recursively.
                if (currentRole != null && currentRole.RoleVertex != null)
                {
                    foreach (Edge roleEdge in currentRole.RoleVertex.PreviousEdges)
                    {
                        if (roleEdge.PreviousVertex.IsStartVertex)
                        {
                            TreeNode currentTreeNode = this.createVertexTreeNode(roleEdge, trans);
                            updateWaysTreeView(currentTreeNode, roleEdge.NextVertex, ref focusOnNode, trans);
                            // Roots are gathered and added with a single AddRange after the
                            // transaction ends.
                            tempNodeCollection.Add(currentTreeNode); //pour faire un AddRange plus tard

                            // each time a Vertex is created, it is souhaiatable to focus on it
                            // when the application is being launched, the focus is given to the newly created node
                            if (roleEdge.Equals(rsNewEdge))
                            {
                                // The root edge just inserted, if any, is focused.
                                focusOnNode = currentTreeNode;
                            }
                        }
                    }
                }
            }

            this.treeViewWays.Nodes.AddRange(tempNodeCollection.ToArray());
            this.treeViewWays.SelectedNode = focusOnNode;

            foreach (TreeNode roleNode in tempNodeCollection)
            {
                // Each root is expanded one level.
                roleNode.Expand();
            }


            treeViewEmphasizer.RefreshStyles();

            rsNewEdge = null;

            // With no roots, the "no ways" label replaces the split container.
            labelNoWaysAvailable.Visible = (tempNodeCollection.Count == 0);
            splitContainerBottom.Visible = (tempNodeCollection.Count > 0);
        }
        /// <summary>
        /// Lance la construction d'une partie de l'arborescence metier
        /// </summary>
        /// <param name="currentNode">le noeud que l'on veut peupler et qui designe la vertex courante, il peut etre vide et sera alors construit a partir de la vertex courante. Sinon il est le resultat d'une recursion et alors on peuple la vertex suivante</param>
        /// <param name="currentVertex">la vertex courante d'ou on part pour construire la partie de l'arborescence que le noeud courant designe</param>
        /// <param name="nodeToFocus">la relation ou porter le focus, si elle existe, et si trouve dans l'arborescence rapportee par le currentVertex. Son noeud sera le noeud ou le focus sera mis une fois l'arborescence peuplee</param>
        private void updateWaysTreeView(TreeNode currentNode, Vertex currentVertex, ref TreeNode nodeToFocus, BaseTransaction transaction)
        {
            // Display mode index 1 hides hidden vertices and index 2 hides GuiVertex nodes. Any
            // other index, including -1 when nothing is chosen, shows both. For example, index 2
            // gives isDisplayingHiddenVertices = true and isDisplayingGuiVertices = false.
            bool isDisplayingHiddenVertices = 1 != toolStripComboBoxDisplayMode.SelectedIndex;
            bool isDisplayingGuiVertices = 2 != toolStripComboBoxDisplayMode.SelectedIndex;

            List<Edge> renderedOneToOneNextEdges = new List<Edge>();
            List<Edge> renderedOneToManyNextEdges = new List<Edge>();
            List<Edge> alreadyRenderedNextEdges = new List<Edge>();

            // il est necessaire de connaitre les TreeNodes dje peuples afin d'aleger le graphe
            foreach (TreeNode oldChildTreeNode in currentNode.Nodes)
            {
                Edge oldChildEdge = oldChildTreeNode.Tag as Edge;

                if (oldChildEdge != null)
                {
                    alreadyRenderedNextEdges.Add(oldChildEdge);
                }
            }

            // split Edge into two families
            foreach (Edge nextEdge in currentVertex.NextEdges)
            {
                if (alreadyRenderedNextEdges.Contains(nextEdge)) continue;

                // When hidden vertices are not displayed, an edge whose next vertices are all
                // hidden is left out together with its subtree.
                if (!isDisplayingHiddenVertices && nextEdge.AreAllTheNextVerticesHidden)
                {
                    continue;
                }

                if (!isDisplayingGuiVertices && nextEdge.NextVertex is GuiVertex)
                {
                    continue;
                }

                // One-to-one edges are rendered before one-to-many edges, which sets their order
                // under the parent.
                if (nextEdge.OneToOne)
                {
                    renderedOneToOneNextEdges.Add(nextEdge);
                }
                else
                {
                    renderedOneToManyNextEdges.Add(nextEdge);
                }
            }

            List<TreeNode> tempNodeCollection = new List<TreeNode>();

            foreach (Edge nextEdge in renderedOneToOneNextEdges)
            {
                TreeNode currentTreeNode = this.followNextEdge(nextEdge, ref nodeToFocus, transaction);

                if (nextEdge.Equals(rsNewEdge))
                {
                    nodeToFocus = currentTreeNode;
                }

                // When hidden vertices are not displayed and the next vertex is not visible, that
                // node is skipped and its children move up to this level. The skipped node is
                // still registered in treeViewNodes by createVertexTreeNode.
                if (!isDisplayingHiddenVertices && !isNextVertexVisible(nextEdge))
                {
                    // jump over this TreeNode and add the sub tree nodes
                    foreach (TreeNode childNode in currentTreeNode.Nodes)
                    {
                        tempNodeCollection.Add(childNode);
                    }
                }
                else
                {
                    tempNodeCollection.Add(currentTreeNode);
                }
            }

            // il est la maintenant temps de peupler les OneToMany
            foreach (Edge nextEdge in renderedOneToManyNextEdges)
            {
                TreeNode currentTreeNode = this.followNextEdge(nextEdge, ref nodeToFocus, transaction);

                if (nextEdge.Equals(rsNewEdge))
                {
                    nodeToFocus = currentTreeNode;
                }

                if (!isDisplayingHiddenVertices && !isNextVertexVisible(nextEdge))
                {
                    // jump over this TreeNode and add the sub tree nodes
                    foreach (TreeNode childNode in currentTreeNode.Nodes)
                    {
                        tempNodeCollection.Add(childNode);
                    }
                }
                else
                {
                    tempNodeCollection.Add(currentTreeNode);
                }
            }

            // All children are added in one call.
            currentNode.Nodes.AddRange(tempNodeCollection.ToArray());
        }

        /// <summary>
        /// A next vertex is invisible when the edge marks it hidden, or when the WayVertex it is
        /// (or that a GuiVertex references) has no views. A vertex of any other type is visible
        /// unless hidden. For example, a WayVertex with 0 views returns false.
        /// </summary>
        private static bool isNextVertexVisible(Edge nextEdge)
        {
            if (nextEdge.IsNextVertexHidden)
            {
                return false;
            }
            else if (nextEdge.NextVertex is WayVertex)
            {
                // cases where we also need to jump over it
                if (((WayVertex)nextEdge.NextVertex).Views.Count == 0)
                {
                    return false;
                }
            }
            else if (nextEdge.NextVertex is GuiVertex)
            {
                // cases where we also need to jump over it
                if (((GuiVertex)nextEdge.NextVertex).ReferencedWayVertex.Views.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the node and recurses into the next vertex unless isACycle finds it among the
        /// previous vertex's ancestors. On a cycle the node is drawn red with the loop icon and a
        /// tooltip, and has no children, which ends the recursion.
        /// </summary>
        private TreeNode followNextEdge(Edge nextEdge, ref TreeNode nodeToFocus, BaseTransaction transaction)
        {
            TreeNode currentTreeNode = this.createVertexTreeNode(nextEdge, transaction);

            // Continue the recursion only if no Cycle has been found yet........
            if (!this.isACycle(nextEdge.NextVertex, nextEdge.PreviousVertex, new IndexedCollection<Vertex>()))
            {
                this.updateWaysTreeView(currentTreeNode, nextEdge.NextVertex, ref nodeToFocus, transaction);
            }
            else //....or show a Warning
            {
                currentTreeNode.ForeColor = Color.Red;
                currentTreeNode.ImageKey = "LoopInWays";
                currentTreeNode.SelectedImageKey = "LoopInWays";
                currentTreeNode.ToolTipText = "A cycle was detected from this Vertex";
            }

            return currentTreeNode;
        }
        /// <summary>
        /// Cette methode permet detecter une cyle dans l'arborescence et de ne pas la tracer.
        /// En effet un cycle signifie qu'au moins une vertex possede deux fonctions differentes
        /// mais alors on ne peut pas mener la construction de l'arborescenceMetier a son terme.
        /// 
        /// l'algorithme appliqué est relativement simple dans la merure où l'on recherche
        /// si la vertex sur laquelle nous venons d'aterrir se trouve deja dans l'arborescenceMetier.
        /// 
        /// Pour le cas ou l'arborescenceMetier commence à cette vertex on lance un doute en traitant
        /// à part ce cas.
        /// </summary>
        private bool isACycle(Vertex vertexToFind, Vertex previousVertex, IndexedCollection<Vertex> visitedNodes)
        {
            // The walk goes backwards from previousVertex through the previous edges, looking for
            // vertexToFind. A branch that reaches the start vertex answers false, and visitedNodes
            // keeps shared ancestors from being walked twice. For example, with A→B→C and an edge
            // C→A, the walk checks C, then B, then A, which equals vertexToFind, so it returns
            // true. Edges leaving the start vertex are never flagged.
            if (previousVertex.IsStartVertex)
            {
                return false; //on ne peut pas conclure ce qui va nous permettre de decider d'afficher ou non la relation en cours
            }

            if (object.Equals(vertexToFind, previousVertex))
            {
                return true;
            }

            foreach (Vertex previousVertexOfPreviousVertex in previousVertex.PreviousEdges.PreviousVertices)
            {
                if (visitedNodes.Contains(previousVertexOfPreviousVertex))
                {
                    continue;
                }

                visitedNodes.Add(previousVertexOfPreviousVertex);

                if (isACycle(vertexToFind, previousVertexOfPreviousVertex, visitedNodes))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion updateWaysTreeView

        #region createNodes
        /// <summary>
        /// Cette methode cree un noeud dans l'arborescence, l'image est choisie en fonction du type de noeud.
        /// </summary>
        private TreeNode createVertexTreeNode(Edge currentEdge, BaseTransaction transaction)
        {
            // Every node gets its edge as Tag and is registered in treeViewNodes; the list for an
            // edge grows when the edge appears along several paths.
            TreeNode currentTreeNode = new TreeNode();

            /* Integration changement des icones */
            currentTreeNode.Tag = currentEdge;
            currentTreeNode.NodeFont = treeViewWays.Font;

            updateTreeViewNode(currentEdge, currentTreeNode, transaction);

            if (!treeViewNodes.ContainsKey(currentEdge))
            {
                treeViewNodes.Add(currentEdge, new List<TreeNode>());
            }

            treeViewNodes[currentEdge].Add(currentTreeNode);

            return currentTreeNode;
        }
        private void updateTreeViewNode(Edge updatedEdge, TreeNode relativeTreeNode, BaseTransaction transaction)
        {
            // Icon and text come from the next vertex's kind, so kind renames and vertex changes
            // reach the node through updateTreeViewChangedEdges.
            relativeTreeNode.ImageKey = treeViewIconManager.GetIconKey(updatedEdge.NextVertex.Kind.Node, transaction);
            relativeTreeNode.SelectedImageKey = relativeTreeNode.ImageKey;
            relativeTreeNode.Text = updatedEdge.NextVertex.Kind.Code;

            //into case where a View is already connected with the given Vertex, we also show its alternative name
            WayVertex wayVertex;

            // The next vertex must be a WayVertex or a GuiVertex, since any other type fails the
            // cast to GuiVertex.
            if (updatedEdge.NextVertex is WayVertex)
            {
                wayVertex = (WayVertex)updatedEdge.NextVertex;
            }
            else
            {
                wayVertex = ((GuiVertex)updatedEdge.NextVertex).ReferencedWayVertex;
            }

            // The alternative label is appended only when exactly one view exists, e.g. "Invoice -
            // Bills"; with 0 or 2 or more views the text stays the kind code.
            if (wayVertex.Views.Count == 1 && !string.IsNullOrEmpty(wayVertex.Views[0].AlternativeNodeLabel))
            {
                relativeTreeNode.Text += " - " + wayVertex.Views[0].AlternativeNodeLabel;
            }

            // GuiVertex nodes are drawn in dark gray, all others in the normal text colour.
            if (updatedEdge.NextVertex is GuiVertex)
            {
                relativeTreeNode.ForeColor = Color.DarkGray;
            }
            else
            {
                relativeTreeNode.ForeColor = SystemColors.ControlText;
            }
        }
        private void updateWayDetails(BaseTransaction transaction)
        {
            TreeNode selectedNode = treeViewWays.SelectedNode;

            if (selectedNode != null)
            {
                // The tab control comes back and switches to the vertex page, which this method
                // fills.
                tabControl.Show();
                tabControl.SelectedTabPageIndex = 0;

                //We force the update here because several times we use scrolling and error are thrown -9
                this.Refresh();

                // The views grid is disposed and the edge grid dropped, so each is rebuilt for the
                // new edge on its tab's next visit.
                if (viewsDataGrid != null) viewsDataGrid.Dispose();

                edgePropertyGrid = null;
                viewsDataGrid = null;

                currentEdge = (Edge)(selectedNode.Tag);

                // An existing vertex grid is retargeted at the new vertex's buffered node instead
                // of being rebuilt.
                if (vertexPropertyGrid != null && !vertexPropertyGrid.IsDisposed)
                {
                    vertexPropertyGrid.PropertyGridManager.ChangeCoreNode(currentEdge.NextVertex.Node.GetBufferedNode(), transaction);
                } 
                else
                {
                    createVertexPropertyGrid(transaction);
                }
            }
        }

        private void updateStatusBar()
        {
            TreeNode selectedNode = treeViewWays.SelectedNode;

            if (selectedNode != null)
            {
                // Shows the selected edge's string form.
                toolStripStatusLabel.Text = selectedNode.Tag.ToString();
            }
        }
        #endregion createNodes

        #region creationgrid
        /// <summary>
        /// Cree le grid relatif aux attributs de la vertex
        /// </summary>
        private void createVertexPropertyGrid(BaseTransaction transaction)
        {
            // The grid is built for the vertex root (vertexVertex) on the next vertex's buffered
            // node. The panel is then cleared and the new grid added; the cursor and layout are
            // restored in finally even when ShowCachedGrid throws.
            vertexPropertyGrid = RuleSetPropertyGridFiller.CreatePropertyGrid(
                treeViewAndGridControl, panelVertex, vertexVertex, currentEdge.NextVertex.Node.GetBufferedNode(), 
                PropertyGridMode.Update, null, this, transaction);

            // free the memory of unused PropertyGrids
            panelVertex.Controls.Clear();

            try
            {
                this.tabPageVertex.Cursor = Cursors.WaitCursor;
                this.tabPageVertex.SuspendLayout();

                this.panelVertex.Controls.Add(vertexPropertyGrid);
                vertexPropertyGrid.ShowCachedGrid(this.panelVertex, transaction);
            }
            finally
            {
                this.tabPageVertex.ResumeLayout();
                this.tabPageVertex.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cree le grid relatif aux attributs de la relation
        /// </summary>
        private void createEdgePropertyGrid(BaseTransaction transaction)
        {
            // An edge grid that already exists for this selection is only resized.
            if (edgePropertyGrid != null)
            {
                edgePropertyGrid.ResizeGrid();
                return;
            }

            // Built like the vertex grid, but on the edge's own buffered node with the edge root
            // (edgeVertex).
            edgePropertyGrid = RuleSetPropertyGridFiller.CreatePropertyGrid(
                treeViewAndGridControl, panelEdge, edgeVertex, currentEdge.Node.GetBufferedNode(), 
                PropertyGridMode.Update, null, this, transaction);

            // free the memory of unused PropertyGrids
            panelEdge.Controls.Clear();

            try
            {
                this.tabPageEdge.Cursor = Cursors.WaitCursor;
                this.tabPageEdge.SuspendLayout();

                this.panelEdge.Controls.Add(edgePropertyGrid);
                edgePropertyGrid.ShowCachedGrid(this.panelEdge, transaction);
            }
            finally
            {
                this.tabPageEdge.ResumeLayout();
                this.tabPageEdge.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cree un grid pour presenter les views de la vertex
        /// </summary>
        private void createViewDataGrid(BaseTransaction transaction)
        {
            // An existing views grid is kept until the next selection resets it.
            if (viewsDataGrid != null) return;

            Dictionary<WritableNodeSet.Node, TreeNode> viewNodesAndSourceTreeNodesToDisplay = new Dictionary<WritableNodeSet.Node, TreeNode>();

            WayVertex wayVertex;

            // For a GuiVertex the views come from the WayVertex it references.
            if (currentEdge.NextVertex is WayVertex)
            {
                wayVertex = (WayVertex)currentEdge.NextVertex;
            }
            else
            {
                wayVertex = ((GuiVertex)currentEdge.NextVertex).ReferencedWayVertex;
            }

            foreach (View view in wayVertex.Views)
            {
                // Keys are the view nodes; the null values mean no source tree node goes with
                // them.
                viewNodesAndSourceTreeNodesToDisplay.Add(view.Node, null);
            }

            // remove previously displayed grid and labels
            panelViews.Controls.Clear();

            // A vertex without views gets a label instead of an empty grid.
            if (viewNodesAndSourceTreeNodesToDisplay.Count == 0)
            {
                Label label = new Label();
                label.Text = "No View available for this Vertex";
                label.Dock = DockStyle.Fill;
                label.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Italic);
                label.ForeColor = SystemColors.GrayText;
                label.TextAlign = ContentAlignment.MiddleCenter;

                panelViews.Controls.Add(label);
            }
            else
            {
                // The filler drives the detail grid for the views root (viewsVertex), and the rows
                // are then filled from the collected view nodes under the way vertex's node.
                IPropertyGridFiller filler = new RuleSetPropertyGridFiller(treeViewAndGridControl, viewsVertex, PropertyGridMode.Update, null, this);
                viewsDataGrid = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, viewsVertex, filler, true, transaction);
                viewsDataGrid.RefreshDataGridRows(viewNodesAndSourceTreeNodesToDisplay, wayVertex.Node);

                // update also the grid with the details (if a tab is open, the grid exists already)
                panelViews.Controls.Add(viewsDataGrid);
            }
        }
        #endregion creationgrid

        #region Emphasize
        private void initEmphasizeMenuItems()
        {
            // Each emphasis menu item is paired with a predicate over a tree node;
            // TreeViewEmphasizer uses the pairs on treeViewWays, and RefreshStyles reapplies them
            // after tree changes.
            Dictionary<ToolStripItem, TreeViewEmphasizer.FilterEmphasizedNodesMethod> emphasizeFilters = new Dictionary<ToolStripItem, TreeViewEmphasizer.FilterEmphasizedNodesMethod>();

            emphasizeFilters.Add(allowInsertToolStripMenuItem, shouldEmphasizeAllowInsert);
            emphasizeFilters.Add(allowDeleteToolStripMenuItem, shouldEmphasizeAllowDelete);
            emphasizeFilters.Add(isForwardToolStripMenuItem, shouldEmphasizeIsForward);
            emphasizeFilters.Add(isNextVertexHiddenToolStripMenuItem, shouldEmphasizeIsNextVertexHidden);
            emphasizeFilters.Add(areAllNextVerticesHiddenToolStripMenuItem, shouldEmphasizeAreAllNextVerticesHidden);
            emphasizeFilters.Add(hasFilteringConditionToolStripMenuItem, shouldEmphasizeHasFilteringCondition);
            emphasizeFilters.Add(hasAViewToolStripMenuItem, shouldEmphasizeHasAView);

            treeViewEmphasizer = new TreeViewEmphasizer(emphasizeFilters, treeViewWays);
        }
        #region Emphasize methods
        /// <summary>
        /// Edges without a forward edge are never emphasized by this filter.
        /// </summary>
        private bool shouldEmphasizeAllowInsert(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            if (nextEdge.ForwardEdge != null)
            {
                return nextEdge.ForwardEdge.AllowInsert;
            }

            return false;
        }
        /// <summary>
        /// As with insert: the flag is read from the forward edge, and false without one.
        /// </summary>
        private bool shouldEmphasizeAllowDelete(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            if (nextEdge.ForwardEdge != null)
            {
                return nextEdge.ForwardEdge.AllowDelete;
            }

            return false;
        }
        /// <summary>
        /// Emphasizes every node whose edge has a forward edge.
        /// </summary>
        private bool shouldEmphasizeIsForward(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            return (nextEdge.ForwardEdge != null);
        }
        /// <summary>
        /// Reads the hidden flag of the node's own edge.
        /// </summary>
        private bool shouldEmphasizeIsNextVertexHidden(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            return nextEdge.IsNextVertexHidden;
        }
        /// <summary>
        /// Emphasizes edges whose next vertices are all hidden, the same test the display mode uses
        /// to drop edges.
        /// </summary>
        private bool shouldEmphasizeAreAllNextVerticesHidden(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            return nextEdge.AreAllTheNextVerticesHidden;
        }
        /// <summary>
        /// A null or empty filtering condition, or no forward edge, counts as none.
        /// </summary>
        private bool shouldEmphasizeHasFilteringCondition(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;

            if (nextEdge.ForwardEdge != null)
            {
                return !string.IsNullOrEmpty(nextEdge.ForwardEdge.FilteringCondition);
            }

            return false;
        }
        /// <summary>
        /// Uses the same view lookup as isNextVertexVisible: a WayVertex's own views, or those of
        /// the WayVertex a GuiVertex references; other types give false.
        /// </summary>
        private bool shouldEmphasizeHasAView(TreeNode treeNode)
        {
            Edge nextEdge = (Edge)treeNode.Tag;
            Vertex nextVertex = nextEdge.NextVertex;

            if (nextVertex is WayVertex)
            {
                return ((WayVertex)nextVertex).Views.Count > 0;
            }
            else if (nextVertex is GuiVertex)
            {
                return ((GuiVertex)nextVertex).ReferencedWayVertex.Views.Count > 0;
            }
            
            return false;
        }
        #endregion Emphasize methods
        private void toolStripMenuItemStopEmphasizing_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any emphasis applied through the menu.
                treeViewEmphasizer.StopEmphasize();
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        #endregion Emphasize
        #endregion Ways ListTreeView

        #region IDisposable Members signing
        /// <summary>
        /// Releases components, emphasizer, icon manager, views grid and event registrations, then
        /// the edge mappings and every pending per-transaction bucket, and finally the
        /// role-invalidation collection. The fields set to null after disposal are skipped by the
        /// null checks on a later call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //dispose managed resources (which contain unmanaged resources)
                if (components != null)
                {
                    components.Dispose();
                }

                if (treeViewEmphasizer != null)
                {
                    treeViewEmphasizer.Dispose();
                    treeViewEmphasizer = null;
                }

                if (treeViewIconManager != null)
                {
                    treeViewIconManager.Dispose();
                    treeViewIconManager = null;
                }

                if (viewsDataGrid != null)
                {
                    viewsDataGrid.Dispose();
                    viewsDataGrid = null;
                }

                if (eventsManager != null)
                {
                    eventsManager.Dispose();
                    eventsManager = null;
                }

                // Lists are cleared before the dictionary so no tree nodes are held through them.
                foreach(List<TreeNode> list in treeViewNodes.Values)
                {
                    list.Clear();
                }

                treeViewNodes.Clear();


                // Each pending bucket is disposed before its dictionary is cleared, since
                // applyTransactionChanges never processed it.
                foreach (BaseTransaction tr in justInsertedEdges.Keys)
                {
                    justInsertedEdges[tr].Dispose();
                }

                justInsertedEdges.Clear();


                foreach (BaseTransaction tr in justDeletedEdges.Keys)
                {
                    justDeletedEdges[tr].Dispose();
                }

                justDeletedEdges.Clear();


                foreach (BaseTransaction tr in justChangedEdges.Keys)
                {
                    justChangedEdges[tr].Dispose();
                }

                justChangedEdges.Clear();

                this.rolesInvalidated.Dispose();
            }

            //dispose unmanaged resources
            base.Dispose(disposing);
        }
        #endregion
    }
}
