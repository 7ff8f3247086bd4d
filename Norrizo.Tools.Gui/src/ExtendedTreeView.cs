/*
 * Keeps its own list of selected nodes beside the TreeView's single SelectedNode. OnAfterSelect
 * rebuilds or edits that list depending on Ctrl, paints the extra nodes in highlight colours and
 * raises SelectedNodesChanged. Selections set by code go through the new SelectedNode property,
 * whose flag makes OnBeforeSelect and OnAfterSelect report Expand instead of Unknown. Node moves
 * run through OnItemDrag, OnDragOver and OnDragDrop, and a BeforeNodeMove handler can cancel them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Tree view with several selected nodes (Ctrl+click adds or removes one), a node moved among
	/// its siblings by drag and drop when AllowNodeMove, its own tool tip and a highlighted node.
	/// </summary>
	public class ExtendedTreeView : TreeView
	{
		public class BeforeNodeMoveEventArgs : EventArgs
		{
			public readonly TreeNode MovedNode;
			public readonly int NewIndex;
			/// <summary>
			/// A BeforeNodeMove handler sets this to true to keep the node where it is.
			/// </summary>
			public bool Cancel;

			public BeforeNodeMoveEventArgs(TreeNode movedNode, int newIndex)
			{
				this.MovedNode = movedNode;
				this.NewIndex = newIndex;
			}
		}

		public class AfterNodeMoveEventArgs : EventArgs
		{
			public readonly TreeNode MovedNode;
			public readonly int NewIndex;

			public AfterNodeMoveEventArgs(TreeNode movedNode, int newIndex)
			{
				this.MovedNode = movedNode;
				this.NewIndex = newIndex;
			}
		}

		public delegate void BeforeNodeMoveHandler(object sender, BeforeNodeMoveEventArgs e);
		public delegate void AfterNodeMoveHandler(object sender, AfterNodeMoveEventArgs e);

		public event BeforeNodeMoveHandler BeforeNodeMove;
		public event AfterNodeMoveHandler AfterNodeMove;
		public event EventHandler SelectedNodesChanged;

		/// <summary>
		/// The first item is the node selected last, which is also the SelectedNode; the tree
		/// paints that one itself.
		/// </summary>
		private List<TreeNode> selectedNodes = new List<TreeNode>();
		private readonly ExtendedToolTip toolTip = new ExtendedToolTip(500, 30000);
		/// <summary>
		/// Offset of the tool tip from the bottom left corner of the hovered node's label.
		/// </summary>
		private Point toolTipRelativePosition = new Point(10, 10);
		private TreeNode customPaintedNode;
		private Color customPaintedBackColor;
		private bool allowNodeMove;
		/// <summary>
		/// Whether Ctrl was down for the selection being made; OnAfterSelect reads it.
		/// </summary>
		private bool controlPressed;
		/// <summary>
		/// True only while the new SelectedNode setter assigns the base property.
		/// </summary>
		private bool selectingByCode;

		public ExtendedTreeView()
		{
			// Keeps the selection drawn when the tree loses focus.
			this.HideSelection = false;
		}

		public ExtendedToolTip ToolTip
		{
			get { return toolTip; }
		}

		public float ToolTipFontSize
		{
			set { toolTip.ChangeFontSize(value); }
		}

		public Point ToolTipRelativePosition
		{
			get { return toolTipRelativePosition; }
			set { toolTipRelativePosition = value; }
		}

		public bool AllowNodeMove
		{
			get { return allowNodeMove; }
			// Drops are allowed or refused together with node moves.
			set { allowNodeMove = value; this.AllowDrop = value; }
		}

		/// <summary>
		/// The selected nodes, the selected node first.
		/// </summary>
		public List<TreeNode> SelectedNodes
		{
			// Returns a copy, so changing it does not change the selection.
			get { return new List<TreeNode>(selectedNodes); }
			set
			{
				foreach (TreeNode node in selectedNodes)
					paintSelected(node, false);
				// The SelectedNode is set before the list is replaced, because the OnAfterSelect
				// it triggers resets the list to that single node. An empty value keeps the tree's
				// selection but empties the list, and a null value throws.
				if (value.Count > 0 && this.SelectedNode != value[0])
					this.SelectedNode = value[0];
				selectedNodes = new List<TreeNode>(value);
				foreach (TreeNode node in selectedNodes)
					paintSelected(node, true);
				onSelectedNodesChanged();
			}
		}

		/// <summary>
		/// The selected node. A selection set here by code reports TreeViewAction.Expand (the tree
		/// is opened down to the node), not Unknown, which the tree's users cancel.
		/// </summary>
		public new TreeNode SelectedNode
		{
			get { return base.SelectedNode; }
			set
			{
				selectingByCode = true;
				try
				{
					base.SelectedNode = value;
				}
				finally
				{
					selectingByCode = false;
				}
			}
		}

		public bool SelectedNodesHaveSameParent(out TreeNode parent)
		{
			// True for zero or one selected node; parent is null when nothing is selected or when
			// the first node is a root.
			parent = selectedNodes.Count > 0 ? selectedNodes[0].Parent : null;
			return NodesHaveSameParent(selectedNodes);
		}

		public static bool NodesHaveSameParent(List<TreeNode> nodes)
		{
			// Root nodes all have a null Parent, so they count as siblings.
			for (int i = 1; i < nodes.Count; i++)
			{
				if (nodes[i].Parent != nodes[0].Parent)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The node whose label (not its line) is at the point, or null.
		/// </summary>
		public TreeNode GetNodeAtWithoutLine(Point point)
		{
			TreeNode node = this.GetNodeAt(point);
			// GetNodeAt finds a node anywhere on its row, but Bounds covers only the label, so a
			// point left or right of the label gives null.
			return node != null && node.Bounds.Contains(point) ? node : null;
		}

		/// <summary>
		/// Redraws the nodes' images; the context is that of the nodes' icon keys.
		/// </summary>
		public void RefreshIcons(object context)
		{
			this.Invalidate();
		}

		/// <summary>
		/// Highlights the node until StopCustomPaint.
		/// </summary>
		public void StartCustomPaint(TreeNode node)
		{
			// The previously highlighted node is restored first, so only one node is highlighted
			// at a time and its colour is never lost.
			StopCustomPaint();
			if (node == null)
				return;
			customPaintedNode = node;
			customPaintedBackColor = node.BackColor;
			node.BackColor = SystemColors.ControlDark;
		}

		public void StopCustomPaint()
		{
			if (customPaintedNode != null)
				customPaintedNode.BackColor = customPaintedBackColor;
			customPaintedNode = null;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			controlPressed = e.Control;
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			controlPressed = e.Control;
			base.OnKeyUp(e);
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			// Read from the keyboard state as well, because a mouse click can select a node
			// without this control having seen the key events.
			controlPressed = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			if (selectingByCode && e.Action == TreeViewAction.Unknown)
			{
				// The handlers receive a copy whose Action is Expand; their Cancel is copied back,
				// so a cancel still stops the selection.
				TreeViewCancelEventArgs byCode = new TreeViewCancelEventArgs(e.Node, e.Cancel, TreeViewAction.Expand);
				base.OnBeforeSelect(byCode);
				e.Cancel = byCode.Cancel;
			}
			else
				base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(selectingByCode && e.Action == TreeViewAction.Unknown ? new TreeViewEventArgs(e.Node, TreeViewAction.Expand) : e);
			if (controlPressed && e.Node != null)
			{
				// With Ctrl, a node already in the list is removed unless it is the only one, and
				// a node not yet in the list is put first.
				if (selectedNodes.Contains(e.Node) && selectedNodes.Count > 1)
				{
					selectedNodes.Remove(e.Node);
					paintSelected(e.Node, false);
				}
				else if (!selectedNodes.Contains(e.Node))
				{
					selectedNodes.Insert(0, e.Node);
					paintSelected(e.Node, true);
				}
			}
			else
			{
				// Without Ctrl, the list becomes just the new node and the other nodes lose their
				// highlight.
				foreach (TreeNode node in selectedNodes)
					paintSelected(node, false);
				selectedNodes.Clear();
				if (e.Node != null)
					selectedNodes.Add(e.Node);
			}
			onSelectedNodesChanged();
		}

		protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
		{
			base.OnNodeMouseHover(e);
			// Skipped when the tree shows node tool tips itself, so two tips never appear at once;
			// the tip stays for AutoPopDelay milliseconds.
			if (!this.ShowNodeToolTips && !string.IsNullOrEmpty(e.Node.ToolTipText))
				toolTip.Show(e.Node.ToolTipText, this, e.Node.Bounds.Left + toolTipRelativePosition.X, e.Node.Bounds.Bottom + toolTipRelativePosition.Y, toolTip.AutoPopDelay);
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			if (allowNodeMove && e.Item is TreeNode)
				DoDragDrop(e.Item, DragDropEffects.Move);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			// Every place accepts the move while dragging; OnDragDrop then ignores drops that are
			// not on a sibling.
			if (allowNodeMove)
				e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Dropping a node on one of its siblings moves it to that sibling's place.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			TreeNode moved = null;
			// Each format is tried, because a node of a derived class is stored under its own type
			// name.
			foreach (string format in e.Data.GetFormats())
			{
				moved = e.Data.GetData(format) as TreeNode;
				if (moved != null)
					break;
			}
			// The drop coordinates are on the screen and are turned into client coordinates.
			TreeNode target = this.GetNodeAt(this.PointToClient(new Point(e.X, e.Y)));
			if (!allowNodeMove || moved == null || target == null || target == moved || target.Parent != moved.Parent)
				return;
			// The index is taken before removal. With siblings A, B, C, D, dropping B on D gives
			// 3, so B lands after D (A, C, D, B); dropping D on B gives 1, so D lands before B (A,
			// D, B, C).
			int newIndex = target.Index;
			BeforeNodeMoveEventArgs before = new BeforeNodeMoveEventArgs(moved, newIndex);
			if (BeforeNodeMove != null)
				BeforeNodeMove(this, before);
			if (before.Cancel)
				return;
			// Root nodes live in the tree's own Nodes collection.
			TreeNodeCollection siblings = moved.Parent != null ? moved.Parent.Nodes : this.Nodes;
			siblings.Remove(moved);
			siblings.Insert(newIndex, moved);
			// Goes through the new property, so the reselection reports Expand and, without Ctrl,
			// resets the selected list to the moved node.
			this.SelectedNode = moved;
			if (AfterNodeMove != null)
				AfterNodeMove(this, new AfterNodeMoveEventArgs(moved, newIndex));
		}

		private void paintSelected(TreeNode node, bool selected)
		{
			// The SelectedNode keeps the tree's own selection drawing.
			if (node == this.SelectedNode)
				return;
			// Color.Empty makes the node use the tree's colours again.
			node.BackColor = selected ? SystemColors.Highlight : Color.Empty;
			node.ForeColor = selected ? SystemColors.HighlightText : Color.Empty;
		}

		private void onSelectedNodesChanged()
		{
			if (SelectedNodesChanged != null)
				SelectedNodesChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Node of an ExtendedTreeView, knowing its tree before being added to it.
	/// </summary>
	public class ExtendedTreeViewNode : TreeNode
	{
		/// <summary>
		/// The tree given at construction; unlike TreeNode.TreeView, it is set before the node is
		/// added.
		/// </summary>
		private readonly ExtendedTreeView extendedTreeView;

		public ExtendedTreeViewNode(ExtendedTreeView treeView)
		{
			this.extendedTreeView = treeView;
		}

		public ExtendedTreeView ExtendedTreeView
		{
			get { return extendedTreeView; }
		}
	}
}
