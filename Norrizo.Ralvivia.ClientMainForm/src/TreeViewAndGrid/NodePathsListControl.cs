/*
 * Keeps a list of node paths beside a ListView that shows their full names and icons. Each item's
 * Tag holds its path, and a double click hands the first selected item's path to the node
 * displayer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// List of node paths (find results); a double click shows the node in the node displayer.
	/// </summary>
	public class NodePathsListControl : UserControl
	{
		private readonly INodeDisplayer nodeDisplayer;
		private readonly ListView listView = new ListView();
		private readonly List<ITreeViewNodePath> paths = new List<ITreeViewNodePath>();

		public NodePathsListControl(INodeDisplayer nodeDisplayer)
		{
			this.nodeDisplayer = nodeDisplayer;
			listView.Dock = DockStyle.Fill;
			listView.View = View.List;
			// The control's own image list, emptied together with the items in Clear.
			listView.SmallImageList = new ImageList();
			listView.DoubleClick += new EventHandler(listView_DoubleClick);
			Controls.Add(listView);
		}

		public List<ITreeViewNodePath> Paths
		{
			get { return paths; }
		}

		public void Clear()
		{
			// Paths, items and images are cleared together so that image indices stay in step with
			// the items.
			paths.Clear();
			listView.Items.Clear();
			listView.SmallImageList.Images.Clear();
		}

		public void AddNode(ITreeViewNodePath path, Icon icon)
		{
			paths.Add(path);
			ListViewItem item = new ListViewItem(path.FullName);
			item.Tag = path;
			if (icon != null)
			{
				listView.SmallImageList.Images.Add(icon);
				// The icon just added is the last image: the third icon added gets index 2. Paths
				// without an icon add no image.
				item.ImageIndex = listView.SmallImageList.Images.Count - 1;
			}
			listView.Items.Add(item);
		}

		private void listView_DoubleClick(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				// With several items selected, only the first is shown.
				nodeDisplayer.DisplayNode((ITreeViewNodePath)listView.SelectedItems[0].Tag);
			}
		}
	}
}
