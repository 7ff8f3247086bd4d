using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// TreeViewAndGridControl class used to display a TreeView allowing Nodes selections and attributes modifications.
	/// </summary>
	public partial class TreeViewAndGridControl : System.Windows.Forms.UserControl, Norrizo.Ralvivia.Communication.ITabContent, Norrizo.Ralvivia.Communication.IActiveConnectionWatcher, Norrizo.Ralvivia.RuleSetProcessor.INodeDisplayer
	{
		#region Item contextMenu and menuStrip

		private void clearCutStatus(bool refreshTreeviewNodes)
		{
			// remove cut cursors
			cutString = null;

			// updating is only needed when cancelling a cut (not normal paste)
			if (refreshTreeviewNodes)
			{
				// update previously selected (cut) treeview nodes
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(NodeSet))
				{
					// Only nodes still marked IsCut are reset and refreshed, each one at most
					// once.
					foreach (TreeViewNode node in cutNodes)
					{
						// if node is still visible in the treeview, and IsCut
						if (node.IsCut)
						{
							// clear cut/cursors
							node.IsCut = false;

							// restore usual treeview node state
							node.Refresh(tr);
						}
					}
				}
			}

			// reset cut nodes
			CutNodes = new List<TreeNode>();
		}


		private string copySelected(List<TreeNode> boundNodes, List<System.Windows.Forms.TreeNode> cutNodes, Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.ImportExportManager.CopyMode copyMode)
		{
			string cmd = importExportManager.Copy(copyMode, boundNodes);
			// Paste menus are refreshed after copying, because their enabled state depends on what
			// was just copied.
			refreshPasteMenus(boundNodes, cutNodes);

			return cmd;
		}

		#region Item contextMenu and menuStrip events

		/// <summary>
		///	A new view to export the ruleSet and/or data in plain text.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void exportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			displayExportForm();
		}

		private void importToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only a DsetaDataGrid viewer has a DataGridManager to freeze. Other viewers skip
				// this step and only the tree refresh is frozen.
				if ((object)viewDisplayer is Norrizo.Ralvivia.ClientControls.DsetaDataGrid)
					((Norrizo.Ralvivia.ClientControls.DsetaDataGrid)viewDisplayer).DataGridManager.Freeze();
				FreezeRefresh();

				importExportManager.Import();
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.ImportFailed, exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
			finally
			{
				// Things to always clear on paste anyway
				if ((object)viewDisplayer is Norrizo.Ralvivia.ClientControls.DsetaDataGrid)
					((Norrizo.Ralvivia.ClientControls.DsetaDataGrid)viewDisplayer).DataGridManager.Unfreeze();
				// This runs whether or not the import succeeded, so the freezes are released and
				// any pending cut is cancelled.
				clearCutStatus(true);
				UnfreezeRefresh();
			}
		}

		/// <summary>
		///	Open an export form to export current node and/or child nodes and/or relations (but not ruleset's node)
		///		to a text view or a file.
		/// </summary>
		private void displayExportForm()
		{
			// to clipboard or file
			ExportForm exportForm = new ExportForm(this, RuleSet, GenericIconManager, NodeLabelBaptizer, Parser, GuiWayExplorer, WRoleNode);
			exportForm.ShowDialog();
		}

		/// <summary>
		/// Root node right click "Export data"/"Export structure"
		/// </summary>
		/// <param name="kind"> Kind of export</param>
		public void ExportAllNodesOfKind(Norrizo.Ralvivia.WritableNodeSet.Kind kind)
		{
			try
			{
				importExportManager.Export(ImportExportManager.CopyMode.LevelOnly, kind);
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Export failed", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}

			// The import menus are refreshed even when the export failed and its error was shown.
			refreshImportMenus();
		}

		/// <summary>
		/// Root node right click "Export data"/"Export structure"
		/// </summary>
		/// <param name="kind"> Kind of export</param>
		public void ExportAllNodesAndSubtreesOfKind(Norrizo.Ralvivia.WritableNodeSet.Kind kind)
		{
			try
			{
				importExportManager.Export(ImportExportManager.CopyMode.SubTree, kind);
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Export failed", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}

			refreshImportMenus();
		}

		/// <summary>
		///	Paste node(s) from the clipboard under an existing root node.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				FreezeRefresh();

				List<List<Norrizo.Ralvivia.Data.Node>> cutNodesToDelete = null;

				string textToPaste = ImportExportManager.GetValidClipboardText();

				// cut nodes information
				if (cutString != null)
				{
					// only do something if text in clipboard is same (nodes did not change between cut and paste)
					if (cutString != textToPaste)
						clearCutStatus(true);
					else
					{
						// The nodes to delete are collected, and this transaction is closed,
						// before the paste runs. This way nodes pasted under a cut node are not
						// picked up for deletion.
						using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(NodeSet))
						{
							// prepare nodes to be deleted after paste
							cutNodesToDelete = getNodesToBeDeleted(cutNodes, deleteMode.SelectedOnly, tr);
							//finished before to prevent deletion of cut nodes-to-paste under it
						}
					}
				}

				// This throws when several nodes are bound and they do not share one non-null
				// parent. The throw happens before the grid is frozen.
				TreeNode target = findNodeUsedToPaste(getBoundNodes(sender));

				if ((object)viewDisplayer is Norrizo.Ralvivia.ClientControls.DsetaDataGrid)
					((Norrizo.Ralvivia.ClientControls.DsetaDataGrid)viewDisplayer).DataGridManager.Freeze();
				bool success = importExportManager.Paste(target, cutNodesToDelete, textToPaste);
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.PasteFailed, exc, null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
			finally
			{
				// Things to always clear on paste anyway
				if ((object)viewDisplayer is Norrizo.Ralvivia.ClientControls.DsetaDataGrid)
					((Norrizo.Ralvivia.ClientControls.DsetaDataGrid)viewDisplayer).DataGridManager.Unfreeze();
				// The finally block runs after success and after failure alike. The grid freeze
				// and the refresh freeze are always released, and any cut marking is always
				// cleared, so a cut applies to at most one paste.
				clearCutStatus(true);
				UnfreezeRefresh();
			}
		}

		/// <summary>
		///     Pasting target must be a unique selected node or a list of selected and sibling nodes.
		/// </summary>
		/// <param name="boundNodes"> The list of clicked nodes</param>
		private TreeNode findNodeUsedToPaste(List<TreeNode> boundNodes)
		{
			TreeNode target = null;
			TreeNode parent;

			// A single bound node is the target itself. For several nodes the target is their
			// common parent, so the paste lands beside them.
			if (boundNodes.Count == 1)
			{
				target = boundNodes[0];
			}
			else
			{
				if (treeView.SelectedNodesHaveSameParent(out parent) && parent != null)
				{
					target = parent;
				}
				else
				{
					// The message and suggestions are passed as keys, not as display text.
					Norrizo.Ralvivia.Data.ApplicationErrorException ex = new Norrizo.Ralvivia.Data.ApplicationErrorException("PasteUnavailable");
					ex.AddSuggestion("SuggestionSelectASingleNode");
					ex.AddSuggestion("SuggestionSelectSiblingNodes");
					throw ex;
				}
			}
			return target;
		}

		/// <summary>
		///	Move back to the previous node seen.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void toolStripButtonHistoryPrevious_Click(object sender, System.EventArgs e)
		{
			// The Enabled check keeps the index inside the history list. The buttons are disabled
			// at index 0 and at the last index.
			if (toolStripButtonHistoryPrevious.Enabled)
			{
				updateDisplayedNodesHistoryCurrentIndex(displayedNodesHistoryCurrentIndex - 1);
				// isDisplayingHistory is true only while the stored path is being restored. Code
				// that reacts to the selection change can use it to tell history navigation apart
				// from a user selection.
				isDisplayingHistory = true;
				TreeViewNodePath.RestoreSelectedNode(displayedNodesHistory[displayedNodesHistoryCurrentIndex], treeView, NodeSet, false, true);
				isDisplayingHistory = false;
			}
		}

		/// <summary>
		///	Go to the next node seen.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void toolStripButtonHistoryNext_Click(object sender, System.EventArgs e)
		{
			if (toolStripButtonHistoryNext.Enabled)
			{
				updateDisplayedNodesHistoryCurrentIndex(displayedNodesHistoryCurrentIndex + 1);
				isDisplayingHistory = true;
				TreeViewNodePath.RestoreSelectedNode(displayedNodesHistory[displayedNodesHistoryCurrentIndex], treeView, NodeSet, false, true);
				isDisplayingHistory = false;
			}
		}

		private void toolStripMenuItemHistoryPrevious_Click(object sender, System.EventArgs e)
		{
			toolStripButtonHistoryPrevious_Click(sender, e);
		}

		private void toolStripMenuItemHistoryNext_Click(object sender, System.EventArgs e)
		{
			toolStripButtonHistoryNext_Click(sender, e);
		}

		/// <summary>
		///	Synchronise the visible and active of the ToolStrip and Menu items.
		/// </summary>
		/// <param name="newValue">The new current index status</param>
		private void updateDisplayedNodesHistoryCurrentIndex(int newValue)
		{
			displayedNodesHistoryCurrentIndex = newValue;
			// Previous is disabled at index 0. Otherwise it is enabled, unless the history holds a
			// single entry, in which case its state is left unchanged.
			if (displayedNodesHistoryCurrentIndex == 0)
			{
				toolStripButtonHistoryPrevious.Enabled = false;
				toolStripMenuItemHistoryPrevious.Enabled = false;
			}
			else if (displayedNodesHistory.Count != 1)
			{
				toolStripButtonHistoryPrevious.Enabled = true;
				toolStripMenuItemHistoryPrevious.Enabled = true;
			}

			// Next is disabled only at the last entry, e.g. index 2 of a 3-entry history.
			if (displayedNodesHistoryCurrentIndex == displayedNodesHistory.Count - 1)
			{
				toolStripButtonHistoryNext.Enabled = false;
				toolStripMenuItemHistoryNext.Enabled = false;
			}
			else
			{
				toolStripButtonHistoryNext.Enabled = true;
				toolStripMenuItemHistoryNext.Enabled = true;
			}
		}

		/// <summary>
		///	Display the structure of the clicked node in the DsetaPropertyForm.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void contextDebugViewMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Norrizo.Ralvivia.WritableNodeSet.Node wNode = null;
				TreeNode treeViewNode = null;
				Norrizo.Ralvivia.WritableNodeSet.Node exploredNode = null;

				// A selected vertex tree node takes priority over the property grid. Its core node
				// is read through GetBufferedNode. When neither case applies, wNode stays null and
				// nothing is shown.
				if (treeView.SelectedNode is VertexTreeViewNode)
				{
					treeViewNode = treeView.SelectedNode;
					exploredNode = ((VertexTreeViewNode)treeViewNode).Node;
					wNode = getCoreNodeInDebugView(exploredNode).GetBufferedNode();
				}
				else if (viewDisplayer is Norrizo.Ralvivia.ClientControls.DsetaPropertyGrid)
				{
					exploredNode = ((Norrizo.Ralvivia.ClientControls.DsetaPropertyGrid)viewDisplayer).PropertyGridManager.Node;
					wNode = getCoreNodeInDebugView(exploredNode);
					treeViewNode = null;
				}

				if (wNode != null)
				{
					using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(NodeSet))
					{
						Norrizo.Ralvivia.RuleSetProcessor.GuiWay.StructureGuiVertex vertex = GuiWayExplorer.CreateDebugStructureWays(wNode.Kind.Kind_, tr);

						Norrizo.Ralvivia.ClientControls.DsetaPropertyGrid grid = Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.RuleSetPropertyGridFiller.CreatePropertyGrid(this, vertex, wNode, PropertyGridMode.Update, (treeView.SelectedNode as VertexTreeViewNode), OwnerForm, tr);
						ChangeViewDisplayer(grid);
						grid.InitAfterLayout(tr);
					}
				}
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Show Structure failed", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		private Norrizo.Ralvivia.WritableNodeSet.Node getCoreNodeInDebugView(Norrizo.Ralvivia.WritableNodeSet.Node wNode)
		{
			// This recurses through OnlyNode parents and HeapNode contributors until it reaches a
			// node that is neither. The structure is shown for that node.
			if (wNode is Norrizo.Ralvivia.WritableNodeSet.OnlyNode)
				return getCoreNodeInDebugView(((Norrizo.Ralvivia.WritableNodeSet.OnlyNode)wNode).Parent);
			if (wNode is Norrizo.Ralvivia.WritableNodeSet.HeapNode)
				return getCoreNodeInDebugView(((Norrizo.Ralvivia.WritableNodeSet.HeapNode)wNode).Contributor);
			else return wNode;
		}

		/// <summary>
		///	Log structureWays starting at the VertexTreeViewNode.
		/// </summary>
		private void contextShowWaysMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				List<TreeNode> boundNodes = getBoundNodes(sender);

				if (boundNodes.Count == 1 && boundNodes[0] is TreeViewNode)
				{
					TreeViewNode treeViewNode = (TreeViewNode)boundNodes[0];

					Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex guiVertex = null;
					if (treeViewNode is VertexTreeViewNode)
					{
						guiVertex = ((VertexTreeViewNode)treeViewNode).Vertex;
					}
					else if (treeViewNode is EdgeTreeViewNode)
					{
						guiVertex = ((EdgeTreeViewNode)treeViewNode).Edge.NextVertex;
					}

					if (guiVertex != null && guiVertex.SubVertex != null)
					{
						guiVertex.SubVertex.LogDebugInfo();
					}
				}
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Show Ways failed", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		private void menuItemNodesOverview_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					NodesViewerForm nodesViewerForm = new NodesViewerForm(this, tr);
					nodesViewerForm.Show(pluginHost.OwnerForm);
				}
			}
			catch (System.Exception ex)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Nodes Overview failed", ex, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		///	Log the guid of the clicked node.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void showGuidToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach (TreeNode node in getBoundNodes(sender))
				{
					if (node is VertexTreeViewNode)
					{
						string msg = "";
						int subVertexCount = 0;

						Norrizo.Ralvivia.WritableNodeSet.Node coreNode = ((VertexTreeViewNode)node).Node;
						using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
						{
							foreach (Norrizo.Ralvivia.WritableNodeSet.Node subNode in ((VertexTreeViewNode)node).Vertex.SubVertex.GetSubGraph(coreNode, tr))
							{
								msg += "[" + subNode.Kind.ToString() + "]" + System.Environment.NewLine;
								msg += subNode.GetPKString() + System.Environment.NewLine;
								msg += subNode.Guid.ToString() + System.Environment.NewLine;

								subVertexCount++;
							}
						}

						// Nothing is logged or shown when the sub-graph is empty.
						if (subVertexCount > 0)
						{
							string title = "PKString{0} and Guid{0} of the node{0} of '" + node.Text + "'";
							// {0} becomes "s" for more than one node, e.g. 3 nodes give "PKStrings
							// and Guids of the nodes of 'X'".
							title = String.Format(title, (subVertexCount > 1 ? "s" : ""));

							// action trace
							Norrizo.Tools.Common.Log.AdminInfo(title, msg);

							// The popup appears only when the log tree is hidden. Otherwise the
							// log entry above is enough.
							if (!pluginHost.LogTreeViewVisible)
							{
								// closable popup
								Norrizo.Ralvivia.ClientControls.MessageForm.Show(this.FindForm(), title, msg, Norrizo.Tools.Gui.MessageFormLevel.Information);
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Show Node Guid", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		///	Remove the selected subtrees.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void backToEllipsisMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(NodeSet))
				{
					TreeViewNode ellipsis;
					foreach (TreeNode toRemove in getBoundNodes(sender))
					{
						// remove selected node(s)
						ellipsis = (TreeViewNode)toRemove.Parent.Nodes[0];

						// remove the node
						toRemove.Parent.Nodes.Remove(toRemove);

						// then add the '...' node back
						ellipsis.Refresh(tr);
					}
				}
			}
			catch (System.Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(pluginHost.OwnerForm, "Back To Ellipsis", exc, null, null,
					GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		private System.Collections.Generic.List<System.Windows.Forms.TreeNode> getBoundNodes(object toolStripMenuItem)
		{
			// Menu items built for specific nodes carry that node list in Tag. Without a Tag, and
			// for any other sender, the current tree selection is used.
			if (toolStripMenuItem is System.Windows.Forms.ToolStripMenuItem)
				return (System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(((System.Windows.Forms.ToolStripMenuItem)toolStripMenuItem).Tag ?? treeView.SelectedNodes);
			else
				return treeView.SelectedNodes;
		}

		#region Item contextMenuStrip child events

		/// <summary>
		///	ContextMenuStrip not need (if don't contains any item) or already destroyed (contextMenuStrip_Closed).
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// An empty menu is cancelled rather than shown. The catch also cancels, so a
				// failure while opening never shows a half-built menu.
				e.Cancel = (contextMenuStrip.Items.Count == 0);
				treeView.StartCustomPaint((System.Windows.Forms.TreeNode)contextMenuStrip.Tag);
			}
			catch (System.Exception exc)
			{
				e.Cancel = true; // prevent empty contextMenuStrip
				Norrizo.Tools.Common.Log.CodeError(exc.Message, exc, GetConnectionDetails());
			}
		}

		/// <summary>
		///	Clear ContextMenuStrip's items.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void contextMenuStrip_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			try
			{
				// Items are cleared on close, so each opening starts from an empty menu.
				contextMenuStrip.Items.Clear();
				treeView.StopCustomPaint();
			}
			catch (System.Exception exc)
			{
				Norrizo.Tools.Common.Log.CodeError(exc.Message, exc, GetConnectionDetails());
			}
		}

		/// <summary>
		///	/!\Possible memory leak.
		/// </summary>
		/// <param name="sender">The ContextMenuStrip.</param>
		/// <param name="e">Unused.</param>
		private void contextMenuStrip_Disposed(object sender, System.EventArgs e)
		{
			// Unsubscribing all three handlers drops the menu's references to this control once
			// the menu is disposed.
			System.Windows.Forms.ContextMenuStrip csender = (System.Windows.Forms.ContextMenuStrip)sender;
			csender.Opening -= new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			csender.Closed -= new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip_Closed);
			csender.Disposed -= new System.EventHandler(this.contextMenuStrip_Disposed);
		}

		#endregion Item contextMenuStrip child events

		#endregion Item contextMenu and menuStrip events

		#endregion Item contextMenu and menuStrip

		#region Properties

		/// <summary>
		/// View to control its events.
		/// </summary>
		public System.Windows.Forms.Control MainControl
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		///	Minimal data to use when displaying or restoring a instance of TreeViewAndGridControl.
		/// </summary>
		public Norrizo.Ralvivia.Communication.TabContentProperties TabProperties
		{
			get
			{
				// A new properties object is built on every read, so callers can change it without
				// affecting this control.
				Norrizo.Ralvivia.Communication.TabContentProperties tcp = new Norrizo.Ralvivia.Communication.TabContentProperties();
				tcp.Title = tabTitle;
				tcp.Icon = tabIcon;
				tcp.ToolTip = tabToolTip;
				tcp.Closable = true;
				tcp.Id = "Default.TreeViewAndGridControl";
				tcp.DisplayableId = Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientTreeViewAndGridTabContentDisplayebleId;
				tcp.Hidable = true;
				tcp.IsVisibleAtFirst = true;
				return tcp;
			}
		}


		/// <summary>
		///	Return representation of used roles inside this plugin
		/// </summary>
		/// <returns>liste des roles à restituer au host</returns>
		public Norrizo.Ralvivia.TypedRuleSet.Role[] GetUsedRoles()
		{
			return new Norrizo.Ralvivia.TypedRuleSet.Role[] { RsRole };
		}


		///<summary>
		/// The MenuStrip returned to the container.
		///</summary>
		///<returns> The TreeView MenuStrip.</returns>
		public System.Windows.Forms.MenuStrip Menu { get { return menuStrip; } }

		///<summary>
		/// The ToolStrip returned to the container.
		///</summary>
		///<returns> The TreeView ToolStrip. </returns>
		public System.Windows.Forms.ToolStrip ToolBar { get { return toolStrip; } }

		///<summary>
		/// The StatusStrip returned to the container.
		///</summary>
		///<returns> The TreeView StatusStrip. </returns>
		public System.Windows.Forms.StatusStrip StatusBar { get { return statusStrip; } }

		///<summary>
		/// The StatusStrip provided by the Host.
		///</summary>
		///<returns> The Host StatusStrip. </returns>
		public System.Windows.Forms.StatusStrip HostStatusStrip { get { return pluginHost.StatusStrip; } }

		///<summary>
		/// The Tags to allow plugin remotedebugging.
		///</summary>
		///<returns> The Tags. </returns>
		public Dictionary<string, object> Tags { get { return tags; } }

		#endregion Properties

		#region Interface methods

		/// <summary>
		///	Action do when this TreeViewAndGrid become visible and active inside its (tab)control(s).
		/// </summary>
		public void OnSelect()
		{
			// Nothing is done while the host or this control is closing or already disposed.
			if (!pluginHost.IsClosing && !isClosing && !IsDisposed)
			{
				RefreshOrRebuildTreeView();

				// Changes the title tu the form that contain TreeViewAndGridControl tabs.
				pluginHost.UpdateWindowTitle(windowTitle);
				pluginHost.UpdateWindowIcon(ThemeManager.WindowIcon);

				// Restarts frequency timer to update refresh if connected to a server
				refreshFrequencyTimer.Enabled = true;

				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Refresh status bar status items (connection type and connectionStatus)
		/// </summary>
		private void updateActiveConnectionStatusMenuItem()
		{
			if (ActiveConnection is Norrizo.Ralvivia.Communication.NetworkConnection)
			{
				Norrizo.Ralvivia.Communication.NetworkConnection networkConnection = (Norrizo.Ralvivia.Communication.NetworkConnection)ActiveConnection;

				activeConnectionStatusMenuItem.Visible = true;

				activeConnectionTypeMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Network;
				activeConnectionTypeMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.ConnectionTypeNetwork;

				// A null RoleProxy means no session was ever opened, so it is shown as
				// user-disconnected and "connect as" is disabled.
				if (networkConnection.RoleProxy == null)
				{
					activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkFailure;
					activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateUserDisconnected;

					// can't connect as if we've never connected before
					connectAsToolStripMenuItem.Enabled = false;
					ConnectAsToolStripButton.Enabled = false;
				}
				else
				{
					switch (networkConnection.RoleProxy.RoleSessionState)
					{
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.Connected:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkOk;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateConnected;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.Disconnected:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkFailure;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateUserDisconnected;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.ServerDisconnected:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkFailure;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateServerDisconnected;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.Overwritten:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkFailure;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateOverwritten;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.TimedOut:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkFailure;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateTimedOut;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.StandBy:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.NetworkWaiting;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateStandBy;
							break;
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.Logging:
						case Norrizo.Ralvivia.CommunicationData.RoleSessionState.Connecting:
							activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ConnectWaiting;
							activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.SessionStateConnecting;
							break;
					}

					// can't connect as if we're already connected
					if (networkConnection.RoleProxy.RoleSessionState == Norrizo.Ralvivia.CommunicationData.RoleSessionState.Connected)
					{
						connectAsToolStripMenuItem.Enabled = true;
						ConnectAsToolStripButton.Enabled = true;
					}
					else
					{
						connectAsToolStripMenuItem.Enabled = false;
						ConnectAsToolStripButton.Enabled = false;
					}
				}
			}
			else
			{
				// Any non-network connection is cast to LocalConnection here. File sources show
				// read-only or read-write access. Database sources hide the status item and show
				// only the type.
				if (((Norrizo.Ralvivia.Communication.LocalConnection)ActiveConnection).LocalServer.Source == Norrizo.Ralvivia.ClientControls.NodeSetSource.XML)
				{
					activeConnectionStatusMenuItem.Visible = true;

					activeConnectionTypeMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.File;
					activeConnectionTypeMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.ConnectionTypeFile;
					if (((Norrizo.Ralvivia.Communication.LocalConnection)ActiveConnection).LocalServer.IsReadOnly)
					{
						activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadOnly;
						activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.FileAccessModeReadOnly;
					}
					else
					{
						activeConnectionStatusMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadWrite;
						activeConnectionStatusMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.FileAccessModeReadWrite;
					}
				}
				else
				{
					activeConnectionTypeMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Database;
					activeConnectionTypeMenuItem.ToolTipText = Norrizo.Ralvivia.Internationalization.Properties.Resources.ConnectionTypeDatabase;

					activeConnectionStatusMenuItem.Visible = false;
				}

				// The local server URI is appended to whichever type tooltip was set above.
				activeConnectionTypeMenuItem.ToolTipText += " [" + ((Norrizo.Ralvivia.Communication.LocalConnection)ActiveConnection).LocalServer.URI + "]";
			}

		}

		/// <summary>
		///	Action do when this TreeViewAndGrid is not longer visible and active inside its (tab)control(s).
		/// </summary>
		public void OnDeselect()
		{
			refreshFrequencyTimer.Enabled = false;
		}

		/// <summary>
		///	Action do when this TreeViewAndGrid is closed.
		/// </summary>
		/// <param name="args">To cancel the closing.</param>
		private delegate void OnClosingDelegate(System.ComponentModel.CancelEventArgs args);

		public void OnClosing(System.ComponentModel.CancelEventArgs args)
		{
			// Closing can be requested from a non-UI thread. The call is marshalled to the
			// control's thread before any control or host state is touched.
			if (InvokeRequired)
			{
				Invoke(new OnClosingDelegate(OnClosing), new object[] { args });
			}
			else
			{
				// The isClosing flag stops a second close from running while one is in progress,
				// for example through OnConnectionClosing. It is reset when a watcher cancels, so
				// a later close can run again.
				if (!isClosing)
				{
					isClosing = true;
					pluginHost.RemoveActiveConnectionWatcher(this, args);
					if (!args.Cancel)
					{
						// On a confirmed close the tab is removed and the splitter position is
						// saved as a percentage of the width, e.g. distance 200 in width 800 saves
						// 25. The zero-width check avoids dividing by zero when the container has
						// no size.
						pluginHost.RemoveTabContent(this);
						// save last tab content's TreeView size when closing
						Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.DefaultSplitterDistance = (splitContainer.Width == 0) ? 0 : 100 * splitContainer.SplitterDistance / splitContainer.Width;
					}
					else
					{
						isClosing = false;
					}
				}
			}
		}

		/// <summary>
		///  The connection receiving messages
		/// </summary>
		public Norrizo.Ralvivia.Communication.ActiveConnection ConnectionUsed
		{
			get { return ActiveConnection; }
		}

		/// <summary>
		/// On closing connection, closes the underlying tree, which will close the connection at the end
		/// </summary>
		public void OnConnectionClosing(Norrizo.Ralvivia.Communication.IPluginHost pluginHost, System.ComponentModel.CancelEventArgs args)
		{
			OnClosing(args);
		}

		public string GetConnectionDetails()
		{
			string connectDetails;
			if (ActiveConnection != null)
				connectDetails = ActiveConnection.ToString();
			else
				connectDetails = "No active connection.";
			// The client version is always appended, even when there is no active connection.
			connectDetails += " Client{Version = " + MainWindowForm.AssemblyVersion + "}";
			return connectDetails;
		}

		#endregion Interface methods

		/// <summary>
		///	Currently used by Server to force display a node for a user.
		/// </summary>
		/// <param name="path">The node path relative to the NodeSet root.</param>
		public void DisplayNode(Norrizo.Ralvivia.RuleSetProcessor.ITreeViewNodePath path)
		{
			Norrizo.Tools.Common.PerfWatcher pw = new Norrizo.Tools.Common.PerfWatcher();
			if (path is Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewNodePath)
			{
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction tr = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(NodeSet))
				{
					using (TreeViewUpdateSurrounder surrState = new TreeViewUpdateSurrounder(treeView, tr))
					{
						// The surrounder wraps the tree update. Ellipsis nodes invalidated while
						// the path is resolved are collected in it.
						TreeNode node = ((Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewNodePath)path).RetrieveNode(treeView, NodeSet, false, true, surrState.InvalidatedEllipsisNodes);

						pw.TraceAndLog("DisplayNode.RetrieveNode()");

						// A path that cannot be resolved leaves the selection unchanged. Only the
						// timings are logged.
						if (node != null)
						{
							// select node in client view
							treeView.SelectedNode = node;
							treeView.SelectedNode.EnsureVisible();
						}

						pw.TraceAndLog("DisplayNode.SelectedNode.EnsureVisible()");
					}
				}
			}
		}

		public void DisplayNode(System.Guid guid)
		{
			DisplayNode(guid, null);
		}
	}
}
