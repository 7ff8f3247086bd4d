namespace Norrizo.Ralvivia.TypedRuleSet {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Expression;
	public class TreeWayVertex: __TypedRuleSetObject
		, TreeVertex
		, MonoParentWayVertex
		, WayVertex
		, MonoParentVertex
		, Vertex
			{
		internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
		
		/// <summary>
		/// Keeps the same node both as the base Node and as the typed TreeNode used for fields,
		/// keys and clicks.
		/// </summary>
		protected TreeWayVertex(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode treeWayVertexTreeNode): base(typedRuleSet, treeWayVertexTreeNode) {
			TreeNode= treeWayVertexTreeNode;
		}
		internal static TreeWayVertex New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode treeWayVertexTreeNode) {
			// A null node gives a null wrapper rather than an exception. A node of any kind other
			// than TreeWayVertex is rejected, so every instance wraps a node of that kind.
			if (treeWayVertexTreeNode == null) {
				return null;
			} else if (treeWayVertexTreeNode.Is(typedRuleSet.Structure.TreeWayVertex)) {
				return new TreeWayVertex(typedRuleSet, (treeWayVertexTreeNode));
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		/// <summary>
		/// Is of kind TreeKind.
		/// </summary>
		public TreeKind TreeKind { get {
			var parent= TreeNode.ParentTreeNode;
			var result= _InterfaceManager.KindNew(typedRuleSet, parent);
			// The kind is built from the parent node and cast through object; if the parent is not
			// a TreeKind the cast throws InvalidCastException. A null result passes the cast as
			// null.
			return  ((TreeKind)((object)result));
		} }
		/// <summary>
		/// Is of kind MonoParentKind.
		/// </summary>
		public MonoParentKind MonoParentKind { get {
			var parent= TreeNode.ParentTreeNode;
			var result= _InterfaceManager.KindNew(typedRuleSet, parent);
			// Same parent lookup as TreeKind, cast to MonoParentKind; a parent of another kind
			// throws InvalidCastException.
			return  ((MonoParentKind)((object)result));
		} }
		/// <summary>
		/// Link child node of TreeWayVertex through Way.View__WayVertex.
		/// </summary>
		/// <param name="treeKind">Path node of View.TreeKind.</param>
		public TreeView TreeView(TreeKind treeKind) {
			// The view is found by the link relation keyed on the kind's node; treeKind must not
			// be null, since its Node is read.
			var linkNode= Node.Child(typedRuleSet.Structure.View__WayVertex, treeKind.Node);
			var result= Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Get child nodes of Way.View__WayVertex having Way.TreeView as descendant kind.
		/// </summary>
		/// <returns>TreeView</returns>
		public TreeViews TreeViews { get {
			var list= new List< TreeView>();
			// Unlike Views, only link children whose kind is TreeView are kept; other views linked
			// through the same relation are skipped.
			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__WayVertex)) if(linkNode.Is(typedRuleSet.Structure.TreeView)) {
					list.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, linkNode));
			}
			return new TreeViews(typedRuleSet, list);
		} }
		/// <summary>
		/// Dispatches the click void on State Way.WayVertex.BuildChildrenWays
		/// </summary>
		public void BuildChildrenWaysClick(params string[] parameters) {
			// Every click passes the rule set's RoleNode along with the caller's parameters; an
			// empty parameter array is allowed by params.
			TreeNode.Click(typedRuleSet.Structure.WayVertex__BuildChildrenWays, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// State field Way.WayVertex.ViewsAreReadonly of type System.bool.
		/// </summary>
		public bool? ViewsAreReadonly { get {
			// Reads pass no RoleNode while the setter does, so only writes carry the role of the
			// rule set.
			return ((System.Nullable<bool>)(TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly]));
		} set {
			TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly, typedRuleSet.RoleNode]= value;
		} }
		/// <summary>
		/// State field Way.WayVertex.FavoriteWrappingWayVertex of type System.bool.
		/// </summary>
		public bool FavoriteWrappingWayVertex { get {
			// The stored value is unboxed straight to bool, so an unset field (null) throws
			// NullReferenceException. ViewsAreReadonly and VertexIsReadonly use bool? and return
			// null instead.
			return ((bool)(TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex]));
		} set {
			TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex, typedRuleSet.RoleNode]= value;
		} }
		/// <summary>
		/// Dispatches the click void on State Way.WayVertex.CreateDefaultView
		/// </summary>
		public void CreateDefaultViewClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultView, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Dispatches the click void on State Way.WayVertex.CreateDefaultModeViews
		/// </summary>
		public void CreateDefaultModeViewsClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultModeViews, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Dispatches the click void on State Way.WayVertex.CreatePrintingWays
		/// </summary>
		public void CreatePrintingWaysClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.WayVertex__CreatePrintingWays, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// State field Way.WayVertex.TargetWayVertex of type Norrizo.Ralvivia.TypedRuleSet.WayVertex.
		/// </summary>
		public WayVertex TargetWayVertex { get {
			var result= TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex];
			// The stored node is rewrapped and cast to WayVertex; a referenced vertex of another
			// kind throws InvalidCastException.
			return ((WayVertex)(_InterfaceManager.VertexNew(typedRuleSet, result)));
		} set {
			// Assigning null clears the reference; otherwise the underlying node of the given
			// vertex is stored.
			if(value == null) {
				TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = null;
			} else {
				TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode]= value.Node;
			}
		} }
		/// <summary>
		/// Dispatches the click void on State Way.WayVertex.CloneWays
		/// </summary>
		public void CloneWaysClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.WayVertex__CloneWays, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Property Way.WayVertex.PreviousOneToOneVertices of type Norrizo.Ralvivia.TypedRuleSet.Vertices.
		/// </summary>
		public Vertices PreviousOneToOneVertices { get {
			var list= new List<Vertex>();
			IEnumerable<Node> nodes;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				nodes= typedRuleSet.Global.WayVertex.PreviousOneToOneVerticesExpression.Evaluate(Node, transaction);
			}
			// Each element is cast to TreeNode by the foreach, so a node of another runtime type
			// throws InvalidCastException. The loop runs after the read transaction has been
			// disposed.
			foreach (TreeNode element in nodes) {
				list.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, element));
			}
			return new  Vertices(this.TypedRuleSet, list);
		} }
		/// <summary>
		/// Property Way.WayVertex.NextOneToOneVertices of type Norrizo.Ralvivia.TypedRuleSet.Vertices.
		/// </summary>
		public Vertices NextOneToOneVertices { get {
			var list= new List<Vertex>();
			IEnumerable<Node> nodes;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				nodes= typedRuleSet.Global.WayVertex.NextOneToOneVerticesExpression.Evaluate(Node, transaction);
			}
			// Same as PreviousOneToOneVertices: the elements are cast to TreeNode and wrapped
			// after the transaction is closed.
			foreach (TreeNode element in nodes) {
				list.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, element));
			}
			return new  Vertices(this.TypedRuleSet, list);
		} }
		
		/// <summary>
		/// Path node path of Way.Vertex.
		/// </summary>
		public string Path { get {
			// The path is the node's key. The setter goes through UpdateKey rather than a field
			// write.
			return (string)(TreeNode.Key);
		} set {
			TreeNode.UpdateKey(value);
		} }
		/// <summary>
		/// Closest kind ancestor kind of Way.Vertex.
		/// </summary>
		public Kind Kind { get {
			// The kind is always the direct parent node, and no cast is applied here, so any kind
			// the parent yields is returned.
			var parent= TreeNode.ParentTreeNode;
			var result= _InterfaceManager.KindNew(typedRuleSet, parent);
			return result;
		} }
		/// <summary>
		/// State field Way.Vertex.VertexIsReadonly of type System.bool.
		/// </summary>
		public bool? VertexIsReadonly { get {
			return ((System.Nullable<bool>)(TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly]));
		} set {
			TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode]= value;
		} }
		/// <summary>
		/// Dispatches the click void on State Way.Vertex.RemoveChildrenWays
		/// </summary>
		public void RemoveChildrenWaysClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Dispatches the click void on State Way.Vertex.CreateWaysToRoot
		/// </summary>
		public void CreateWaysToRootClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// State field Way.Vertex.UseLabelInTreeView of type System.bool.
		/// </summary>
		public bool UseLabelInTreeView { get {
			// Unboxing to non-nullable bool throws NullReferenceException when the field holds
			// null.
			return ((bool)(TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView]));
		} set {
			TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode]= value;
		} }
		/// <summary>
		/// State field Way.Vertex.UseIconInTreeView of type System.bool.
		/// </summary>
		public bool UseIconInTreeView { get {
			// Unboxing to non-nullable bool throws NullReferenceException when the field holds
			// null.
			return ((bool)(TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView]));
		} set {
			TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode]= value;
		} }
		/// <summary>
		/// Property Way.Vertex.IsStartVertex of type System.bool.
		/// </summary>
		public bool IsStartVertex { get {
			bool? result;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				result= typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(Node, transaction);
			}
			// A null evaluation result is treated as an error and throws ApplicationErrorException
			// rather than being read as false, so callers always get a definite true or false or
			// an exception.
			if(result.HasValue)
				return (result.Value);
			else
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
		} }
		/// <summary>
		/// Property Way.Vertex.StartingPointKind of type Norrizo.Ralvivia.TypedRuleSet.Kind.
		/// </summary>
		public Kind StartingPointKind { get {
			TreeNode result;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				// The result is cast to TreeNode before the transaction is disposed; a node of any
				// other runtime type throws InvalidCastException here, and a null result is passed
				// on to KindNew unchanged.
				result= (TreeNode)typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(Node, transaction);
			}
			return _InterfaceManager.KindNew(this.TypedRuleSet, result);
		} }
		/// <summary>
		/// Property Way.Vertex.NeighborhoodVertices of type Norrizo.Ralvivia.TypedRuleSet.Vertices.
		/// </summary>
		public Vertices NeighborhoodVertices { get {
			var list= new List<Vertex>();
			IEnumerable<Node> nodes;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				nodes= typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(Node, transaction);
			}
			// Elements are cast to TreeNode and wrapped after the transaction is closed; a
			// non-TreeNode element throws InvalidCastException.
			foreach (TreeNode element in nodes) {
				list.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, element));
			}
			return new  Vertices(this.TypedRuleSet, list);
		} }
		/// <summary>
		/// Property Way.Vertex.SubTreeVertices of type Norrizo.Ralvivia.TypedRuleSet.Vertices.
		/// </summary>
		public Vertices SubTreeVertices { get {
			var list= new List<Vertex>();
			IEnumerable<Node> nodes;
			using (var transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				nodes= typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(Node, transaction);
			}
			// Elements are cast to TreeNode and wrapped after the transaction is closed; a
			// non-TreeNode element throws InvalidCastException.
			foreach (TreeNode element in nodes) {
				list.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, element));
			}
			return new  Vertices(this.TypedRuleSet, list);
		} }
		
		/// <summary>
		/// Link the child node of TreeWayVertex through Way.WayBuilder.
		/// </summary>
		public WayBuilder WayBuilder { get {
			// Returns the single WayBuilder child; InsertWayBuilder creates it through the same
			// relation.
			var onlyNode = Node.Child(typedRuleSet.Structure.WayBuilder);
			return WayBuilder.New(typedRuleSet, onlyNode);
		} }
		/// <summary>
		/// Insert a child node of Way.WayBuilder into the TreeWayVertex.
		/// </summary>
		public WayBuilder InsertWayBuilder() {
			var  onlyNode = Node.InsertChild(typedRuleSet.Structure.WayBuilder);
			return WayBuilder.New(typedRuleSet, onlyNode);
		}
		
		/// <summary>
		/// Link child node of TreeWayVertex through Way.View__WayVertex.
		/// </summary>
		/// <param name="kind">Path node of View.Kind.</param>
		public View View(Kind kind) {
			// Same lookup as TreeView(TreeKind) but wrapped as a general View.
			var linkNode= Node.Child(typedRuleSet.Structure.View__WayVertex, kind.Node);
			var result= Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Get child nodes of Way.View__WayVertex.
		/// </summary>
		/// <returns>View</returns>
		public Views Views { get {
			var list= new List< View>();
			// No kind filter: every link child through View__WayVertex is wrapped as a plain View.
			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__WayVertex)) {
					list.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode));
			}
			return new Views(typedRuleSet, list);
		} }
		/// <summary>
		/// Insert a child node of Way.View having path argument Way.WayVertex.
		/// </summary>
		/// <param name="kind">Path element of View.Kind.</param>
		/// <returns>View</returns>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships containing source kind View.WayVertex.</remarks>
		public View InsertView(Kind kind) {
			// Inserts a View child whose link path argument is the given kind's node, so
			// View(kind) can find it afterwards.
			var linkNode= Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__WayVertex, new  Node[]{ kind.Node });
			var result= Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.WayVertices_By_Target expressing Way.WayVertex by reference Way.WayVertex.Target.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path State.WayVertex.Target.</remarks>
		public WayVertices WayVertices_By_Target { get {
			// Lists vertices whose TargetWayVertex refers to this one, found as children under
			// that reference; each is cast to WayVertex.
			return new WayVertices(typedRuleSet, WayVertices_By_Target_Convert(Node.Children(typedRuleSet.Structure.WayVertex__TargetWayVertex)));
		} }
		private List<WayVertex> WayVertices_By_Target_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<WayVertex>();
			foreach(Node node in kindNodes) {
				result.Add(((WayVertex)(_InterfaceManager.VertexNew(typedRuleSet, ((TreeNode)node)))));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.GuiVertices expressing Way.GuiVertex by reference Way.GuiVertex.Referenced.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.GuiVertex.Referenced.</remarks>
		public GuiVertices ReferencingGuiVertices { get {
			return new GuiVertices(typedRuleSet, ReferencingGuiVertices_Convert(Node.Children(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex)));
		} }
		private List<GuiVertex> ReferencingGuiVertices_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<GuiVertex>();
			foreach(Node node in kindNodes) {
				result.Add(((GuiVertex)(_InterfaceManager.VertexNew(typedRuleSet, ((TreeNode)node)))));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.GuiWayBuilders expressing Way.GuiWayBuilder by reference Way.GuiWayBuilder.ParameterReference.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.GuiWayBuilder.ParameterReference.</remarks>
		public GuiWayBuilders GuiWayBuilders_By_ParameterReference { get {
			return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_ParameterReference_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex)));
		} }
		private List<GuiWayBuilder> GuiWayBuilders_By_ParameterReference_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<GuiWayBuilder>();
			foreach(Node node in kindNodes) {
				// Each referencing node is cast to OnlyNode before wrapping; a node of another
				// type throws InvalidCastException.
				result.Add(GuiWayBuilder.New(typedRuleSet, ((OnlyNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.TreeParentNodeColumns expressing Way.TreeParentNodeColumn by reference Way.TreeParentNodeColumn.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.TreeParentNodeColumn.WrappingWayVertex.</remarks>
		public TreeParentNodeColumns WrappedTreeParentNodeColumns { get {
			return new TreeParentNodeColumns(typedRuleSet, WrappedTreeParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex)));
		} }
		private List<TreeParentNodeColumn> WrappedTreeParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<TreeParentNodeColumn>();
			foreach(Node node in kindNodes) {
				// Each node is cast to OnlyNode; a node of another type throws
				// InvalidCastException.
				result.Add(TreeParentNodeColumn.New(typedRuleSet, ((OnlyNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.OnlyParentNodeColumns expressing Way.OnlyParentNodeColumn by reference Way.OnlyParentNodeColumn.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.OnlyParentNodeColumn.WrappingWayVertex.</remarks>
		public OnlyParentNodeColumns WrappedOnlyParentNodeColumns { get {
			return new OnlyParentNodeColumns(typedRuleSet, WrappedOnlyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex)));
		} }
		private List<OnlyParentNodeColumn> WrappedOnlyParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<OnlyParentNodeColumn>();
			foreach(Node node in kindNodes) {
				// Each node is cast to OnlyNode; a node of another type throws
				// InvalidCastException.
				result.Add(OnlyParentNodeColumn.New(typedRuleSet, ((OnlyNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.KeyParentNodeColumns expressing Way.KeyParentNodeColumn by reference Way.KeyParentNodeColumn.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.KeyParentNodeColumn.WrappingWayVertex.</remarks>
		public KeyParentNodeColumns WrappedKeyParentNodeColumns { get {
			return new KeyParentNodeColumns(typedRuleSet, WrappedKeyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex)));
		} }
		private List<KeyParentNodeColumn> WrappedKeyParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<KeyParentNodeColumn>();
			foreach(Node node in kindNodes) {
				// These columns are link nodes, unlike the only-node columns above; the cast
				// throws InvalidCastException for any other node type.
				result.Add(KeyParentNodeColumn.New(typedRuleSet, ((LinkNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.ChildLinkNodesColumns expressing Way.ChildLinkNodesColumn by reference Way.ChildLinkNodesColumn.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.ChildLinkNodesColumn.WrappingWayVertex.</remarks>
		public ChildLinkNodesColumns WrappedChildLinkNodesColumns { get {
			return new ChildLinkNodesColumns(typedRuleSet, WrappedChildLinkNodesColumns_Convert(Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex)));
		} }
		private List<ChildLinkNodesColumn> WrappedChildLinkNodesColumns_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<ChildLinkNodesColumn>();
			foreach(Node node in kindNodes) {
				// Each node is cast to LinkNode; a node of another type throws
				// InvalidCastException.
				result.Add(ChildLinkNodesColumn.New(typedRuleSet, ((LinkNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.ContributorNodeColumnContributors expressing Way.ContributorNodeColumnContributor by reference Way.ContributorNodeColumnContributor.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.ContributorNodeColumnContributor.WrappingWayVertex.</remarks>
		public ContributorNodeColumnContributors WrappedContributorNodeColumnContributors { get {
			return new ContributorNodeColumnContributors(typedRuleSet, WrappedContributorNodeColumnContributors_Convert(Node.Children(typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex)));
		} }
		private List<ContributorNodeColumnContributor> WrappedContributorNodeColumnContributors_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<ContributorNodeColumnContributor>();
			foreach(Node node in kindNodes) {
				// Each node is cast to LinkNode; a node of another type throws
				// InvalidCastException.
				result.Add(ContributorNodeColumnContributor.New(typedRuleSet, ((LinkNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Property Way.WayVertex.StateColumns expressing Way.StateColumn by reference Way.StateColumn.WrappingWayVertex.
		/// </summary>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships of kind path Way.StateColumn.WrappingWayVertex.</remarks>
		public StateColumns WrappedStateColumns { get {
			return new StateColumns(typedRuleSet, WrappedStateColumns_Convert(Node.Children(typedRuleSet.Structure.StateColumn__WrappingWayVertex)));
		} }
		private List<StateColumn> WrappedStateColumns_Convert(IEnumerable<Node> kindNodes) {
			var result= new List<StateColumn>();
			foreach(Node node in kindNodes) {
				// Each node is cast to LinkNode; a node of another type throws
				// InvalidCastException.
				result.Add(StateColumn.New(typedRuleSet, ((LinkNode)node)));
			}
			return result;
		}
		/// <summary>
		/// Link the child node of TreeWayVertex through Way.GuiWayBuilder.
		/// </summary>
		public GuiWayBuilder GuiWayBuilder { get {
			var onlyNode = Node.Child(typedRuleSet.Structure.GuiWayBuilder);
			return GuiWayBuilder.New(typedRuleSet, onlyNode);
		} }
		/// <summary>
		/// Insert a child node of Way.GuiWayBuilder into the TreeWayVertex.
		/// </summary>
		public GuiWayBuilder InsertGuiWayBuilder() {
			var  onlyNode = Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
			return GuiWayBuilder.New(typedRuleSet, onlyNode);
		}
		/// <summary>
		/// Link child node of Vertex through Way.Edge.
		/// </summary>
		/// <param name="nextVertex">Path node of Edge.NextVertex.</param>
		public Edge NextEdge(Vertex nextVertex) {
			// A next edge hangs under this vertex through Edge__PreviousVertex, keyed on the next
			// vertex's node, so this vertex is the edge's previous end.
			var linkNode= Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
			var result= Edge.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Get child nodes of Way.Edge linked through Way.Edge__PreviousVertex as descendant kind.
		/// </summary>
		/// <returns>Edge</returns>
		public Edges NextEdges { get {
			var list= new List< Edge>();
			// Lists all edges where this vertex is the previous end.
			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex)) {
					list.Add(Edge.New(typedRuleSet, linkNode));
			}
			return new Edges(typedRuleSet, list);
		} }
		/// <summary>
		/// Insert a child node of Way.Edge having path argument Way.PreviousVertex.
		/// </summary>
		/// <param name="nextVertex">Path element of Edge.NextVertex.</param>
		/// <returns>Edge</returns>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships containing source kind Edge.PreviousVertex.</remarks>
		public Edge InsertNextEdge(Vertex nextVertex, string version) {
			// Creates the edge with this vertex as previous end and nextVertex as its key, storing
			// version in the Edge__Version field at insertion.
			var linkNode= Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__PreviousVertex, new  Node[]{ nextVertex.Node }, new FieldValue(TypedRuleSet.Structure.Edge__Version, version));
			var result= Edge.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Link child node of Vertex through Way.Edge.
		/// </summary>
		/// <param name="previousVertex">Path node of Edge.PreviousVertex.</param>
		public Edge PreviousEdge(Vertex previousVertex) {
			// The mirror of NextEdge: found through Edge__NextVertex, keyed on the previous
			// vertex, with this vertex as the edge's next end.
			var linkNode= Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
			var result= Edge.New(typedRuleSet, linkNode);
			return result;
		}
		/// <summary>
		/// Get child nodes of Way.Edge linked through Way.Edge__NextVertex as descendant kind.
		/// </summary>
		/// <returns>Edge</returns>
		public Edges PreviousEdges { get {
			var list= new List< Edge>();
			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.Edge__NextVertex)) {
					list.Add(Edge.New(typedRuleSet, linkNode));
			}
			return new Edges(typedRuleSet, list);
		} }
		/// <summary>
		/// Insert a child node of Way.Edge having path argument Way.NextVertex.
		/// </summary>
		/// <param name="previousVertex">Path element of Edge.PreviousVertex.</param>
		/// <returns>Edge</returns>
		/// <remarks>Note the important convention that only some two-way relationships are maintained bi-directionally in the TypedRuleSet. That means the TreeWayVertex may maintain the grand total of child relationships containing source kind Edge.NextVertex.</remarks>
		public Edge InsertPreviousEdge(Vertex previousVertex, string version) {
			// Creates the edge with this vertex as next end and previousVertex as its key, storing
			// version in Edge__Version at insertion.
			var linkNode= Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__NextVertex, new  Node[]{ previousVertex.Node }, new FieldValue(TypedRuleSet.Structure.Edge__Version, version));
			var result= Edge.New(typedRuleSet, linkNode);
			return result;
		}
		}
}
