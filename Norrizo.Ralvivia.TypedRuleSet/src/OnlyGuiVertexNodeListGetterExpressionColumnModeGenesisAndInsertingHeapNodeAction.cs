/*
 * Typed wrapper classes over nodes of a writable node set: each object holds one node (tree, link
 * or only node) and exposes the node's fields, parent, key nodes and children as typed properties.
 * Every class has an internal static New factory that returns null for a null node, checks the
 * node's kind against typedRuleSet.Structure and throws ArgumentException on a mismatch;
 * ModeGenesis.New first tries its more specific kinds. Field reads go through the node indexer,
 * and indexer writes pass typedRuleSet.RoleNode along with the value. Derived values come from
 * expressions in typedRuleSet.Global, evaluated against the node inside a
 * ReadableUsableTransaction that is disposed before the results are wrapped. Related kinds and
 * vertices are turned into wrappers through _InterfaceManager.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	/// <summary>
	/// Wraps a tree node and implements both OnlyVertex and MonoParentGuiVertex, so several
	/// properties below return the same parent or child data cast to different interfaces.
	/// </summary>
	public class OnlyGuiVertex : __TypedRuleSetObject, Norrizo.Ralvivia.TypedRuleSet.OnlyVertex, Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertex {
		
		/// <summary>
		/// The node given to the base constructor, kept here with its TreeNode type so
		/// ParentTreeNode, Key, UpdateKey and Click can be called without a cast.
		/// </summary>
		internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
		
		/// <summary>
		/// Protected so that callers go through New, which checks the node's kind before wrapping.
		/// </summary>
		protected OnlyGuiVertex(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyGuiVertexTreeNode): base(typedRuleSet, onlyGuiVertexTreeNode) {
			TreeNode = onlyGuiVertexTreeNode;
		}
		
		/// <summary>
		/// A null node gives a null wrapper, so the result of a lookup that found nothing can be
		/// passed straight in; a node of another kind throws instead of being wrapped.
		/// </summary>
		internal static Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyGuiVertexTreeNode) {
			if ((onlyGuiVertexTreeNode == (((Norrizo.Ralvivia.WritableNodeSet.Node)(null))))) {
				return (((Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex)(null)));
			}
			if (onlyGuiVertexTreeNode.Is(typedRuleSet.Structure.OnlyGuiVertex)) {
				return new Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex(typedRuleSet, onlyGuiVertexTreeNode);
			}
			throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		
		/// <summary>
		/// The kind is the vertex's parent tree node, wrapped by KindNew and cast to OnlyKind; the
		/// cast throws InvalidCastException if the wrapper KindNew returns does not implement
		/// OnlyKind, and a null result stays null.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.OnlyKind OnlyKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode parentNode = TreeNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, parentNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.OnlyKind)(results));
			}
		}
		
		/// <summary>
		/// Same parent node and same KindNew call as OnlyKind, viewed through the MonoParentKind
		/// interface instead.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.MonoParentKind MonoParentKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode parentNode = TreeNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, parentNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.MonoParentKind)(results));
			}
		}

		/// <summary>
		/// Stored on the node under the GuiVertex__FollowNextReferenceEdges field; the getter casts
		/// the stored value to bool.
		/// </summary>
		public System.Boolean FollowNextReferenceEdges {
			get {
				return ((System.Boolean)(TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges]));
			}
			set {
				// The role node goes with the value, as in every indexer write in these classes.
				TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// Forwards the button field, the caller's string parameters and the role node to
		/// TreeNode.Click; the effect is whatever Click does for that field.
		/// </summary>
		public void DuplicateNextReferenceEdgesClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges, parameters, typedRuleSet.RoleNode);
		}

		/// <summary>
		/// The field holds a tree node; VertexNew turns it into a vertex wrapper, which is then
		/// cast to WayVertex and throws InvalidCastException if it is another vertex type.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.WayVertex ReferencedWayVertex {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode getResults = TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex];
				return ((Norrizo.Ralvivia.TypedRuleSet.WayVertex)(_InterfaceManager.VertexNew(typedRuleSet, getResults)));
			}
			set {
				// A null wrapper clears the reference by writing a null node; otherwise the
				// wrapper's node is stored, and the cast throws if that node is not a tree node.
				if ((value == null)) {
					TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, typedRuleSet.RoleNode] = (((Norrizo.Ralvivia.WritableNodeSet.Node)(null)));
				}
				else {
					TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, typedRuleSet.RoleNode] = ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)(value.Node));
				}
			}
		}
		
		/// <summary>
		/// The expression is evaluated inside a read transaction and only its enumeration is kept;
		/// iteration happens after the using block, where the typed foreach casts each node to
		/// TreeNode and wraps it through VertexNew. An empty result gives an empty Vertices.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Vertices PreviousOneToOneVertices {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex>();
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> enumeration;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					enumeration = typedRuleSet.Global.GuiVertex.PreviousOneToOneVerticesExpression.Evaluate(this.Node, transaction);
				}
				foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in enumeration) {
					results.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, item));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Vertices(this.TypedRuleSet, results);
			}
		}
		
		/// <summary>
		/// Same steps as PreviousOneToOneVertices, using the NextOneToOneVerticesExpression of
		/// GuiVertex.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Vertices NextOneToOneVertices {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex>();
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> enumeration;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					enumeration = typedRuleSet.Global.GuiVertex.NextOneToOneVerticesExpression.Evaluate(this.Node, transaction);
				}
				foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in enumeration) {
					results.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, item));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Vertices(this.TypedRuleSet, results);
			}
		}
		
		/// <summary>
		/// The path is the tree node's key; the setter renames through UpdateKey rather than the
		/// field indexer and passes no role node.
		/// </summary>
		public System.String Path {
			get {
				return ((System.String)(TreeNode.Key));
			}
			set {
				TreeNode.UpdateKey(value);
			}
		}
		
		/// <summary>
		/// Same parent node as OnlyKind and MonoParentKind, returned without a cast.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Kind Kind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode parentNode = TreeNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, parentNode);
				return results;
			}
		}

		/// <summary>
		/// Nullable, so null can be read back and written; unlike the bool fields, the value is not
		/// forced to true or false.
		/// </summary>
		public System.Nullable<System.Boolean> VertexIsReadonly {
			get {
				return ((System.Nullable<System.Boolean>)(TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly]));
			}
			set {
				TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// Forwards to Click with the Vertex__RemoveChildrenWays field and the role node.
		/// </summary>
		public void RemoveChildrenWaysClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
		}
		
		/// <summary>
		/// Forwards to Click with the Vertex__CreateWaysToRoot field and the role node.
		/// </summary>
		public void CreateWaysToRootClick(params string[] parameters) {
			TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
		}

		/// <summary>
		/// Stored under Vertex__UseLabelInTreeView and cast to bool on read.
		/// </summary>
		public System.Boolean UseLabelInTreeView {
			get {
				return ((System.Boolean)(TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView]));
			}
			set {
				TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Stored under Vertex__UseIconInTreeView and cast to bool on read.
		/// </summary>
		public System.Boolean UseIconInTreeView {
			get {
				return ((System.Boolean)(TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView]));
			}
			set {
				TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// The expression returns a nullable bool; a value is returned as is, while null raises
		/// ApplicationErrorException instead of being read as false.
		/// </summary>
		public System.Boolean IsStartVertex {
			get {
				System.Nullable<System.Boolean> evaluatedExpression;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					evaluatedExpression = typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(Node, transaction);
				}
				if (evaluatedExpression.HasValue) {
					return evaluatedExpression.Value;
				}
				else {
					throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
				}
			}
		}
		
		/// <summary>
		/// The expression result goes through object before the cast to TreeNode, so the conversion
		/// is a plain reference cast; KindNew wraps it after the transaction is disposed.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Kind StartingPointKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode evaluatedExpressionNode;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					evaluatedExpressionNode = ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)((object)(typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(Node, transaction))));
				}
				return _InterfaceManager.KindNew(this.TypedRuleSet, evaluatedExpressionNode);
			}
		}
		
		/// <summary>
		/// Evaluated and wrapped the same way as PreviousOneToOneVertices, using
		/// NeighborhoodVerticesExpression of Vertex.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Vertices NeighborhoodVertices {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex>();
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> enumeration;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					enumeration = typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(this.Node, transaction);
				}
				foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in enumeration) {
					results.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, item));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Vertices(this.TypedRuleSet, results);
			}
		}
		
		/// <summary>
		/// Evaluated and wrapped the same way as PreviousOneToOneVertices, using
		/// SubTreeVerticesExpression of Vertex.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Vertices SubTreeVertices {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Vertex>();
				System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> enumeration;
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					enumeration = typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(this.Node, transaction);
				}
				foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in enumeration) {
					results.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, item));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Vertices(this.TypedRuleSet, results);
			}
		}
		
		/// <summary>
		/// Reads the existing child of kind GuiWayBuilder under this vertex's node;
		/// InsertGuiWayBuilder creates it.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder GuiWayBuilder {
			get {
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode propertiesOnlyNode = Node.Child(typedRuleSet.Structure.GuiWayBuilder);
				return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, propertiesOnlyNode);
			}
		}
		
		/// <summary>
		/// Inserts a new GuiWayBuilder child under this node and wraps it; the GuiWayBuilder getter
		/// reads the same child afterwards.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder InsertGuiWayBuilder() {
			Norrizo.Ralvivia.WritableNodeSet.OnlyNode propertiesOnlyNode = this.Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
			return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, propertiesOnlyNode);
		}
		
		/// <summary>
		/// Looks up the child edge link keyed by the Edge__PreviousVertex key kind with
		/// nextVertex's node as key, the same key kind and key node InsertNextEdge uses, so
		/// NextEdge(v) reads the edge InsertNextEdge(v, version) created.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edge NextEdge(Norrizo.Ralvivia.TypedRuleSet.Vertex nextVertex) {
			Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode = Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, new Norrizo.Ralvivia.WritableNodeSet.Node [] {nextVertex.Node});
			Norrizo.Ralvivia.TypedRuleSet.Edge results = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode);
			return results;
		}
		
		/// <summary>
		/// Lists every child under the Edge__PreviousVertex key kind, casting each to LinkNode,
		/// which throws InvalidCastException for any other node type, and wrapping each with
		/// Edge.New.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edges NextEdges {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Edge> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Edge>();
				Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode;
				foreach (Norrizo.Ralvivia.WritableNodeSet.Node node in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex)) {
					edgeLinkNode = ((Norrizo.Ralvivia.WritableNodeSet.LinkNode)(node));
					results.Add(Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Edges(typedRuleSet, results);
			}
		}
		
		/// <summary>
		/// Inserts an Edge link child under this vertex, keyed by kind Edge__PreviousVertex and the
		/// single key node nextVertex.Node, with the version string set as the Edge__Version field
		/// in the same call; a null nextVertex throws NullReferenceException before anything is
		/// inserted.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edge InsertNextEdge(Norrizo.Ralvivia.TypedRuleSet.Vertex nextVertex, System.String version) {
			Norrizo.Ralvivia.WritableNodeSet.Node parentNode = this.Node;
			Norrizo.Ralvivia.WritableNodeSet.LinkKind edgeKind = typedRuleSet.Structure.Edge;
			Norrizo.Ralvivia.WritableNodeSet.TreeKeyKind keyKind = typedRuleSet.Structure.Edge__PreviousVertex;
			Norrizo.Ralvivia.WritableNodeSet.Node[] keyNodes = new Norrizo.Ralvivia.WritableNodeSet.Node [] {nextVertex.Node};
			Norrizo.Ralvivia.WritableNodeSet.FieldValue versionValue = new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Edge__Version, version);
			Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode = parentNode.InsertChild(edgeKind, keyKind, keyNodes, versionValue);
			Norrizo.Ralvivia.TypedRuleSet.Edge results = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode);
			return results;
		}
		
		/// <summary>
		/// Mirror of NextEdge: the key kind is Edge__NextVertex and the key node is
		/// previousVertex's node, matching what InsertPreviousEdge writes.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edge PreviousEdge(Norrizo.Ralvivia.TypedRuleSet.Vertex previousVertex) {
			Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode = Node.Child(typedRuleSet.Structure.Edge__NextVertex, new Norrizo.Ralvivia.WritableNodeSet.Node [] {previousVertex.Node});
			Norrizo.Ralvivia.TypedRuleSet.Edge results = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode);
			return results;
		}
		
		/// <summary>
		/// Mirror of NextEdges over children under the Edge__NextVertex key kind, with the same
		/// LinkNode cast per child.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edges PreviousEdges {
			get {
				System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Edge> results = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Edge>();
				Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode;
				foreach (Norrizo.Ralvivia.WritableNodeSet.Node node in Node.Children(typedRuleSet.Structure.Edge__NextVertex)) {
					edgeLinkNode = ((Norrizo.Ralvivia.WritableNodeSet.LinkNode)(node));
					results.Add(Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode));
				}
				return new Norrizo.Ralvivia.TypedRuleSet.Edges(typedRuleSet, results);
			}
		}
		
		/// <summary>
		/// Mirror of InsertNextEdge with key kind Edge__NextVertex and key node
		/// previousVertex.Node; the version string is stored in the same Edge__Version field.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Edge InsertPreviousEdge(Norrizo.Ralvivia.TypedRuleSet.Vertex previousVertex, System.String version) {
			Norrizo.Ralvivia.WritableNodeSet.Node parentNode = this.Node;
			Norrizo.Ralvivia.WritableNodeSet.LinkKind edgeKind = typedRuleSet.Structure.Edge;
			Norrizo.Ralvivia.WritableNodeSet.TreeKeyKind keyKind = typedRuleSet.Structure.Edge__NextVertex;
			Norrizo.Ralvivia.WritableNodeSet.Node[] keyNodes = new Norrizo.Ralvivia.WritableNodeSet.Node [] {previousVertex.Node};
			Norrizo.Ralvivia.WritableNodeSet.FieldValue versionValue = new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Edge__Version, version);
			Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode = parentNode.InsertChild(edgeKind, keyKind, keyNodes, versionValue);
			Norrizo.Ralvivia.TypedRuleSet.Edge results = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode);
			return results;
		}
	}
	/// <summary>
	/// A PropertyColumn wrapper over a link node; the three getters below read the same
	/// PropertyColumn__Property key node and hand it to different wrapper factories.
	/// </summary>
	public class NodeListGetterExpressionColumn : PropertyColumn {
		
		protected NodeListGetterExpressionColumn(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode nodeListGetterExpressionColumnLinkNode): base(typedRuleSet, nodeListGetterExpressionColumnLinkNode) {
		}
		
		/// <summary>
		/// Null gives null; a link node of another kind throws ArgumentException.
		/// </summary>
		internal static Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode nodeListGetterExpressionColumnLinkNode) {
			if ((nodeListGetterExpressionColumnLinkNode == (((Norrizo.Ralvivia.WritableNodeSet.Node)(null))))) {
				return (((Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn)(null)));
			}
			if (nodeListGetterExpressionColumnLinkNode.Is(typedRuleSet.Structure.NodeListGetterExpressionColumn)) {
				return new Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn(typedRuleSet, nodeListGetterExpressionColumnLinkNode);
			}
			throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		
		/// <summary>
		/// Reads the property key node and passes it to NodeListGetter.New, so the result depends
		/// on that factory's check of the node's kind.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter NodeListGetter {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode getResults = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
				return Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(typedRuleSet, getResults);
			}
		}
		
		/// <summary>
		/// Same key node as NodeListGetter, passed to NodeGetter.New instead.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeGetter NodeGetter {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode getResults = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
				return Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(typedRuleSet, getResults);
			}
		}
		
		/// <summary>
		/// Same key node again, passed to GetterExpression.New.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.GetterExpression GetterExpression {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode getResults = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
				return Norrizo.Ralvivia.TypedRuleSet.GetterExpression.New(typedRuleSet, getResults);
			}
		}
		
		/// <summary>
		/// Stored on the link node under NodeListGetterExpressionColumn__ShowIcon and cast to bool
		/// on read.
		/// </summary>
		public System.Boolean ShowIcon {
			get {
				return ((System.Boolean)(LinkNode[typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon]));
			}
			set {
				LinkNode[typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon, typedRuleSet.RoleNode] = value;
			}
		}
	}
	/// <summary>
	/// Wraps a link node; the subclasses below add typed views of the same key nodes.
	/// </summary>
	public class ModeGenesis : __TypedRuleSetObject {
		/// <summary>
		/// The base Node cast to LinkNode on each access; it holds because New only wraps link
		/// nodes.
		/// </summary>
		public Norrizo.Ralvivia.WritableNodeSet.LinkNode LinkNode {
			get {
				return ((Norrizo.Ralvivia.WritableNodeSet.LinkNode)(Node));
			}
		}
		
		protected ModeGenesis(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode modeGenesisLinkNode): base(typedRuleSet, modeGenesisLinkNode) {
		}
		
		/// <summary>
		/// Tests the three specific kinds before the general ModeGenesis kind and delegates to the
		/// matching subclass's New; a node matching none of the four throws ArgumentException.
		/// </summary>
		internal static Norrizo.Ralvivia.TypedRuleSet.ModeGenesis New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode modeGenesisLinkNode) {
			if ((modeGenesisLinkNode == (((Norrizo.Ralvivia.WritableNodeSet.Node)(null))))) {
				return (((Norrizo.Ralvivia.TypedRuleSet.ModeGenesis)(null)));
			}
			if (modeGenesisLinkNode.Is(typedRuleSet.Structure.ModeGenesis_Tree_Tree)) {
				return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New(typedRuleSet, modeGenesisLinkNode);
			}
			if (modeGenesisLinkNode.Is(typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly)) {
				return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New(typedRuleSet, modeGenesisLinkNode);
			}
			if (modeGenesisLinkNode.Is(typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly)) {
				return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, modeGenesisLinkNode);
			}
			// The general kind is tested last so that a node accepted by one of the specific
			// checks above gets the subclass wrapper rather than the base one.
			if (modeGenesisLinkNode.Is(typedRuleSet.Structure.ModeGenesis)) {
				return new Norrizo.Ralvivia.TypedRuleSet.ModeGenesis(typedRuleSet, modeGenesisLinkNode);
			}
			throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		
		/// <summary>
		/// The kind is the key node under ModeGenesis__ModeMonoParentKind, wrapped by KindNew and
		/// cast to ModeMonoParentKind.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind ModeMonoParentKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind)(results));
			}
		}
		
		/// <summary>
		/// The key node under ModeGenesis__ApplyingOfInheritance, typed as a link node and wrapped
		/// by ApplyingOfInheritance.New.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance ApplyingOfInheritance {
			get {
				Norrizo.Ralvivia.WritableNodeSet.LinkNode getResults = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance);
				return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, getResults);
			}
		}
		
		/// <summary>
		/// The prefix is a heap node stored in the ModeGenesis__ModePrefix field; the getter wraps
		/// it with ModePrefix.New.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.ModePrefix ModePrefix {
			get {
				Norrizo.Ralvivia.WritableNodeSet.HeapNode getResults = LinkNode[typedRuleSet.Structure.ModeGenesis__ModePrefix];
				return Norrizo.Ralvivia.TypedRuleSet.ModePrefix.New(typedRuleSet, getResults);
			}
			set {
				// A null wrapper clears the field by writing a null node; otherwise the wrapper's
				// node is stored, and the cast throws if it is not a heap node.
				if ((value == null)) {
					LinkNode[typedRuleSet.Structure.ModeGenesis__ModePrefix, typedRuleSet.RoleNode] = (((Norrizo.Ralvivia.WritableNodeSet.Node)(null)));
				}
				else {
					LinkNode[typedRuleSet.Structure.ModeGenesis__ModePrefix, typedRuleSet.RoleNode] = ((Norrizo.Ralvivia.WritableNodeSet.HeapNode)(value.Node));
				}
			}
		}
		
		/// <summary>
		/// The string comes from ModePrefixValueExpression; the evaluation finishes before the
		/// return leaves the using block and the transaction is disposed.
		/// </summary>
		public System.String ModePrefixValue {
			get {
				using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return typedRuleSet.Global.ModeGenesis.ModePrefixValueExpression.Evaluate(this.Node, transaction);
				}
			}
		}
	}
	/// <summary>
	/// Subclass built by ModeGenesis.New for the MandatoryOnly kind; its six kind properties all
	/// read the ModeGenesis__ModeMonoParentKind key node and differ only in the interface they cast
	/// to, each cast throwing InvalidCastException if the wrapper does not implement it.
	/// </summary>
	public class ModeGenesis_MandatoryOnly_MandatoryOnly : ModeGenesis {
		
		protected ModeGenesis_MandatoryOnly_MandatoryOnly(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode): base(typedRuleSet, modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode) {
		}
		
		/// <summary>
		/// Accepts just the ModeGenesis_MandatoryOnly_MandatoryOnly kind; null gives null and any
		/// other kind throws.
		/// </summary>
		internal static Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode) {
			if ((modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode == (((Norrizo.Ralvivia.WritableNodeSet.Node)(null))))) {
				return (((Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly)(null)));
			}
			if (modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode.Is(typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly)) {
				return new Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly(typedRuleSet, modeGenesis_MandatoryOnly_MandatoryOnlyLinkNode);
			}
			throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		
		public Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind ModeMandatoryOnlyKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind)(results));
			}
		}
		
		public Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind MandatoryOnlyKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind)(results));
			}
		}
		
		public Norrizo.Ralvivia.TypedRuleSet.OnlyKind OnlyKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.OnlyKind)(results));
			}
		}
		
		public Norrizo.Ralvivia.TypedRuleSet.MonoParentKind MonoParentKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.MonoParentKind)(results));
			}
		}
		
		/// <summary>
		/// The same key node and KindNew call as the other kind properties, returned without a
		/// cast.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Kind Kind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return results;
			}
		}
		
		public Norrizo.Ralvivia.TypedRuleSet.ModeOnlyKind ModeOnlyKind {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Norrizo.Ralvivia.TypedRuleSet.Kind results = _InterfaceManager.KindNew(typedRuleSet, kindNode);
				return ((Norrizo.Ralvivia.TypedRuleSet.ModeOnlyKind)(results));
			}
		}
		
		/// <summary>
		/// Reads the same ModeGenesis__ApplyingOfInheritance key node as the base property, wrapped
		/// by the MandatoryOnly variant's factory.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly {
			get {
				Norrizo.Ralvivia.WritableNodeSet.LinkNode getResults = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance);
				return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, getResults);
			}
		}
	}
	/// <summary>
	/// Wraps an only node; its two action properties read the node's parent and pass it to
	/// different factories.
	/// </summary>
	public class InsertingHeapNodeAction : __TypedRuleSetObject, Norrizo.Ralvivia.TypedRuleSet.InsertingNodeAction {
		
		/// <summary>
		/// The node given to the base constructor, kept with its OnlyNode type so ParentTreeNode
		/// and the field indexer can be used without a cast.
		/// </summary>
		internal readonly Norrizo.Ralvivia.WritableNodeSet.OnlyNode OnlyNode;
		
		protected InsertingHeapNodeAction(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode insertingHeapNodeActionOnlyNode): base(typedRuleSet, insertingHeapNodeActionOnlyNode) {
			OnlyNode = insertingHeapNodeActionOnlyNode;
		}
		
		/// <summary>
		/// Null gives null; an only node of another kind throws ArgumentException.
		/// </summary>
		internal static Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode insertingHeapNodeActionOnlyNode) {
			if ((insertingHeapNodeActionOnlyNode == (((Norrizo.Ralvivia.WritableNodeSet.Node)(null))))) {
				return (((Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction)(null)));
			}
			if (insertingHeapNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingHeapNodeAction)) {
				return new Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction(typedRuleSet, insertingHeapNodeActionOnlyNode);
			}
			throw new System.ArgumentException("Unexpected type of OnlyNode.");
		}
		
		/// <summary>
		/// The parent tree node is passed to InsertingOutgoingNodeAction.New, so the result depends
		/// on that factory's check of the parent's kind.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction InsertingOutgoingNodeAction {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode parentNode = OnlyNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction results = Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(typedRuleSet, parentNode);
				return results;
			}
		}
		
		/// <summary>
		/// Stored on the only node under InsertingHeapNodeAction__ContributorNode as a string and
		/// cast on read.
		/// </summary>
		public System.String ContributorNode {
			get {
				return ((System.String)(OnlyNode[typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode]));
			}
			set {
				OnlyNode[typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// Same parent node as InsertingOutgoingNodeAction, passed to
		/// InsertingUpdatingOutgoingNodeAction.New instead.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode parentNode = OnlyNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction results = Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, parentNode);
				return results;
			}
		}
	}
}
