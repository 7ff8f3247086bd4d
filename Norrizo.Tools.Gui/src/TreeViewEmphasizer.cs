/*
 * Highlights in bold on yellow the tree nodes that a filter picks, each filter tied to a tool
 * strip item whose click turns it on, or off when it is already active. Every click goes through
 * item_Click, which first clears the current emphasis and then runs the new filter over the whole
 * tree. emphasizedNodes keeps each picked node's previous font, so clear can put the nodes back,
 * and Dispose does the same after unhooking the items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Emphasizes (bold, highlighted) the nodes of a tree view chosen by the filter of the clicked
	/// tool strip item; clicking it again stops.
	/// </summary>
	public class TreeViewEmphasizer : IDisposable
	{
		public delegate bool FilterEmphasizedNodesMethod(TreeNode treeNode);

		private readonly Dictionary<ToolStripItem, FilterEmphasizedNodesMethod> filters;
		private readonly TreeView treeView;
		private readonly Dictionary<TreeNode, Font> emphasizedNodes = new Dictionary<TreeNode, Font>();
		private ToolStripItem activeItem;

		public TreeViewEmphasizer(Dictionary<ToolStripItem, FilterEmphasizedNodesMethod> filters, TreeView treeView)
		{
			this.filters = filters;
			this.treeView = treeView;
			foreach (ToolStripItem item in filters.Keys)
				item.Click += new EventHandler(item_Click);
		}

		/// <summary>
		/// Applies the active filter again, e.g. after the tree changed.
		/// </summary>
		public void RefreshStyles()
		{
			// Clearing first matters: without it a second pass would save the bold font as the
			// node's previous font, and the plain font would never come back.
			clear();
			if (activeItem != null)
				emphasize(treeView.Nodes, filters[activeItem]);
		}

		public void StopEmphasize()
		{
			clear();
			if (activeItem is ToolStripMenuItem)
				((ToolStripMenuItem)activeItem).Checked = false;
			activeItem = null;
		}

		private void item_Click(object sender, EventArgs e)
		{
			ToolStripItem item = (ToolStripItem)sender;
			bool stop = item == activeItem;
			StopEmphasize();
			if (stop)
				return;
			activeItem = item;
			if (item is ToolStripMenuItem)
				((ToolStripMenuItem)item).Checked = true;
			RefreshStyles();
		}

		private void emphasize(TreeNodeCollection nodes, FilterEmphasizedNodesMethod filter)
		{
			foreach (TreeNode node in nodes)
			{
				if (filter(node))
				{
					// The saved font may be null, meaning the node uses the tree's font, and
					// restoring null brings that back.
					emphasizedNodes[node] = node.NodeFont;
					node.NodeFont = new Font(node.NodeFont ?? treeView.Font, FontStyle.Bold);
					node.BackColor = Color.Yellow;
				}
				emphasize(node.Nodes, filter);
			}
		}

		private void clear()
		{
			foreach (KeyValuePair<TreeNode, Font> pair in emphasizedNodes)
			{
				pair.Key.NodeFont = pair.Value;
				pair.Key.BackColor = Color.Empty;
			}
			emphasizedNodes.Clear();
		}

		public void Dispose()
		{
			foreach (ToolStripItem item in filters.Keys)
				item.Click -= new EventHandler(item_Click);
			clear();
		}
	}
}
