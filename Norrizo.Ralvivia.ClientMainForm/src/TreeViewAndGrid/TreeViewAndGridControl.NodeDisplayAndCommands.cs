/*
 * Finds and shows nodes in the tree, runs pattern searches, and handles the control's menu
 * commands. DisplayNode first tries a search guided by a start vertex across the root tree nodes.
 * If that finds nothing, it queues a deferred search that tries the selected subtree, then every
 * root. The pattern search spends a shared result budget across the roots and reports the outcome
 * through the TooManyResults and FindEnd events. Menu handlers act on the active connection
 * (saving, reconnecting, password change) and keep paired menu items enabled or checked together.
 * Other handlers compute node lists for deletion, swap the displayer shown in the right panel, and
 * tear the control down when its connection is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using ExternalFunctions;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Node = Norrizo.Ralvivia.Data.Node;
using WritableNode = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.Data.HeapNode;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using OnlyNode = Norrizo.Ralvivia.Data.OnlyNode;
using TreeNode = System.Windows.Forms.TreeNode;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer
    {
        #region INodeDisplayer Members
        /// <summary>
        /// Displays a current node.
        /// </summary>
        /// <param name="guid">The one of the node to display.</param>
        public void DisplayNode(Guid guid, IGuiVertex startVertex)
        {
            // One timer spans the whole call; each TraceAndLog below logs the time reached at that
            // stage under its own label.
            PerfWatcher perfWatcher = new PerfWatcher();

            // A single read transaction covers the node lookup and the vertex-guided search, so
            // both see the same state of the node set.
            using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(NodeSet))
            {
                Node nodeToDisplay = null;

                try
                {
                    // FindNode signalling an ArgumentException is turned into an
                    // ApplicationErrorException keyed "ErrorDisplayingNode", so callers see an
                    // application error instead of an argument error.
                    nodeToDisplay = NodeSet.FindNode(guid, readingTransaction);
                }
                catch (ArgumentException)
                {
                    throw new ApplicationErrorException("ErrorDisplayingNode");
                }
                perfWatcher.TraceAndLog("DisplayNode.FindNode()");

                // The vertex-guided search runs only when a start vertex is given; with a null
                // vertex the method goes straight to the deferred fallback search.
                if (startVertex != null)
                {
                    try
                    {
                        // The wait cursor is reset to the default in the finally block, even when
                        // a Find call throws or the method returns early.
                        Cursor.Current = Cursors.WaitCursor;

                        TreeViewNodePath result = null;

                        // The roots are tried in tree order, and the loop stops at the first root
                        // whose Find returns a path, so later roots are never searched.
                        foreach (TreeViewNode node in TreeView.Nodes)
                        {
                            PerfWatcher perfWatcherLoop = new PerfWatcher();

                            try
                            {
                                result = node.Find(startVertex, nodeToDisplay, readingTransaction);

                                if (result != null)
                                {
                                    break;
                                }
                            }
                            finally
                            {
                                // In the finally block, so the time for each root is logged under
                                // that root's text even when its Find throws.
                                perfWatcherLoop.TraceAndLog("DisplayNode.FindByVertex(" + node.Text + ")");
                            }
                        }
                        perfWatcher.TraceAndLog("DisplayNode.FindByVertex()");

                        // A path found here is displayed at once, and the return skips the
                        // deferred fallback search below.
                        if (result != null)
                        {
                            (this as INodeDisplayer).DisplayNode(result);
                            perfWatcher.TraceAndLog("DisplayNode.DisplayNode()");
                            
                            return;
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                // The fallback search runs after DisplayNode returns, so the using block has
                // already disposed readingTransaction by then; the deferred call opens its own
                // transaction.
                BeginInvoke(new MethodInvoker(
                    delegate
                    {
                        // The deferred search needs its own read transaction and disposes it when
                        // displayNode finishes.
                        using (ReadableUsableTransaction deferredTransaction = new ReadableUsableTransaction(NodeSet))
                        {
                            displayNode(nodeToDisplay, deferredTransaction);
                        }
                    }
                ));
            }
        }

        private void displayNode(Node nodeToDisplay, ReadableUsableTransaction readingTransaction)
        {
            // The busy form stays open for the whole search, and the using block closes it on
            // every exit, including the early return.
            using (BusyForm busyForm = new BusyForm(pluginHost.OwnerForm, String.Format(Internationalization.Properties.Resources.ClientDisplayingNodeMessage, nodeToDisplay.ToString(readingTransaction)), Properties.Resources.Find, LogTools.LogLevel.Normal))
            {
                // The subtree of the current selection is searched first, for at most one path,
                // before the whole tree is searched.
                if (TreeView.SelectedNode != null)
                {
                    // The selected node is cast with 'as', so a selection that is not a
                    // TreeViewNode gives null here.
                    List<TreeViewNodePath> pathList = (TreeView.SelectedNode as TreeViewNode).Find(nodeToDisplay, 1, readingTransaction);
                    if (pathList.Count != 0)
                    {
                        (this as INodeDisplayer).DisplayNode(pathList[0]);
                        // A hit under the selection ends the search without scanning the roots.
                        return;
                    }
                }

                // Copies the roots into a list because the Find overload below takes a
                // List<TreeNode>.
                List<TreeNode> startNodes = new List<TreeNode>();
                foreach (TreeNode node in TreeView.Nodes)
                {
                    startNodes.Add(node);
                }

                // If no root yields a path, nothing is displayed and no message is shown; the busy
                // form just closes.
                List<TreeViewNodePath> pathsFound = this.Find(startNodes, nodeToDisplay, 1, readingTransaction);
                if (pathsFound.Count != 0)
                {
                    (this as INodeDisplayer).DisplayNode(pathsFound[0]);
                }
            }
        }

        /// <summary>
        /// Gathers paths to a given node from each start node in turn, adding every path a start
        /// node returns to the result. It stops once a start node's paths reach the remaining
        /// budget.
        /// </summary>
        public List<TreeViewNodePath> Find(List<TreeNode> startNodes, Node node, int maxResults, BaseTransaction transaction)
        {
            int maxNumberLeft = maxResults;

            List<TreeViewNodePath> result = new List<TreeViewNodePath>();

            // foreach casts each element to TreeViewNode, so every start node must be a
            // TreeViewNode or an InvalidCastException is thrown.
            foreach (TreeViewNode treeViewNode in startNodes)
            {
                List<TreeViewNodePath> pathsFound = treeViewNode.Find(node, 1, transaction);

                result.AddRange(pathsFound);

                // Example with maxResults 1: a first root returning 0 paths leaves the budget at
                // 1; a second root returning 1 path meets it, and the loop ends.
                if (pathsFound.Count >= maxNumberLeft)
                {
                    break;
                }

                // Budget left for the next start node after subtracting this node's hits.
                maxNumberLeft -= pathsFound.Count;
            }

            return result;
        }

        /// <summary>
        /// Determines whether it is possible to display a node.
        /// </summary>
        /// <param name="nodeToDisplay">The node to display.</param>
        /// <returns>True if the node is displayable; false otherwise.</returns>
        public bool IsNodeDisplayable(Node nodeToDisplay)
        {
            // Checks whether a node is displayable by searching every root for a single path, in
            // its own read transaction, without changing the selection.
            List<TreeNode> startNodes = new List<TreeNode>();
            foreach (TreeNode node in TreeView.Nodes)
                startNodes.Add(node);

            using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(NodeSet))
            {
                List<TreeViewNodePath> pathList = Find(startNodes, nodeToDisplay, 1, readingTransaction);

                return (pathList.Count != 0);
            }
        }

        /// <summary>
        /// Runs a text search over the start nodes and returns nothing. Each start node's Find
        /// reports how many hits it found, and the total is limited by maxResults. Listeners learn
        /// the outcome through TooManyResults and FindEnd.
        /// </summary>
        public void Find(List<TreeNode> startNodes, string pattern, bool caseSensitive, bool lookInLabels, bool lookInKeys, bool lookInfields, int maxResults)
        {
            int maxNumberLeft = maxResults;
            bool hasBeenTruncated = false;

            // The same TreeViewNode cast applies as in the node-path overload: every start node
            // must be a TreeViewNode.
            foreach (TreeViewNode treeViewNode in startNodes)
            {
                // Each start node gets only the budget still left. With maxResults 100, a first
                // root finding 40 passes 60 to the next root.
                int numberFound = treeViewNode.Find(pattern, caseSensitive, lookInLabels, lookInKeys, lookInfields, maxNumberLeft);

                // Reaching the remaining budget is treated as truncation even if the count matched
                // exactly, so TooManyResults can fire when exactly maxResults hits exist.
                if (numberFound >= maxNumberLeft)
                {
                    hasBeenTruncated = true;
                    break;
                }

                maxNumberLeft -= numberFound;
            }

            // TooManyResults, when raised, is always raised before FindEnd, so
            // listeners see the truncation notice first.
            if (hasBeenTruncated)
            {
                if (TooManyResults != null)
                {
                    TooManyResults(this, EventArgs.Empty);
                }
            }
            // FindEnd is raised after every search, including one that found nothing.
            if (FindEnd != null)
            {
                FindEnd(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises ResultFound with the given path and icon, and does nothing when there are no
        /// subscribers.
        /// </summary>
        public void SendResultFound(TreeViewNodePath path, Icon icon)
        {
            if (ResultFound != null)
            {
                ResultFound(this, path, icon); 
            }
        }
        #endregion

        #region ToolStripMenu Events
        private void connectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the object returned by Clone has its role cleared.
                // ActiveConnection.ServerDescription itself is not assigned to, and the clone is
                // passed to ConnectAs.
                ServerDescription serverDescriptionWithoutRole = (ServerDescription)ActiveConnection.ServerDescription.Clone();
                serverDescriptionWithoutRole.RolePkString = null;
                pluginHost.ConnectAs(ActiveConnection, serverDescriptionWithoutRole, false);
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.ConnectionFailedTitle, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving applies only to a LocalConnection; for any other connection type the
                // command does nothing and shows no message.
                if (ActiveConnection is LocalConnection)
                {
                    ((LocalConnection)ActiveConnection).LocalServer.Save(true);
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.SavingFailedTitle, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveConnection is LocalConnection)
                {
                    ((LocalConnection)ActiveConnection).LocalServer.SaveAsFile(true);
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.SavingFailedTitle, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void saveInDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveConnection is LocalConnection)
                {
                    ((LocalConnection)ActiveConnection).LocalServer.SaveInDatabase();
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.SavingFailedTitle, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void saveBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveConnection is LocalConnection)
                {
                    // The backup is written only when the dialog closes with OK, using the
                    // SaveBeforeChanges and Comment values entered in it.
                    if (backupForm.ShowDialog(pluginHost.OwnerForm) == DialogResult.OK)
                    {
                        ((LocalConnection)ActiveConnection).LocalServer.SaveBackup(backupForm.SaveBeforeChanges, backupForm.Comment);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.SavingFailedTitle, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                treeView.CollapseAll();
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, Internationalization.Properties.Resources.CollapsingAllFailed, ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void addAsFavoriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds the control's serverDescription field as a favorite, not the description
                // read from ActiveConnection.
                pluginHost.AddFavorite(serverDescription);
            }
            catch (Exception ex)
            {
                MessageForm.Show(
                    pluginHost.OwnerForm,
                    Internationalization.Properties.Resources.AddingAsFavoriteFailed,
                    ex,
                    null, null,
                    GetConnectionDetails(), WritableNodeSet.NodeSet, this); 
            }
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<TreeNode> startNodes = new List<TreeNode>();
                foreach (TreeNode node in TreeView.Nodes)
                {
                    startNodes.Add(node);
                }

                // The search starts from all root nodes, whatever the current selection.
                find(startNodes);
            }
            catch (Exception ex)
            {
                MessageForm.Show(
                    pluginHost.OwnerForm,
                    Internationalization.Properties.Resources.FindFailed,
                    ex,
                    null, null,
                    GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares the menu-bar handler, so both entry points behave the same and report errors
            // the same way.
            findMenuItem_Click(sender, e);
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Password change applies only to a NetworkConnection, through its access proxy;
                // for other connection types nothing happens.
                if (ActiveConnection is NetworkConnection)
                {
                    AccessProxy accessProxy = ((NetworkConnection)ActiveConnection).AccessProxy;

                    ChangePasswordForm changePasswordForm = new ChangePasswordForm(accessProxy.AccessLogin);

                    DialogResult dialogResult = changePasswordForm.ShowDialog(this);

                    if (dialogResult == DialogResult.OK)
                    {
                        // This inner handler reports a failed password change with the login named
                        // in the body. The outer handler covers errors raised before the change is
                        // attempted.
                        try
                        {
                            accessProxy.SecureChangePassword(changePasswordForm.Login, changePasswordForm.OldPassword, changePasswordForm.NewPassword);

                            // The success message is owned by the form that contains this control,
                            // not by the plugin host's owner form.
                            MessageForm.Show(this.FindForm(),
                                Internationalization.Properties.Resources.PasswordChangedSuccessfullyTitle,
                                String.Format(Internationalization.Properties.Resources.PasswordChangedSuccessfullyBody, accessProxy.AccessLogin),
                                MessageFormLevel.Information);

                        }
                        catch (Exception exception)
                        {
                            MessageForm.Show(pluginHost.OwnerForm,
                                Internationalization.Properties.Resources.ChangePasswordErrorTitle,
                                exception,
                                String.Format(Internationalization.Properties.Resources.ChangePasswordErrorBody, accessProxy.AccessLogin),
                                null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(pluginHost.OwnerForm,
                    Internationalization.Properties.Resources.ChangePasswordErrorTitle,
                    exception,
                    null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void changeDisplayModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the check state in code, then applies it, so this command acts as a toggle
                // for the grid mode.
                gridModeMenuItem.Checked = !gridModeMenuItem.Checked;

                resetGridDisplayMode();
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "changeDisplayModeToolStripMenuItem_Click", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void gridModeMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Applies the current check state of gridModeMenuItem without changing it.
                resetGridDisplayMode();
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "gridModeMenuItem_Click", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        private void resetGridDisplayMode()
        {
            // Checked means the grid is shown in tab-control mode; unchecked means group-box mode.
            if (gridModeMenuItem.Checked)
            {
                GridDisplayingMode = GridDisplayingMode.TabControl;
            }
            else
            {
                GridDisplayingMode = GridDisplayingMode.GroupBox;
            }

            // Copies the state to the second menu item so both stay in step.
            changeDisplayedModeOfPropertyGridToolStripMenuItem.Checked = gridModeMenuItem.Checked;

            // The check state is saved to user settings at once, so the chosen mode persists even
            // if the application does not close normally.
            Properties.Settings.Default.GridInTabMode = gridModeMenuItem.CheckState;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Menus Refreshing

        /// <summary>
        /// Refresh the status of actions menus which are paste controlled.
        /// </summary>
        private void refreshPasteMenus(List<TreeNode> boundNodes, List<TreeNode> cutNodes)
        {
            // pasteMenuItem
            if (pasteMenuShouldBeDisplayed(boundNodes, cutNodes))
            {
                pasteMenuItem.Enabled = true;
                pasteToolStripMenuItem.Enabled = true;
            }
            else
            {
                pasteMenuItem.Enabled = false;
                pasteToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Allows to refresh the paste menues conditions.
        /// </summary>
        private bool pasteMenuShouldBeDisplayed(List<TreeNode> boundNodes, List<TreeNode> cutNodes)
        {
            // With text on the clipboard, paste needs exactly one bound node or bound nodes that
            // share a parent. Pending cut nodes are not considered in this case.
            if (Clipboard.ContainsText())
            {
                if (boundNodes.Count == 1 || ExtendedTreeView.NodesHaveSameParent(boundNodes))
                {
                    return true;
                }
            }
            else
            {
                // Without clipboard text, paste is offered only when some nodes have been cut.
                if (cutNodes.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Allows to refresh the cut menues conditions.
        /// </summary>
        private bool cutMenuShouldBeDisplayed(List<TreeNode> boundNodes, BaseTransaction transaction)
        {
            // The count check comes first, so hasADeletableNode is never called with an empty
            // list.
            if (boundNodes.Count > 0 && hasADeletableNode(boundNodes, transaction))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refresh the status of actions menus which are import controlled.
        /// </summary>
        private void refreshImportMenus()
        {
            // Import is offered exactly when the clipboard holds text; both import menu items are
            // kept in step.
            if (Clipboard.ContainsText())
            {
                importMenuItem.Enabled = true;
                importtoolStripMenuItem.Enabled = true;
            }
            else
            {
                importMenuItem.Enabled = false;
                importtoolStripMenuItem.Enabled = false;
            }
        }

        #endregion
      
        #region Display Utils
        public void DisableAllToolStripMenus()
        {
            // Each command has a menu-bar item and a tool-strip item, and both are disabled
            // together.
            insertMenuItem.Enabled = false;
            insertToolStripMenuItem.Enabled = false;

            deleteMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            deleteAllToolStripMenuItem.Enabled = false;

            cutMenuItem.Enabled = false;
            cutToolStripMenuItem.Enabled = false;

            copyMenuItem.Enabled = false;
            copyToolStripMenuItem.Enabled = false;

            copySubTreeMenuItem.Enabled = false;
            copySubTreeToolStripMenuItem.Enabled = false;

            actionsToolStripMenuItem.Enabled = false;

            showDataGridToolBarItem.Enabled = false;
            showDataGridMenuItem.Enabled = false;

            printMenuItem.Enabled = false;
            toolStripMenuItemFilePrint.Enabled = false;

            // A displayer showing the data grid is also removed from the right panel, since its
            // command is now disabled.
            if ((ViewDisplayer is ShowDataGridDisplayer))
                ClearViewDisplayer();
        }   

        /// <summary>
        /// Refresh the title and the menus when the source file changes.
        /// </summary>
        private void LocalServer_SourceURIChanged(object sender, EventArgs e)
        {
            // Refreshes the connection status first, then the file menus.
            updateActiveConnectionStatusMenuItem();

            updateFileMenus();
        }

        private void disposeMenus()
        {
            // Empties and disposes the dynamically filled drop-downs of these four menus; the
            // top-level items stay in place.
            disposeSubMenus(actionsToolStripMenuItem);
            disposeSubMenus(updateAttributesToolStripMenuItem);
            disposeSubMenus(insertToolStripMenuItem);
            disposeSubMenus(insertMenuItem);
        }

        private void disposeSubMenus(ToolStripDropDownItem itemToDispose)
        {
            // Items are collected first and disposed after the loop. Disposing a ToolStripItem
            // removes it from its owner's item collection, and doing that inside the foreach would
            // change the collection being enumerated.
            List<IDisposable> disposableItems = new List<IDisposable>();

            // foreach casts each drop-down entry to ToolStripDropDownItem, so every sub-item must
            // be one or an InvalidCastException is thrown.
            foreach (ToolStripDropDownItem subItems in itemToDispose.DropDownItems)
            {
                // The Tag is cleared and the children are emptied before the parent item is
                // disposed, so nested drop-downs are torn down depth first.
                subItems.Tag = null;

                disposeSubMenus(subItems);

                disposableItems.Add(subItems);
            }

            foreach (IDisposable disposeItem in disposableItems)
            {
                disposeItem.Dispose();
            }

            // Clears whatever is left in the collection, leaving the menu empty for the next fill.
            itemToDispose.DropDownItems.Clear();
        }

        #endregion // Display utils

        #region Print

        // Event handler to printing button
        private void printMenuItem_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Prints the tree view's current selection.
                showPrintForm(TreeView.SelectedNodes);
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "printMenuItem_ButtonClick", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        // Event handler to print options menu
        private void printingOptionsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection, or a first selected node that is not a vertex node, the
                // options form opens for the connection only; otherwise it opens for that first
                // vertex node.
                if (selectedNodes.Count == 0 || !(selectedNodes[0] is VertexTreeViewNode))
                {
                    new PrintingOptionsForm(ActiveConnection).ShowDialog(this.FindForm());
                }
                else
                {
                    new PrintingOptionsForm(ActiveConnection, (VertexTreeViewNode)selectedNodes[0]).ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "printingOptionsMenuItem_Click", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        // Event handler to print menu
        private void toolStripMenuItemFilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                showPrintForm(TreeView.SelectedNodes);
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "toolStripMenuItemFilePrint_Click", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }
        #endregion

        #region ShowDataGrid

        private void showDataGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the data grid for the current selection of this control.
                ShowDataGridDisplayer.ShowDataGridForSelection(this);
            }
            catch (Exception ex)
            {
                MessageForm.Show(pluginHost.OwnerForm, "showDataGrid_Click", ex, null, null, GetConnectionDetails(), WritableNodeSet.NodeSet, this);
            }
        }

        #endregion

        #region Delete nodes

        /// <summary>
        /// SelectedOnly collects the nodes mapped to each bound tree node; AllNodes collects every
        /// accessible node under each bound vertex or edge node.
        /// </summary>
        private enum deleteMode { SelectedOnly, AllNodes }

        /// <summary>
        /// Gets the confirmation to delete the nodes chosen in the selected view.
        /// </summary>
        private bool confirmDeletionAction(List<TreeNode> boundNodes, deleteMode computeMode, out List<Node> nodesToDelete)
        {
            // The out list is filled before confirmation, so the caller gets it whether or not the
            // user confirms.
            nodesToDelete = new List<Node>();

            using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(NodeSet))
            {
                foreach (List<Node> oneTreeToDelete in getNodesToBeDeleted(boundNodes, computeMode, readingTransaction))
                {
                    nodesToDelete.AddRange(oneTreeToDelete);
                }
            }

            // The read transaction is already closed here, so no transaction stays open while the
            // confirmation dialog is shown.
            return ViewDisplayerManager.ConfirmDeletionAction(nodesToDelete, WritableNodeSet, WRoleNode, GenericIconManager, NodeLabelBaptizer, this, pluginHost.OwnerForm);
        }

        private List<List<Node>> getNodesToBeDeleted(List<TreeNode> boundNodes, deleteMode computeMode, BaseTransaction transaction)
        {
            List<List<Node>> result = new List<List<Node>>();

            // Returns one list per bound tree node, in the same order as boundNodes; a bound node
            // that yields nothing still contributes an empty list.
            if (computeMode == deleteMode.SelectedOnly)
            {
                foreach (TreeNode node in boundNodes)
                {
                    List<Node> subResult = new List<Node>();

                    // The keys of the vertex map are WritableNode wrappers; their Node_ values are
                    // the nodes collected.
                    foreach (WritableNode nodeToBeDeleted in getVerticesByNode(node, transaction).Keys)
                    {
                        subResult.Add(nodeToBeDeleted.Node_);
                    }

                    result.Add(subResult);
                }
            }
            else if (computeMode == deleteMode.AllNodes)
            {
                // foreach casts each bound node to TreeViewNode, which this mode requires.
                foreach (TreeViewNode node in boundNodes)
                {
                    List<Node> nodes = new List<Node>();

                    // For an edge node, the nodes of its child vertex nodes are gathered; any
                    // other node type yields an empty list.
                    if (node is EdgeTreeViewNode)
                    {
                        // Walks the direct child vertex nodes through NextNode. The walk stops at
                        // the first child that is not a VertexTreeViewNode, because 'as' returns
                        // null there.
                        for (VertexTreeViewNode vertexNode = node.FirstNode as VertexTreeViewNode; vertexNode != null; vertexNode = vertexNode.NextNode as VertexTreeViewNode)
                        {
                            foreach (Node nodeToBeDeleted in vertexNode.Vertex.GetAccessibleNode(WRoleNode, transaction))
                            {
                                // HeapNode instances, and OnlyNode instances whose kind is
                                // mandatory, are left out of the deletion list.
                                if (nodeToBeDeleted is HeapNode || (nodeToBeDeleted is OnlyNode && ((OnlyKind)nodeToBeDeleted.GetKind(transaction)).GetIsMandatory(transaction)))
                                {
                                    continue;
                                }
                                
                                // Duplicates are removed only within one bound node's list, so the
                                // same node can appear in the lists of two bound nodes. Contains
                                // scans the list, so this check costs linear time per node.
                                if (!nodes.Contains(nodeToBeDeleted))
                                {
                                    nodes.Add(nodeToBeDeleted);
                                }
                            }
                        }
                    }
                    else if (node is VertexTreeViewNode)
                    {
                        // A single vertex node contributes its own accessible nodes, under the
                        // same exclusions and de-duplication as the edge case.
                        foreach (Node nodeToBeDeleted in (node as VertexTreeViewNode).Vertex.GetAccessibleNode(WRoleNode, transaction))
                        {
                            if (nodeToBeDeleted is HeapNode || (nodeToBeDeleted is OnlyNode && ((OnlyKind)nodeToBeDeleted.GetKind(transaction)).GetIsMandatory(transaction)))
                            {
                                continue;
                            }

                            if (!nodes.Contains(nodeToBeDeleted))
                            {
                                nodes.Add(nodeToBeDeleted);
                            }
                        }
                    }

                    // Each bound node adds a list even when it is neither an edge node nor a
                    // vertex node; in that case the list is empty.
                    result.Add(nodes);
                }
            }

            return result;
        }
        #endregion

        #region Change ViewDisplayer
        /// <summary>
        /// Dispose the current view displayer.
        /// </summary>
        public void DisposeViewDisplayer()
        {
            // Disposes the current displayer and sets the property to null; when there is none, it
            // does nothing.
            if (viewDisplayer != null)
            {
                ViewDisplayer.Dispose();
                ViewDisplayer = null;
            }
        }

        /// <summary>
        /// Clears the view displayer.
        /// </summary>
        public void ClearViewDisplayer()
        {
            ChangeViewDisplayer(null);
        }

        /// <summary>
        /// Change the view displayer
        /// </summary>
        public void ChangeViewDisplayer(IViewDisplayer newViewDisplayer)
        {
            // Passing the instance already shown does nothing. Interface references compare by
            // identity, so an equal but different displayer still takes the full path.
            if (viewDisplayer == newViewDisplayer)
                return;

            try
            {
                // The control is refreshed so the wait cursor shows before the slow work starts;
                // the finally block restores the default cursor.
                Cursor = Cursors.WaitCursor;
                this.Refresh();

                // A data-grid displayer has its bands made visible, and a property-grid displayer
                // enables the structure menu only when debug menus are visible.
                if (newViewDisplayer is DsetaDataGrid)
                {
                    ((DsetaDataGrid)newViewDisplayer).BandsVisible = true;
                }
                else if (newViewDisplayer is DsetaPropertyGrid)
                {
                    menuItemShowStructure.Enabled = pluginHost.DebugMenusVisible;
                }

                // Clear the clientPanel
                RightPanel.Controls.Clear();

                // Dispose the current displayer if  it has no Cache.
                if (viewDisplayer != null && !viewDisplayer.HasCache)
                {
                    // A displayer with a cache is only detached from the panel and kept alive, so
                    // it can be shown again later; a displayer without a cache is disposed.
                    viewDisplayer.Dispose();

                    viewDisplayer = null;
                }

                // Fill the clientPanel
                if (newViewDisplayer != null)
                {

                    // The displayer's control is added to the emptied panel and given the panel's
                    // width. A null displayer leaves the panel empty.
                    RightPanel.Controls.Add((Control)newViewDisplayer.GetControl());
                    ((Control)newViewDisplayer.GetControl()).Width = RightPanel.Width;
                }

                // The field is updated even when the new displayer is null, which is how
                // ClearViewDisplayer empties the view.
                viewDisplayer = newViewDisplayer;

                if (viewDisplayer != null)
                {
                    viewDisplayer.ChangeGridMode(gridDisplayingMode);

                    // Registers for the displayer's Disposed event so the field is set to null if
                    // the displayer is disposed elsewhere.
                    eventsManager.Register(viewDisplayer, "Disposed", new EventHandler(viewDisplayer_Disposed));
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown, so a failed switch can leave
                // the panel cleared.
                MessageForm.Show(pluginHost.OwnerForm, "ChangeViewDisplayer", ex, this.GetConnectionDetails());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        void viewDisplayer_Disposed(object sender, EventArgs e)
        {
            // Drops the reference once a displayer reports it has been disposed.
            viewDisplayer = null;
        }
        #endregion

        private void activeConnection_Disposed(object sender, EventArgs e)
        {
            try
            {
                // A control that is already disposed ignores the notice.
                if (!this.IsDisposed)
                {
                    if (WRoleNode != null)
                    {
                        // The warning naming the contributor is logged only when WRoleNode is set.
                        Norrizo.Tools.Common.Log.Warning(string.Format("The TabPage of \"{0}\" closed because its connection is not available any more.", WRoleNode.Contributor.ToString()));
                    }

                    // Listeners get the closing notice, but the Cancel value of the arguments is
                    // not read, so disposal follows regardless.
                    OnClosing(new CancelEventArgs());

                    // The connection can be disposed on another thread, so Dispose is marshalled
                    // to the control's thread through Invoke when required.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(Dispose));
                    }
                    else
                    {
                        Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged as code errors and not shown in a message form.
                Tools.Common.Log.CodeError(ex);
            }
        }
	}
}
