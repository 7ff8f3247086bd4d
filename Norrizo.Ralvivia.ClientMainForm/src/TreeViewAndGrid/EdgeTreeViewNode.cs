/*
 * Provides a tree node for a SuperEdge, which groups the nodes reached from a parent vertex node,
 * or from the role node at the root. It derives its text, style, icon and tooltip from the edge,
 * evaluated against the parent's writable node within the caller's transaction. Children are built
 * by asking the edge for its next nodes and handing them to createChildrenNodes. Refresh redraws
 * only when every ancestor is expanded; otherwise it marks the node dirty. Selecting the node can
 * show a data grid of the child vertex nodes, depending on the control's DataGridBehavior
 * preference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using GuiVertex = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	public class EdgeTreeViewNode : TreeViewNode
	{
		#region Private member variables

		/// <summary>
		/// The edge this node groups; set at construction and compared by Equals.
		/// </summary>
		private SuperEdge edge;

		#endregion

		#region Properties

		/// <summary>
		/// With no parent tree node, the role's node from the control stands in. Otherwise the
		/// parent must be a VertexTreeViewNode, or the cast throws.
		/// </summary>
		public Norrizo.Ralvivia.WritableNodeSet.Node ParentWNode
		{
			get
			{
				if (this.parent == null)
					return this.treeViewAndGridControl.RsRole.Node;
				else
					return ((VertexTreeViewNode)this.parent).Node;
			}
		}

		/// <summary>
		/// End kind of the edge's last filtered relation. Used to look up the display style and to
		/// open the transaction in Refresh.
		/// </summary>
		public Norrizo.Ralvivia.Data.Kind Kind
		{
			get
			{
				return this.edge.LastFilteredRelation.EndKind;
			}
		}
		
		public SuperEdge Edge
		{
			get { return this.edge; }
		}

		#endregion

		#region ctor

		public EdgeTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, SuperEdge edge, BaseTransaction transaction)

			: this(treeViewAndGridControl, parent, edge, BuildMode.Full, transaction)
		{
		}

		/// <summary>
		/// The build mode sets how much is computed here: ExtraLight computes nothing, Light only
		/// the text, Full the text, style, icon and tooltip. The shorter constructor uses Full.
		/// </summary>
		public EdgeTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, SuperEdge edge, BuildMode buildMode, BaseTransaction transaction)
			: base(treeViewAndGridControl, parent, buildMode)
		{
			this.edge = edge;

			switch (buildMode)
			{
				case BuildMode.ExtraLight:
					break;

				case BuildMode.Light:
					this.refreshText(transaction);
					break;

				case BuildMode.Full:
					this.refreshText(transaction);
					this.refreshStyle(transaction);
					this.refreshIcon(transaction);
					this.refreshToolTip(transaction);
					break;
			}
		}

		#endregion

		#region Overrides Refresh

		/// <summary>
		/// When every ancestor is expanded, refreshDisplay is queued on the UI thread with
		/// BeginInvoke. Because the delegate runs later, it opens its own ReadableUsableTransaction
		/// on the kind's node set instead of using the caller's. Children are refreshed at once
		/// with the caller's transaction.
		/// </summary>
		public override void Refresh(BaseTransaction transaction)
		{
			if (this.areAllParentNodesExpanded())
			{
				this.TreeView.BeginInvoke((MethodInvoker)delegate()
				{
					using (ReadableUsableTransaction transactionEx = new ReadableUsableTransaction(this.Kind.NodeSet))
					{
						this.refreshDisplay(transactionEx);
					}
				});

				this.refreshChildren(transaction);

				this.isDirty = false;
			}
			else
			{
				// A collapsed ancestor means nothing is redrawn now; only the dirty flag records
				// that a refresh is pending.
				this.isDirty = true;
			}
		}

		#endregion
		#region Overrides IconKey

		public override string IconKey(BaseTransaction transaction)
		{
			return IconKey(this.edge, this.ParentWNode.Node_, this.treeViewAndGridControl, transaction);
		}

		/// <summary>
		/// Resolves the kind the edge is constrained to under the parent node and converts it to
		/// the writable node set's kind. The tree icon manager then gives the plural icon key for
		/// that kind and the edge's relation.
		/// </summary>
		public static string IconKey(SuperEdge edge, Norrizo.Ralvivia.Data.Node parentNode, TreeViewAndGridControl treeViewAndGridControl, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			Norrizo.Ralvivia.Data.Kind wNodetKind = edge.GetConstrainedKind(parentNode, transaction);
			Norrizo.Ralvivia.WritableNodeSet.Kind wKind = treeViewAndGridControl.WritableNodeSet.Convert(wNodetKind);
			return treeViewAndGridControl.TreeViewIconManager.GetPluralIconKey(wKind, edge, edge.LastFilteredRelation.Relation, transaction);
		}

		#endregion
		#region Overrides Icon

		/// <summary>
		/// Same kind resolution as IconKey, but asks the generic icon manager for an Icon instead
		/// of a key.
		/// </summary>
		public override System.Drawing.Icon Icon(BaseTransaction transaction)
		{
            Norrizo.Ralvivia.Data.Kind wNodetKind = edge.GetConstrainedKind(this.ParentWNode.Node_, transaction);
            Norrizo.Ralvivia.WritableNodeSet.Kind wKind = treeViewAndGridControl.WritableNodeSet.Convert(wNodetKind);
			return treeViewAndGridControl.GenericIconManager.GetPluralIcon(wKind, edge, edge.LastFilteredRelation.Relation, transaction);
		}

		#endregion

		#region Overrides DisplayName & DisplayStyle

		/// <summary>
		/// Prefers the edge's grouping label for this parent and role. When that is null, it falls
		/// back to the plural name of the next vertex's kind.
		/// </summary>
		public override string DisplayName(BaseTransaction transaction)
		{
			string s = edge.GetGroupingNodeLabel(this.ParentWNode.Node_, treeViewAndGridControl.WRoleNode, transaction);
			if (s == null)
				s = this.edge.NextVertex.Kind.GetPluralNotNull(transaction);

			return s;
		}

		/// <summary>
		/// Takes the connection's label style for the end kind, falling back to the base style. Cut
		/// nodes get a strikeout font.
		/// </summary>
		public override Norrizo.Ralvivia.RuleSetProcessor.Style DisplayStyle(BaseTransaction transaction)
		{
			Norrizo.Ralvivia.RuleSetProcessor.Style rulesetStyle = this.treeViewAndGridControl.ActiveConnection.NodeLabelStyleManager.GetStyle(this.treeViewAndGridControl.WritableNodeSet.Convert(this.Kind), transaction);

			if (rulesetStyle == null)
				rulesetStyle = base.DisplayStyle(transaction);

			if (this.isCut)
				rulesetStyle.Font = FontManager.GetFont(rulesetStyle.Font, System.Drawing.FontStyle.Strikeout);

			return rulesetStyle;
		}

		#endregion
		#region Overrides HasChildren

		/// <summary>
		/// With lazy loading off, returns true without querying, so even an empty group shows as
		/// expandable. Otherwise asks the edge whether any next nodes exist.
		/// </summary>
		public override bool HasChildren(BaseTransaction transaction)
		{
			if (treeViewAndGridControl.ActiveConnection.RuleSet.WritableNodeSet.NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.Off)
				return true;

			return edge.HasNextNodes(ParentWNode, treeViewAndGridControl.WRoleNode, transaction);
		}

		#endregion
		#region Overrides OnAfterSelect

		/// <summary>
		/// isBeingSelected stops reentrant calls while a selection is handled. The finally clears
		/// it even when displaying the grid throws.
		/// </summary>
		public override void OnAfterSelect(BaseTransaction transaction)
		{
			if (!this.isBeingSelected)
			{
				this.isBeingSelected = true;
				try
				{
					// OnGroupingNode always shows the grid, and OnExpandedNode only when this node
					// is expanded. Any other case switches to a ShowDataGridDisplayer.
					if (this.treeViewAndGridControl.Preferences.DataGridBehavior == DataGridBehavior.OnGroupingNode
						|| (this.treeViewAndGridControl.Preferences.DataGridBehavior == DataGridBehavior.OnExpandedNode && this.IsExpanded))
					{
						this.displayDataGrid(transaction);
					}
					else
					{
						this.treeViewAndGridControl.ChangeViewDisplayer(new ShowDataGridDisplayer(this.treeViewAndGridControl));
					}
				}
				finally
				{
					this.isBeingSelected = false;
				}
			}
		}

		/// <summary>
		/// Clears the view when the edge has no columns to display. With no vertex nodes it returns
		/// and leaves the current view in place.
		/// </summary>
		internal void displayDataGrid(BaseTransaction transaction)
		{
			if (!edge.HasColumnsToDisplay(transaction))
			{
				this.treeViewAndGridControl.ClearViewDisplayer();
			}
			else
			{
				List<VertexTreeViewNode> vertexNodes = new List<VertexTreeViewNode>(this.ToVertexTreeViewNodes(transaction));
				if (vertexNodes.Count == 0)
				{
					return;
				}

				try
				{
					this.treeViewAndGridControl.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					// Maps each writable node to its tree node for the grid. Dictionary.Add throws
					// on a duplicate node, and the catch below reports it in a message form.
					Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode> vertexNodesDictionary = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.Node, TreeNode>();

					foreach (VertexTreeViewNode vNode in vertexNodes)
					{
						vertexNodesDictionary.Add(vNode.Node, (TreeNode)vNode);
					}

                    Norrizo.Ralvivia.ClientControls.IPropertyGridFiller propertyGridFiller = new Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.RuleSetPropertyGridFiller(this.treeViewAndGridControl, edge.NextVertex, PropertyGridMode.Update, null, this.treeViewAndGridControl.OwnerForm);
                    Norrizo.Ralvivia.ClientControls.DsetaDataGrid dataGridView = RuleSetDataGridFiller.CreateDataGrid(this.treeViewAndGridControl, vertexNodesDictionary, edge, ParentWNode, propertyGridFiller, true, transaction);

                    // A grid that comes back already disposed is passed on as null.
                    if (dataGridView.IsDisposed)
                    {
                        dataGridView = null;
                    }

					this.treeViewAndGridControl.ChangeViewDisplayer(dataGridView);
				}
				catch (Exception ex)
				{
					MessageForm.Show(this.treeViewAndGridControl.FindForm(), "Error while displaying dataGrid", ex, this.treeViewAndGridControl.GetConnectionDetails());
				}
				finally
				{
					this.treeViewAndGridControl.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		#endregion
		#region GetWritableNodes

		/// <summary>
		/// When children are loaded, takes the nodes of the VertexTreeViewNode children. Otherwise
		/// it queries the edge and converts each result to the writable node set. Each node is
		/// mapped through the core vertex's GetNode, keeping the node itself when that returns
		/// null.
		/// </summary>
		public List<Norrizo.Ralvivia.WritableNodeSet.Node> GetWritableNodes(BaseTransaction transaction)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> wNodes = new List<Norrizo.Ralvivia.WritableNodeSet.Node>();

			SubVertex nextVertex = this.edge.NextVertex.SubVertex.GetCoreVertex();

			if (this.IsLoaded)
			{
				for (TreeViewNode childNode = (TreeViewNode)this.FirstNode; childNode != null; childNode = (TreeViewNode)childNode.NextNode)
				{
					if (childNode is VertexTreeViewNode)
					{
						Norrizo.Ralvivia.WritableNodeSet.Node writableNode = ((VertexTreeViewNode)childNode).Node;
						wNodes.Add(nextVertex.GetNode(writableNode, false, transaction) ?? writableNode);
					}
				}
			}
			else
			{
				WritableNodeSet.WritableNodeSet wns = this.treeViewAndGridControl.WritableNodeSet;
				foreach (Norrizo.Ralvivia.Data.Node node in this.edge.GetNextNodes(this.ParentWNode, this.treeViewAndGridControl.WRoleNode, transaction))
				{
					Norrizo.Ralvivia.WritableNodeSet.Node wnode = wns.Convert(node);
					wNodes.Add(nextVertex.GetNode(wnode, false, transaction) ?? wnode);
				}
			}

			return wNodes;
		}

		#endregion

		#region Overrides CanDelete

		/// <summary>
		/// Needs both permission on the edge and children. With lazy loading off, HasChildren is
		/// always true, so the edge flag alone decides.
		/// </summary>
		public override bool CanDelete(BaseTransaction transaction)
		{
			return edge.AllowDelete && this.HasChildren(transaction);
		}

		#endregion
		#region Overrides GetAllChildren

		/// <summary>
		/// Depth-first walk: adds itself to both collections, then recurses into children freshly
		/// built from the edge. Children already in alreadyFound are skipped, so a node reached
		/// twice is visited once.
		/// </summary>
		public override void GetAllChildren(List<TreeViewNode> allChildren, BuildMode buildMode, bool sorted, IndexedCollection<TreeViewNode> alreadyFound, BaseTransaction transaction)
		{
			allChildren.Add(this);
			alreadyFound.Add(this);

			List<TreeViewNode> children = this.getChildren(this.edge, buildMode, sorted, transaction);
			foreach (TreeViewNode child in children)
			{
				if (!alreadyFound.Contains(child))
				{
					child.GetAllChildren(allChildren, buildMode, sorted, alreadyFound, transaction);
				}
			}
		}

		#endregion

		#region Overrides Equals

		/// <summary>
		/// Equal only to another EdgeTreeViewNode holding the same edge by the != operator; the
		/// position in the tree is not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			EdgeTreeViewNode edgeNode = obj as EdgeTreeViewNode;
			if (edgeNode == null || edgeNode.edge != this.edge)
				return false;

			return true;
		}

		#endregion

		#region Overrides GetHashCode

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion

        #region Overrides preloadChildren

        protected override void preloadChildren(BaseTransaction transaction)
        {
            List<Norrizo.Ralvivia.Data.Node> VertexNodes = this.edge.GetNextNodes(this.ParentWNode, this.treeViewAndGridControl.WRoleNode, transaction);
        }

		#endregion
        #region Overrides CreatePathElement

        protected override TreeViewNodePathElement CreatePathElement(BaseTransaction transaction)
        {
            return new EdgeTreeViewNodePathElement(this, transaction);
        }

		#endregion
        #region Overrides ToVertexTreeViewNodes

        /// <summary>
        /// Uses the existing children when loaded. Otherwise it builds them in Light mode, sorted,
        /// and collects each child's vertex nodes into one IndexedCollection.
        /// </summary>
        public override IEnumerable<VertexTreeViewNode> ToVertexTreeViewNodes(BaseTransaction transaction)
        {
            IndexedCollection<VertexTreeViewNode> VertexNodes = new IndexedCollection<VertexTreeViewNode>();

            List<TreeViewNode> children;
            if (!this.isLoaded)
            {
                children = this.getChildren(this.edge, BuildMode.Light, true, transaction);
            }
            else
            {
                children = this.children;
            }

            foreach (TreeViewNode child in children)
            {
                VertexNodes.AddRange(child.ToVertexTreeViewNodes(transaction));
            }

            return VertexNodes;
        }

		#endregion

		#region Overrides refreshToolTip

		/// <summary>
		/// Formats the edge's tooltip for this parent and role with 300 passed to
		/// FormatStringForToolTip. The tooltip is assigned only when it changes.
		/// </summary>
		protected override void refreshToolTip(BaseTransaction transaction)
		{
			string newToolTip = StringTools.FormatStringForToolTip(this.edge.GetNodeToolTip(this.ParentWNode, this.treeViewAndGridControl.WRoleNode, transaction), 300);
			if (this.ToolTipText != newToolTip)
			{
				this.ToolTipText = newToolTip;
			}
		}

		#endregion

		#region Overrides Find

		/// <summary>
		/// Unwraps a SubVertex to its GuiVertex. When the edge does not contain that vertex, it
		/// returns null without searching below this node; otherwise the base search runs.
		/// </summary>
		public override TreeViewNodePath Find(IGuiVertex vertex, Norrizo.Ralvivia.Data.Node node, BaseTransaction transaction)
		{
			GuiVertex gvertex = vertex is SubVertex ? ((SubVertex)vertex).GuiVertex : (GuiVertex)vertex;
			
			if (!this.Edge.Contains(gvertex, new IndexedCollection<GuiVertex>()))
				return null;

			return base.Find(vertex, node, transaction);
		}

		#endregion

		#region Private refreshDisplay

		/// <summary>
		/// Updates the text, colors, font and image keys, each only when the new value differs. The
		/// background falls back to ExtendedTreeView.BackColor when the style has none.
		/// </summary>
		private void refreshDisplay(BaseTransaction transaction)
		{
			string displayName = this.DisplayName(transaction);
			if (this.Text != displayName)
				this.Text = displayName;

			Norrizo.Ralvivia.RuleSetProcessor.Style style = this.DisplayStyle(transaction);

			this.setColors(style.BackColor.HasValue ? style.BackColor.Value : ExtendedTreeView.BackColor, style.ForeColor);

			if (this.NodeFont == null || !this.NodeFont.Equals(style.Font))
			{
				// The base font is the style's font, else the current node font, else the tree's
				// font. The font is rebuilt keeping only its bold and italic flags, so a bold
				// underlined font becomes bold only. Strikeout is added afterwards for cut nodes.
				System.Drawing.Font baseFont = style.Font ?? this.NodeFont ?? this.TreeView.Font;
				this.NodeFont = FontManager.GetFont(
					baseFont,
					baseFont.SizeInPoints,
					(baseFont.Bold && baseFont.Italic) ? System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic : ((baseFont.Bold && !baseFont.Italic) ? System.Drawing.FontStyle.Bold : ((!baseFont.Bold && baseFont.Italic) ? System.Drawing.FontStyle.Italic : System.Drawing.FontStyle.Regular)));

				if (this.isCut)
					this.NodeFont = FontManager.GetFont(this.NodeFont, System.Drawing.FontStyle.Strikeout);
			}

			string imageKey = this.IconKey(transaction);
			if (this.ImageKey != imageKey)
			{
				// Both keys are set so the icon stays the same when the node is selected.
				this.ImageKey = imageKey;
				this.SelectedImageKey = imageKey;
			}
		}

		#endregion
		#region Capturing next nodes

		public override List<TreeViewNode> GetChildren(BuildMode buildMode, bool sorted, BaseTransaction transaction)
		{
			return getChildren(this.edge, buildMode, sorted, transaction);
		}

		/// <summary>
		/// Fetches the edge's next nodes for this parent and role, then createChildrenNodes turns
		/// them into tree nodes with the given build mode and sorting.
		/// </summary>
		private List<TreeViewNode> getChildren(SuperEdge currentParentEdge, BuildMode buildMode, bool sorted, BaseTransaction transaction)
		{
            List<Norrizo.Ralvivia.Data.Node> vertexNodes = currentParentEdge.GetNextNodes(this.ParentWNode, this.treeViewAndGridControl.WRoleNode, transaction);
            return this.createChildrenNodes(currentParentEdge, buildMode, sorted, vertexNodes, transaction);
		}

		#endregion

        #region Protected dispose

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

        #endregion
	}
}
