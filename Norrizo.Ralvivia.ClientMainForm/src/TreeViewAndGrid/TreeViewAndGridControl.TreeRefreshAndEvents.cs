/*
 * Keeps a tree explorer in step with its data by choosing between refreshing the existing nodes
 * and rebuilding the whole tree. The refresh timer drives a debounced check that starts that work.
 * Connection and theme events only clear validity flags (labels, styles, icons, ways, IsValid), so
 * a later pass does the actual work. A rebuild discards the nodes and builds them again from the
 * way's start vertex inside a read transaction, saving the selection as node-text paths and
 * restoring it afterwards. A refresh updates the existing nodes in place and, after a collapse,
 * reclaims unused icons. Tree events handle lazy loading on expand, preloads that finish on
 * another thread, pending property-grid edits before a selection change, and the browse history,
 * and they queue GUI work with Invoke or BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

using System.Windows.Forms;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using ExternalFunctions;

using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Communication;
using GuiVertex = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer
    {
        #region Internal methods
        /// <summary>
        /// Acts only once newRefreshLevel has stayed the same across two calls, so a burst of node
        /// changes produces one refresh instead of many. Example: the first tick sees new=3 and
        /// old=0, copies 3 into old and waits; the next tick sees both at 3, resets both to 0 and
        /// schedules the work. If new became 5 in between, the second tick copies 5 and waits one
        /// more tick.
        /// </summary>
        public void RefreshOrRebuildIfNecessary()
        {
            // The comparison and the reset of the level fields happen under a lock on the control,
            // so a concurrent caller never sees them half reset.
            lock (this)
            {
                // While frozen, the levels are left untouched, so a pending refresh still runs on
                // a pass after the last UnfreezeRefresh.
                if (freezeLevel != 0) // freeze level is greater than 0
                    return;

                // Zero means no change has been signalled since the last scheduled pass.
                if (newRefreshLevel != 0)
                {
                    if (oldRefreshLevel == newRefreshLevel) // refresh/rebuild is needed
                    {
                        // To avoid deadlock between DataExplorer and ActiveConnection_SizesChanged:
                        // DataExplorer lock TreeView, ActiveConnection_SizesChanged lock TreeView
                        // So use BeginInvoke to relieve GuiClientMainForm trees which use locks.

                        newRefreshLevel = oldRefreshLevel = 0;
                        // The flags are cleared before the work is queued, so changes that arrive
                        // while it runs raise the levels again and are picked up by a later pass.
                        invalidatedTreeview = false;

                        // BeginInvoke needs a live window handle. Without one nothing is
                        // scheduled, and because the levels were already zeroed this request is
                        // not retried.
                        if (IsHandleCreated && !IsDisposed)
                        {
                            // The window title is pushed only while this tab is the selected one;
                            // otherwise invalidatedWindowTitle stays set for a later pass.
                            if (invalidatedWindowTitle && pluginHost.IsSelected(this))
                            {
                                pluginHost.UpdateWindowTitle(windowTitle);
                                invalidatedWindowTitle = false;
                            }

                            // BeginInvoke only queues the work on the GUI thread, so the lock is
                            // released before rebuildTreeView or refreshTreeView runs and takes
                            // its own transactions.
                            if (RebuildNeeded)
                            {
                                BeginInvoke(new MethodInvoker(rebuildTreeView));
                            }
                            else
                            {
                                BeginInvoke(new MethodInvoker(refreshTreeView));
                            }
                        }
                    }
                    else // wait until tree refresh becomes stable, and stop doing tree refresh on each node change
                    {
                        // Remembers the level seen on this pass; the next call compares against it
                        // to tell whether changes are still arriving.
                        oldRefreshLevel = newRefreshLevel;
                    }
                }
            }
        }

        /// <summary>
        /// Freezes nest: each call must be matched by one UnfreezeRefresh, and while the count is
        /// above zero RefreshOrRebuildIfNecessary returns at once.
        /// </summary>
        public void FreezeRefresh()
        {
            freezeLevel++;
        }

        public void UnfreezeRefresh()
        {
            // The count is lowered before the check, so an unmatched call throws with the level
            // already below zero.
            freezeLevel--;

            if (freezeLevel < 0)
                throw new ApplicationException("The method UnFreezeRefresh() is call more than FreezeRefresh()");
        }
        #endregion

        #region Private methods
        /// <summary>
        /// A size change always triggers a full rebuild, because rebuildTreeView is where the font,
        /// item height and indent are derived from the sizes. From another thread the rebuild runs
        /// on the GUI thread through a blocking Invoke. The assertion first checks that no NodeSet
        /// transaction is open, because the rebuild opens its own.
        /// </summary>
        private void ActiveConnection_SizesChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // /!\ DEADLOCK RISK /!\
                // Due to both Invoke and thread safe NodeSet
                // So this behavior is forbidden
                NodeSet.AssertOutOfTransaction(NodeSet);

                // Invoke instead BeginInvoke to wait for end of invoked method
                Invoke(new MethodInvoker(rebuildTreeView));
            }
            else
            {
                rebuildTreeView();
            }
        }

        /// <summary>
        /// This handler and the label, icon and ways handlers below only clear a flag and redraw
        /// nothing. areLabelsValid and areStylesValid become true again only after a
        /// refreshTreeViewWork pass completes.
        /// </summary>
        private void ActiveConnection_StylesChanged(object sender, EventArgs e)
        {
            areStylesValid = false;
        }

        private void ActiveConnection_LabelsChanged(object sender, EventArgs e)
        {
            areLabelsValid = false;
        }

        /// <summary>
        /// The icon flag is read by rebuildTreeView, which reinitializes the icon manager and the
        /// tree's image list while the flag is false.
        /// </summary>
        private void ActiveConnection_IconsChanged(object sender, EventArgs e)
        {
            areIconsValid = false;
        }

        private void ActiveConnection_WaysChanged(object sender, EventArgs e)
        {
            areWaysValid = false;
        }

        /// <summary>
        /// After the root's update-init, builds a constraints graph over the event's writable node
        /// set and applies it inside the event's own transaction, so the constraints take effect as
        /// part of the same update.
        /// </summary>
        private void Root_AfterUpdateInit(Root root, string[] parameters, EventContextArgs advancedDetails)
        {
            ConstraintsGraph cg = new ConstraintsGraph(advancedDetails.NodeSetEventArgs.WritableNodeSet,
                advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
            cg.ApplyOnNodeSet(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
        }

        /// <summary>
        /// Themes are matched to the role's current theme by Name; events about other themes are
        /// ignored, and a role with no theme ignores them all. The image itself is read from
        /// ThemeManager rather than from the event's theme object.
        /// </summary>
        private void Theme_AfterUpdateGridBackgroundImage(Theme theme, EventContextArgs advancedDetails)
        {
            if (RsRole.Theme != null && RsRole.Theme.Name == theme.Name)
            {
                RightPanel.BackgroundImage = this.ThemeManager.GridBackgroundImage;
            }
        }

        private void Theme_AfterUpdateGridBackgroundImageLayout(Theme theme, EventContextArgs advancedDetails)
        {
            if (RsRole.Theme != null && RsRole.Theme.Name == theme.Name)
            {
                RightPanel.BackgroundImageLayout = this.ThemeManager.GridBackgroundImageLayout;
            }
        }

        /// <summary>
        /// No name check here, because the role's own theme assignment changed and the grid
        /// background must follow it.
        /// </summary>
        private void Role_AfterUpdateTheme(Role role, EventContextArgs advancedDetails)
        {
            RightPanel.BackgroundImage = this.ThemeManager.GridBackgroundImage;
            RightPanel.BackgroundImageLayout = this.ThemeManager.GridBackgroundImageLayout;
        }

        /// <summary>
        /// Any change to the role's active theme marks the whole view invalid; rebuildTreeView sets
        /// IsValid back to true when it completes.
        /// </summary>
        private void Theme_AfterChange(Theme theme, EventContextArgs advancedDetails)
        {
            if (RsRole.Theme != null && RsRole.Theme.Name == theme.Name)
            {
                IsValid = false;
            }
        }

        /// <summary>
        /// Synchronous counterpart of RefreshOrRebuildIfNecessary: it rebuilds when RebuildNeeded,
        /// otherwise refreshes when RefreshNeeded, and otherwise does nothing. Off the GUI thread
        /// it calls itself again through a blocking Invoke, so no NodeSet transaction may be open
        /// on entry.
        /// </summary>
        internal void RefreshOrRebuildTreeView()
        {
            if (InvokeRequired)
            {
                // /!\ DEADLOCK RISK /!\
                // Due to both Invoke and thread safe NodeSet
                // So this behavior is forbidden
                NodeSet.AssertOutOfTransaction(NodeSet);

                // Invoke instead BeginInvoke to wait for end of invoked method
                Invoke(new MethodInvoker(RefreshOrRebuildTreeView));
            }
            else
            {
                if (RebuildNeeded)
                {
                    rebuildTreeView();
                }
                else if (RefreshNeeded)
                {
                    refreshTreeView();
                }
            }
        }

        /// <summary>
        /// Discards every tree node and builds the tree again from the way's start vertex, applying
        /// the theme's font, colours and sizes first. The steps run behind a busy form and between
        /// BeginUpdate and EndUpdate. The selection survives as saved text paths, since the node
        /// objects themselves are disposed. Errors are reported in a message box or the log, not
        /// thrown to the caller.
        /// </summary>
        private void rebuildTreeView()
        {
            ErrorBehavior errorBehavior;

            using (Log.CodeDebugIndentor("rebuildTreeView"))
            {
                ClearViewDisplayer();

                // The busy form stays up for the whole rebuild and is closed when the using block
                // ends; its message is formatted with the tab title.
                using (BusyForm bf = new BusyForm(pluginHost.OwnerForm, string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BuildDataExplorerMessage, tabTitle), rebuildMenuItem.Image))
                {
                    updateGuiSizes();

                    treeView.Font = new Font(
                        ThemeManager.TreeViewFontFamily,
                        (float)FontSize,
                        ThemeManager.TreeViewFontStyle);

                    treeView.ForeColor = ThemeManager.TreeViewDefaultForegroundColor;
                    treeView.BackColor = ThemeManager.TreeViewBackgroundColor;

                    // The row height is the larger of the icon size plus 2 pixels and the font
                    // height, and the indent is the icon size plus 2. Example: IconSize 16 with a
                    // 13-pixel font gives rows of 18 and an indent of 18; a 24-pixel font gives
                    // rows of 24.
                    treeView.ItemHeight = Math.Max(IconSize + 2, (int)treeView.Font.GetHeight());
                    treeView.Indent = IconSize + 2;

                    errorBehavior = default(ErrorBehavior);

                    Log.CodeDebug("role=" + RsRole);
                    // Repainting stays off until EndUpdate in the finally block, which runs even
                    // when a step throws, so the tree is never left frozen.
                    treeView.BeginUpdate();
                    clearCutStatus(false);
                    try
                    {
                        try
                        {
                            propertyGridCache.ClearCache();

                            // A node inserted before the rebuild is revealed and selected first,
                            // so the selection saved just below includes it and it is selected
                            // again in the new tree.
                            if (insertionManager != null)
                            {
                                using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                                {
                                    VertexTreeViewNode ttvn = insertionManager.GetInsertedNode(true, t);
                                    if (ttvn != null)
                                    {
                                        ttvn.EnsureVisible();
                                        treeView.SelectedNodes = new List<TreeNode> { ttvn };
                                        insertionManager.InvalidateInsertedNode();
                                    }
                                }
                            }

                            List<TreeViewNodePath> selectedNodesPaths = null;
                            // Paths are saved instead of node references because every current
                            // node is disposed and replaced below.
                            selectedNodesPaths = TreeViewNodePath.SaveSelectedNodes(treeView);

                            // Each top-level node is disposed before Clear, which only detaches
                            // the nodes from the tree.
                            foreach (TreeViewNode node in treeView.Nodes)
                            {
                                node.Dispose();
                            }

                            treeView.Nodes.Clear();

                            insertionManager.InvalidateInsertedNode();

                            PerfWatcher pw = new PerfWatcher();

                            // Icons are reloaded only when flagged invalid; the icon manager is
                            // initialized for the GUI size derived from IconSize, and its image
                            // list is handed to the tree.
                            if (!areIconsValid)
                            {
                                try
                                {
                                    GuiSize gs = DrawingTools.GetGuiSizeFromIconSize(IconSize);
                                    treeViewIconManager.Init(DrawingTools.GetGuiSizeFromIconSize(IconSize));
                                    pw.TraceAndLog("TreeViewAndGridControl.rebuildTreeView().{treeViewIconManager,GenericIconManager}.Init()");

                                    treeView.ImageList = treeViewIconManager.ImageList;
                                }
                                catch (InvalidOperationException e)
                                {
                                    throw e;
                                }
                            }

                            // A root VertexTreeViewNode is built for the start vertex and the
                            // role's node, and its children are loaded. Each child gets
                            // LateLoadChildren and is then added to the tree. The root itself is
                            // never added, so its children form the top level, and all of this
                            // runs in one read transaction.
                            using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                            {
                                VertexTreeViewNode node = new VertexTreeViewNode(this, null,
                                    (GuiVertex)GuiWayExplorer.StartVertex, this.RsRole.Node,
                                    null, t);
                                node.LoadChildren(t);

                                foreach (TreeViewNode child in node.Nodes)
                                {
                                    child.LateLoadChildren(t);

                                    // Add to treeview
                                    treeView.Nodes.Add(child);
                                }
                            }

                            treeView.Refresh();

                            // The saved paths are matched against the freshly built nodes.
                            if (selectedNodesPaths != null)
                            {
                                TreeViewNodePath.RestoreSelectedNodes(selectedNodesPaths, treeView, NodeSet, true);
                            }
                            // A tree left with nothing selected disables the menus, as a click
                            // that leaves nothing selected does.
                            if (treeView.SelectedNode == null)
                                DisableAllToolStripMenus();

                            // Reached only when every step above succeeded; after an exception
                            // IsValid and treeViewNotBuilt keep their earlier values.
                            IsValid = true;

                            treeViewNotBuilt = false;
                        }
                        catch (ApplicationErrorException e)
                        {
                            // An ApplicationErrorException opens a message box only when
                            // errorBehavior differs from its default value; otherwise it is just
                            // logged with the connection details.
                            if (errorBehavior != default(ErrorBehavior))
                            {
                                MessageForm.Show(pluginHost.OwnerForm,
                                                 Norrizo.Ralvivia.Internationalization.Properties.Resources.BuildDataExplorerErrorTitle,
                                                 e, null, null, GetConnectionDetails(), NodeSet, this);
                            }
                            else
                            {
                                Log.DsetaError(e.Message, e, GetConnectionDetails());
                            }
                        }
                        catch (Exception e)
                        {
                            // Any other exception opens the internal-error message box, and the
                            // rebuild ends without marking the view valid.
                            MessageForm.Show(pluginHost.OwnerForm,
                                             Norrizo.Ralvivia.Internationalization.Properties.Resources.InternalErrorTitle, e,
                                             GetConnectionDetails());
                        }
                    }
                    finally
                    {
                        treeView.EndUpdate();

                        // Work around to force recomputed of nodes'size
                        // This fix W.16101 : at first expand, and explorer size is too big
                        if (treeView.SelectedNode != null)
                        {
                            // When nothing ended up selected, this second pass is skipped.
                            refreshTreeView();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the existing nodes in place instead of rebuilding them. When the icon manager
        /// reports garbage and a collapse has happened (afterCollapse), unused icons are first
        /// collected with Garbage(true), the refresh then runs behind a busy form, and
        /// Garbage(false) plus an icon-key refresh follow in the finally block. Any exception is
        /// only logged.
        /// </summary>
        private void refreshTreeView()
        {
            try
            {
                using (Log.CodeDebugIndentor("refreshTreeView", "role=" + RsRole))
                {
                    // Icon cleanup needs both conditions: the icon manager must ask for it and a
                    // collapse must have hidden nodes since afterCollapse was last cleared.
                    bool garbageAndCleaningNeeded = treeViewIconManager.GarbageNeeded && afterCollapse;
                    if (garbageAndCleaningNeeded)
                    {
                        using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                        {
                            treeViewIconManager.Garbage(true, t);
                        }
                    }

                    try
                    {
                        if (garbageAndCleaningNeeded)
                        {
                            using (BusyForm bf = new BusyForm(pluginHost.OwnerForm, string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CleaningUnusedIconsMessage, tabTitle), rebuildMenuItem.Image))
                            {
                                refreshTreeViewWork();
                            }
                        }
                        else
                        {
                            refreshTreeViewWork();
                        }
                    }
                    finally
                    {
                        // Icon keys are refreshed in finally, so nodes get valid keys even when
                        // refreshTreeViewWork throws after the first Garbage pass.
                        if (garbageAndCleaningNeeded)
                        {
                            using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                            {
                                this.refreshTreeViewIcons(t);
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                Log.CodeError(exce);
            }
        }

        /// <summary>
        /// Runs the second garbage pass, then has each top-level node re-read its icon key within
        /// the caller's transaction.
        /// </summary>
        private void refreshTreeViewIcons(BaseTransaction transaction)
        {
            treeViewIconManager.Garbage(false, transaction);
        
            foreach (TreeViewNode tvnode in treeView.Nodes)
            {
                tvnode.RefreshIconKey(transaction);
            }
        }
        
        /// <summary>
        /// Saves the selection in the selectedNodesPaths field and refreshes each top-level node in
        /// one read transaction. It then either selects a pending inserted node, leaves the
        /// selection alone while an insertion is in progress, or restores the saved selection. The
        /// finally block always empties and drops the field, so it never outlives one call.
        /// </summary>
        private void refreshTreeViewWork()
        {            
            try
            {
                selectedNodesPaths = TreeViewNodePath.SaveSelectedNodes(treeView);

                // For each node, try find it to update it
                try
                {
                    // EndUpdate sits in finally, and Invalidate followed by Update forces an
                    // immediate synchronous repaint once updating resumes.
                    treeView.BeginUpdate();
                    try
                    {
                        using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                        {
                            foreach (TreeViewNode tvchild in treeView.Nodes)
                            {
                                tvchild.Refresh(t);
                            }
                        }
                    }
                    finally
                    {
                        treeView.EndUpdate();

                        // W.10198 & W.12806: need refreh to activate hyperlink formatting
                        treeView.Invalidate();
                        treeView.Update();
                    }

                    using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                    {
                        // Passing false here, unlike the rebuild's true, is how the refresh asks
                        // the insertion manager for the inserted node. When one comes back it is
                        // shown and selected, its after-select handling is run directly, and it is
                        // cleared from the insertion manager.
                        VertexTreeViewNode ttvn = insertionManager.GetInsertedNode(false, t);
                        if (ttvn != null)
                        {
                            ttvn.EnsureVisible();
                            treeView.SelectedNodes = new List<TreeNode> { ttvn };
                            ttvn.OnAfterSelect(t);
                            insertionManager.InvalidateInsertedNode();
                        }
                        else if (this.insertionManager.NodeBeingInserted)
                        {
                            // do nothing
                            // keep the current state because the inserted node will be restored during next loop (During the end global refresh)
                        }
                        else
                        {
                            // W7168, avoid exception when select filtered node
                            if (selectedNodesPaths != null)
                            {
                                TreeViewNodePath.RestoreSelectedNodes(selectedNodesPaths, treeView, NodeSet, false);
                            }
                        }
                    }

                    // These flags become true only when the whole pass succeeds; an exception
                    // jumps to the catch and leaves them false.
                    areLabelsValid = true;
                    areStylesValid = true;
                }
                catch (Exception e)
                {
                    Log.CodeError(e.Message, e, GetConnectionDetails());
                }
            }
            finally
            {
                // The list is emptied before the field is nulled, so other code still holding the
                // same list sees it empty.
                if (selectedNodesPaths != null)
                {
                    selectedNodesPaths.Clear();
                }
                selectedNodesPaths = null;
            }
        }

        /// <summary>
        /// Walks nodePath one segment at a time, taking the first node at the current level whose
        /// Text equals the segment. Each match is loaded if asked, expanded, and becomes the level
        /// for the next segment. A full match returns the last node; a partial match returns the
        /// deepest node found only when allowBestGuess is true, and otherwise returns null.
        /// Example: for path A, B, C where B has no child C, nbFoundNode is 2, not 3, so it returns
        /// B with best guess and null without it. An empty path returns null.
        /// </summary>
        private TreeNode getNodeFromPath(List<string> nodePath, bool allowBestGuess, bool loadChildren, IndexedCollection<EllipsisTreeViewNode> invalidatedEllipsisNodes, BaseTransaction transaction)
        {
            // Find similar child
            TreeNode foundTreeNode = null;
            IEnumerable allowedNodes = treeView.Nodes;

            int nbFoundNode = 0;
            EllipsisTreeViewNode ellipsedNode = null;

            foreach (string foundNodeText in nodePath)
            {
                bool found = false;

                foreach (TreeViewNode allowedNode in allowedNodes)
                {
                    if (allowedNode.Text == foundNodeText)
                    {
                        foundTreeNode = allowedNode;

                        if (ellipsedNode != null)
                        {
                            ellipsedNode.AddTreeViewNode(allowedNode, transaction);
                        }

                        if (loadChildren)
                        {
                            if (!allowedNode.IsLoaded)
                            {
                                allowedNode.LoadChildren(transaction);
                            }
                        }

                        // Matched nodes stay expanded even when a later segment is not found.
                        allowedNode.Expand();

                        // For an ellipsed node, the first child is its ellipsis entry. The next
                        // segment is searched in Children instead of Nodes, and a node matched
                        // there is added to that entry through AddTreeViewNode. Each ellipsis
                        // entry met is recorded in invalidatedEllipsisNodes for the caller.
                        if (allowedNode.IsEllipsed)
                        {
                            ellipsedNode = (EllipsisTreeViewNode)allowedNode.Nodes[0];
                            invalidatedEllipsisNodes.Add(ellipsedNode);

                            allowedNodes = allowedNode.Children;
                        }
                        else
                        {
                            ellipsedNode = null;
                            allowedNodes = allowedNode.Nodes;
                        }

                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    break;
                }

                nbFoundNode++;
            }

            // When no segment matched, foundTreeNode is still null, so best guess also yields
            // null.
            if ((nbFoundNode == nodePath.Count) || (allowBestGuess && foundTreeNode != null))
            {
                return foundTreeNode;
            }

            return null;
        }

        /// <summary>
        /// With no saved path, the first top-level node is selected if one exists. With one path,
        /// best guess is allowed, so the deepest node still found is selected. With several paths,
        /// only exact matches are kept and paths that no longer resolve are dropped from the
        /// selection. The lookups run inside a TreeViewUpdateSurrounder that supplies the
        /// collection of invalidated ellipsis nodes.
        /// </summary>
        private void restoreSelectedNodes(List<List<string>> selectedNodesPaths, bool loadChildren, BaseTransaction transaction)
        {
            if (selectedNodesPaths.Count == 0)
            {
                if (treeView.Nodes.Count != 0)
                {
                    // Auto select the root node
                    treeView.SelectedNode = treeView.Nodes[0];
                }
            }
            else if (selectedNodesPaths.Count == 1) // Single mode
            {
                using (TreeViewUpdateSurrounder tvus = new TreeViewUpdateSurrounder(treeView, transaction))
                {
                    treeView.SelectedNode = getNodeFromPath(selectedNodesPaths[0], true, loadChildren, tvus.InvalidatedEllipsisNodes, transaction);
                }
            }
            else // Multiple mode
            {
                List<TreeNode> foundTreeNodes = new List<TreeNode>();

                using (TreeViewUpdateSurrounder tvus = new TreeViewUpdateSurrounder(treeView, transaction))
                {
                    foreach (List<string> selectedNodePath in selectedNodesPaths)
                    {
                        TreeNode foundTreeNode = getNodeFromPath(selectedNodePath, false, loadChildren, tvus.InvalidatedEllipsisNodes, transaction);
                        if (foundTreeNode != null)
                        {
                            foundTreeNodes.Add(foundTreeNode);
                        }
                    }
                }

                treeView.SelectedNodes = foundTreeNodes;
            }
        }

        /// <summary>
        /// Collapses every node, including nested ones; the AfterCollapse handling below runs for
        /// those events.
        /// </summary>
        internal void collapseTreeView()
        {
            treeView.CollapseAll();
        }
        #endregion

        #region DataExplorer events
        /// <summary>
        /// Each tick drives the debounced check. An exception is shown in a message box titled with
        /// this handler's name instead of escaping the timer event.
        /// </summary>
        private void refreshFrequencyTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshOrRebuildIfNecessary();
            }
            catch (Exception exception)
            {
                MessageForm.Show(this.FindForm(), "refreshFrequencyTimer_Tick", exception, GetConnectionDetails());
            }
        }

        /// <summary>
        /// A node that is not yet preloaded starts its preload and cancels this expansion;
        /// treeNode_AfterPreload expands it once the preload ends. A preloaded but unloaded node
        /// gathers its ellipsed children with the icon manager's Store set to true, then to false
        /// again, and loads its children with them. An already loaded node needs no work here.
        /// </summary>
        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                {
                    TreeViewNode toExpandNode = null;
                    toExpandNode = e.Node as TreeViewNode;

                    if (!toExpandNode.IsPreloaded)
                    {
                        toExpandNode.PreloadChildren();
                        // Cancelling keeps the node from opening with no children while the
                        // preload is still running.
                        e.Cancel = true;
                    }
                    else if (toExpandNode != null && !toExpandNode.IsLoaded)
                    {
                        treeViewIconManager.Store(true, t);
                        List<TreeViewNode> ellipsedChildren = toExpandNode.GetEllipsedChildren(t);
                        treeViewIconManager.Store(false, t);

                        toExpandNode.LoadChildren(ellipsedChildren, t);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        // thread safe asynchronous
        internal void treeNode_AfterPreload(object sender, EventArgs e)
        {
            // By default, the cursor will be in busy mode until the end of the preload event
            // We put it back in wait mode
            Cursor.Current = Cursors.WaitCursor;
            // Can run off the GUI thread, so the tree work is queued with BeginInvoke. Messages
            // queued on the same control run in order: the fast expand first, then the icon
            // refresh and layout, and the cursor reset last, since it is queued in finally after
            // the other two. Because sender is cast to TreeViewNode, any other sender raises an
            // exception that is logged.
            try
            {
                TreeViewNode preloadedTreeViewNode = (TreeViewNode)sender;

                // Not expanded / loaded by preload
                if (!preloadedTreeViewNode.IsLoaded)
                {
                    // The fast expand and the icon refresh are queued as separate messages, so the
                    // icons are refreshed once the expand has finished.
                    this.BeginInvoke( /* GUI thread */new MethodInvoker(delegate() {
                        PerfWatcher pw = new PerfWatcher();

                        using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                        {
                            // Execute a fast expand, the preloaded node will be reloaded
                            // and the treeview icon won't be init, and will slow down.
                            // So an optimization of all tree icons must be done
                            preloadedTreeViewNode.FastExpand(t);
                            pw.TraceAndLog("preloadedTreeViewNode.FastExpand()");
                        }
                    }));

                    this.BeginInvoke( /* GUI thread */new MethodInvoker(delegate()
                    {
                        using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                        {
                            // Refresh the treeview icons
                            this.treeView.RefreshIcons(t);
                        }

                        PerfWatcher pw = new PerfWatcher();
                        this.treeView.Invalidate();
                        this.treeView.PerformLayout();
                        pw.TraceAndLog("treeView.PerformLayout()");
                    }));
                }
                else
                {
                    // A node the preload already loaded is simply expanded.
                    preloadedTreeViewNode.Expand();
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
            finally
            {
                this.BeginInvoke( /* GUI thread */new MethodInvoker(delegate() {
                    Cursor.Current = Cursors.Default;
                }));
            }
        }

        /// <summary>
        /// Each dirty child gets a queued refresh, and the delegate checks IsDirty again when it
        /// runs, so a child cleaned in the meantime is skipped. A tree repaint is queued after
        /// those refreshes. With the OnExpandedNode grid behavior, the delegate made for the last
        /// dirty child is queued once more, and its own IsDirty check decides whether it does
        /// anything.
        /// </summary>
        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            MethodInvoker afterExpandInvoker;

            try
            {
                MethodInvoker expandFinishedInvoker = null;

                TreeViewNode toExpandNode = e.Node as TreeViewNode;
                foreach (TreeViewNode childNode in toExpandNode.Nodes)
                {
                    if (childNode.IsDirty)
                    {
                        expandFinishedInvoker = delegate()
                        {
                            using (ReadableUsableTransaction t = new ReadableUsableTransaction(NodeSet))
                            {
                                if (childNode.IsDirty)
                                    childNode.Refresh(t);
                            }
                        };
                        this.BeginInvoke(expandFinishedInvoker);
                    }
                }
                

                // After children kept node values are refreshed, dirty flags are restored to false,
                // Async grid update
                
                BeginInvoke((MethodInvoker) delegate
                    {
                        treeView.Refresh();
                    });
                

                if (preferences.DataGridBehavior == DataGridBehavior.OnExpandedNode)
                {
                    afterExpandInvoker = expandFinishedInvoker;
                    if (afterExpandInvoker != null)
                    {
                        this.BeginInvoke(afterExpandInvoker);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }
        
        /// <summary>
        /// Collapses of ellipsed nodes are ignored. For any other node, afterCollapse is set so the
        /// next refreshTreeView reclaims unused icons. A repaint and a garbage collection are
        /// queued on the GUI thread so they run after this event returns.
        /// </summary>
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (!((TreeViewNode) e.Node).IsEllipsed)
                {
                    afterCollapse = true;

                    // W.14078: In VirtualDetailsMode, when we collapse a ViewNode,
                    // the grid doesn't update correctly, we work around this problem by re-selecting the collapsed node.
                    if (preferences.DataGridBehavior == DataGridBehavior.OnExpandedNode
                        && viewDisplayer != null && viewDisplayer is DsetaDataGrid)
                    {
                        ClearViewDisplayer();
                        treeView.SelectedNodes = new List<TreeNode> { e.Node };
                        // Stopping before starting restarts the timer's full interval, even if it
                        // was already running.
                        timerSelectOnTreeView.Stop();
                        timerSelectOnTreeView.Start();
                    }

                    BeginInvoke((MethodInvoker) delegate
                    {
                        treeView.Refresh();
                    });

                    BeginInvoke((MethodInvoker) delegate
                    {
                        GC.Collect();
                    });
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Selection changes with action Unknown are cancelled, which blocks selections whose cause
        /// the tree view reports as unknown. The selected image is copied from the normal one so a
        /// node's icon doesn't change when it is selected. With a property grid showing, pending
        /// edits are saved, discarded or asked about before the selection moves, and any exception
        /// cancels the selection.
        /// </summary>
        private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e.Action == TreeViewAction.Unknown)
                {
                    e.Cancel = true;
                    return;
                }

                if (e.Node != null)
                {
                    e.Node.SelectedImageIndex = e.Node.ImageIndex;
                    e.Node.SelectedImageKey = e.Node.ImageKey;
                }

                if (viewDisplayer != null)
                {
                    if (viewDisplayer is DsetaPropertyGrid)
                    {
                        // Workaround for W.18705 to modification lost in GoTo
                        // (if GoTos is selected in tree explorer, valid modifications are lost)
                        PropertyGridManager.PropertyGridContentBehavior propertyContentBehavior = PropertyGridManager.PropertyGridContentBehavior.Ask;
                        // Anything other than the Save or Discard preference keeps the Ask
                        // behavior.
                        if (preferences.ModifiedContentBehavior == Communication.ModifiedContentBehavior.Save)
                        {
                            propertyContentBehavior = PropertyGridManager.PropertyGridContentBehavior.Save;
                        }
                        else if (preferences.ModifiedContentBehavior == Communication.ModifiedContentBehavior.Discard)
                        {
                            propertyContentBehavior = PropertyGridManager.PropertyGridContentBehavior.Discard;
                        }

                        // Select a node has no modifications on database but externals internal rules are updated
                        PropertyGridManager pgm = ((DsetaPropertyGrid) viewDisplayer).PropertyGridManager;
                        if (pgm != null && ((DsetaPropertyGrid) viewDisplayer).IsInit)
                        {
                            // Right-click selections skip the question; in that case AfterSelect
                            // only builds the context menu and the grid stays as it is.
                            if (MouseButtonDownClick != MouseButtons.Right)
                            {
                                try
                                {
                                    ((Control) viewDisplayer).Cursor = Cursors.WaitCursor;
                                    bool cancel = pgm.AskIfPropertyGridChangesShouldBeCanceled(propertyContentBehavior);
                                    if (cancel)
                                    {
                                        e.Cancel = true;
                                    }
                                }
                                finally
                                {
                                    ((Control) viewDisplayer).Cursor = Cursors.Default;
                                }
                            }
                        }
                    }
                }
            }
            catch (ApplicationErrorException ex)
            {
                Log.DsetaError(ex.Message, ex, GetConnectionDetails());
                e.Cancel = true;
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Selections made by mouse or keyboard refresh the saved selection paths. A right-click
        /// only builds the context menu. A null node clears the view and rebuilds the menus.
        /// Otherwise the current display's initialization is stopped, the selection timer restarts,
        /// and the node is appended to the history unless the history itself is being navigated.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if ((e.Action == TreeViewAction.ByMouse)
                    || (e.Action == TreeViewAction.ByKeyboard))
                {
                    selectedNodesPaths = TreeViewNodePath.SaveSelectedNodes(treeView);
                }

                timerSelectOnTreeView.Stop();

                if (MouseButtonDownClick == MouseButtons.Right)
                {
                    contextMenuStrip = BuildContextMenuStrip((TreeViewNode)e.Node, treeView.SelectedNodes);
                }
                else
                {
                    if (e.Node == null)
                    {
                        ClearViewDisplayer();
                        BuildMenuAndToolStrips((TreeViewNode)e.Node);
                    }
                    else
                    {
                        if (viewDisplayer != null)
                        {
                            viewDisplayer.StopInit();
                        }
                        // The timer was stopped above, so this restarts its full interval and
                        // quick successive selections keep pushing the delay back.
                        timerSelectOnTreeView.Start();

                        if (!isDisplayingHistory)
                        {
                            // Once the count exceeds the maximum, the 10 oldest entries are
                            // removed before adding. Example: with a maximum of 100 and 101
                            // entries, 10 are removed and the new entry makes 92.
                            if (displayedNodesHistory.Count > displayedNodesHistoryMaxSize)
                            {
                                displayedNodesHistory.RemoveRange(0, 10);
                            }

                            displayedNodesHistory.Add(new TreeViewNodePath((TreeViewNode)e.Node));
                            // The history's current position moves to the entry just added.
                            updateDisplayedNodesHistoryCurrentIndex(displayedNodesHistory.Count - 1);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }
        
        /// <summary>
        /// The Delete shortcut is active only while the tree has focus, so pressing Delete
        /// elsewhere on the form does not fire this menu item.
        /// </summary>
        private void treeView_Leave(object sender, EventArgs e)
        {
            try
            {
                deleteToolStripMenuItem.ShortcutKeys = Keys.None;
                deleteToolStripMenuItem.Enabled = false;
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Restores the shortcut and enables the item that treeView_Leave disabled.
        /// </summary>
        private void treeView_Enter(object sender, EventArgs e)
        {
            try
            {
                deleteToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.ShortcutKeys = Keys.Delete;
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }

        /// <summary>
        /// Rewrites the menu label with the number of selected nodes each time the multi-selection
        /// changes.
        /// </summary>
        private void treeView_SelectedNodesChanged(object sender, EventArgs e)
        {
            try
            {
                string numberOfSelectedNodesText = string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.SelectedNodesCount, treeView.SelectedNodes.Count);
                numberOfSelectedNodesMenuItem.Text = numberOfSelectedNodesText;
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, GetConnectionDetails());
            }
        }
        #endregion
    }
}
