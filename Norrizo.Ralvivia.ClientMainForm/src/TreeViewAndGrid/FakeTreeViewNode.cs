using System;
using System.Collections.Generic;
using System.Drawing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    /// <summary>A placeholder TreeViewNode without node nor children.</summary>
    public class FakeTreeViewNode : TreeViewNode
    {
        /// <summary>The default constructor.</summary>
        /// <param name="treeViewAndGridControl">The parent TreeViewAndGridControl.</param>
        /// <param name="parent">The parent TreeViewNode.</param>
        public FakeTreeViewNode(TreeViewAndGridControl treeViewAndGridControl, TreeViewNode parent, BaseTransaction transaction) : base(treeViewAndGridControl, parent, BuildMode.Full)
        {
            // Placeholder entries have a fixed label, and their icon is the icon manager's result
            // for a null node.
            Text = "Fake";
            string iconKey = IconKey(transaction);
            ImageKey = iconKey;
            SelectedImageKey = iconKey;
        }

        /// <summary>The display name associated to a Node.</summary>
        public override string DisplayName(BaseTransaction transaction)
        {
            return "Fake";
        }
        /// <summary>The display style associated to a Node.</summary>
        public override Style DisplayStyle(BaseTransaction transaction)
        {
            return null;
        }
        /// <summary>Gets the icon key corresponding the Node displayed.</summary>
        public override string IconKey(BaseTransaction transaction)
        {
            // A null node is passed to get the manager's fallback icon key.
            return treeViewAndGridControl.TreeViewIconManager.GetIconKey(null, transaction);
        }
        /// <summary>Gets the icon corresponding the Node displayed.</summary>
        public override Icon Icon(BaseTransaction transaction)
        {
            return treeViewAndGridControl.GenericIconManager.GetIcon(null, transaction);
        }

        /// <summary>Informs whether the node can be changed by the user.</summary>
        public override bool CanDelete(BaseTransaction transaction)
        {
            return false;
        }

        /// <summary>Informs if the node has children.</summary>
        /// <returns>True if the node has children.</returns>
        public override bool HasChildren(BaseTransaction transaction)
        {
            // A placeholder never has children, so it cannot be expanded, and refresh and
            // traversal do nothing.
            return false;
        }

        /// <summary>Adds all the node and its children TreeViewNode to the parameter list.</summary>
        /// <param name="list">The input and output list parameter.</param>
        public override void GetAllChildren(List<TreeViewNode> allChildren, BuildMode buildMode, bool sorted, IndexedCollection<TreeViewNode> alreadyFound, BaseTransaction transaction)
        {
        }

        /// <summary>Recalculates all the displayed informations (label, icon, ...) but doesn't change the node hierarchy (children...).</summary>
        public override void Refresh(BaseTransaction transaction)
        {
        }

        /// <summary>Refreshes the node tooltip.</summary>
        protected override void refreshToolTip(BaseTransaction transaction)
        {
        }

        /// <summary>Creates the path element which describes the node.</summary>
        /// <returns>The created node.</returns>
        protected override TreeViewNodePathElement CreatePathElement(BaseTransaction transaction)
        {
            return new DefaultTreeViewNodePathElement(this);
        }

        /// <summary>Convert the current TreeViewNode and all its children to VertexTreeViewNode.</summary>
        /// <returns>All the children VertexTreeViewNode.</returns>
        public override IEnumerable<VertexTreeViewNode> ToVertexTreeViewNodes(BaseTransaction transaction)
        {
            // Placeholders add no entries when a selection is converted to VertexTreeViewNodes, so
            // they are skipped by data grid display.
            return new List<VertexTreeViewNode>();
        }

        #region IDisposable Members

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
