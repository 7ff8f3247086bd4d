/*
 * Handles input on the tree view and builds its menus. A selection timer reacts once the selection
 * has settled. For a single node, it lets that node handle the selection inside a read
 * transaction. For several nodes, it switches the right panel to a data grid displayer. Either way
 * the main menus and tool strips are then rebuilt. Keyboard shortcuts forward to menu items. A
 * right click, recorded on mouse down and used on mouse up, builds a fresh context menu. Menu
 * states come from a ReadableUsableTransaction over NodeSet. Action and update menus need each
 * selected Node to resolve to exactly one SubVertex.
 */
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Downloader;
using ExternalFunctions;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer
    {
        #region  TreeView and DataGrid sharing elements ------------------------------------

        /// <summary>
        /// Runs only while the control is not disposed. Every exception is logged rather than
        /// shown, so a failed selection leaves the previous view and menus in place.
        /// </summary>
        private void timerSelectOnTreeView_Tick(object sender, EventArgs e)
        {            
            
            if (!disposed)
            {
                try
                {
                    // Stopping first makes each start of the timer produce a single tick, however
                    // many selection events restarted it.
                    timerSelectOnTreeView.Stop();

                    // This return is inside the try, so with nothing selected
                    // BuildMenuAndToolStrips below is skipped as well.
                    if (treeView.SelectedNode == null) { return; }

                    if (treeView.SelectedNodes.Count == 1)
                    {
                        treeView.Refresh();
                        // BeginInvoke only queues the delegate on the UI thread.
                        // BuildMenuAndToolStrips further down therefore runs before the node's
                        // OnAfterSelect does.
                        this.BeginInvoke((MethodInvoker)delegate()
                        {
                            // The selection can change or be cleared between queuing and running,
                            // so it is checked again here.
                            if (treeView.SelectedNode == null) { return; }
                            using (IDisposable log = Log.CodeDebugIndentor(
                                "treeViewAfterSelect", Convert.ToString(treeView.SelectedNode)))
                            {
                                // The transaction covers only OnAfterSelect and is disposed before
                                // the displayer and the insertion manager are touched.
                                using (
                                    ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
                                {
                                    ((TreeViewNode)treeView.SelectedNode).OnAfterSelect(transaction);
                                }
                                // After the node has handled its selection, a displayer that
                                // reports itself obsolete is removed from the right panel.
                                if (viewDisplayer != null && viewDisplayer.IsObsolete)
                                {
                                    ClearViewDisplayer();
                                }
                                if (treeView.SelectedNode != null)
                                {
                                    treeView.SelectedNode.EnsureVisible();
                                }
                                // Each completed single selection invalidates the insertion
                                // manager's inserted node.
                                insertionManager.InvalidateInsertedNode();
                            }
                        });
                    }
                    else
                    {
                        // Multiple selection. Unless the preference is Never, the grid displayer
                        // is queued only when AreVertexTreeViewNodes accepts the whole selection.
                        // The list it fills is not read afterwards.
                        if (Preferences.DataGridBehavior != DataGridBehavior.Never)
                        {
                            MethodInvoker mi = null;
                            List<VertexTreeViewNode> selectedVertexTreeViewNode = new List<VertexTreeViewNode>();
                            if (VertexTreeViewNode.AreVertexTreeViewNodes(treeView.SelectedNodes,
                                out selectedVertexTreeViewNode))
                            {
                                mi = delegate()
                                {
                                    ChangeViewDisplayer(new ShowDataGridDisplayer(this));
                                };
                                BeginInvoke(mi);
                            }
                        }
                        else
                        {
                            // With the Never preference, the grid displayer is set directly,
                            // without the vertex check and without queuing.
                            ChangeViewDisplayer(new ShowDataGridDisplayer(this));
                        }
                    }
                    // Reached for both single and multiple selections. The primary selected node
                    // drives the insert menu, while the other menus look at the whole
                    // SelectedNodes list.
                    BuildMenuAndToolStrips((TreeViewNode)treeView.SelectedNode);
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex.Message, ex, GetConnectionDetails());
                }
            }
        }

        /// <summary>
        /// Refreshes every node bound to the clicked menu item within one shared read transaction,
        /// with tree repainting suspended until all of them are done.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {                
                try
                {
                    // These two steps are undone in the outer finally, so the cursor and
                    // repainting are restored even when a refresh throws and the error is only
                    // logged.
                    treeView.Cursor = Cursors.WaitCursor;                                
                    treeView.BeginUpdate();
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
                    {
                        foreach (TreeViewNode boundNode in getBoundNodes(sender))
                        {
                            boundNode.Refresh(transaction);
                        }
                    }
                    // Scrolls the selected node back into view once the refreshed nodes have been
                    // redrawn.
                    if (treeView.SelectedNode != null)
                    {
                        treeView.SelectedNode.EnsureVisible();
                    }
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex.Message, ex, GetConnectionDetails());
                }
            }
            finally
            {
                treeView.EndUpdate();
                treeView.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reuses the single findForm instance. Init gets the nodes to search from, and Show opens
        /// it modelessly, so the tree stays usable while searching.
        /// </summary>
        private void find(List<TreeNode> startNodes)
        {
            try
            {
                findForm.Init(startNodes);
                findForm.Show();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
        }

        private void contextFindMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The search starts from the nodes bound to the menu item that raised the click.
                this.find(getBoundNodes(sender));
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
        }

        private void collapseAllMenuItem_Click(object sender, EventArgs e)
        {
            // Shares the tool strip handler so the context menu and the tool strip collapse the
            // same way.
            collapseAllToolStripMenuItem_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Marks the control invalid before rebuilding the tree. Unlike most handlers here, a
        /// failure is shown to the user in a message form, and the cursor is reset in finally
        /// either way.
        /// </summary>
        private void rebuildToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                treeView.Cursor = Cursors.WaitCursor;                                
                IsValid = false;
                rebuildTreeView();
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Resources.BuildDataExplorerErrorTitle, ex, GetConnectionDetails());
            }
            finally
            {
                treeView.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies this control's minimum size onto the hosting form so the window cannot shrink
        /// below what the control needs. FindForm returns null while the control is not on a form.
        /// </summary>
        private void TreeViewAndGridControl_Load(object sender, EventArgs e)
        {
            try
            {
                Form form = FindForm();
                if (form != null)
                {
                    form.MinimumSize = this.MinimumSize;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Maps keys to menu actions by calling PerformClick, so shortcuts run exactly the same
        /// code as the menu items. Items that are already disposed are skipped.
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape cancels a pending cut; the argument is passed through to
                    // clearCutStatus.
                    clearCutStatus(true);
                }
                else if (e.KeyCode == Keys.C)
                {
                    // ModifierKeys is compared with ==, so only the exact combination counts.
                    // Ctrl+C copies and Ctrl+Shift+C copies the subtree, while Ctrl+Alt+C matches
                    // neither.
                    if (ModifierKeys == Keys.Control)
                    {
                        if (!copyToolStripMenuItem.IsDisposed)
                        {
                            copyToolStripMenuItem.PerformClick();
                        }
                    }
                    if (ModifierKeys == (Keys.Control | Keys.Shift))
                    {
                        if (!copySubTreeToolStripMenuItem.IsDisposed)
                        {
                            copySubTreeToolStripMenuItem.PerformClick();
                        }
                    }
                }
                else if (e.KeyCode == Keys.F)
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        if (!findToolStripMenuItem.IsDisposed)
                        {
                            findToolStripMenuItem.PerformClick();
                        }
                    }
                }
                else if (e.KeyCode == Keys.V)
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        if (!pasteToolStripMenuItem.IsDisposed)
                        {
                            pasteToolStripMenuItem.PerformClick();
                        }
                    }
                }
                else if (e.KeyCode == Keys.X)
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        if (!cutToolStripMenuItem.IsDisposed)
                        {
                            cutToolStripMenuItem.PerformClick();
                        }
                    }
                }
                else if (e.KeyCode == Keys.Apps)
                {
                    // The menu key shows the current context strip just below the selected node's
                    // left edge. With no selected node, Bounds throws and the exception is logged
                    // below.
                    contextMenuStrip.Show(treeView, treeView.SelectedNode.Bounds.X, treeView.SelectedNode.Bounds.Bottom);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Acts only when the button recorded in MouseDown was the right one. A new context strip
        /// is built for each right click unless one is already open.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (MouseButtonDownClick == MouseButtons.Right)
                {
                    // The node under the pointer, or null when the click is on empty space.
                    TreeViewNode rightClickedNode = (TreeViewNode)treeView.GetNodeAtWithoutLine(e.Location);
                    if (contextMenuStrip.Visible == false)
                    {
                        List<TreeNode> boundNodesList = null;
                        // Empty space targets the current selection. A click on a selected node
                        // targets the whole selection. A click on an unselected node targets that
                        // node alone, leaving the selection unchanged.
                        if (rightClickedNode == null)
                        {
                            rightClickedNode = (TreeViewNode)treeView.SelectedNode;
                            boundNodesList = treeView.SelectedNodes;
                        }
                        else
                        {
                            if (treeView.SelectedNodes.Contains(rightClickedNode))
                            {
                                boundNodesList = treeView.SelectedNodes;
                            }
                            else
                            {
                                boundNodesList = new List<TreeNode>(new TreeNode[] { rightClickedNode });
                            }
                        }
                        
                        if (contextMenuStrip != null)
                        {
                            // The previous strip is disposed before being replaced, because each
                            // right click creates a new one that this control owns.
                            contextMenuStrip.Dispose();
                        }
                        contextMenuStrip = BuildContextMenuStrip(rightClickedNode, boundNodesList);
                        contextMenuStrip.Show(treeView, e.X, e.Y);                        
                    }                    
                }
                else if (treeView.SelectedNode == null)
                {
                    // A left or middle click that leaves nothing selected disables every tool
                    // strip menu.
                    DisableAllToolStripMenus();
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
            finally
            {
                // Reset in finally, so a later MouseUp without a matching MouseDown is never taken
                // as a right click.
                MouseButtonDownClick = MouseButtons.None;
            }
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Records which button went down; treeView_MouseUp reads and clears it.
                MouseButtonDownClick = e.Button;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex.Message, ex, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Clears the property grid cache after the grid display mode changes. If a property grid
        /// is shown for a node that is still attached, the selected node's OnAfterSelect runs again
        /// so the grid is rebuilt in the new mode. This assumes a selected node exists and is not
        /// wrapped in a try.
        /// </summary>
        private void onGridDisplayingModeChanged()
        {
            propertyGridCache.ClearCache();

            if (viewDisplayer is DsetaPropertyGrid && !((DsetaPropertyGrid)viewDisplayer).Node.IsDetached)
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
                {
                    ((TreeViewNode)
                        treeView.SelectedNode).OnAfterSelect(transaction);
                }
            }
        }

        private void splitContainer_CursorChanged(object sender, EventArgs e)
        {
            try
            {
                // Forces the arrow cursor on the split container whenever any other cursor, or the
                // wait cursor, is applied to it.
                if (splitContainer.Cursor != Cursors.Arrow || splitContainer.UseWaitCursor)
                {
                    splitContainer.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this.FindForm(), 
                    "splitContainer_CursorChanged", ex, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Moves focus backwards through tree, log tree, right panel and back to the tree. The log
        /// tree is skipped when hidden, and the right panel is skipped when no displayer is set.
        /// </summary>
        private void moveToPreviousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView.Focused)
                {
                    if (pluginHost.LogTreeViewVisible)
                    {
                        pluginHost.LogTreeViewFocus();
                    }
                    else if (viewDisplayer != null)
                    {
                        // SelectNextControl with RightPanel as the start focuses the first tab
                        // stop inside it. The displayer is then asked to move to its next main
                        // container.
                        RightPanel.SelectNextControl(RightPanel, true, true, true, true);
                        viewDisplayer.MoveToNextMainContainer(true);
                    }
                }
                else if (RightPanel.ContainsFocus)
                {
                    // MoveToNextMainContainer(false) returns true when it moved focus within the
                    // displayer, so nothing more is needed. Otherwise focus falls back to the
                    // tree.
                    if (viewDisplayer != null && viewDisplayer.MoveToNextMainContainer(false))
                    {
                    }
                    else
                    {
                        treeView.Focus();
                    }
                }
                else
                {
                    // Focus is elsewhere, such as on the log tree, so the right panel is entered
                    // if a displayer exists, else the tree.
                    if (viewDisplayer != null)
                    {
                        RightPanel.SelectNextControl(RightPanel, true, true, true, true);
                        viewDisplayer.MoveToNextMainContainer(true);
                    }
                    else
                    {
                        treeView.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "MoveToPreviousPanel", ex, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Moves focus forwards. From the tree it goes to the right panel, or to the log tree when
        /// no displayer is set. Inside the panel the displayer advances its own containers first,
        /// then focus passes to the log tree if visible, then the tree. From anywhere else focus
        /// returns to the tree.
        /// </summary>
        private void moveToNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView.Focused)
                {
                    if (viewDisplayer != null)
                    {
                        RightPanel.SelectNextControl(RightPanel, true, true, true, true);
                    }
                    else if (pluginHost.LogTreeViewVisible)
                    {
                        pluginHost.LogTreeViewFocus();
                    }
                }
                else if (RightPanel.ContainsFocus)
                {
                    // An empty branch because a true result means the displayer already moved
                    // focus to its next container.
                    if (viewDisplayer != null && viewDisplayer.MoveToNextMainContainer(true))
                    {
                    }
                    else if (pluginHost.LogTreeViewVisible)
                    {
                        pluginHost.LogTreeViewFocus();
                    }
                    else
                    {
                        treeView.Focus();
                    }
                }
                else
                {
                    treeView.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "MoveToNextPanel", ex, GetConnectionDetails());
            }
        }

        #region Menus --------------------------------------------------------

        /// <summary>
        /// Builds a new context strip for the given nodes, and the caller owns and disposes it. The
        /// bound node is kept in Tag. Insert needs exactly one node, editing items need at least
        /// one, and debug items need one node with debug menus visible. An empty list yields a
        /// strip with no items.
        /// </summary>
        public ContextMenuStrip BuildContextMenuStrip(
            TreeViewNode boundNode, List<TreeNode> boundNodesList)
        {            
            // Every builder reads through this one transaction, which is disposed when the
            // finished strip is returned.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
            {
                ContextMenuStrip contextMenuStripLocal = new ContextMenuStrip();
                contextMenuStripLocal.Tag = boundNode;
                contextMenuStripLocal.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
                contextMenuStripLocal.Closed += new ToolStripDropDownClosedEventHandler(contextMenuStrip_Closed);
                contextMenuStripLocal.Disposed += new System.EventHandler(contextMenuStrip_Disposed);
                if (boundNodesList.Count == 1)
                {
                    contextMenuStripLocal.Items.Add(buildInsertMenu(
                        boundNode, true, transaction));
                }
                if (boundNodesList.Count > 0)
                {
                    contextMenuStripLocal.Items.Add(buildDeleteMenu(boundNodesList, transaction));
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());
                    contextMenuStripLocal.Items.Add(buildCutMenu(
                        boundNode, boundNodesList, transaction));
                    contextMenuStripLocal.Items.Add(buildCopyMenu(boundNode, boundNodesList));
                    contextMenuStripLocal.Items.Add(buildCopySubTreeMenu(boundNode, boundNodesList));
                    contextMenuStripLocal.Items.Add(buildPasteMenu(boundNode, boundNodesList, cutNodes));
                    contextMenuStripLocal.Items.Add(buildPrintingMenu(boundNodesList, transaction));
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());
                    contextMenuStripLocal.Items.Add(buildActionMenuItem(boundNodesList, transaction));
                    contextMenuStripLocal.Items.Add(buildUpdateMenuItem(boundNodesList, transaction));
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());
                    contextMenuStripLocal.Items.Add(buildRefreshMenu(boundNodesList));
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());                
                    contextMenuStripLocal.Items.Add(buildFindMenu(boundNodesList));
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());
                    contextMenuStripLocal.Items.Add(buildBackToEllipsisMenu(boundNodesList));
                }
                if (boundNodesList.Count == 1 && pluginHost.DebugMenusVisible)
                {
                    contextMenuStripLocal.Items.Add(new ToolStripSeparator());            
                    if (boundNode is VertexTreeViewNode)
                    {
                        contextMenuStripLocal.Items.Add(buildShowDebugViewMenu(boundNodesList));
                    }
                    // The ways item is offered for a vertex node whose Vertex is a
                    // RuleSetGuiVertex, or for an edge node whose NextVertex is one.
                    if ((boundNode is VertexTreeViewNode
                        && ((VertexTreeViewNode)boundNode).Vertex is RuleSetGuiVertex)
                        || ((boundNode is EdgeTreeViewNode
                        && ((EdgeTreeViewNode)boundNode).Edge.NextVertex is RuleSetGuiVertex)))
                    {
                        contextMenuStripLocal.Items.Add(buildShowWaysMenu(boundNodesList));
                    }
                    if (boundNode is VertexTreeViewNode)
                    {
                        contextMenuStripLocal.Items.Add(buildShowNodeGuid(boundNodesList));
                    }                    
                }
                return contextMenuStripLocal;
            }
        }

        

        /// <summary>
        /// Rebuilds the enabled state and drop-downs of the main menu and tool strip from the
        /// current selection. Menus are disposed first, so the drop-down AddRange calls below fill
        /// emptied lists rather than appending duplicates.
        /// </summary>
        public void BuildMenuAndToolStrips(TreeViewNode boundNode)
        {
            disposeMenus();
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
            {
                // A ToolStripItem can have only one owner, so the insert menu is built twice, once
                // for the main menu and once for the tool strip.
                ToolStripMenuItem insertDropDown = buildInsertMenu(boundNode, false, transaction);
                if (insertDropDown.DropDownItems.Count > 0)
                {
                    // Items are copied to a list before AddRange because adding them to another
                    // collection removes them from DropDownItems, which would break the
                    // enumeration.
                    List<ToolStripItem> tsmiList = new List<ToolStripItem>();
                    foreach (ToolStripItem tsmi in insertDropDown.DropDownItems)
                    {
                        tsmiList.Add(tsmi);
                    }
                    insertMenuItem.DropDownItems.AddRange(tsmiList.ToArray());
                    insertMenuItem.Enabled = true;
                }
                else if (insertDropDown.Enabled == false
                    || String.IsNullOrEmpty(insertDropDown.Text))
                {
                    insertMenuItem.DropDownItems.Clear();
                    insertMenuItem.Enabled = false;
                }
                else
                {
                    insertMenuItem.DropDownItems.Add(insertDropDown);
                    insertMenuItem.Enabled = true;
                }

                ToolStripMenuItem insertDropDown2 = buildInsertMenu(boundNode, false, transaction);
                if (insertDropDown2.DropDownItems.Count > 0)
                {
                    List<ToolStripItem> tsmiList = new List<ToolStripItem>();
                    foreach (ToolStripItem tsmi in insertDropDown2.DropDownItems)
                    {
                        tsmiList.Add(tsmi);
                    }
                    insertToolStripMenuItem.DropDownItems.AddRange(tsmiList.ToArray());
                    insertToolStripMenuItem.Enabled = true;
                }
                else if (insertDropDown.Enabled == false
                    || String.IsNullOrEmpty(insertDropDown.Text))
                {
                    insertToolStripMenuItem.DropDownItems.Clear();
                    insertToolStripMenuItem.Enabled = false;
                }
                else
                {
                    insertToolStripMenuItem.DropDownItems.Add(insertDropDown2);
                    insertToolStripMenuItem.Enabled = true;
                }

                // Delete is enabled when at least one selected node is deletable, checked within
                // the shared transaction.
                if (hasADeletableNode(treeView.SelectedNodes, transaction))
                {
                    deleteMenuItem.Enabled = true;
                    deleteToolStripMenuItem.Enabled = true;
                }
                else
                {
                    deleteMenuItem.Enabled = false;
                    deleteToolStripMenuItem.Enabled = false;
                }

                if (hasADeletableNode(treeView.SelectedNodes, transaction))
                {
                    deleteAllToolStripMenuItem.Enabled = true;
                }
                else
                {
                    deleteAllToolStripMenuItem.Enabled = false;
                }

                updateDebugMenus();

                refreshImportMenus();


                // Copy only needs a selection, but copying a subtree needs at least one selected
                // node that has children.
                if (treeView.SelectedNodes.Count > 0)
                {
                    copyMenuItem.Enabled = true;
                    copyToolStripMenuItem.Enabled = true;
                }
                else
                {
                    copyMenuItem.Enabled = false;
                    copyToolStripMenuItem.Enabled = false;
                }

                if (oneOfSelectedHasChildren(treeView.SelectedNodes))
                {
                    copySubTreeMenuItem.Enabled = true;
                    copySubTreeToolStripMenuItem.Enabled = true;
                }
                else
                {
                    copySubTreeMenuItem.Enabled = false;
                    copySubTreeToolStripMenuItem.Enabled = false;
                }
                // Cut enabling is decided by cutMenuShouldBeDisplayed. Paste state depends on both
                // the selection and the nodes currently marked as cut.
                if (cutMenuShouldBeDisplayed(treeView.SelectedNodes, transaction))
                {
                    cutMenuItem.Enabled = true;
                    cutToolStripMenuItem.Enabled = true;
                }
                else
                {
                    cutMenuItem.Enabled = false;
                    cutToolStripMenuItem.Enabled = false;
                }
                refreshPasteMenus(treeView.SelectedNodes, cutNodes);

                // Both drop-downs come from contextUpdateMenuManager and are enabled only when it
                // returned items. They stay empty whenever a selected Node resolves to more than
                // one SubVertex.
                List<ToolStripMenuItem> actionMenuToolStripMenuItems =
                    buildActionDropDownItems(treeView.SelectedNodes, transaction);
                actionsToolStripMenuItem.DropDownItems.AddRange(
                    actionMenuToolStripMenuItems.ToArray());
                if (actionsToolStripMenuItem.HasDropDownItems)
                {
                    actionsToolStripMenuItem.Enabled = true;
                }
                else
                {
                    actionsToolStripMenuItem.Enabled = false;
                }

                List<ToolStripMenuItem> updateMenuToolStripMenuItems =
                    buildUpdateDropDownItems(treeView.SelectedNodes, transaction);
                updateAttributesToolStripMenuItem.DropDownItems.AddRange(
                    updateMenuToolStripMenuItems.ToArray());
                if (updateAttributesToolStripMenuItem.HasDropDownItems)
                {
                    updateAttributesToolStripMenuItem.Enabled = true;
                }
                else
                {
                    updateAttributesToolStripMenuItem.Enabled = false;
                }
                // The grid can be shown for one vertex node that reports it can display a data
                // grid, for one edge node, or for any multiple selection. With no selection it
                // stays disabled.
                bool boolCanDisplaySomething = false;
                if (treeView.SelectedNodes.Count == 1)
                {
                    if (treeView.SelectedNodes[0] is VertexTreeViewNode)
                    {
                        boolCanDisplaySomething = ((VertexTreeViewNode)
                            treeView.SelectedNodes[0]).CanDisplayDataGrid(transaction);
                    }
                    else if (treeView.SelectedNodes[0] is EdgeTreeViewNode)
                    {
                        boolCanDisplaySomething = true;
                    }
                }
                else if (treeView.SelectedNodes.Count > 1)
                {
                    boolCanDisplaySomething = true;
                }
                showDataGridToolBarItem.Enabled = boolCanDisplaySomething;
                showDataGridMenuItem.Enabled = boolCanDisplaySomething;

                // Printing is enabled regardless of the selection.
                printMenuItem.Enabled = true;
                toolStripMenuItemFilePrint.Enabled = true;
            }
        }

        private Dictionary<Node, List<SubVertex>> getVerticesByNode(
            TreeNode selectedNode, BaseTransaction transaction)
        {
            // Wraps a single tree node in a one-item list so it is grouped the same way as a
            // multiple selection.
            return getVerticesByNode(new List<TreeNode>(new TreeNode[] { selectedNode }), transaction);
        }

        /// <summary>
        /// Groups the SubVertices of the selected tree nodes by the writable Node they act on.
        /// Every selected node must be a TreeViewNode, or the foreach cast throws. Edge nodes are
        /// read through a local read transaction and vertex nodes through the transaction passed
        /// in.
        /// </summary>
        private Dictionary<Node, List<SubVertex>> getVerticesByNode(
            List<TreeNode> selectedNodes, BaseTransaction transaction)
        {
            Dictionary<Node, List<SubVertex>> verticesByNode = new Dictionary<Node, List<SubVertex>>();

            using (ReadableUsableTransaction readTransaction = new ReadableUsableTransaction(NodeSet))
            {
                foreach (TreeViewNode vertexTreeViewNode in selectedNodes)
                {
                    if (vertexTreeViewNode is EdgeTreeViewNode)
                    {
                        // An edge node contributes its NextVertex's SubVertex to each writable
                        // Node it yields, so one edge can add entries under several Nodes.
                        foreach (Node currentNode in
                            ((EdgeTreeViewNode)vertexTreeViewNode).GetWritableNodes(readTransaction))
                        {
                            if (!verticesByNode.ContainsKey(currentNode))
                            {
                                verticesByNode.Add(currentNode, new List<SubVertex>());
                            }
                            verticesByNode[currentNode].Add(
                                ((EdgeTreeViewNode)vertexTreeViewNode).Edge.NextVertex.SubVertex);
                        }
                    }
                    else if (vertexTreeViewNode is VertexTreeViewNode)
                    {
                        VertexTreeViewNode currentVertexTreeViewNode = (VertexTreeViewNode)vertexTreeViewNode;
                        // The Node is resolved through the vertex's core SubVertex, falling back
                        // to the tree node's own Node when GetNode returns null. The vertex's own
                        // SubVertex, not the core one, is recorded.
                        SubVertex coreSubVertex = currentVertexTreeViewNode.Vertex.SubVertex.GetCoreVertex();
                        Node currentNode = coreSubVertex.GetNode(
                            currentVertexTreeViewNode.Node, false, transaction);
                        currentNode = currentNode ?? currentVertexTreeViewNode.Node;
                        // Selecting two tree nodes that resolve to the same Node adds two entries
                        // to that Node's list.
                        if (verticesByNode.ContainsKey(currentNode) == false)
                        {
                            verticesByNode.Add(currentNode, new List<SubVertex>());
                        }
                        verticesByNode[currentNode].Add(
                            currentVertexTreeViewNode.Vertex.SubVertex);
                    }
                }
            }

            return verticesByNode;
        }


        /// <summary>
        /// Reduces the grouping to one SubVertex per Node. If any Node has a count other than one,
        /// for example two selected tree nodes resolving to the same Node, the whole result is
        /// empty and no action or update items are offered.
        /// </summary>
        private Dictionary<Node, SubVertex> getSelectedNodesAndVertices(
            List<TreeNode> selectedNodes, BaseTransaction transaction)
        {
            Dictionary<Node, SubVertex> selectedNodesByVertex = new Dictionary<Node,SubVertex>();

            Dictionary<Node, List<SubVertex>> verticesByNode =
                getVerticesByNode(selectedNodes, transaction);
            foreach (Node node in verticesByNode.Keys)
            {
                if (verticesByNode[node].Count != 1)
                {
                    // we don't have only one SubVertex per node we can't make an action
                    return new Dictionary<Node, SubVertex>();
                }
                selectedNodesByVertex.Add(node, verticesByNode[node][0]);
            }

            return selectedNodesByVertex;
        }

        /// <summary>
        /// Hands the one-SubVertex-per-Node mapping to the menu manager. An empty mapping gives no
        /// action items.
        /// </summary>
        private List<ToolStripMenuItem> buildActionDropDownItems(
            List<TreeNode> selectedNodes, BaseTransaction transaction)
        {
            return contextUpdateMenuManager.BuildActionDropDownItems(
                getSelectedNodesAndVertices(selectedNodes, transaction), transaction);
        }

        /// <summary>
        /// Same mapping as for actions, but the manager builds attribute update items from it.
        /// </summary>
        private List<ToolStripMenuItem> buildUpdateDropDownItems(
            List<TreeNode> selectedNodes, BaseTransaction transaction)
        {
            return contextUpdateMenuManager.BuildUpdateDropDownItems(
                getSelectedNodesAndVertices(selectedNodes, transaction), transaction);
        }
        #endregion
    }
}
