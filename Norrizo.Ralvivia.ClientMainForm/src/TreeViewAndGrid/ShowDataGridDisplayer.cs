/*
 * Acts as a placeholder view displayer. Its link opens a read transaction on the tree-and-grid
 * control's node set and shows the data grid for the current tree selection. Of the IViewDisplayer
 * members, the flags and MoveToNextMainContainer return false, GetControl returns the displayer
 * itself, and the rest do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// Stands in the place of a data grid that is not built at once: a link that shows the data
	/// grid of the selected tree nodes.
	/// </summary>
	public class ShowDataGridDisplayer : UserControl, IViewDisplayer
	{
		private readonly TreeViewAndGridControl treeViewAndGridControl;

		public ShowDataGridDisplayer(TreeViewAndGridControl treeViewAndGridControl)
		{
			this.treeViewAndGridControl = treeViewAndGridControl;
			LinkLabel link = new LinkLabel();
			link.Text = "Show data grid";
			link.AutoSize = true;
			// The link calls the static method with the stored control.
			link.LinkClicked += delegate { ShowDataGridForSelection(this.treeViewAndGridControl); };
			Controls.Add(link);
		}

		/// <summary>Shows the data grid of the selected edge node or of the selected vertex nodes.</summary>
		public static void ShowDataGridForSelection(TreeViewAndGridControl treeViewAndGridControl)
		{
			// The transaction stays open while the grid is displayed and is disposed afterwards.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
			{
				List<System.Windows.Forms.TreeNode> selectedNodes = treeViewAndGridControl.TreeView.SelectedNodes;
				// A single edge node or a single vertex node shows its own grid.
				if (selectedNodes.Count == 1 && selectedNodes[0] is EdgeTreeViewNode)
				{
					((EdgeTreeViewNode)selectedNodes[0]).displayDataGrid(transaction);
				}
				else if (selectedNodes.Count == 1 && selectedNodes[0] is VertexTreeViewNode)
				{
					((VertexTreeViewNode)selectedNodes[0]).DisplayDataGrid(transaction);
				}
				else
				{
					// Any other selection keeps only the vertex nodes: two vertices and one edge
					// selected give the grid of the two vertices.
					List<VertexTreeViewNode> vertexNodes = new List<VertexTreeViewNode>();
					foreach (System.Windows.Forms.TreeNode node in selectedNodes)
					{
						if (node is VertexTreeViewNode)
						{
							vertexNodes.Add((VertexTreeViewNode)node);
						}
					}
					VertexTreeViewNode.DisplayDataGrid(treeViewAndGridControl, vertexNodes, transaction);
				}
			}
		}

		public void StopInit()
		{
		}

		public object GetControl()
		{
			// The displayer is its own control.
			return this;
		}

		public bool HasCache
		{
			get { return false; }
		}

		public bool IsObsolete
		{
			get { return false; }
		}

		public bool MoveToNextMainContainer(bool forward)
		{
			// Always false, so focus never moves on from here.
			return false;
		}

		public void ChangeGridMode(GridDisplayingMode mode)
		{
		}

		public void RefreshTreeViewIcons(BaseTransaction transaction)
		{
		}
	}
}
