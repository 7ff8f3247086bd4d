/*
 * Builds the context-menu items for the tree view and handles the delete, print, copy and cut
 * clicks. Each builder creates a new ToolStripMenuItem, usually stores the selection in its Tag,
 * and sets Enabled from the selection and the transaction it is given. It then registers its Click
 * handler, and for some items a Disposed handler, through eventsManager. The handlers pass the
 * sender to getBoundNodes to get the nodes they act on. Handler failures are caught and shown in a
 * MessageForm, and cut marks the nodes and keeps a serialized copy of their subtree for a later
 * paste.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using System.Drawing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer
	{
		#region subMenus construction
		#region insert menu
		/// <summary>
		/// Returns the item from insertionManager.CreateInsertMenuItem when there is one. Otherwise
		/// it returns a disabled item whose text names the kind that would be inserted. For an edge
		/// node that kind is the core vertex behind the edge's next vertex. For a vertex node it is
		/// the same, but only when its children form a unique grouping node; any other vertex node
		/// gets the generic insert title.
		/// </summary>
		private ToolStripMenuItem buildInsertMenu(TreeViewNode boundNode, bool includeInsertImage, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem insertMenuItem = new ToolStripMenuItem();

			// A null node gives an item with no text, image or shortcut, and it keeps the default
			// Enabled value of true.
			if (boundNode == null)
				return insertMenuItem;

			SubVertex boundSubVertex;

			if (boundNode is EdgeTreeViewNode)
			{
				boundSubVertex = ((EdgeTreeViewNode)boundNode).Edge.NextVertex.SubVertex.GetCoreVertex();
				insertMenuItem.Text = string.Format(Resources.InsertNewNodeMenu,
					KindBaptizer.GetName((Norrizo.Ralvivia.Data.Kind)boundSubVertex.Kind, boundSubVertex, transaction));
			}
			else if (boundNode is VertexTreeViewNode)
			{
				VertexTreeViewNode boundVertexNode = (VertexTreeViewNode)boundNode;
				if (boundVertexNode.Vertex.IsChildrenAreAUniqueGroupingNode(boundVertexNode.Node, WRoleNode, transaction))
				{
					// Text is overwritten on each pass, so with several compatible edges the name
					// of the last edge's kind is the one shown.
					foreach (SuperEdge superEdge in boundVertexNode.Vertex.GetCompatibleNextEdges(boundVertexNode.Node, transaction))
					{
						boundSubVertex = superEdge.NextVertex.SubVertex.GetCoreVertex();
						insertMenuItem.Text = string.Format(Resources.InsertNewNodeMenu,
							KindBaptizer.GetName((Norrizo.Ralvivia.Data.Kind)boundSubVertex.Kind, boundSubVertex, transaction));
					}
				}
				else
				{
					insertMenuItem.Text = Resources.InsertMenuTitle;
				}
			}
			if (includeInsertImage)
				insertMenuItem.Image = Properties.Resources.Insert;
			insertMenuItem.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;

			ToolStripMenuItem combinedMenu = insertionManager.CreateInsertMenuItem(boundNode, transaction);
			if (combinedMenu != null)
			{
				combinedMenu.Image = insertMenuItem.Image;
				combinedMenu.Text = string.Format(Resources.InsertNewNodeMenu, combinedMenu.Text);
				combinedMenu.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;
				return combinedMenu;
			}
			else
			{
				insertMenuItem.Enabled = false;
				return insertMenuItem;
			}
		}
		#endregion

		#region delete menu
		/// <summary>
		/// Stores the nodes to delete in Tag and enables the item only when at least one selected
		/// node reports CanDelete. Each element is cast to TreeViewNode by the foreach, so a
		/// selection holding any other TreeNode type throws InvalidCastException.
		/// </summary>
		private ToolStripMenuItem buildDeleteMenu(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem deleteMenu = new ToolStripMenuItem();

			bool deletable = false;
			string deleteMenuText = Resources.DeleteMenuTitle;
			System.Drawing.Image deleteImage = Properties.Resources.Delete;

			foreach (TreeViewNode boundNode in new List<TreeNode>(selectedNodes))
			{
				if (boundNode.CanDelete(transaction))
				{
					deletable = true;
					// The first deletable edge node switches the item to "delete all" and stops
					// the loop. The Tag then becomes that edge's children instead of the
					// selection. Example: selecting deletable vertex A and then edge E with
					// children c1 and c2 gives Tag = [c1, c2], with A dropped.
					if (boundNode is EdgeTreeViewNode)
					{
						deleteImage = Properties.Resources.CloseAll;
						deleteMenuText = Resources.DeleteAllMenuTitle;
						selectedNodes = new List<TreeNode>();
						foreach (TreeViewNode vtvn in boundNode.Children)
							selectedNodes.Add(vtvn);
						break;
					}
				}
			}
			deleteMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			deleteMenu.Image = deleteImage;
			deleteMenu.Text = deleteMenuText;
			deleteMenu.Enabled = deletable;
			deleteMenu.Tag = selectedNodes;
			// The Disposed registration lets menuItem_Disposed clear the Delete shortcut and
			// remove both handlers when the item goes away.
			eventsManager.Register(deleteMenu, "Click", new EventHandler(deleteToolStripMenuItem_Click));
			eventsManager.Register(deleteMenu, "Disposed", new EventHandler(menuItem_Disposed));
			return deleteMenu;
		}
		#endregion

		#region delete all
		/// <summary>
		/// Stops at the first node whose CanDelete is true; an empty list returns false.
		/// </summary>
		private bool hasADeletableNode(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			foreach (TreeViewNode node in selectedNodes)
			{
				if (node.CanDelete(transaction))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Tag is set only when the item is enabled, so a disabled item keeps a null Tag. No
		/// Disposed handler is registered for this item.
		/// </summary>
		private ToolStripMenuItem buildDeleteAllMenu(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem deleteAllMenu = new ToolStripMenuItem();
			deleteAllMenu.Text = Resources.DeleteAllMenuTitle;
			if (hasADeletableNode(selectedNodes, transaction))
			{
				deleteAllMenu.Tag = selectedNodes;
				deleteAllMenu.Enabled = true;
			}
			else
			{
				deleteAllMenu.Enabled = false;
			}
			eventsManager.Register(deleteAllMenu, "Click", new EventHandler(deleteAllToolStripMenuItem_Click));
			return deleteAllMenu;
		}
		#endregion

		#region cut menu
		private ToolStripMenuItem buildCutMenu(TreeViewNode selectedNode, List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem cutMenu = new ToolStripMenuItem();
			cutMenu.Text = Resources.CutMenuTitle;
			cutMenu.Image = Properties.Resources.Cut;
			eventsManager.Register(cutMenu, "Click", new EventHandler(cutToolStripMenuItem_Click));
			cutMenu.ShowShortcutKeys = true;
			// ShortcutKeyDisplayString only shows the text; ShortcutKeys is not set, so this item
			// does not itself capture Ctrl+X.
			cutMenu.ShortcutKeyDisplayString = "Ctrl + X";
			if (cutMenuShouldBeDisplayed(selectedNodes, transaction))
			{
				cutMenu.Tag = selectedNodes;
				cutMenu.Enabled = true;
			}
			else
			{
				cutMenu.Enabled = false;
			}
			return cutMenu;
		}
		#endregion

		#region copy menu
		private ToolStripMenuItem buildCopyMenu(TreeViewNode selectedNode, List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem copyMenu = new ToolStripMenuItem();
			copyMenu.Text = Resources.CopyTitle;
			copyMenu.Image = Properties.Resources.Copy;
			eventsManager.Register(copyMenu, "Click", new EventHandler(copyToolStripMenuItem_Click));
			copyMenu.ShowShortcutKeys = true;
			copyMenu.ShortcutKeyDisplayString = "Ctrl + C";
			// Copy needs no transaction; any non-empty selection enables it.
			if (selectedNodes.Count > 0)
			{
				copyMenu.Tag = selectedNodes;
				copyMenu.Enabled = true;
			}
			else
			{
				copyMenu.Enabled = false;
			}
			return copyMenu;
		}
		#endregion

		#region print menu
		/// <summary>
		/// The Tag is set whatever the outcome. The item is enabled only when the selection is
		/// non-empty, every node shares one vertex and one kind, and the rule set has a tree node
		/// for that kind.
		/// </summary>
		private ToolStripMenuItem buildPrintingMenu(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem printMenu = new ToolStripMenuItem();
			printMenu.Text = Resources.GenerateDocumentTitle;
			printMenu.Image = Properties.Resources.Print;
			printMenu.Tag = selectedNodes;

			
			if (selectedNodes.Count == 0)
			{
				printMenu.Enabled = false;
			}
			else
			{
				bool selectedNodesAreOfTheSameKind = haveSameKindAndSameVertex(selectedNodes);

				if (selectedNodesAreOfTheSameKind)
				{
					// This cast holds because haveSameKindAndSameVertex returns false as soon as
					// any node is not a VertexTreeViewNode.
					if (RuleSetProcessor.RuleSetTools.GetTreeNodeOfKind(((VertexTreeViewNode)selectedNodes[0]).Node.Kind, transaction) != null)
					{
						printMenu.Enabled = true;
					}
					else
					{
						printMenu.Enabled = false;
					}
				}
				else
				{
					printMenu.Enabled = false;
				}
			}

			eventsManager.Register(printMenu, "Click", new EventHandler(showPrintForm_Click));
			return printMenu;
		}
		#endregion

		#region copy sub tree menu
		private ToolStripMenuItem buildCopySubTreeMenu(TreeViewNode selectedNode, List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem copySubTreeMenu = new ToolStripMenuItem();
			copySubTreeMenu.Text = Resources.CopySubtreeTitle;
			copySubTreeMenu.Image = Properties.Resources.CopySubTree;
			eventsManager.Register(copySubTreeMenu, "Click", new EventHandler(copySubTreeToolStripMenuItem_Click));
			copySubTreeMenu.ShowShortcutKeys = true;
			copySubTreeMenu.ShortcutKeyDisplayString = "Ctrl + Shift + C";
			if (oneOfSelectedHasChildren(selectedNodes))
			{
				copySubTreeMenu.Tag = selectedNodes;
				copySubTreeMenu.Enabled = true;
			}
			else
			{
				copySubTreeMenu.Enabled = false;
			}
			return copySubTreeMenu;
		}

		/// <summary>
		/// Counts only the nodes currently present under each selected tree node in the TreeView.
		/// It returns true at the first node that has any, and false for an empty list.
		/// </summary>
		private bool oneOfSelectedHasChildren(List<TreeNode> selectedNodes)
		{
			foreach (TreeNode node in selectedNodes)
			{
				if (node.Nodes.Count > 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true if the value of one of the selected nodes is currently under edition in a PropertiesGrid
		/// </summary>
		/// <param name="selectedNodes"></param>
		/// <returns></returns>
		private bool oneOfSelectedIsBeingEdited(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			// A displayer whose control has no parent counts as not editing anything.
			if (viewDisplayer == null || ((Control)viewDisplayer.GetControl()).Parent == null)
				return false;

			if (viewDisplayer is DsetaPropertyGrid)
			{
				DsetaPropertyGrid propertiesGrid = (DsetaPropertyGrid)viewDisplayer;
				// Only a property grid with unsaved changes can block. Its node is then compared
				// by object.Equals with each key that getSelectedNodesAndVertices returns for the
				// selection.
				if (!propertiesGrid.PropertyGridManager.HasChanged(transaction))
					return false;
				Norrizo.Ralvivia.WritableNodeSet.Node gridNode = propertiesGrid.Node;
				foreach (Norrizo.Ralvivia.WritableNodeSet.Node selectedNode in getSelectedNodesAndVertices(selectedNodes, transaction).Keys)
				{
					if (object.Equals(gridNode, selectedNode))
						return true;
				}
			}
			else
			{
				return false;
			}
			return false;
		}
		#endregion

		#region export menu
		/// <summary>
		/// Always enabled, and no Click handler is registered here.
		/// </summary>
		private ToolStripMenuItem buildExportAllNodesOfAKindMenu(TreeViewNode selectedNode, List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem printMenu = new ToolStripMenuItem();
			printMenu.Text = Resources.ExportAllNodesOfAKindTitle;
			printMenu.Image = Properties.Resources.Export;
			printMenu.Tag = selectedNodes;
			printMenu.Enabled = true;
			return printMenu;
		}
		#endregion

		#region paste menu
		private ToolStripMenuItem buildPasteMenu(TreeViewNode selectedNode, List<TreeNode> selectedNodes, List<TreeNode> cutNodes)
		{
			ToolStripMenuItem pasteMenu = new ToolStripMenuItem();
			pasteMenu.Text = Resources.PasteMenuTitle;
			pasteMenu.Image = Properties.Resources.Paste;
			eventsManager.Register(pasteMenu, "Click", new EventHandler(pasteToolStripMenuItem_Click));
			pasteMenu.ShowShortcutKeys = true;
			pasteMenu.ShortcutKeyDisplayString = "Ctrl + V";
			// Whether paste is enabled depends on both the current selection and the list of cut
			// nodes passed in.
			if (pasteMenuShouldBeDisplayed(selectedNodes, cutNodes))
			{
				pasteMenu.Tag = selectedNodes;
				pasteMenu.Enabled = true;
			}
			else
			{
				pasteMenu.Enabled = false;
			}
			return pasteMenu;
		}
		#endregion

		#region action menu
		private ToolStripMenuItem buildActionMenuItem(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem actionMenuItem = new ToolStripMenuItem();
			actionMenuItem.Text = Resources.ActionsMenuTitle;
			actionMenuItem.Image = Properties.Resources.Action;
			actionMenuItem.DropDownItems.AddRange(buildActionDropDownItems(selectedNodes, transaction).ToArray());
			// Enabled only when at least one action sub-item was built and no selected node has
			// unsaved changes open in the property grid.
			actionMenuItem.Enabled = actionMenuItem.HasDropDownItems &&
				!oneOfSelectedIsBeingEdited(selectedNodes, transaction);
			return actionMenuItem;
		}
		#endregion

		#region update menu
		private ToolStripMenuItem buildUpdateMenuItem(List<TreeNode> selectedNodes, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			ToolStripMenuItem updateMenuItem = new ToolStripMenuItem();
			// Text and image are copied from the existing updateAttributesToolStripMenuItem so
			// both entries look the same.
			updateMenuItem.Text = updateAttributesToolStripMenuItem.Text;
			updateMenuItem.Image = updateAttributesToolStripMenuItem.Image;
			updateMenuItem.DropDownItems.AddRange(buildUpdateDropDownItems(selectedNodes, transaction).ToArray());
			updateMenuItem.Enabled = updateMenuItem.HasDropDownItems &&
				!oneOfSelectedIsBeingEdited(selectedNodes, transaction);
			return updateMenuItem;
		}
		#endregion

		#region refresh menu
		/// <summary>
		/// Always enabled; the handler receives the selection through Tag.
		/// </summary>
		private ToolStripMenuItem buildRefreshMenu(List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem refreshMenu = new ToolStripMenuItem();
			refreshMenu.Text = Resources.RefreshMenuTitle;
			refreshMenu.Image = Properties.Resources.Update;
			refreshMenu.Tag = selectedNodes;
			eventsManager.Register(refreshMenu, "Click", new EventHandler(refreshToolStripMenuItem_Click));
			return refreshMenu;
		}
		#endregion

		#region find Menu
		/// <summary>
		/// Besides Click, this item registers Disposed, like the delete item, so its handlers are
		/// removed on disposal.
		/// </summary>
		private ToolStripMenuItem buildFindMenu(List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem findMenuItem = new ToolStripMenuItem();
			findMenuItem.Text = Resources.FindMenuTitle+"...";
			findMenuItem.Image = Properties.Resources.Find;
			findMenuItem.Tag = selectedNodes;
			eventsManager.Register(findMenuItem, "Click", new EventHandler(contextFindMenuItem_Click));
			eventsManager.Register(findMenuItem, "Disposed", new EventHandler(menuItem_Disposed));
			return findMenuItem;
		}
		#endregion

		#region showDebugViewMenu
		/// <summary>
		/// Shares the Debug icon with the ways and node-guid items below.
		/// </summary>
		private ToolStripMenuItem buildShowDebugViewMenu(List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem showDebugViewMenu = new ToolStripMenuItem();
			showDebugViewMenu.Text = Resources.DebugToolsShowGrid;
			showDebugViewMenu.Image = Properties.Resources.Debug;
			showDebugViewMenu.Tag = selectedNodes;
			eventsManager.Register(showDebugViewMenu, "Click", new EventHandler(contextDebugViewMenuItem_Click));
			return showDebugViewMenu;
		}
		#endregion

		#region showWaysMenu
		private ToolStripMenuItem buildShowWaysMenu(List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem showWaysMenu = new ToolStripMenuItem();
			showWaysMenu.Text = Resources.DebugToolsShowWays;
			showWaysMenu.Image = Properties.Resources.Debug;
			showWaysMenu.Tag = selectedNodes;
			eventsManager.Register(showWaysMenu, "Click", new EventHandler(contextShowWaysMenuItem_Click));
			return showWaysMenu;
		}
		#endregion

		#region showNodeGuidMenu
		/// <summary>
		/// The label is taken from the existing menuItemShowGuid item.
		/// </summary>
		private ToolStripMenuItem buildShowNodeGuid(List<TreeNode> selectedNodes)
		{
			ToolStripMenuItem showGuidMenu = new ToolStripMenuItem();
			showGuidMenu.Text = menuItemShowGuid.Text;
			showGuidMenu.Image = Properties.Resources.Debug;
			showGuidMenu.Tag = selectedNodes;
			eventsManager.Register(showGuidMenu, "Click", new EventHandler(showGuidToolStripMenuItem_Click));
			return showGuidMenu;
		}

		#endregion

		#region backToEllipsisTreeViewNodeMenu
		/// <summary>
		/// Will return a menu enabled if all selected nodes are children of the same EllipsisNode and
		/// the other children are not EllipsisNodes.
		/// </summary>
		/// <param name="selectedNodes"></param>
		/// <returns></returns>
		private ToolStripMenuItem buildBackToEllipsisMenu(List<TreeNode> selectedNodes)
		{
			// Ends with parent set to the single common parent of all selected nodes, or null.
			// Example: two children of P give parent = P, while one child of P and one of Q give
			// null. An empty selection also leaves parent null, so the item is disabled.
			TreeViewNode parent = null;
			foreach (TreeViewNode node in selectedNodes)
			{
				if (node is EllipsisTreeViewNode)
				{ // Selection contains an EllipsisNode which belongs to a parent, this
					// parent can't be an EllipsisNode
					parent = null;
					break;
				}
				else if (parent == null)
					parent = (TreeViewNode)node.Parent;
				else if (parent == node.Parent) // same EllipsisNode as other children
					continue;
				else
				{ // selection contains children with at least 2 distinct parents,
					// a back to Ellipsis is not possible in this case
					parent = null;
					break;
				}
			}
			// Only the common parent's first child is tested. It always has one, since at least
			// one selected node is its child.
			if (parent != null && !(parent.Nodes[0] is EllipsisTreeViewNode))
			{ 
				// the selecterd node are not children of an EllipsisNode
				parent = null;
			}

			ToolStripMenuItem showEllipsisMenu = new ToolStripMenuItem();
			showEllipsisMenu.Text = Resources.BackToEllipsisMenuText;
			// The ellipsis icon is converted to a new bitmap each time the menu is built.
			showEllipsisMenu.Image = GenericIconManager.GetEllipsisIcon().ToBitmap();
			showEllipsisMenu.Tag = selectedNodes;
			showEllipsisMenu.Enabled = (parent != null);
			eventsManager.Register(showEllipsisMenu, "Click", new EventHandler(backToEllipsisMenuItem_Click));
			return showEllipsisMenu;
		}
		#endregion

		#endregion


		/// <summary>
		/// Because this item carries the Delete shortcut, the click can arrive while focus is
		/// elsewhere. Deletion happens only when the tree view, or the list view of an
		/// EllipsisNodesDisplayer, has focus; otherwise the main delete item is disabled.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (treeView.Focused ||
					(viewDisplayer != null && viewDisplayer is EllipsisNodesDisplayer && ((EllipsisNodesDisplayer)viewDisplayer).ListView.Focused))
				{
					List<Norrizo.Ralvivia.Data.Node> nodes;
					// Deletes only when confirmDeletionAction returns true, using the data nodes
					// it returns through its out parameter. SelectedOnly mode applies here, unlike
					// AllNodes in the delete-all handler.
					if (confirmDeletionAction(getBoundNodes(sender), deleteMode.SelectedOnly, out nodes))
					{
						ViewDisplayerManager.DeleteNodes(nodes, WritableNodeSet, WRoleNode, this, pluginHost.OwnerForm);
						
						// Only a DsetaDataGrid displayer is cleared after deletion; other
						// displayers are left as they are.
						if (this.viewDisplayer is DsetaDataGrid)
						{
							ClearViewDisplayer();
						}
					}
				}
				else
				{
					deleteToolStripMenuItem.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				MessageForm.Show(pluginHost.OwnerForm, Resources.DeleteFailedTitle,
					ex, null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		/// Unlike the single delete handler, this one does not check which control has focus before
		/// deleting.
		/// </summary>
		private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				List<Norrizo.Ralvivia.Data.Node> nodes;
				if (confirmDeletionAction(getBoundNodes(sender), deleteMode.AllNodes, out nodes))
				{
					ViewDisplayerManager.DeleteNodes(nodes, WritableNodeSet, WRoleNode, this, pluginHost.OwnerForm);

					if (this.viewDisplayer is DsetaDataGrid)
					{
						ClearViewDisplayer();
					}
				}
			}
			catch (Exception ex)
			{
				MessageForm.Show(pluginHost.OwnerForm, Resources.DeleteFailedTitle,
					ex, null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		/// In this file only the delete and find items register this handler. It removes their
		/// shortcut and both registered handlers.
		/// </summary>
		private void menuItem_Disposed(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem)
			{
				((ToolStripMenuItem)sender).ShortcutKeys = Keys.None;
				eventsManager.Unregister(sender, "Click");
				eventsManager.Unregister(sender, "Disposed");
			}
		}

		/// <summary>
		/// Uses the TreeView's current selection, not a menu item's Tag.
		/// </summary>
		private void printingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showPrintForm(TreeView.SelectedNodes);
		}

		private void showPrintForm_Click(object sender, EventArgs e)
		{
			showPrintForm(getBoundNodes(sender));
		}

		/// <summary>
		/// Checks run in order, with a message at each failure. The selection must be non-empty, of
		/// one vertex and kind, and have a rule-set tree node; then at least one printing template
		/// must exist. Each lookup uses its own short read transaction, and the dialogs are shown
		/// after those transactions are disposed.
		/// </summary>
		private void showPrintForm(List<TreeNode> selectedNodes)
		{
			try
			{
				// An empty selection returns without any message.
				if (selectedNodes.Count == 0)
					return;

				if (!haveSameKindAndSameVertex(selectedNodes))
				{
					MessageForm.Show(pluginHost.OwnerForm, Resources.PrintingSelectedNodesNotPrintableErrorTitle, Resources.PrintingSelectedNodesNotPrintableErrorMessage, MessageFormLevel.Error);
					return;
				}

				bool impossibleToFindTreeNode = false;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
					impossibleToFindTreeNode = RuleSetProcessor.RuleSetTools.GetTreeNodeOfKind(((VertexTreeViewNode)selectedNodes[0]).Node.Kind, transaction) == null;

				if (impossibleToFindTreeNode)
				{
					MessageForm.Show(pluginHost.OwnerForm, Resources.PrintingSelectedNodesNotPrintableErrorTitle, Resources.PrintingSelectedNodesNotPrintableErrorMessage, MessageFormLevel.Error);
				}
				else
				{
					List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = new List<Norrizo.Ralvivia.WritableNodeSet.Node>();
					// This cast holds because the same-vertex-and-kind check above rejected any
					// node that is not a VertexTreeViewNode.
					foreach (VertexTreeViewNode node in selectedNodes)
						nodes.Add(node.Node);

					PrintingManager printingManager = null;

					bool noTemplateWasFound = false;
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
					{
						printingManager = new PrintingManager(nodes, ((VertexTreeViewNode)selectedNodes[0]).Vertex.SubVertex, PrintingManager.GetPrintingTemplatesFolder(ActiveConnection.ServiceIdentity), ActiveConnection, transaction);
						// When the manager finds no printing templates, an information message is
						// shown instead of a form.
						noTemplateWasFound = printingManager.GetAllPrintings(transaction).Count == 0;
					}

					if (noTemplateWasFound)
					{
						MessageForm.Show(pluginHost.OwnerForm, Resources.PrintingNoTemplatesAvailableTitle, Resources.PrintingNoTemplatesAvailableMessage, MessageFormLevel.Information);
						return;
					}

					// One node to print opens PrintingForm; more than one opens MultiPrintingForm.
					if(printingManager.NodesToPrint.Count == 1)
					{
						PrintingForm form = null;
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
							form = new PrintingForm(printingManager, transaction);

						form.ShowDialog(pluginHost.OwnerForm);
					}
					else
					{
						MultiPrintingForm form = null;
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
							form = new MultiPrintingForm(printingManager, transaction);
						form.ShowDialog(pluginHost.OwnerForm);
					}
					
				}
			}
			catch (Exception exc)
			{
				MessageForm.Show(pluginHost.OwnerForm, Resources.PrintingFailedTitle, exc, null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		/// Returns true if selected nodes list is empty of if all the selected nodes are OntologicalNodes of the same kind.
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		private bool haveSameKindAndSameVertex(List<TreeNode> nodes)
		{
			if (nodes == null || nodes.Count == 0)
				return true;
			GuiVertex vertex = null;
			Norrizo.Ralvivia.WritableNodeSet.Kind kind = null;
			bool sames = true;
			foreach (TreeViewNode node in nodes)
			{
				if (node is VertexTreeViewNode)
				{
					if (vertex != null && vertex != ((VertexTreeViewNode)node).Vertex)
					{
						sames = false;
						break;
					}
					if (vertex == null)
						vertex = ((VertexTreeViewNode)node).Vertex;
					if (kind != null && kind != ((VertexTreeViewNode)node).Node.Kind)
					{
						sames = false;
						break;
					}
					if (kind == null)
						kind = ((VertexTreeViewNode)node).Node.Kind;
				}
				else
				{
					sames = false;
					break;
				}
			}
			return sames;
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The cut status is cleared before copying, so nodes marked by an earlier cut are
				// no longer treated as cut.
				clearCutStatus(true);

				// LevelOnly mode here, whereas the copy-subtree handler below uses SubTree mode.
				copySelected(getBoundNodes(sender), cutNodes, ImportExportManager.CopyMode.LevelOnly);
			}
			catch (Exception ex)
			{
				MessageForm.Show(pluginHost.OwnerForm, Resources.CopyFailed, ex,
					null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		private void copySubTreeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				clearCutStatus(true);

				copySelected(getBoundNodes(sender), cutNodes, ImportExportManager.CopyMode.SubTree);
			}
			catch (Exception ex)
			{
				MessageForm.Show(pluginHost.OwnerForm, Resources.CopySubTreeFailed, ex, GetConnectionDetails());
			}
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				cut(getBoundNodes(sender));
			}
			catch (Exception ex)
			{
				// This error title is a literal string, not a localized resource.
				MessageForm.Show(pluginHost.OwnerForm, "cut failed", ex,
					null, null, GetConnectionDetails(), this.WritableNodeSet.NodeSet, this);
			}
		}

		/// <summary>
		/// Order matters. The previous cut status is cleared first, then the new nodes are marked
		/// and refreshed, and the paste menus are refreshed with these nodes as both selection and
		/// cut list. Only then is CutNodes set and, for a non-empty list, the subtree serialized
		/// into cutString.
		/// </summary>
		private void cut(List<TreeNode> boundNodes)
		{
			clearCutStatus(true);
			setAsCut(boundNodes);

			refreshPasteMenus(boundNodes, boundNodes); // no transaction

			CutNodes = boundNodes;
			if (CutNodes.Count > 0)
			{
				cutString = copySelected(boundNodes, cutNodes, ImportExportManager.CopyMode.SubTree);
			}
		}

		/// <summary>
		/// One read transaction covers the refresh of every node. Each node is cast to
		/// TreeViewNode, flagged IsCut and then refreshed.
		/// </summary>
		private void setAsCut(List<TreeNode> cutNodes)
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
			{
				foreach (TreeNode node in cutNodes)
				{
					((TreeViewNode)node).IsCut = true;
					((TreeViewNode)node).Refresh(transaction);
				}
			}
		}

	}
}
