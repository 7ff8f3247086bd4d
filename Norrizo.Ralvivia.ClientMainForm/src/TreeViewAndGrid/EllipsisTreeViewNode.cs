/*
 * Stands in under a parent tree node for the parent's children that are not all inserted in the
 * tree view. Its label and tooltip count the hidden children, and selecting it switches the
 * control's view to an EllipsisNodesDisplayer that lists the parent's children. The internal
 * methods insert or remove those children among the parent's visible tree nodes, keeping this node
 * first when the set is rebuilt. Refresh redraws the list at once only while that displayer is the
 * current view and otherwise marks the node dirty. CutNodesChanged events from the control also
 * refresh the list, and Dispose unsubscribes and disposes the displayer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.RuleSetProcessor;
using Icon = System.Drawing.Icon;
using TreeNode = System.Windows.Forms.TreeNode;
 
namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
  public class EllipsisTreeViewNode : TreeViewNode
  {
    /// <summary>
    /// Backing field for ellipsisNodesDisplayer; Dispose reads it directly so that disposing never
    /// builds a displayer just to dispose it.
    /// </summary>
    EllipsisNodesDisplayer __underlyingNodeDisplayer = null;
    EllipsisNodesDisplayer ellipsisNodesDisplayer
    {
      get
      {
        // A missing or disposed displayer is replaced by a new one built from the control's
        // current icon size and font, so each access returns a live instance.
        if (__underlyingNodeDisplayer == null ||  __underlyingNodeDisplayer.IsDisposed) {
          __underlyingNodeDisplayer = new EllipsisNodesDisplayer(this, treeViewAndGridControl.IconSize, treeViewAndGridControl.Font);
        }
        return __underlyingNodeDisplayer;
      }
    }

    internal ContextMenuStrip SharedContextMenuStrip
    {
      get
      {
        return treeViewAndGridControl.SharedContextMenuStrip;
      }
    }

    public EllipsisTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, BaseTransaction transaction)
      : this(treeViewAndGridControl, parent, BuildMode.Full, transaction)
    { }

    public EllipsisTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, BuildMode buildMode, BaseTransaction transaction)
      : base(treeViewAndGridControl, parent, buildMode)
    {
      // ExtraLight computes nothing, Light only the label, and Full also the style, icon and
      // tooltip; the event subscription below happens for every mode.
      switch (buildMode) {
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

      this.treeViewAndGridControl.CutNodesChanged += new EventHandler(treeViewAndGridControl_CutNodesChanged);
    }

    public override string IconKey(BaseTransaction transaction)
    {
      return treeViewAndGridControl.TreeViewIconManager.GetEllipsisKey();
    }

    public override Icon Icon(BaseTransaction transaction)
    {
      return treeViewAndGridControl.GenericIconManager.GetEllipsisIcon();
    }

    public override string DisplayName(BaseTransaction transaction)
    {
      // Counts children that have no tree node under the parent; the minus one removes this node
      // itself from parent.Nodes. Example: 10 children and 4 tree nodes (this plus 3) give 10 - 3
      // = 7 of 10.
      return String.Format(Internationalization.Properties.Resources.EllipsisNodesLabel, parent.Children.Count - (parent.Nodes.Count - 1), parent.Children.Count);
    }

    /// <summary>
    /// Has no children of its own, so nothing is added to allChildren.
    /// </summary>
    public override void GetAllChildren(List<TreeViewNode> allChildren, BuildMode buildMode, bool sorted, IndexedCollection<TreeViewNode> alreadyFound, BaseTransaction transaction)
    {
      return;
    }

    public override bool HasChildren(BaseTransaction transaction)
    {
      return false;
    }

    public override void Refresh(BaseTransaction transaction)
    {
      // The list is rebuilt only when it is on screen, marshalled to the displayer's thread when
      // needed; otherwise isDirty records that a refresh is due. RefreshDisplay runs in both
      // cases.
      if (treeViewAndGridControl.ViewDisplayer == ellipsisNodesDisplayer) {
        if (ellipsisNodesDisplayer.InvokeRequired) {
          ellipsisNodesDisplayer.Invoke(new TransactionalDelegate(refreshContents), new Object[] { transaction });
        } else {
          this.refreshContents(transaction);
        }
      } else {
        isDirty = true;
      }

      RefreshDisplay(transaction);
    }

    public override void OnAfterSelect(BaseTransaction transaction)
    {
      // The displayer becomes the current view before it is filled, because refreshContents fills
      // it only when it is the current view.
      ellipsisNodesDisplayer.BeginInsert();
      treeViewAndGridControl.ChangeViewDisplayer(ellipsisNodesDisplayer);
      ellipsisNodesDisplayer.EndInsert();
      this.refreshContents(transaction);
    }

    public override bool CanDelete(BaseTransaction transaction)
    {
      return false;
    }

    public override bool Equals(object obj)
    {
      // Every EllipsisTreeViewNode equals any other, whatever its parent; only null and other
      // types compare unequal.
      EllipsisTreeViewNode otherNode = obj as EllipsisTreeViewNode;

      if ((object)otherNode == null)
        return false;
      else
        return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override IEnumerable<VertexTreeViewNode> ToVertexTreeViewNodes(BaseTransaction transaction)
    {
      IndexedCollection<VertexTreeViewNode> vertexTreeViewNodes = new IndexedCollection<VertexTreeViewNode>();

      // Collects vertex nodes from all of the parent's children, shown or hidden, and none from
      // this node.
      foreach (TreeViewNode node in this.parent.Children) {
        vertexTreeViewNodes.AddRange(node.ToVertexTreeViewNodes(transaction));
      }

      return vertexTreeViewNodes;
    }

    protected override void refreshToolTip(BaseTransaction transaction)
    {
      // Uses the same hidden and total counts as DisplayName.
      string toolTipText = String.Format(Internationalization.Properties.Resources.EllipsisNodesTooltip, parent.Children.Count - (parent.Nodes.Count - 1), parent.Children.Count);

      // Assigns only on change, so an unchanged tooltip is not set again.
      if (this.ToolTipText != toolTipText) {
        this.ToolTipText = toolTipText;
      }
    }

    protected override TreeViewNodePathElement CreatePathElement(BaseTransaction transaction)
    {
      return new EllipsisTreeViewNodePathElement();
    }

    internal void RemoveTreeViewNode(TreeViewNode node)
    {
      parent.Nodes.Remove(node);
    }

    /// <summary>
    /// Rebuilds the parent's tree nodes with this node first, followed by every child in Children
    /// order. Each unloaded child loads its children before insertion. EndUpdate and the cursor
    /// reset sit in finally, so they run even if loading throws.
    /// </summary>
    internal void AddAllTreeViewNodes(BaseTransaction transaction)
    {
      Cursor.Current = Cursors.WaitCursor;
      base.TreeView.BeginUpdate();

      try {
        ((TreeNode)parent).Nodes.Clear();
        ((TreeNode)parent).Nodes.Add(this);

        foreach (TreeViewNode node in parent.Children) {
          if (!node.IsLoaded)
            node.LateLoadChildren(transaction);
        }

        ((TreeNode)parent).Nodes.AddRange(parent.Children.ToArray());
      } finally {
        base.TreeView.EndUpdate();
        Cursor.Current = Cursors.Arrow;
      }
    }

    /// <summary>
    /// Leaves only this node under the parent, hiding every child.
    /// </summary>
    internal void RemoveAllTreeViewNodes() 
    {
      Cursor.Current = Cursors.WaitCursor;
      base.TreeView.BeginUpdate();

      try {
        ((TreeNode)parent).Nodes.Clear();
        ((TreeNode)parent).Nodes.Add(this);
      } finally {
        base.TreeView.EndUpdate();
        Cursor.Current = Cursors.Arrow;
      }
    }

    internal void FocusTreeViewNode(TreeViewNode doubleClickedNode) 
    {
      // Loads the node's children in a short read transaction that is closed before the node is
      // selected in the tree view.
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet)) {
        doubleClickedNode.LateLoadChildren(transaction);
      }

      treeViewAndGridControl.TreeView.SelectedNode = doubleClickedNode;
    }

    internal void AddTreeViewNode(TreeViewNode node, BaseTransaction transaction)
    {
      // Skips nodes already shown and nodes that are not children of parent, so repeated calls
      // never insert a node twice.
      if (!((TreeNode)parent).Nodes.Contains(node) && parent.Children.Contains(node)) {
        node.LateLoadChildren(transaction);
        ((TreeNode)parent).Nodes.Insert(findIndex(node, ((TreeNode)parent).Nodes, parent.Children), node);
      }
    }

    /// <summary>
    /// Unlike refreshContents, refills the displayer even when it is not the current view and
    /// leaves isDirty unchanged.
    /// </summary>
    public void RefreshContents(BaseTransaction transaction)
    {
      ellipsisNodesDisplayer.RefreshContents(this.parent, transaction);
    }

    internal ContextMenuStrip BuildAllContextMenus(TreeViewNode selectedNode, List<TreeNode> selectedNodes)
    {
      return treeViewAndGridControl.BuildContextMenuStrip(selectedNode, selectedNodes);
    }

    internal void DisableAllToolStripMenus()
    {
      treeViewAndGridControl.DisableAllToolStripMenus();
    }

    private void treeViewAndGridControl_CutNodesChanged(object sender, EventArgs e)
    {
      try {
        // Opens its own read transaction because the event carries none.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet)) {
          if (ellipsisNodesDisplayer.InvokeRequired) {
            ellipsisNodesDisplayer.Invoke(new TransactionalDelegate(refreshContents), new Object[] { transaction });
          } else {
            this.refreshContents(transaction);
          }
        }
      } catch (Exception ex) {
        // Exceptions are logged and not rethrown, so a failed refresh does not leave the event
        // handler.
        Log.CodeError(ex.Message, ex, this.TreeViewAndGridControl.GetConnectionDetails());
      }
    }

    private void refreshContents(BaseTransaction transaction)
    {
      if (treeViewAndGridControl.ViewDisplayer == ellipsisNodesDisplayer) {
        ellipsisNodesDisplayer.RefreshContents(parent, transaction);
      }

      // Cleared even when nothing was refilled because the list was not the current view.
      isDirty = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        // Removes the subscription so the control no longer reaches this node through the event.
        this.treeViewAndGridControl.CutNodesChanged -= treeViewAndGridControl_CutNodesChanged;

        if (__underlyingNodeDisplayer != null) {
          __underlyingNodeDisplayer.Dispose();
        }
      }

      base.Dispose(disposing);
    }
  }
}
