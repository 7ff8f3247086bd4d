/*
 * Shows one rule set Node in the tree, displayed through a GuiVertex and reached from its parent
 * through a SuperEdge, whose insert and delete flags it copies. Children are built from the
 * vertex's compatible next edges: one-to-one edges are followed only from a start vertex and give
 * a single child, while other edges either place their nodes directly under this node when the
 * children form a unique grouping node, or become an EdgeTreeViewNode grouping node. Selecting the
 * node shows a data grid or a property grid, and the static helpers check that several selected
 * nodes share one previous edge before a grid is built for them. Refresh queues label, style, icon
 * and tooltip updates to the UI thread and rebuilds children at once, or only marks the node dirty
 * while an ancestor is collapsed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls;
using ExternalFunctions;
using Norrizo.Ralvivia.Internationalization.Properties;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using DataNode = Norrizo.Ralvivia.Data.Node;
using TreeNode = System.Windows.Forms.TreeNode;
using WritableTreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using Field = Norrizo.Ralvivia.WritableNodeSet.Field;
using StringField = Norrizo.Ralvivia.WritableNodeSet.StringField;
using StringKey = Norrizo.Ralvivia.WritableNodeSet.StringKey;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    /// <summary>A TreeViewNode which represents a RuleSet Node.</summary>
    public class VertexTreeViewNode : TreeViewNode
    {
        /// <summary>
        /// The represented Node; the constructor checks that its base kind matches the vertex, and
        /// Equals and GetHashCode are based on it together with the vertex.
        /// </summary>
        private Node node;
        /// <summary>The Node which this TreeViewNode represents.</summary>
        public Node Node { get { return node; } }

        /// <summary>
        /// Decides which edges lead to children, the label, the icon, and whether this node stands
        /// in for a grouping of its children.
        /// </summary>
        private GuiVertex vertex;
        /// <summary>The Vertex which is used for the display of this object.</summary>
        public GuiVertex Vertex { get { return vertex; } }

        /// <summary>
        /// May be null; when it is, the insert and delete flags stay false and IconKey asks the
        /// vertex with no relation. GetParentRelation reads its last filtered relation whenever a
        /// parent exists.
        /// </summary>
        private readonly SuperEdge previousEdge;
        /// <summary>The previous edge used.</summary>
        public SuperEdge PreviousEdge { get { return previousEdge; } }

        /// <summary>
        /// Copied from the owning control when the node is built.
        /// </summary>
        private IKindBaptizer kindBaptizer;

        /// <summary>True if the current VertexTreeViewNode represents the fake return edge of a multiple node.</summary>
        public bool IsFakeEdgeTreeViewNode(BaseTransaction transaction)
        {
            // A node can only stand for a fake return edge when its children form a unique
            // grouping node.
            if (!vertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction))
            {
                return false;
            }
            // Among unique grouping nodes, only one whose sub vertex has no columns of its own
            // counts as a fake edge, so that it stands for its children: ToVertexTreeViewNodes
            // replaces it with them and selecting it leads to a data grid.
            return !vertex.SubVertex.HasColumnsToDisplay(transaction);
        }

        /// <summary>The constructor used when the node hasn't be moved yet.</summary>
        public VertexTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, GuiVertex vertex, Node node, SuperEdge previousEdge, BaseTransaction transaction) : this(treeViewAndGridControl, parent, vertex, node, previousEdge, BuildMode.Full, transaction) { }

        /// <summary>
        /// Both stay false unless the constructor copies them from a non-null previous edge;
        /// CanDelete combines allowDelete with the node's frozen state.
        /// </summary>
        bool allowInsert = false;
        bool allowDelete = false;

        /// <summary>The constructor used first when the node hasn't be moved yet.</summary>
        /// <param name="treeViewAndGridControl">The parent TreeViewAndGridControl.</param>
        /// <param name="parent">The parent TreeViewNode.</param>
        /// <param name="vertex">The node displayer.</param>
        /// <param name="node">The Node represented.</param>
        /// <param name="previousEdge">The edge displayer which is related to the node. Could be null.</param>
        public VertexTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, GuiVertex vertex, Node node, SuperEdge previousEdge, BuildMode buildMode, BaseTransaction transaction) :
            base(treeViewAndGridControl, parent, buildMode)
        {
            this.vertex = vertex;
            this.node = node;
            this.previousEdge = previousEdge;
            // Without a previous edge both flags keep their false default, so CanDelete returns
            // false for such a node.
            if (previousEdge != null)
            {
                allowInsert = previousEdge.AllowInsert;
                allowDelete = previousEdge.AllowDelete;
            }
            // Stored before the kind check below, which can still throw after it.
            kindBaptizer = treeViewAndGridControl.KindBaptizer;
            // Base kind codes of the node and the vertex must agree; otherwise the constructor
            // throws before any display data is computed.
            if (this.node.Kind.BaseKind.Code != this.vertex.Kind.GetBaseKind(transaction).GetCode(transaction))
            {
                throw new ArgumentException("Incompatible vertex and node");
            }
            // The build mode sets how much display state is computed now: ExtraLight computes
            // nothing, Light only the text, Full the text, style, icon and tooltip. Any other
            // value computes nothing.
            switch (buildMode)
            {
                case BuildMode.ExtraLight: 
                    break;
                case BuildMode.Light:
                    refreshText(transaction);
                    break;
                case BuildMode.Full:
                    refreshText(transaction);
                    refreshStyle(transaction);
                    refreshIcon(transaction);
                    refreshToolTip(transaction);
                    break;
            }
        }

        /// <summary>Gets the corresponding parent Node.</summary>
        /// <returns>The corresponding Node, or null if the parent TreeViewNode is null.</returns>
        public Node GetParentWritableNode()
        {
            if (parent != null)
            {
                // InsertionManager maps the parent tree view node to the writable Node it shows.
                return InsertionManager.GetNode(parent);
            }
            return null;
        }

        /// <summary>Gets the relation which made the link with the parent node.</summary>
        /// <returns>The IKindRelation, or null if the parent TreeViewNode is null.</returns>
        public IKindRelation GetParentRelation()
        {
            if (parent != null)
            {
                // The relation comes from the previous edge, not from the parent node.
                return previousEdge.LastFilteredRelation.Relation; 
            }
            return null;
        }

        /// <summary>The display name associated to a Node.</summary>
        public override string DisplayName(BaseTransaction transaction)
        {
            // The parent Node is passed so that the label can depend on where this node sits in
            // the tree; it is null at the top level.
            Node parentNode = GetParentWritableNode();
            return Vertex.GetTreeViewNodeLabel(Node, parentNode, treeViewAndGridControl.RsRole, transaction);
        }
        /// <summary>The display style associated to a Node.</summary>
        public override Style DisplayStyle(BaseTransaction transaction)
        {
            // The style manager is asked first; the base style is used only when it returns null.
            Style style = treeViewAndGridControl.NodeLabelStyleManager.GetStyle(Node, treeViewAndGridControl.RsRole.HeapNode, vertex, transaction);
            if (style == null)
            {
                style = base.DisplayStyle(transaction);
            }
            // Frozen nodes are drawn in gray on top of whatever style was chosen.
            if (Node.IsFrozen())
            {
                style.ForeColor = Color.Gray;
            }
            // Nodes marked as cut get a strikeout version of the chosen font.
            if (isCut)
            {
                style.Font = FontManager.GetFont(style.Font, FontStyle.Strikeout);
            }
            return style;
        }
        /// <summary>Gets the icon key corresponding the Node displayed.</summary>
        public override string IconKey(BaseTransaction transaction)
        {
            // Stays null without a previous edge, so the vertex then picks an icon with no
            // relation.
            IKindRelation relation = null;
            if (previousEdge != null)
            {
                relation = previousEdge.LastFilteredRelation.Relation; 
            }
            string iconKey = Vertex.GetTreeViewNodeIconKey(Node, treeViewAndGridControl.TreeViewIconManager, relation, transaction);
            // When the vertex only yields "default", the icon is taken from the edge: from an
            // EdgeTreeViewNode parent directly, or, under a VertexTreeViewNode parent, from the
            // previous edge and the parent's data node.
            if (iconKey == "default" && parent != null)
            {
                if (parent is EdgeTreeViewNode)
                {
                    iconKey = ((EdgeTreeViewNode)parent).IconKey(transaction);
                }
                else if (parent is VertexTreeViewNode)
                {
                    iconKey = EdgeTreeViewNode.IconKey(previousEdge, ((VertexTreeViewNode)parent).Node.Node_, treeViewAndGridControl, transaction);
                }
            }
            // An edge-based lookup can return "defaultPlural"; a single node shows the singular
            // "default" key instead.
            if (iconKey == "defaultPlural")
            {
                iconKey = "default";
            }
            return iconKey;
        }
        /// <summary>Gets the icon corresponding the Node displayed.</summary>
        public override Icon Icon(BaseTransaction transaction)
        {
            // The generic icon manager is given the node and vertex with no relation, unlike
            // IconKey.
            return treeViewAndGridControl.GenericIconManager.GetIcon(Node, Vertex, null, transaction);
        }
        /// <summary>Gets the TreeViewNode children.</summary>
        /// <returns>A list of TreeViewNode children.</returns>
        public override List<TreeViewNode> GetChildren(BuildMode buildMode, bool sorted, BaseTransaction transaction)
        {
            // Builds a new child list on every call from the current edges.
            return getChildren(vertex, buildMode, sorted, transaction);
        }

        /// <summary>Informs if the node has children.</summary>
        /// <returns>True if the node has children.</returns>
        public override bool HasChildren(BaseTransaction transaction)
        {
            // With lazy loading off, any compatible next edge is enough to show an expander,
            // without fetching nodes.
            if (treeViewAndGridControl.ActiveConnection.RuleSet.WritableNodeSet.NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.Off)
            {
                return (Vertex.GetCompatibleNextEdges(node.Node_, transaction).Count != 0);
            }
            else
            {
                // With lazy loading on, the same edge cases as getChildren are checked, returning
                // as soon as one of them settles the answer.
                foreach (SuperEdge superEdge in Vertex.GetCompatibleNextEdges(node, transaction))
                {
                    if (superEdge.IsOneToOne(transaction))
                    {
                        // One-to-one edges are followed only from a start vertex, as in
                        // getChildren.
                        if (!vertex.IsStartVertex)
                        {
                            continue;
                        }
                        foreach (DataNode childNode in superEdge.GetNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction))
                        {
                            // A one-to-one next node counts only when it has compatible next edges
                            // of its own.
                            if (superEdge.NextVertex.GetCompatibleNextEdges(childNode, transaction).Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // The unique grouping test does not depend on the edge, so the first edge
                        // that is not one-to-one decides the result here.
                        if (Vertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction))
                        {
                            // Children are shown directly, so the edge's next nodes decide the
                            // answer.
                            return superEdge.HasNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction);
                        }
                        else if (superEdge.IsUsefullGroupingNode(Node, treeViewAndGridControl.WRoleNode, transaction))
                        {
                            // A grouping edge that is useful will add an EdgeTreeViewNode child.
                            return true;
                        }
                    }
                }
                // Reached when no edge gives a child, including when there are no compatible
                // edges.
                return false;
            }
        }

        /// <summary>Recalculates all the displayed informations (label, icon, ...) but doesn't change the node hierarchy (children...). Calls refreshChildren(transaction).</summary>
        public override void Refresh(BaseTransaction transaction)
        {
            MethodInvoker miText = null;
            // Only nodes whose ancestors are all expanded are updated now.
            if (areAllParentNodesExpanded()) // Useless to update a node if not youngest and not already expanded
            {
                // The delegate runs later on the UI thread, so it opens its own readable
                // transaction on the node's NodeSet instead of using the caller's.
                TreeView.BeginInvoke(miText = delegate()
                {
                    using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(node.WritableNodeSet.NodeSet))
                    {
                        refreshText(readableTransaction);
                        refreshStyle(readableTransaction);
                        refreshIcon(readableTransaction);
                        refreshToolTip(readableTransaction);
                    }
                });
                // Children are refreshed right away with the caller's transaction, while the label
                // updates above are only queued.
                refreshChildren(transaction);
                isDirty = false;
            }
            else
            {
                // Records that the display is stale because an ancestor is collapsed.
                isDirty = true;
            }
        }

        /// <summary>Informs whether the node can be changed by the user.</summary>
        public override bool CanDelete(BaseTransaction transaction)
        {
            // A node is deletable only when its previous edge allowed deletion and the node is not
            // frozen.
            return (allowDelete && !Node.IsFrozen());
        }

        /// <summary>Adds all the node and its children TreeViewNode to the parameter list.</summary>
        /// <param name="list">The input and output list parameter.</param>
        public override void GetAllChildren(List<TreeViewNode> allChildren, BuildMode buildMode, bool sorted, IndexedCollection<TreeViewNode> alreadyFound, BaseTransaction transaction)
        {
            // Pre-order: this node is added before its subtree, and the children are rebuilt
            // through getChildren rather than taken from the loaded ones.
            allChildren.Add(this);
            // This node is recorded in alreadyFound before its children are visited.
            alreadyFound.Add(this);
            List<TreeViewNode> children = getChildren(vertex, buildMode, sorted, transaction);
            foreach (TreeViewNode child in children)
            {
                child.GetAllChildren(allChildren, buildMode, sorted, alreadyFound, transaction);
            }
        }

        /// <summary>Verifies if the current instance is equals to the override.</summary>
        /// <returns>True if the instances are equals.</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not a VertexTreeViewNode, including null, is unequal.
            VertexTreeViewNode theOtherNode = obj as VertexTreeViewNode;
            if (theOtherNode == null)
            {
                return false;
            }
            // Equality ignores the parent and the previous edge, so two tree nodes showing the
            // same Node through the same Vertex are equal.
            if (Node.Equals(theOtherNode.Node) && Vertex.Equals(theOtherNode.Vertex))
            {
                return true;
            }
            return false;
        }

        /// <summary>Gets a hashcode of this instance.</summary>
        /// <returns>The hashcode.</returns>
        public override int GetHashCode()
        {
            // Sum of the node Guid hash and the vertex Key hash.
            return (Node.Guid.GetHashCode() + Vertex.Key.GetHashCode());
        }

        /// <summary>Determines whether an explored node match with a search pattern.</summary>
        /// <param name="pattern">Searched pattern.</param>
        /// <param name="caseSensitive">If True, the pattern is case sensitive.</param>
        /// <param name="lookInLabels">If True, the labels are explored.</param>
        /// <param name="lookInKeys">If True, the keys are explored.</param>
        /// <param name="lookInfields">If True, the fields are explored.</param>
        /// <returns>True if one of the explored node matches with the search pattern.</returns>
        protected override bool match(string pattern, bool caseSensitive, bool lookInLabels, bool lookInKeys, bool lookInfields, BaseTransaction transaction)
        {
            // Ordinal comparison either way, ignoring case only when caseSensitive is false.
            StringComparison comparisonType = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // The pattern is split into words on spaces, and every word must match somewhere. For
            // "abc 12" each of "abc" and "12" is tested; a pattern of only spaces gives no words,
            // so the method returns true.
            string[] patterns = pattern.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            //Additionnal hypernodes
            UniqueList<Node> oneToOneNodes = ExternalFunctionTools.GetAllOneToOneNodes(node);
            // The searched set is this node followed by its one-to-one related nodes; keys are
            // read only from this node, Guids and fields from every node in the set.
            List<Node> nodes = new List<Node>();
            nodes.Add(node);
            nodes.AddRange(oneToOneNodes);

            foreach (string pattern_i in patterns)
            {
                //Label
                bool matched = base.match(pattern_i, caseSensitive, lookInLabels, lookInKeys, lookInfields, transaction);

                //Keys
                if (lookInKeys && !matched)
                {
                    // Only a tree node whose kind has a string key has a key to search.
                    if (node.Kind is TreeKind && ((TreeKind)node.Kind).Key is StringKey)
                    {
                        string key = (string)((WritableTreeNode)node).Key;
                        if (!String.IsNullOrEmpty(key))
                        {
                            if (key.IndexOf(pattern_i, comparisonType) != -1)
                            {
                                matched = true;
                            }
                        }
                    }
                    // A word can also match part of the Guid text of any node in the set.
                    foreach (Node node_i in nodes)
                    {
                        if (node_i.Guid.ToString().IndexOf(pattern_i, comparisonType) != -1)
                        {
                            matched = true;
                            break;
                        }
                    }
                }

                //Fields
                if (lookInfields && !matched)
                {
                    // Only string fields with a non-null value are searched.
                    foreach (Node node_i in nodes)
                    {
                        foreach (Field field in node_i.Kind.Fields)
                        {
                            if (field is StringField)
                            {
                                if (node_i[field] != null)
                                {
                                    if (node_i[((StringField)field)].IndexOf(pattern_i, comparisonType) != -1)
                                    {
                                        matched = true;
                                        // Leaves only the field loop; the remaining nodes are
                                        // still walked, with matched already true.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The first word that matches nothing makes the whole search fail.
                if (!matched)
                {
                    return false;
                }
            }

            // Every word matched in a label, key, Guid or field.
            return true;
        }

        /// <summary>Creates the path element which describes the node.</summary>
        /// <returns>The created node.</returns>
        protected override TreeViewNodePathElement CreatePathElement(BaseTransaction transaction)
        {
            // A deleted node has no path element.
            if (node.IsDeleted)
            {
                return null;
            }
            return new VertexTreeViewNodePathElement(this, transaction);
        }

        /// <summary>Convert the current TreeViewNode and all its children to VertexTreeViewNode.</summary>
        /// <returns>All the children VertexTreeViewNode.</returns>
        public override IEnumerable<VertexTreeViewNode> ToVertexTreeViewNodes(BaseTransaction transaction)
        {
            IndexedCollection<VertexTreeViewNode> vertexTreeViewNodes;
            // A fake edge node is replaced by its children, flattened; any other node stands for
            // itself.
            if (IsFakeEdgeTreeViewNode(transaction))
            {
                vertexTreeViewNodes = getChildrenVertexTreeViewNodes(transaction);
            }
            else
            {
                vertexTreeViewNodes = new IndexedCollection<VertexTreeViewNode>();
                vertexTreeViewNodes.Add(this);
            }
            return vertexTreeViewNodes;
        }

        /// <summary>Gets all children vertex tree view nodes.</summary>
        /// <returns>The vertex tree view nodes.</returns>
        private IndexedCollection<VertexTreeViewNode> getChildrenVertexTreeViewNodes(BaseTransaction transaction)
        {
            IndexedCollection<VertexTreeViewNode> vertexTreeViewNodes = new IndexedCollection<VertexTreeViewNode>();
            List<TreeViewNode> children;
            // Children not loaded yet are built in Light mode and sorted without being attached;
            // loaded ones are taken as they are.
            if (!isLoaded)
            {
                children = getChildren(vertex, BuildMode.Light, true, transaction);
            }
            else
            {
                children = this.children;
            }
            foreach (TreeViewNode child in children)
            {
                // Each child flattens itself in turn, so nested fake edge nodes are replaced by
                // their own children.
                vertexTreeViewNodes.AddRange(child.ToVertexTreeViewNodes(transaction));
            }
            return vertexTreeViewNodes;
        }

        /// <summary>Refreshes the node tooltip.</summary>
        protected override void refreshToolTip(BaseTransaction transaction)
        {
            // The tooltip comes from the core vertex of the sub vertex and the matching core node.
            if (Node != null)
            {
                SubVertex subSubVertex = vertex.SubVertex.GetCoreVertex();
                Node coreNode = subSubVertex.GetNode(Node, false, transaction);

                string unformattedToolTipText = subSubVertex.GetNodeToolTip(coreNode, treeViewAndGridControl.WRoleNode, transaction);
                // An empty or null tooltip becomes null; any other text is passed through
                // StringTools.FormatStringForToolTip with 300.
                string toolTipText = String.IsNullOrEmpty(unformattedToolTipText) ? null : StringTools.FormatStringForToolTip(unformattedToolTipText, 300);
                // Assigned only when it changed.
                if (ToolTipText != toolTipText)
                {
                    ToolTipText = toolTipText;
                }
            }
        }

        /// <summary>Explores the tree to look for a IGuiVertex.</summary>
        /// <param name="vertex">IGuiVertex to look for.</param>
        /// <returns>The path, or null if nothing corresponding was found.</returns>
        public override TreeViewNodePath Find(IGuiVertex vertex, DataNode node, BaseTransaction transaction)
        {
            // A SubVertex is unwrapped to its GuiVertex; anything else must be a GuiVertex, or the
            // cast throws InvalidCastException.
            GuiVertex guiVertex = (vertex is SubVertex) ? ((SubVertex)vertex).GuiVertex : (GuiVertex)vertex;

            //Look in the children
            bool mustKeepTheEdge = false;
            // The sub graph of this node is searched first; the mustKeepTheEdge result is not used
            // here.
            bool found = Vertex.SubVertex.ContainsInSubGraph(Node, guiVertex, node, out mustKeepTheEdge, transaction);
            if (found)
            {
                return new TreeViewNodePath(this);
            }

            //If nothing was found and if we have to look in the children
            else if (!Vertex.Contains(guiVertex, new IndexedCollection<GuiVertex>()))
            {
                return null;
            }

            //Look in the parent
            else
            {
                // Otherwise the base class search is used.
                return base.Find(vertex, node, transaction);
            }
        }

        /// <summary>Displays the corresponding DataGrid or PropertyGrid.</summary>
        public override void OnAfterSelect(BaseTransaction transaction)
        {
            // Guards against re-entrant calls while a view is being built; the finally block
            // clears the flag even when building throws.
            if (!isBeingSelected)
            {
                isBeingSelected = true;
                try
                {
                    if (treeViewAndGridControl.Visible)
                    {
                        DataGridBehavior dataGridBehavior = treeViewAndGridControl.Preferences.DataGridBehavior;
                        bool isExpanded = IsExpanded;
                        // With the OnExpandedNode preference, an expanded node whose children form
                        // a unique grouping node shows them in a data grid.
                        if (dataGridBehavior == DataGridBehavior.OnExpandedNode && isExpanded && vertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction))
                        {
                            DisplayDataGrid(transaction);
                        }
                        else if (IsFakeEdgeTreeViewNode(transaction))
                        {
                            // A fake edge node shows its data grid only with the OnGroupingNode
                            // preference; otherwise a ShowDataGridDisplayer is installed.
                            if (dataGridBehavior == DataGridBehavior.OnGroupingNode)
                            {
                                DisplayDataGrid(transaction);
                            }
                            else
                            {
                                treeViewAndGridControl.ChangeViewDisplayer(new ShowDataGridDisplayer(treeViewAndGridControl));
                            }
                        }
                        else
                        {
                            // The property grid is rebuilt unless the current view is already a
                            // property grid whose source is this node.
                            if (!(treeViewAndGridControl.ViewDisplayer is DsetaPropertyGrid &&
                                  this == ((DsetaPropertyGrid)treeViewAndGridControl.ViewDisplayer).PropertyGridManager.SourceTreeViewNode))
                            {
                                // The grid edits the node's buffered copy in update mode.
                                DsetaPropertyGrid view = RuleSetPropertyGridFiller.CreatePropertyGrid(treeViewAndGridControl, vertex, node.GetBufferedNode(), PropertyGridMode.Update, this, treeViewAndGridControl.OwnerForm, transaction);
                                treeViewAndGridControl.ChangeViewDisplayer(view);
                                // InitAfterLayout is called after the view has been installed.
                                view.InitAfterLayout(transaction);
                            }
                        }
                    }
                    else
                    {
                        // While the control is hidden, selecting a node clears the selection
                        // instead of showing a view.
                        treeViewAndGridControl.TreeView.SelectedNode = null;
                    }
                }
                finally
                {
                    isBeingSelected = false;
                }
            }
        }

        /// <summary>Triggers the asynchronous loading of the children.</summary>
        protected override void preloadChildren(BaseTransaction transaction)
        {
            // Fetches next nodes for the same edges getChildren would use, without building tree
            // nodes.
            foreach (SuperEdge superEdge in vertex.GetCompatibleNextEdges(node, transaction))
            {
                List<DataNode> children;
                if (superEdge.IsOneToOne(transaction))
                {
                    if (!vertex.IsStartVertex)
                    {
                        continue;
                    }
                    children = superEdge.GetNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction);
                }
                else
                {
                    if (vertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction))
                    {
                        List<DataNode> fakeChildren = superEdge.GetNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction);
                    }
                }
            }
        }

        /// <summary>Gets the children of this instance.</summary>
        /// <returns>The children.</returns>
        private List<TreeViewNode> getChildren(GuiVertex currentParentVertex, BuildMode buildMode, bool sorted, BaseTransaction transaction)
        {
            List<TreeViewNode> children = new List<TreeViewNode>();

            foreach (SuperEdge superEdge in currentParentVertex.GetCompatibleNextEdges(node, transaction))
            {
                if (superEdge.IsOneToOne(transaction))
                {
                    if (!currentParentVertex.IsStartVertex)
                    {
                        continue;
                    }
                    List<DataNode> nodes = superEdge.GetNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction);
                    // A one-to-one edge may give at most one node; more throws, and none adds no
                    // child.
                    if (nodes.Count > 1)
                    {
                        throw new ArgumentException("Found " + nodes.Count + " nodes via a backward edge !");
                    }
                    if (nodes.Count == 1)
                    {
                        // The data node is converted to a writable Node before it is wrapped.
                        Node coreNode = treeViewAndGridControl.WritableNodeSet.Convert(nodes[0]);
                        children.Add(new VertexTreeViewNode(treeViewAndGridControl, this, superEdge.NextVertex, coreNode, superEdge, buildMode, transaction));
                    }
                }
                else if (currentParentVertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction))
                {
                    // Under a unique grouping node the next nodes are placed directly under this
                    // node, with no grouping node between them.
                    List<DataNode> nodes = superEdge.GetNextNodes(Node, treeViewAndGridControl.WRoleNode, transaction);
                    children.AddRange(createChildrenNodes(superEdge, buildMode, sorted, nodes, transaction));
                }
                else if (superEdge.IsUsefullGroupingNode(Node, treeViewAndGridControl.WRoleNode, transaction))
                {
                    // Otherwise the edge becomes an EdgeTreeViewNode only when it is a useful
                    // grouping node; an edge that is not is skipped.
                    EdgeTreeViewNode groupingTreeViewNode = new EdgeTreeViewNode(treeViewAndGridControl, this, superEdge, buildMode, transaction);
                    children.Add(groupingTreeViewNode);
                }
            }

            return children;
        }

        /// <summary>Informs if the current TreeViewNode can be displayed in a data grid.</summary>
        /// <param name="transaction">The used transaction.</param>
        /// <returns>True if the current TreeViewNode can be displayed in a data grid.</returns>
        public bool CanDisplayDataGrid(BaseTransaction transaction)
        {
            // A node needs children, and those children must either form a unique grouping node or
            // make this a fake edge node.
            return HasChildren(transaction) && (vertex.IsChildrenAreAUniqueGroupingNode(node, treeViewAndGridControl.WRoleNode, transaction) || IsFakeEdgeTreeViewNode(transaction));
        }

        /// <summary>Displays the corresponding DataGrid.</summary>
        /// <param name="transaction">The used transaction.</param>
        public void DisplayDataGrid(BaseTransaction transaction)
        {
            // The grid rows are the flattened child vertex nodes, so nested fake edges are
            // replaced by their children.
            DisplayDataGrid(treeViewAndGridControl, new List<VertexTreeViewNode>(getChildrenVertexTreeViewNodes(transaction)), transaction);
        }

        /// <summary>Displays the corresponding DataGrid.</summary>
        /// <param name="transaction">The used transaction.</param>
        public static void DisplayDataGrid(TreeViewAndGridControl treeViewAndGridControl, List<VertexTreeViewNode> selectedNodes, BaseTransaction transaction)
        {
            Dictionary<Node, TreeNode> dataGridNodes;
            TreeViewNode parentTreeViewNode;
            SuperEdge superEdge;
            // Returns quietly when the nodes do not share one previous edge or the list is empty.
            if (!IsDataGridDisplayable(selectedNodes, transaction, out dataGridNodes, out parentTreeViewNode, out superEdge))
            {
                return;
            }

            // The current view is cleared before the column check, so an edge with no columns
            // leaves no view displayed.
            treeViewAndGridControl.ClearViewDisplayer();

            //If there is no fields defined in the grid
            if (!superEdge.HasColumnsToDisplay(transaction))
            {
                return;
            }

            //Information
            using (BusyForm busyForm = new BusyForm(treeViewAndGridControl.FindForm(), Resources.BuildingDataGridMessage, null, LogTools.LogLevel.Information))
            {
                // Any failure while building the grid is shown in a MessageForm with the
                // connection details, while the BusyForm is shown.
                try
                {
                    Node parentNode = InsertionManager.GetNode(parentTreeViewNode);
                    IPropertyGridFiller propertyGridFiller = new RuleSetPropertyGridFiller(treeViewAndGridControl, superEdge.NextVertex, PropertyGridMode.Update, null, treeViewAndGridControl.OwnerForm);

                    DsetaDataGrid view;
                    // With a common parent the grid is built for that parent; the last argument is
                    // true only when exactly one tree node is selected.
                    if (parentTreeViewNode != null)
                    {
                        view = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, dataGridNodes, superEdge, parentNode, propertyGridFiller, treeViewAndGridControl.TreeView.SelectedNodes.Count == 1, transaction);
                    }
                    else
                    {
                        // With no common parent the grid is built without a parent node, and its
                        // rows are filled from the map afterwards.
                        view = RuleSetDataGridFiller.CreateDataGrid(treeViewAndGridControl, superEdge, propertyGridFiller, false, transaction);
                        view.RefreshDataGridRows(dataGridNodes, null);
                    }
                    treeViewAndGridControl.ChangeViewDisplayer(view);
                }
                catch (Exception e)
                {
                    MessageForm.Show(treeViewAndGridControl.FindForm(), "DataGridInternalError", e, treeViewAndGridControl.GetConnectionDetails());
                }
            }
        }

        /// <summary>Informs if the current TreeViewNode can be displayed in a data grid.</summary>
        /// <param name="vertexTreeViewNodes">The selected VertexTreeViewNode to verify.</param>
        /// <param name="transaction">The used transaction.</param>
        /// <param name="dataGridNodes">The map changed.</param>
        /// <param name="parentTreeViewNode">The parent TreeViewNode.</param>
        /// <param name="superEdge">The super edge used to create the vertex children.</param>
        /// <returns>True if the nodes are displayable.</returns>
        public static bool IsDataGridDisplayable(List<VertexTreeViewNode> vertexTreeViewNodes, BaseTransaction transaction, out Dictionary<Node, TreeNode> dataGridNodes, out TreeViewNode parentTreeViewNode, out SuperEdge superEdge)
        {
            //The nodes must have the same previous edge
            dataGridNodes = new Dictionary<Node, TreeNode>();
            // Outputs start empty so that every return leaves them set.
            superEdge = null;
            parentTreeViewNode = null;
            bool hasParents = true;
            // An empty selection cannot be displayed.
            if (vertexTreeViewNodes.Count == 0)
            {
                return false;
            }
            foreach (VertexTreeViewNode vertexTreeViewNode in vertexTreeViewNodes)
            {
                // The first node with a non-null previous edge fixes the edge; the parent is taken
                // from it only while all parents still agree.
                if (superEdge == null)
                {
                    superEdge = vertexTreeViewNode.PreviousEdge;
                    if (hasParents)
                    {
                        parentTreeViewNode = vertexTreeViewNode.VirtualParent;
                    }
                }
                else if (vertexTreeViewNode.PreviousEdge != superEdge)
                {
                    return false;
                }

                // A mismatch clears the parent for good. With A and B under P the parent stays P;
                // with A under P and B under Q it becomes null, and the result is still true.
                if (vertexTreeViewNode.VirtualParent != parentTreeViewNode)
                {
                    hasParents = false;
                    parentTreeViewNode = null;
                }

                // Dictionary.Add throws ArgumentException when two selected tree nodes show equal
                // Nodes.
                dataGridNodes.Add(vertexTreeViewNode.Node, vertexTreeViewNode);
            }

            // Reached when every node shares one previous edge, whether or not a common parent was
            // found.
            return true;

        }

        /// <summary>Informs if all the tree nodes are VertexTreeViewNode, and convert this list into a VertexTreeViewNode list if necessary.</summary>
        /// <param name="treeNodes">The input tree nodes.</param>
        /// <param name="vertexTreeViewNodesFound">The VertexTreeViewNodes found.</param>
        /// <returns>True if all the tree nodes are VertexTreeViewNodes.</returns>
        public static bool AreVertexTreeViewNodes(List<TreeNode> treeNodes, out List<VertexTreeViewNode> vertexTreeViewNodesFound)
        { 
            // Even when false is returned, the list holds every VertexTreeViewNode found; an empty
            // input gives true and an empty list.
            bool allVertexTreeViewNodes = true;
            vertexTreeViewNodesFound = new List<VertexTreeViewNode>();
            foreach (TreeNode treeNode in treeNodes)
            {
                if (!(treeNode is VertexTreeViewNode))
                {
                    allVertexTreeViewNodes = false;
                }
                else
                {
                    vertexTreeViewNodesFound.Add((VertexTreeViewNode)treeNode);
                }
            }
            return allVertexTreeViewNodes;
        }

        #region IDisposable Members

        /// <summary>
        /// Holds no resources of its own, so disposal is passed to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
