/*
 * Typed wrapper for a heap GUI vertex tree node, implementing the GuiVertex, HeapVertex and Vertex
 * interfaces on top of one stored TreeNode. Plain fields are read and written through the node's
 * indexer with structure field keys, every write carrying the rule set's RoleNode, and actions are
 * forwarded as Click calls. Derived sets such as neighbours or sub-tree vertices come from
 * expressions held in the rule set's Global section, evaluated against this node inside a short
 * read transaction and then wrapped by _InterfaceManager. Edges are link children of this node,
 * found or inserted by the vertex at the other end.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
	using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
	
	using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
	using State = Norrizo.Ralvivia.WritableNodeSet.State;
	using Field = Norrizo.Ralvivia.WritableNodeSet.Field;

	public class HeapGuiVertex : __TypedRuleSetObject, GuiVertex, HeapVertex, Vertex
	{
		/// <summary>
		/// Holds the same node as the base Node, typed as TreeNode so key, parent and indexer
		/// members can be used without casting.
		/// </summary>
		internal readonly TreeNode TreeNode;
		
		protected HeapGuiVertex(TypedRuleSet typedRuleSet, TreeNode heapGuiVertexTreeNode) : base(typedRuleSet, heapGuiVertexTreeNode)
		{
			this.TreeNode = heapGuiVertexTreeNode;
			
		}

		/// <summary>
		/// Null gives null; any node not of HeapGuiVertex type throws ArgumentException.
		/// </summary>
		internal static new HeapGuiVertex New(TypedRuleSet typedRuleSet, TreeNode heapGuiVertexTreeNode)
		{
			if(heapGuiVertexTreeNode == null) return null;
			if(heapGuiVertexTreeNode.Is(typedRuleSet.Structure.HeapGuiVertex)) return new HeapGuiVertex(typedRuleSet, heapGuiVertexTreeNode);
			
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public HeapKind HeapKind
		{
			get
			{
				// The heap kind is the parent tree node; the cast to HeapKind throws
				// InvalidCastException if _InterfaceManager returns some other Kind for that
				// parent.
				TreeNode heapKindTreeNode = this.TreeNode.ParentTreeNode;
				Kind heapKind = _InterfaceManager.KindNew(typedRuleSet, heapKindTreeNode);
				return (HeapKind)heapKind;
			}
		}
		
		#region __GuiVertex__Members
		public bool FollowNextReferenceEdges
		{
			get
			{
				// Read through a non-nullable bool cast, unlike VertexIsReadonly below, which may
				// come back null.
				return (bool) this.TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges];
			}
			set
			{
				this.TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges, typedRuleSet.RoleNode] = value;
			}
		}
		public void DuplicateNextReferenceEdgesClick(params string[] parameters)
		{
			// Forwards the caller's parameters unchanged to the node's DuplicateNextReferenceEdges
			// action.
			this.TreeNode.Click(typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges, parameters, typedRuleSet.RoleNode);
		}
		
		public WayVertex ReferencedWayVertex
		{
			get
			{
				// The referenced node is turned into its concrete vertex class by
				// _InterfaceManager and cast to WayVertex, which throws if the referenced vertex
				// is of another kind.
				TreeNode referencedWayVertexTreeNode = this.TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex];
				return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, referencedWayVertexTreeNode);
			}
			set
			{
				// Null clears the reference; otherwise only the target's underlying node is
				// stored, not the wrapper.
				if(value == null) this.TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, typedRuleSet.RoleNode] = null;
				else this.TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, typedRuleSet.RoleNode] = value.Node;
			}
		}
		
		public Vertices PreviousOneToOneVertices
		{
			get
			{
				var value = new System.Collections.Generic.List<Vertex>();
				
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes;
				// The transaction spans only the Evaluate call; the returned nodes are wrapped
				// after it is disposed, and each must be a TreeNode for the cast below.
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindNodes = this.TypedRuleSet.Global.GuiVertex.PreviousOneToOneVerticesExpression.Evaluate(this.Node, tr);
				}
			
				foreach(var kindNode in kindNodes)
				{
					value.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, (TreeNode)kindNode));
				}
			
				return new Vertices(this.TypedRuleSet, value);
			}
		}
		public Vertices NextOneToOneVertices
		{
			get
			{
				var value = new System.Collections.Generic.List<Vertex>();
				
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes;
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same shape as PreviousOneToOneVertices, but evaluating
					// NextOneToOneVerticesExpression; an empty result gives an empty Vertices.
					kindNodes = this.TypedRuleSet.Global.GuiVertex.NextOneToOneVerticesExpression.Evaluate(this.Node, tr);
				}
			
				foreach(var kindNode in kindNodes)
				{
					value.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, (TreeNode)kindNode));
				}
			
				return new Vertices(this.TypedRuleSet, value);
			}
		}
		#endregion __GuiVertex__Members
		
		#region Vertex__Members
		public string Path
		{
			get
			{
				// Path is stored as the node's key; the setter goes through UpdateKey.
				return (string) this.TreeNode.Key;
			}
			set
			{
				this.TreeNode.UpdateKey(value);
			}
		}
		public Kind Kind
		{
			get
			{
				TreeNode kindTreeNode = this.TreeNode.ParentTreeNode;
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, kindTreeNode);
				return kind;
			}
		}
		
		public bool? VertexIsReadonly
		{
			get
			{
				// The bool? cast lets an unset field come back as null.
				return (bool?) this.TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly];
			}
			set
			{
				this.TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value;
			}
		}
		public void RemoveChildrenWaysClick(params string[] parameters)
		{
			this.TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
		}
		public void CreateWaysToRootClick(params string[] parameters)
		{
			this.TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
		}
		
		public bool UseLabelInTreeView
		{
			get
			{
				return (bool) this.TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView];
			}
			set
			{
				this.TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value;
			}
		}
		public bool UseIconInTreeView
		{
			get
			{
				return (bool) this.TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView];
			}
			set
			{
				this.TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value;
			}
		}
		
		public bool IsStartVertex
		{
			get
			{
				System.Nullable<bool> value;
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					value = this.TypedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(this.Node, tr);
				}
				// A null evaluation is treated as an error, so callers get either true or false or
				// an ApplicationErrorException, never null.
				if(value.HasValue)
				{
					return value.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
				}
			}
		}
		public Kind StartingPointKind
		{
			get
			{
				TreeNode kindTreeNode;
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The expression result is cast to TreeNode before _InterfaceManager turns it
					// into a Kind.
					kindTreeNode = (TreeNode)this.TypedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(this.Node, tr);
				}
			
				return _InterfaceManager.KindNew(this.TypedRuleSet, kindTreeNode);
			}
		}
		
		public Vertices NeighborhoodVertices
		{
			get
			{
				var value = new System.Collections.Generic.List<Vertex>();
				
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes;
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindNodes = this.TypedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(this.Node, tr);
				}
			
				foreach(var kindNode in kindNodes)
				{
					value.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, (TreeNode)kindNode));
				}
			
				return new Vertices(this.TypedRuleSet, value);
			}
		}
		public Vertices SubTreeVertices
		{
			get
			{
				var value = new System.Collections.Generic.List<Vertex>();
				
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes;
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindNodes = this.TypedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(this.Node, tr);
				}
			
				foreach(var kindNode in kindNodes)
				{
					value.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, (TreeNode)kindNode));
				}
			
				return new Vertices(this.TypedRuleSet, value);
			}
		}
		
		public GuiWayBuilder GuiWayBuilder
		{
			get
			{
				// Reading gets the existing GuiWayBuilder child, while InsertGuiWayBuilder adds a
				// new child under the same structure field and wraps it the same way.
				var guiWayBuilderOnlyNode = this.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
				return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, guiWayBuilderOnlyNode);
			}
		}
		public GuiWayBuilder InsertGuiWayBuilder()
		{
			var guiWayBuilderOnlyNode = this.Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
			return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, guiWayBuilderOnlyNode);
		}
		
		public Edge NextEdge(Vertex nextVertex)
		{
			// Onward edges are link children under Edge__PreviousVertex, looked up by the node of
			// the vertex at the other end; PreviousEdge does the same through Edge__NextVertex.
			// The cast throws if the child found is not a LinkNode.
			var edgeLinkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode) this.Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
			var value = Edge.New(this.typedRuleSet, edgeLinkNode);
			return value;
		}
		
		public Edges NextEdges
		{
			get
			{
				var value = new System.Collections.Generic.List<Edge>();
				
				// Lists every link child under Edge__PreviousVertex, one Edge per child, in the
				// order Children returns them.
				foreach(var edgeN in this.Node.Children(typedRuleSet.Structure.Edge__PreviousVertex))
				{
					var edgeLinkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode) edgeN;
					value.Add(Edge.New(this.typedRuleSet, edgeLinkNode));
				}
				
				return new Edges(this.typedRuleSet, value);
			}
		}
		
		public Edge InsertNextEdge(Vertex nextVertex, string version)
		{
			// Creates the Edge link under Edge__PreviousVertex toward nextVertex and sets
			// Edge__Version to the given version in the same InsertChild call.
			var edgeLinkNode = this.Node.InsertChild(this.TypedRuleSet.Structure.Edge, this.TypedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
			return Edge.New(this.typedRuleSet, edgeLinkNode);
		}
		
		public Edge PreviousEdge(Vertex previousVertex)
		{
			var edgeLinkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode) this.Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
			var value = Edge.New(this.typedRuleSet, edgeLinkNode);
			return value;
		}
		
		public Edges PreviousEdges
		{
			get
			{
				var value = new System.Collections.Generic.List<Edge>();
				
				foreach(var edgeN in this.Node.Children(typedRuleSet.Structure.Edge__NextVertex))
				{
					var edgeLinkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode) edgeN;
					value.Add(Edge.New(this.typedRuleSet, edgeLinkNode));
				}
				
				return new Edges(this.typedRuleSet, value);
			}
		}
		
		public Edge InsertPreviousEdge(Vertex previousVertex, string version)
		{
			// Mirror of InsertNextEdge through Edge__NextVertex, so the edge is recorded with
			// previousVertex at the other end.
			var edgeLinkNode = this.Node.InsertChild(this.TypedRuleSet.Structure.Edge, this.TypedRuleSet.Structure.Edge__NextVertex, previousVertex.Node, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
			return Edge.New(this.typedRuleSet, edgeLinkNode);
		}
		#endregion Vertex__Members
	}
}
