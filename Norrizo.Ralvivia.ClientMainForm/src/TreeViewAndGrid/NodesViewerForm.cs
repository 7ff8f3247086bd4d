/*
 * Shows the node set's total node count as the window title and a details list with the code and
 * node count of each base kind, all read within the given transaction.
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// Nodes overview: each base kind of the node set with its number of nodes.
	/// </summary>
	public class NodesViewerForm : Form
	{
		public NodesViewerForm(TreeViewAndGridControl treeViewAndGridControl, BaseTransaction transaction)
		{
			Text = treeViewAndGridControl.WritableNodeSet.NodeSet.NodesCount(transaction).ToString();
			Icon = Properties.Resources.DsetaIcon;
			ClientSize = new System.Drawing.Size(400, 400);
			ListView listView = new ListView();
			listView.Dock = DockStyle.Fill;
			listView.View = View.Details;
			listView.Columns.Add("Kind", 260);
			listView.Columns.Add("Nodes", 100);
			foreach (Kind kind in treeViewAndGridControl.WritableNodeSet.NodeSet.GetKinds(transaction))
			{
				// Only base kinds are listed.
				if (kind.IsBaseKind)
				{
					listView.Items.Add(new ListViewItem(new string[] { kind.GetCode(transaction), kind.GetNodesCount(transaction).ToString() }));
				}
			}
			Controls.Add(listView);
		}
	}
}
