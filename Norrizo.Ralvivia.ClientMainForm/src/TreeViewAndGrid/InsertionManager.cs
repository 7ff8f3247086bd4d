using System;
using System.Text;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Gui;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Kind = Norrizo.Ralvivia.Data.Kind;
using LinkNode = Norrizo.Ralvivia.Data.LinkNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// Builds insert menus for a tree node, creates a detached node for the chosen kind, shows it
	/// in a property grid and later finds its tree node once it is attached.
	/// </summary>
	public class InsertionManager : InsertionManagerTools
	{
		public bool NodeBeingInserted
		{
			get
			{
				// True only while an insert is pending: the node exists but is not yet attached to
				// the node set.
				if(insertedNode != null && insertedNode.IsDetached)
					return true;
				return false;
			}
		}

		private const int cstMaxItemsCount = 4;
		private TreeViewAndGridControl treeViewAndGridControl;
		private Node insertedNode;
		private TreeViewNode boundNode;
		private DsetaPropertyGrid propertyGrid;

		internal InsertionManager(
			TreeViewAndGridControl treeViewAndGridControl
			) : base(treeViewAndGridControl.ActiveConnection)
		{
			this.treeViewAndGridControl = treeViewAndGridControl;
			insertedNode = null;
		}

		public ToolStripMenuItem CreateInsertMenuItem(
			TreeViewNode boundNode,
			BaseTransaction transaction
			)
		{
			SuperEdge superEdge;

			// Both the menu tree and the edge must exist; the edge is assigned inside the call and
			// can stay null for fake or ellipsis nodes.
			Tree<Kind> treeOfMenuItems = createTreeOfMenuItems(boundNode, out superEdge, transaction);
			if(treeOfMenuItems == null || superEdge == null)
				return null;

			Data.Node parentNode = getParentNode(boundNode, superEdge, transaction);
			// A frozen parent accepts no insert, so no menu is offered.
			if(parentNode == null || parentNode.IsFrozen(transaction))
				return null;

			return CreateInsertMenuItems(superEdge, treeOfMenuItems, boundNode, menuItem_Click, transaction);
		}

		private Tree<Kind> createTreeOfMenuItems(
			TreeViewNode selectedNode,
			out SuperEdge edge,
			BaseTransaction transaction
			)
		{
			edge = null;

			// Placeholder nodes (fake children, ellipsis) carry no node or edge, so nothing can be
			// inserted under them.
			if(selectedNode is FakeTreeViewNode || selectedNode is EllipsisTreeViewNode)
				return null;

			//déjà, on tente de trouver l'arc sélectionné
			if(selectedNode is VertexTreeViewNode)
			{
				//cas d'un vertex
				//si l'arc résultant n'est pas "unique grouping", on refuse
				VertexTreeViewNode vertexTreeViewNode = (VertexTreeViewNode)selectedNode;
				GuiVertex vertex = vertexTreeViewNode.Vertex;
				// For a vertex, insertion is allowed only when its children form a single grouping
				// edge, which becomes the edge to insert on.
				if(!vertex.IsChildrenAreAUniqueGroupingNode(vertexTreeViewNode.Node, wRole, out edge, transaction))
					return null;
			}
			else if(selectedNode is EdgeTreeViewNode)
				edge = ((EdgeTreeViewNode)selectedNode).Edge;

			return GetInsertableKinds(edge, getParentNode(selectedNode, edge, transaction), transaction);
		}

		public void InvalidateInsertedNode()
		{
			insertedNode = null;
		}

		public VertexTreeViewNode GetInsertedNode(bool loadChildren, BaseTransaction transaction)
		{
			// Every piece of the pending insert must still be present: the new node, the node
			// whose menu was used, some children to search, and the grid holding the node.
			if(insertedNode == null || boundNode == null || !boundNode.HasChildren(transaction) || propertyGrid == null)
				return null;

			VertexTreeViewNode result = null;
			if(boundNode is EdgeTreeViewNode)
				result = findChildWayNodeOfEdge(loadChildren, (EdgeTreeViewNode)boundNode, insertedNode, transaction);
			else if(boundNode is VertexTreeViewNode)
			{
				// Under a vertex the match is either the vertex itself or an edge node whose
				// children must be searched one level further.
				TreeViewNode findChildWayNodeOfVertex = this.findChildWayNodeOfVertex(loadChildren, (VertexTreeViewNode)boundNode, insertedNode, transaction);
				if(findChildWayNodeOfVertex != null)
				{
					if(findChildWayNodeOfVertex is EdgeTreeViewNode)
						result = findChildWayNodeOfEdge(loadChildren, (EdgeTreeViewNode)findChildWayNodeOfVertex, insertedNode, transaction);
					else if(findChildWayNodeOfVertex is VertexTreeViewNode)
						result = (VertexTreeViewNode)findChildWayNodeOfVertex;
				}
			}

			return result;
		}

		private TreeViewNode findChildWayNodeOfVertex(bool loadChildren, VertexTreeViewNode parentNode, Node nodeToFind, BaseTransaction transaction)
		{
			//on force le chargement car :
			//les fils du nouveau noeud doivent être crées à ce moment
			//les fakes tree view nodes servent à savoir si un nœud a des fils (trop chargé sinon)
			if(loadChildren || (parentNode.HasChildren(transaction) && parentNode.FirstNode is FakeTreeViewNode))
			{
				parentNode.LoadChildren(transaction);
			}

			if(!parentNode.HasChildren(transaction))
				return null;

			//on refresh le noeud pour update.
			parentNode.Refresh(transaction);

			//reconnaitre si ce sont les fils sont des vertex ou si c'est des edge
			if(parentNode.Children[0] is VertexTreeViewNode)
			{
				foreach(VertexTreeViewNode children in parentNode.Children)
				{
					// Compares with the grid's node rather than the inserted node, since the grid
					// may hold a different instance after an update.
					if(children.Node == propertyGrid.Node)
						return children;
				}
				return null;
			}
			else if(parentNode.FirstNode is EdgeTreeViewNode)
			{
				EdgeTreeViewNode children = (EdgeTreeViewNode)parentNode.FirstNode;
				// Picks the first edge whose kind the inserted node's kind satisfies; returns null
				// if no edge matches.
				while(!nodeToFind.Kind.Kind_.Is(children.Kind, transaction))
				{
					if(children.NextNode == null)
						return null;
					children = (EdgeTreeViewNode)children.NextNode;
				}

				return children;
			}

			return null;
		}

		private VertexTreeViewNode findChildWayNodeOfEdge(bool loadChildren, EdgeTreeViewNode parentNode, Node nodeToFind, BaseTransaction transaction)
		{
			//on force le chargement car :
			//les fils du nouveau noeud doivent être crée à ce moment
			//les fakes tree view nodes servent à savoir si un nœud a des fils (trop chargé sinon)
			if(loadChildren || (parentNode.HasChildren(transaction) && parentNode.FirstNode is FakeTreeViewNode))
			{
				parentNode.LoadChildren(transaction);
			}

			if(!parentNode.HasChildren(transaction))
				return null;

			VertexTreeViewNode children;
			// A leading ellipsis node is skipped because it is not a vertex node.
			if(parentNode.FirstNode != null && parentNode.FirstNode is EllipsisTreeViewNode)
				children = (VertexTreeViewNode)parentNode.FirstNode.NextNode;
			else
				children = (VertexTreeViewNode)parentNode.FirstNode;

			if(children == null)
				return children;

			if(nodeToFind is WritableNodeSet.TreeNode)
			{
				// Tree nodes are matched by walking siblings until the grid's node is found; the
				// loop reaches a match or returns null.
				while(propertyGrid.Node != children.Node)
				{
					if(children.NextNode == null)
						return null;
					children = (VertexTreeViewNode)children.NextNode;
				}
			}
			else if(nodeToFind is LinkNode)
			{
				while(true)
				{
					if(propertyGrid.Node == children.Node)
						return children;

					if(children.NextNode == null)
						return null;

					children = (VertexTreeViewNode)children.NextNode;
				}
			}

			return children;
		}

		public static Node GetNode(TreeViewNode treeViewNode)
		{
			if(treeViewNode is VertexTreeViewNode)
				return ((VertexTreeViewNode)treeViewNode).Node;
			else if(treeViewNode is EdgeTreeViewNode)
				return ((EdgeTreeViewNode)treeViewNode).ParentWNode;

			return null;
		}

		private Data.Node getParentNode(TreeViewNode selectedNode, SuperEdge edge, BaseTransaction transaction)
		{
			Node selectedWNode = GetNode(selectedNode);

			// The edge may pass through intermediate grouping nodes, so the actual parent is
			// resolved from the edge rather than taken from the selection.
			Data.Node result = edge.GetTheLastParentNodeForInsert(selectedWNode, transaction);

			return result;
		}


		private void menuItem_Click(
			object sender,
			EventArgs e
			)
		{
			try
			{
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
				{
					InsertableWay insertableWay = (InsertableWay)((ToolStripMenuItem)sender).Tag;

					SuperEdge edge = insertableWay.Edge;
					// Kept for GetInsertedNode, which searches below this node after the insert is
					// committed.
					this.boundNode = (TreeViewNode)insertableWay.BoundNode;

					Data.Node parentNode = getParentNode(boundNode, edge, transaction);
					if(parentNode == null)
					{
						Log.CodeError("menuItem_click error", "parent node null", treeViewAndGridControl.GetConnectionDetails());
						return;
					}

					// The last filtered relation is used because the relation creating the node
					// need not be the last edge.
					IKindRelation theKindRelation = edge.LastFilteredRelation.Relation;
					//l'arc qui crée self n'est pas forcément le dernier arc (il peut y'avoir un arc unique grouping au milieu)
					this.insertedNode = CreateDetachedNode(
						insertableWay.Kind,
						theKindRelation,
						writableNodeSet.Convert(parentNode).GetBufferedNode(),
						transaction
						);
					//on a la gestion des onglets possibles
					propertyGrid = RuleSetPropertyGridFiller.CreatePropertyGrid(
						treeViewAndGridControl,
						edge.NextVertex,
						insertedNode,
						PropertyGridMode.Insert,
						null,
						treeViewAndGridControl.OwnerForm,
						transaction
						);
					// Registered through eventsManager so the detached node can be released when
					// the grid closes without saving.
					eventsManager.Register(propertyGrid, "Disposed", new EventHandler(propertyGrid_Disposed));
					// Clearing the selection keeps the tree from replacing the insert grid with
					// the selected node's view.
					treeViewAndGridControl.TreeView.SelectedNode = null;
					treeViewAndGridControl.ChangeViewDisplayer(propertyGrid);
					if(propertyGrid != null)
					{
						propertyGrid.InitAfterLayout(transaction);
					}
				}
			}
			catch(Exception ex)
			{
				Log.CodeError(ex.Message, ex, treeViewAndGridControl.GetConnectionDetails());
			}

		}

		private void propertyGrid_Disposed(object sender, EventArgs e)
		{
			// Only the current insert grid owns insertedNode; any other disposed grid belongs to
			// an earlier or replaced edit.
			if(object.Equals(sender, propertyGrid))
			{
				propertyGrid = null;
				//s'il est supprimé, on force à null, il est en cours de destruction donc il ne faut pas le faire dans le handler de suppression.
				if(insertedNode != null && insertedNode.IsDetached)
				{
					insertedNode.Dispose();
					insertedNode = null;
				}
			}
			else
			{
				//on vient de détruire un node superflu (update)
				DsetaPropertyGrid dsetaPg = (DsetaPropertyGrid)sender;
				if(dsetaPg != null && dsetaPg.PropertyGridManager != null)
				{
					Node node = dsetaPg.Node;
					// Deleted nodes are skipped, so only detached leftovers from an update are
					// released.
					if(node != null && node.IsDetached && !node.IsDeleted)
					{
						node.Dispose();
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				//dispose le node encore en cours de création dans le cas d'un "insert"
				if(insertedNode != null)
				{
					// Releases a node still pending insertion when the manager goes away.
					insertedNode.Dispose();
					insertedNode = null;
				}
			}

			base.Dispose(disposing);
		}

	}
}
