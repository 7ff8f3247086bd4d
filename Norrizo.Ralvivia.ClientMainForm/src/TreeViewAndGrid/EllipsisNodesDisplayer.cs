/*
 * Shows the children of one ellipsis tree node as a checkbox list, where a checked item means that
 * child also appears in the tree under the parent. RefreshContents builds the full item set into
 * listViewItems, and applyFilter copies the subset that matches the buffered text box into the
 * ListView. Checking or unchecking an item calls AddTreeViewNode or RemoveTreeViewNode on the
 * owning EllipsisTreeViewNode, then RefreshDisplay runs from ItemChecked. The allDone and
 * checkOrUncheckAllProcessing flags decide which check events do work: allDone admits one
 * ItemCheck per mouse or space gesture, and the other flag silences both check handlers during
 * bulk check or uncheck.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public partial class EllipsisNodesDisplayer : UserControl, IViewDisplayer
    {
        /// <summary>
        /// Counts only items now in the ListView, so a checked item hidden by the filter is not
        /// included.
        /// </summary>
        public int CheckItemsCount { get { return listView.CheckedItems.Count; } }

        #region Init

        public EllipsisNodesDisplayer(EllipsisTreeViewNode ellipsisTreeViewNode, int iconSize, Font font)
        {
            // Stored before InitializeComponent because the handlers that the designer wires up
            // read this field.
            this.ellipsisTreeViewNode = ellipsisTreeViewNode;
            InitializeComponent();

            Dock = DockStyle.Fill;
            imageList.ImageSize = new Size(iconSize, iconSize);
            listView.Font = font;

            // Holds every child item, filtered or not; the ListView shows only the subset chosen
            // by applyFilter.
            listViewItems = new List<ListViewItem>();

            bufferedTextBox.BindTo(listView, Keys.F3);

            // The tooltip font follows the theme's property grid size when the connection uses the
            // theme size, and the connection's custom size otherwise.
            if (ellipsisTreeViewNode.TreeViewAndGridControl.ActiveConnection.UseThemeSize)
                toolTip.ChangeFontSize((float)ellipsisTreeViewNode.TreeViewAndGridControl.ThemeManager.PropertyGridFontSize);
            else toolTip.ChangeFontSize((float)DrawingTools.GetFontSize(ellipsisTreeViewNode.TreeViewAndGridControl.ActiveConnection.CustomSize));

            // The flat check-all and uncheck-all buttons reuse the context menu item texts as
            // their tooltips.
            toolTip.SetToolTip(buttonCheckAll, menuItemCheckAll.Text);
            toolTip.SetToolTip(buttonUncheckAll, menuItemUnckeckAll.Text);
        }

        #endregion

        #region Listeners

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Remembered so that MouseUp can tell a right-button release from others, because
                // MouseUp reads this field rather than its own event args.
                MouseButtonDownClick = e.Button;
                // Re-arms listView_ItemCheck so that the first check change after this press is
                // handled.
                allDone = false;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (MouseButtonDownClick == MouseButtons.Right)
                {
                    ContextMenuStrip contextMenuStrip;

                    // With a selection and the shared menu hidden, the full node menu is built for
                    // the first selected item and covers all selected nodes; otherwise only the
                    // check-all and uncheck-all entries are offered.
                    if (!ellipsisTreeViewNode.SharedContextMenuStrip.Visible && listView.SelectedItems.Count != 0)
                    {
                        var treeNodes = new List<TreeNode>();
                        foreach (ListViewItem lvItem in listView.SelectedItems)
                        {
                            treeNodes.Add((TreeNode)lvItem.Tag);
                        }
                        contextMenuStrip = ellipsisTreeViewNode.BuildAllContextMenus((TreeViewNode)listView.SelectedItems[0].Tag, treeNodes);
                        contextMenuStrip.Items.Add(new ToolStripSeparator());
                        // A ToolStripItem has only one owner, so adding these two items here moves
                        // them out of the strip they were last in.
                        contextMenuStrip.Items.Add(menuItemCheckAll);
                        contextMenuStrip.Items.Add(menuItemUnckeckAll);
                    }
                    else
                    {
                        contextMenuStrip = new ContextMenuStrip();
                        contextMenuStrip.Items.Add(menuItemCheckAll);
                        contextMenuStrip.Items.Add(menuItemUnckeckAll);
                    }

                    if (contextMenuStrip != null)
                        contextMenuStrip.Show(listView, e.X, e.Y);
                }

                // With nothing selected, the node menus are disabled so that no action targets a
                // stale selection.
                if (listView.SelectedItems.Count == 0)
                    ellipsisTreeViewNode.DisableAllToolStripMenus();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every displayed item; items hidden by the filter are not in
                // listView.Items and stay unselected.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    listView.SuspendLayout();
                    foreach (ListViewItem item in listView.Items)
                        item.Selected = true;
                    listView.ResumeLayout();
                }
                else if (!e.Control && e.KeyCode == Keys.Delete && listView.SelectedItems.Count != 0)
                {
                    try
                    {
                        var nodes = new List<Node>();
                        // The transaction is open only while the nodes are collected; confirmation
                        // and deletion run after it is disposed.
                        using (var transaction = new ReadableUsableTransaction(ellipsisTreeViewNode.TreeViewAndGridControl.NodeSet))
                        {
                            // A vertex item contributes its own node, and an edge item contributes
                            // whatever GetWritableNodes returns for it.
                            foreach (ListViewItem lvItem in listView.SelectedItems)
                                if (lvItem.Tag is VertexTreeViewNode)
                                    nodes.Add(((VertexTreeViewNode)lvItem.Tag).Node.Node_);
                                else if (lvItem.Tag is EdgeTreeViewNode)
                                {
                                    foreach (var node in ((EdgeTreeViewNode)lvItem.Tag).GetWritableNodes(transaction))
                                        nodes.Add(node.Node_);
                                }
                        }

                        if (ViewDisplayerManager.ConfirmDeletionAction(nodes, ellipsisTreeViewNode.TreeViewAndGridControl.WritableNodeSet, ellipsisTreeViewNode.TreeViewAndGridControl.WRoleNode,
                            ellipsisTreeViewNode.TreeViewAndGridControl.GenericIconManager, ellipsisTreeViewNode.TreeViewAndGridControl.NodeLabelBaptizer, ellipsisTreeViewNode.TreeViewAndGridControl, ellipsisTreeViewNode.TreeViewAndGridControl.ParentForm))
                        {
                            ViewDisplayerManager.DeleteNodes(nodes, ellipsisTreeViewNode.TreeViewAndGridControl.WritableNodeSet, ellipsisTreeViewNode.TreeViewAndGridControl.WRoleNode, ellipsisTreeViewNode.TreeViewAndGridControl, ellipsisTreeViewNode.TreeViewAndGridControl.ParentForm);
                        }
                    }
                    catch (Exception exc)
                    {
                        // Deletion failures are shown to the user, while errors from the other
                        // branches go only to the log by the outer catch.
                        MessageForm.Show(ellipsisTreeViewNode.TreeViewAndGridControl.ParentForm, Resources.DeleteFailedTitle, exc, null, null, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails()
                            ,ellipsisTreeViewNode.TreeViewAndGridControl.WritableNodeSet.NodeSet, ellipsisTreeViewNode.TreeViewAndGridControl);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter focuses a node only when exactly one item is selected.
                if (e.KeyChar == '\r' && listView.SelectedItems.Count == 1)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    focusNode(item);
                }
                // Space toggles checks from the keyboard, so it re-arms ItemCheck the same way a
                // mouse press does.
                if (e.KeyChar == ' ')
                    allDone = false;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item = listView.GetItemAt(e.X, e.Y);
                if (item != null)
                    focusNode(item);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        /// <summary>
        /// Fires before the check state changes, with the new state in e.NewValue.
        /// </summary>
        private void listView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // During check-all or uncheck-all the bulk handler updates the tree itself, so
            // per-item handling is skipped.
            if (checkOrUncheckAllProcessing)
                return;

            try
            {
                using (var transaction = new ReadableUsableTransaction(ellipsisTreeViewNode.TreeViewAndGridControl.NodeSet))
                {
                    // allDone becomes true after the first handled event and stays true until the
                    // next mouse press, space key or focusNode on an unchecked item. Further
                    // ItemCheck events in the same gesture are ignored.
                    if (!allDone)
                    {
                        IEnumerable selectedItems;
                        // If the toggled item is part of the selection, the change applies to
                        // every selected item; otherwise it applies only to that item.
                        if (listView.SelectedIndices.Contains(e.Index))
                            selectedItems = listView.SelectedItems;
                        else selectedItems = new ListViewItem[] { listView.Items[e.Index] };

                        Cursor.Current = Cursors.WaitCursor;
                        // BeginUpdate stops the tree from redrawing after each add or remove; the
                        // finally block always calls EndUpdate and restores the cursor, even if
                        // one node throws.
                        ellipsisTreeViewNode.TreeView.BeginUpdate();
                        try
                        {
                            foreach (ListViewItem lvItem in selectedItems)
                            {
                                TreeViewNode treeViewNode = (TreeViewNode)lvItem.Tag;
                                if (e.NewValue == CheckState.Checked)
                                {
                                    // Every item in the loop gets a font built from the toggled
                                    // item's NodeFont and style, made bold to mark it as shown in
                                    // the tree.
                                    lvItem.Font = new Font(((TreeViewNode)listView.Items[e.Index].Tag).NodeFont, listView.Items[e.Index].Font.Style | FontStyle.Bold);
                                    ellipsisTreeViewNode.AddTreeViewNode(treeViewNode, transaction);
                                }
                                else
                                {
                                    lvItem.Font = ((TreeViewNode)listView.Items[e.Index].Tag).NodeFont;
                                    ellipsisTreeViewNode.RemoveTreeViewNode(treeViewNode);
                                }
                            }
                        }
                        finally
                        {
                            allDone = true;
                            ellipsisTreeViewNode.TreeView.EndUpdate();
                            Cursor.Current = Cursors.Arrow;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Runs after the check state has changed. BeginInsert detaches this handler while
            // applyFilter refills the list, so restored checked states do not refresh the node.
            if (!checkOrUncheckAllProcessing)
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(ellipsisTreeViewNode.TreeViewAndGridControl.NodeSet))
                {
                    ellipsisTreeViewNode.RefreshDisplay(transaction);
                }
        }

        private void bufferedTextBox_BufferedTextChanged(object sender, EventArgs e)
        {
            try
            {
                applyFilter();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
        }

        /// <summary>
        /// allItemsDisplayed is true when the filter hides nothing. Then one bulk
        /// AddAllTreeViewNodes call is used; otherwise only visible items that were unchecked are
        /// added one by one. Example: 10 children, filter shows 3, one already checked, so 2 nodes
        /// are added.
        /// </summary>
        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool allItemsDisplayed = listView.Items.Count == listViewItems.Count;
                var treeViewNodes = new List<TreeViewNode>();
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(ellipsisTreeViewNode.TreeViewAndGridControl.NodeSet))
                {
                    // Set inside the try so that the finally block always clears it; while it is
                    // set, setting item.Checked below does not reach the ItemCheck or ItemChecked
                    // handlers.
                    checkOrUncheckAllProcessing = true;
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (!allItemsDisplayed && !item.Checked)
                        {
                            treeViewNodes.Add((TreeViewNode)item.Tag);
                        }
                        item.Checked = true;
                        // Bold marks an item as shown in the tree, matching the font that
                        // listView_ItemCheck sets.
                        item.Font = FontManager.GetFont(((TreeViewNode)item.Tag).NodeFont, FontStyle.Bold);
                    }
                    if (allItemsDisplayed)
                    {
                        ellipsisTreeViewNode.AddAllTreeViewNodes(transaction);
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        ellipsisTreeViewNode.TreeView.BeginUpdate();
                        try
                        {
                            foreach (var node in treeViewNodes)
                            {
                                ellipsisTreeViewNode.AddTreeViewNode(node, transaction);
                            }
                        }
                        finally
                        {
                            ellipsisTreeViewNode.TreeView.EndUpdate();
                            Cursor.Current = Cursors.Arrow;
                        }
                    }
                    ellipsisTreeViewNode.RefreshDisplay(transaction);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
            finally
            {
                checkOrUncheckAllProcessing = false;
            }
        }

        /// <summary>
        /// Mirrors buttonCheckAll_Click: a bulk RemoveAllTreeViewNodes when nothing is filtered
        /// out, otherwise removal of only the visible items that were checked.
        /// </summary>
        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool allItemsDisplayed = listView.Items.Count == listViewItems.Count;
                var treeViewNodes = new List<TreeViewNode>();
                using (var transaction = new ReadableUsableTransaction(ellipsisTreeViewNode.TreeViewAndGridControl.NodeSet))
                {
                    checkOrUncheckAllProcessing = true;
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (!allItemsDisplayed && item.Checked)
                        {
                            treeViewNodes.Add((TreeViewNode)item.Tag);
                        }
                        item.Checked = false;
                        item.Font = ((TreeViewNode)item.Tag).NodeFont;
                    }
                    if (allItemsDisplayed)
                    {
                        ellipsisTreeViewNode.RemoveAllTreeViewNodes();
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        ellipsisTreeViewNode.TreeView.BeginUpdate();
                        try
                        {
                            foreach (var node in treeViewNodes)
                            {
                                ellipsisTreeViewNode.RemoveTreeViewNode(node);
                            }
                        }
                        finally
                        {
                            ellipsisTreeViewNode.TreeView.EndUpdate();
                            Cursor.Current = Cursors.Arrow;
                        }
                    }
                    ellipsisTreeViewNode.RefreshDisplay(transaction);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, ellipsisTreeViewNode.TreeViewAndGridControl.GetConnectionDetails());
            }
            finally
            {
                checkOrUncheckAllProcessing = false;
            }
        }

        /// <summary>
        /// Both menu items delegate to the button handlers, so the same flag handling and error
        /// logging apply.
        /// </summary>
        private void menuItemCheckAll_Click(object sender, EventArgs e)
        {
            buttonCheckAll_Click(sender, e);
        }

        private void menuItemUnckeckAll_Click(object sender, EventArgs e)
        {
            buttonUncheckAll_Click(sender, e);
        }

        #endregion

        #region IViewDisplayer Membres

        public void StopInit()
        {
        }

        public object GetControl()
        {
            return this;
        }

        /// <summary>
        /// Nothing is cached, and there are no main containers to move between.
        /// </summary>
        public bool HasCache { get { return false; } }

        public bool MoveToNextMainContainer(bool forward)
        {
            return false;
        }

        public void ChangeGridMode(GridDisplayingMode mode)
        {
        }

        #endregion

        /// <summary>
        /// Checks the item before focusing its node so that the node is added to the tree first.
        /// allDone is cleared only when the item was unchecked, so the resulting ItemCheck event is
        /// handled.
        /// </summary>
        private void focusNode(ListViewItem item)
        {
            TreeViewNode node = (TreeViewNode)item.Tag;
            if (!item.Checked)
                allDone = false;
            item.Checked = true;
            ellipsisTreeViewNode.FocusTreeViewNode(node);
        }

        /// <summary>
        /// Rebuilds the full item set from parentNode.Children. An item starts checked when the
        /// child is already among parentNode.Nodes. Unchecked children are refreshed only when the
        /// ellipsis node reports IsDirty.
        /// </summary>
        internal void RefreshContents(TreeViewNode parentNode, BaseTransaction transaction)
        {
            listView.BeginUpdate();
            // The image list is cleared along with the items because each rebuild adds one image
            // per child again.
            listView.SmallImageList.Images.Clear();
            listViewItems.Clear();
            var items = new List<ListViewItem>();
            foreach (var node in parentNode.Children)
            {
                ListViewItem item = new ListViewItem();

                // Each child's icon is stored under the string of its hash code, and the item
                // points to that same key.
                listView.SmallImageList.Images.Add(node.GetHashCode().ToString(), node.Icon(transaction));
                item.ImageKey = node.GetHashCode().ToString();

                item.Font = node.NodeFont;
                item.Tag = node;
                item.Checked = parentNode.Nodes.Contains(node);
                if (!item.Checked && ellipsisTreeViewNode.IsDirty)
                    node.RefreshDisplay(transaction);
                item.Text = node.Text;
                items.Add(item);
            }
            // Items are gathered first and added as one range, then applyFilter decides which of
            // them appear.
            listViewItems.AddRange(items);
            applyFilter();
            listView.EndUpdate();
        }

        private void applyFilter()
        {
            List<ListViewItem> items;
            // A null BufferedText shows all items and reuses listViewItems itself; otherwise a new
            // list keeps only the items whose text MatchesFilter accepts.
            if (bufferedTextBox.BufferedText == null)
                items = listViewItems;
            else
            {
                items = new List<ListViewItem>();
                foreach (var item in listViewItems)
                    if (bufferedTextBox.MatchesFilter(item.Text))
                        items.Add(item);
            }

            listView.SuspendLayout();
            listView.BeginUpdate();
            // ItemChecked is detached while items are cleared and re-added, so restoring checked
            // items does not trigger RefreshDisplay for each one.
            BeginInsert();
            listView.Items.Clear();
            listView.Items.AddRange(items.ToArray());
            EndInsert();
            listView.EndUpdate();
            listView.ResumeLayout();
        }

        public bool IsObsolete { get { return false; } }

        /// <summary>
        /// BeginInsert and EndInsert must be called in pairs: an extra EndInsert attaches
        /// listView_ItemChecked twice, and it then runs twice per change.
        /// </summary>
        internal void BeginInsert()
        {
            listView.ItemChecked -= listView_ItemChecked;
        }

        internal void EndInsert()
        {
            listView.ItemChecked += listView_ItemChecked;
        }

        public void RefreshTreeViewIcons(BaseTransaction transaction)
        {
        }

        /// <summary>
        /// toolTip is not in the components container, so it is disposed on its own here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                toolTip.Dispose();
                listViewItems.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Last button pressed on the list, written by MouseDown and read by MouseUp; it stays None
        /// until the first press.
        /// </summary>
        MouseButtons MouseButtonDownClick = MouseButtons.None;
        EllipsisTreeViewNode ellipsisTreeViewNode;
        List<ListViewItem> listViewItems;
        /// <summary>
        /// Created at field initialization, before the constructor body runs, so the constructor
        /// can set its font size.
        /// </summary>
        ExtendedToolTip toolTip = new ExtendedToolTip(500, 30000);
        /// <summary>
        /// Guard for listView_ItemCheck, cleared by a mouse press, the space key or focusNode and
        /// set again once a check change has been handled.
        /// </summary>
        bool allDone = false;
        /// <summary>
        /// True only while check-all or uncheck-all runs, and reset in their finally blocks.
        /// </summary>
        bool checkOrUncheckAllProcessing = false;

        public ListView ListView { get { return listView; } }
    }
}
