/*
 * Exposes one heap way vertex of a typed rule set as an object, backed by a single tree node. Its
 * fields are read and written through the field descriptors in typedRuleSet.Structure, and writes
 * and clicks pass typedRuleSet.RoleNode. Related objects are found by following child links of the
 * node and wrapping each one with a New factory or _InterfaceManager. Derived sets such as
 * neighbourhood or subtree vertices come from global expressions that are evaluated inside a
 * ReadableUsableTransaction. No state is kept apart from the wrapped node, so each getter reads
 * the node set again and returns fresh wrapper objects.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {

  using System.Collections.Generic;
  using Norrizo.Ralvivia.WritableNodeSet;
  using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
  using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
  using Norrizo.Ralvivia.Multithreading;

  /// <summary>
  /// Implements the WayVertex, HeapVertex and Vertex members directly on the wrapped node; the
  /// members marked as inherited restate those interfaces.
  /// </summary>
  public class HeapWayVertex : __TypedRuleSetObject, WayVertex, HeapVertex, Vertex { // Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex
    /// <summary>
    /// The same node that is passed to the base constructor, kept with its TreeNode type so that
    /// tree-only members such as ParentTreeNode, Key and UpdateKey can be reached.
    /// </summary>
    internal readonly TreeNode TreeNode;
    /// <summary>
    /// Protected so that callers go through New, which checks the node's type before wrapping it.
    /// </summary>
    protected HeapWayVertex(TypedRuleSet typedRuleSet, TreeNode heapWayVertexTreeNode) : base(typedRuleSet, heapWayVertexTreeNode) {
      TreeNode = heapWayVertexTreeNode;
    }
    /// <summary>
    /// Returns null for a null node, so optional links can be wrapped without a check. It wraps
    /// only nodes that pass Is(Structure.HeapWayVertex); a node of any other type throws
    /// ArgumentException instead of being wrapped wrongly.
    /// </summary>
    internal static HeapWayVertex New(TypedRuleSet typedRuleSet, TreeNode heapWayVertexTreeNode) {
      if (heapWayVertexTreeNode == null) return null;
      if (heapWayVertexTreeNode.Is(typedRuleSet.Structure.HeapWayVertex)) return new HeapWayVertex(typedRuleSet, heapWayVertexTreeNode);
      throw new System.ArgumentException("Unexpected type of TreeNode.");
    }
    /// The HeapKind of that HeapWayVertex. [Inherited from Norrizo.Ralvivia.TypedRuleSet.HeapVertex]
    public HeapKind HeapKind {
      get {
        // A heap vertex sits directly under its kind in the tree, so the kind is the parent tree
        // node rather than a field value.
        var kindNode = TreeNode.ParentTreeNode;
        // The factory returns a general Kind; the cast throws InvalidCastException if the parent
        // is not a heap kind.
        var heapKind = (HeapKind)_InterfaceManager.KindNew(typedRuleSet, kindNode);
        return heapKind;
      }
    }
    /// Determines if there is a HeapView given the specified HeapKind. [Inherited from Norrizo.Ralvivia.TypedRuleSet.HeapVertex]
    public HeapView HeapView(HeapKind heapKind) {
      // Views are linked to this vertex through View__WayVertex and are keyed by the kind's node,
      // so this finds the single view for heapKind, if there is one.
      var heapViewNode = Node.Child(typedRuleSet.Structure.View__WayVertex, heapKind.Node);
      var heapView = Norrizo.Ralvivia.TypedRuleSet.HeapView.New(typedRuleSet, heapViewNode);
      return heapView;
    }
    /// HeapViews serving this instance. [Inherited from Norrizo.Ralvivia.TypedRuleSet.HeapVertex]
    public HeapViews HeapViews {
      get {
        var heapViews = new List<HeapView>();
        foreach (LinkNode heapViewNode in Node.Children(typedRuleSet.Structure.View__WayVertex)) {
          // The same link can hold plain views as well as heap views, so children are filtered by
          // type and only HeapView nodes are wrapped; Views below wraps every child without this
          // filter.
          if (heapViewNode.Is(typedRuleSet.Structure.HeapView)) heapViews.Add(Norrizo.Ralvivia.TypedRuleSet.HeapView.New(typedRuleSet, heapViewNode));
        }
        return new HeapViews(typedRuleSet, heapViews);
      }
    }
    public void BuildChildrenWaysClick(params string[] parameters) {
      // Fires the BuildChildrenWays action on the node, passing the caller's parameters and the
      // current role node.
      Node.Click(typedRuleSet.Structure.WayVertex__BuildChildrenWays, parameters, typedRuleSet.RoleNode);
    }
    public bool? ViewsAreReadonly {
      // The getter reads the field without a role, while the setter passes RoleNode so the write
      // is made in the name of the current role; the other field properties follow the same
      // pattern.
      get { return Node[typedRuleSet.Structure.WayVertex__ViewsAreReadonly]; }
      set { Node[typedRuleSet.Structure.WayVertex__ViewsAreReadonly, typedRuleSet.RoleNode] = value; }
    }
    public bool FavoriteWrappingWayVertex {
      get { return Node[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex]; }
      set { Node[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex, typedRuleSet.RoleNode] = value; }
    }
    /// <summary>
    /// Fires the CreateDefaultView action; like the other Click methods it returns nothing, so any
    /// result has to be read back from the node afterwards.
    /// </summary>
    public void CreateDefaultViewClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.WayVertex__CreateDefaultView, parameters, typedRuleSet.RoleNode);
    }
    public void CreateDefaultModeViewsClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.WayVertex__CreateDefaultModeViews, parameters, typedRuleSet.RoleNode);
    }
    public void CreatePrintingWaysClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.WayVertex__CreatePrintingWays, parameters, typedRuleSet.RoleNode);
    }
    public WayVertex TargetWayVertex {
      get {
        // Reads the link field and lets _InterfaceManager choose the wrapper class; the cast to
        // WayVertex throws if the target is some other kind of vertex.
        var targetWayVertexNode = TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex];
        return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, targetWayVertexNode);
      }
      set {
        // A null value clears the link; otherwise the target's node is stored, so only the node's
        // identity is kept and not the wrapper.
        if (value == null) TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = null;
        else TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = value.Node;
      }
    }
    public void CloneWaysClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.WayVertex__CloneWays, parameters, typedRuleSet.RoleNode);
    }
    /// The precedent Vertices following the First OneToOne criteria [Inherited from Norrizo.Ralvivia.TypedRuleSet.WayVertex]
    public Vertices PreviousOneToOneVertices {
      get {
        var vertices = new List<Vertex>();
        IEnumerable<Node> vertexNodes;
        // The expression is evaluated while a readable transaction on the underlying node set is
        // open.
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          vertexNodes = typedRuleSet.Global.WayVertex.PreviousOneToOneVerticesExpression.Evaluate(Node, usableTransaction);
        }
        // The foreach casts each returned Node to TreeNode, so a result that is not a tree node
        // throws InvalidCastException.
        foreach (TreeNode vertexNode in vertexNodes) vertices.Add(_InterfaceManager.VertexNew(TypedRuleSet, vertexNode));
        return new Vertices(TypedRuleSet, vertices);
      }
    }
    /// The following Vertices following the First OneToOne criteria [Inherited from Norrizo.Ralvivia.TypedRuleSet.WayVertex]
    public Vertices NextOneToOneVertices {
      get {
        var vertices = new List<Vertex>();
        IEnumerable<Node> vertexNodes;
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          // Same steps as PreviousOneToOneVertices, but with the expression for the following
          // vertices.
          vertexNodes = typedRuleSet.Global.WayVertex.NextOneToOneVerticesExpression.Evaluate(Node, usableTransaction);
        }
        foreach (TreeNode vertexNode in vertexNodes) vertices.Add(_InterfaceManager.VertexNew(TypedRuleSet, vertexNode));
        return new Vertices(TypedRuleSet, vertices);
      }
    }
    /// The path of that HeapVertex [Inherited from Norrizo.Ralvivia.TypedRuleSet.HeapVertex]
    public string Path {
      // The path is the tree node's key, so two vertices under the same kind are told apart by
      // their paths; the setter renames the key in place.
      get { return (string)TreeNode.Key; }
      set { TreeNode.UpdateKey(value); }
    }
    /// The kind of that Vertex. [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public Kind Kind {
      get {
        // Same lookup as HeapKind but without the cast, so it works whatever kind the parent is.
        var kindNode = TreeNode.ParentTreeNode;
        var kind = _InterfaceManager.KindNew(typedRuleSet, kindNode);
        return kind;
      }
    }
    /// Indicates if the Vertex is readonly; i.e. User are not authorized to modify information related to it [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public bool? VertexIsReadonly {
      get { return Node[typedRuleSet.Structure.Vertex__VertexIsReadonly]; }
      set { Node[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value; }
    }
    public void RemoveChildrenWaysClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
    }
    public void CreateWaysToRootClick(params string[] parameters) {
      Node.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
    }
    /// "Indicates if Vertex.Label should be used (where it is pertinent) rather than Vertex.Kind.Label to paint the Vertex" [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public bool UseLabelInTreeView {
      get { return Node[typedRuleSet.Structure.Vertex__UseLabelInTreeView]; }
      set { Node[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value; }
    }
    /// "Indicates if Vertex.Icon should be used (where it is pertinent) rather than Vertex.Kind.Icon to paint the Vertex" [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public bool UseIconInTreeView {
      get { return Node[typedRuleSet.Structure.Vertex__UseIconInTreeView]; }
      set { Node[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value; }
    }
    /// Indicates is the Vertex evaluation should begin at that Vertex. [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public bool IsStartVertex {
      get {
        bool? isStartVertex;
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          // Evaluates the global start-vertex expression for this node inside a readable
          // transaction.
          isStartVertex = typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(Node, usableTransaction);
        }
        // A null result is treated as an application error rather than as false, since the
        // property has no nullable form.
        if (isStartVertex == null) throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
        return isStartVertex.Value;
      }
    }
    /// The starting Kind for evaluation should be used from that Vertex. [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public Kind StartingPointKind {
      get {
        TreeNode startingPointKind;
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          // The expression result is cast to TreeNode before wrapping; a non-tree result throws
          // InvalidCastException.
          startingPointKind = (TreeNode)typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(Node, usableTransaction);
        }
        return (Kind)_InterfaceManager.KindNew(TypedRuleSet, startingPointKind);
      }
    }
    /// The precedent Vertices following the NeighborHood criteria [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public Vertices NeighborhoodVertices {
      get {
        var vertices = new List<Vertex>();
        IEnumerable<Node> vertexNodes;
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          vertexNodes = typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(Node, usableTransaction);
        }
        // Each neighbourhood node is wrapped by _InterfaceManager, so the list can mix different
        // vertex classes.
        foreach (TreeNode vertexNode in vertexNodes) vertices.Add(_InterfaceManager.VertexNew(TypedRuleSet, vertexNode));
        return new Vertices(TypedRuleSet, vertices);
      }
    }
    /// The precedent Vertices following the SubTreeVertices criteria (CurrentVertex excluded) [Inherited from Norrizo.Ralvivia.TypedRuleSet.Vertex]
    public Vertices SubTreeVertices {
      get {
        var vertices = new List<Vertex>();
        IEnumerable<Node> vertexNodes;
        using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
          // Per its inherited comment, the subtree expression leaves out the current vertex, so a
          // leaf gives an empty Vertices.
          vertexNodes = typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(Node, usableTransaction);
        }
        foreach (TreeNode vertexNode in vertexNodes) vertices.Add(_InterfaceManager.VertexNew(TypedRuleSet, vertexNode));
        return new Vertices(TypedRuleSet, vertices);
      }
    }
    public WayBuilder WayBuilder {
      get {
        // Reads the single WayBuilder child; InsertWayBuilder is the way to create it.
        var wayBuilderNode = Node.Child(typedRuleSet.Structure.WayBuilder);
        var wayBuilder = Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, wayBuilderNode);
        return wayBuilder;
      }
    }
    public WayBuilder InsertWayBuilder() {
      // Creates a new WayBuilder child under this node and wraps it.
      var wayBuilderNode = Node.InsertChild(typedRuleSet.Structure.WayBuilder);
      var wayBuilder = Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, wayBuilderNode);
      return wayBuilder;
    }
    public View View(Kind kind) {
      var viewNode = Node.Child(typedRuleSet.Structure.View__WayVertex, kind.Node);
      var view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewNode);
      return view;
    }
    public Views Views {
      get {
        var views = new List<View>();
        // Wraps every child linked through View__WayVertex as a View, heap views included.
        foreach (LinkNode viewNode in Node.Children(typedRuleSet.Structure.View__WayVertex)) {
          views.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewNode));
        }
        return new Views(typedRuleSet, views);
      }
    }
    public View InsertView(Kind kind) {
      // Creates a View node linked through View__WayVertex and keyed by kind.Node; View(kind)
      // later finds it with the same link and key.
      var viewNode = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__WayVertex, new Node[] { kind.Node });
      var view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewNode);
      return view;
    }
    public WayVertices WayVertices_By_Target {
      get {
        // Reverse lookup: the children under this node through WayVertex__TargetWayVertex, the
        // field that the TargetWayVertex setter writes.
        return new WayVertices(typedRuleSet, WayVertices_By_Target_Convert(Node.Children(typedRuleSet.Structure.WayVertex__TargetWayVertex)));
      }
    }
    List<WayVertex> WayVertices_By_Target_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<WayVertex>();
      // Each node is cast to TreeNode and each wrapper to WayVertex, so a node of another type
      // throws InvalidCastException.
      foreach (var kindNode in kindNodes) kinds.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
      return kinds;
    }
    public GuiVertices ReferencingGuiVertices {
      get {
        // Reverse lookup of the GUI vertices whose GuiVertex__ReferencedWayVertex link leads to
        // this vertex.
        return new GuiVertices(typedRuleSet, ReferencingGuiVertices_Convert(Node.Children(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex)));
      }
    }
    List<GuiVertex> ReferencingGuiVertices_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<GuiVertex>();
      foreach (var kindNode in kindNodes) kinds.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
      return kinds;
    }
    public GuiWayBuilders GuiWayBuilders_By_ParameterReference {
      get {
        return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_ParameterReference_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex)));
      }
    }
    List<GuiWayBuilder> GuiWayBuilders_By_ParameterReference_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<GuiWayBuilder>();
      // GUI way builders are cast to OnlyNode before wrapping, unlike the vertex lookups, which
      // use TreeNode.
      foreach (var kindNode in kindNodes) kinds.Add(Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
      return kinds;
    }
    public TreeParentNodeColumns WrappedTreeParentNodeColumns {
      get {
        // Tree parent node columns whose WrappingWayVertex link leads to this vertex.
        return new TreeParentNodeColumns(typedRuleSet, WrappedTreeParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex)));
      }
    }
    List<TreeParentNodeColumn> WrappedTreeParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<TreeParentNodeColumn>();
      // Tree parent node columns are taken as OnlyNode; the key, child link, contributor and state
      // columns below are taken as LinkNode.
      foreach (var kindNode in kindNodes) kinds.Add(TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)kindNode));
      return kinds;
    }
    public OnlyParentNodeColumns WrappedOnlyParentNodeColumns {
      get {
        return new OnlyParentNodeColumns(typedRuleSet, WrappedOnlyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex)));
      }
    }
    List<OnlyParentNodeColumn> WrappedOnlyParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<OnlyParentNodeColumn>();
      foreach (var kindNode in kindNodes) kinds.Add(OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)kindNode));
      return kinds;
    }
    public KeyParentNodeColumns WrappedKeyParentNodeColumns {
      get {
        return new KeyParentNodeColumns(typedRuleSet, WrappedKeyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex)));
      }
    }
    List<KeyParentNodeColumn> WrappedKeyParentNodeColumns_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<KeyParentNodeColumn>();
      // Key parent node columns are cast to LinkNode, so a node stored with another shape throws
      // InvalidCastException.
      foreach (var kindNode in kindNodes) kinds.Add(KeyParentNodeColumn.New(typedRuleSet, (LinkNode)kindNode));
      return kinds;
    }
    public ChildLinkNodesColumns WrappedChildLinkNodesColumns {
      get {
        return new ChildLinkNodesColumns(typedRuleSet, WrappedChildLinkNodesColumns_Convert(Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex)));
      }
    }
    List<ChildLinkNodesColumn> WrappedChildLinkNodesColumns_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<ChildLinkNodesColumn>();
      foreach (var kindNode in kindNodes) kinds.Add(ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)kindNode));
      return kinds;
    }
    public ContributorNodeColumnContributors WrappedContributorNodeColumnContributors {
      get {
        // Contributor node column contributors that name this vertex as their wrapping way vertex.
        return new ContributorNodeColumnContributors(typedRuleSet, WrappedContributorNodeColumnContributors_Convert(Node.Children(typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex)));
      }
    }
    List<ContributorNodeColumnContributor> WrappedContributorNodeColumnContributors_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<ContributorNodeColumnContributor>();
      foreach (var kindNode in kindNodes) kinds.Add(ContributorNodeColumnContributor.New(typedRuleSet, (LinkNode)kindNode));
      return kinds;
    }
    public StateColumns WrappedStateColumns {
      get {
        // State columns that name this vertex as their wrapping way vertex, converted by
        // StateColumn.New.
        return new StateColumns(typedRuleSet, WrappedStateColumns_Convert(Node.Children(typedRuleSet.Structure.StateColumn__WrappingWayVertex)));
      }
    }
    List<StateColumn> WrappedStateColumns_Convert(IEnumerable<Node> kindNodes) {
      var kinds = new List<StateColumn>();
      foreach (var kindNode in kindNodes) kinds.Add(StateColumn.New(typedRuleSet, (LinkNode)kindNode));
      return kinds;
    }
    public GuiWayBuilder GuiWayBuilder {
      get {
        // Reads the single GuiWayBuilder child; InsertGuiWayBuilder creates one.
        var guiWayBuilderNode = Node.Child(typedRuleSet.Structure.GuiWayBuilder);
        var guiWayBuilder = Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, guiWayBuilderNode);
        return guiWayBuilder;
      }
    }
    public GuiWayBuilder InsertGuiWayBuilder() {
      var guiWayBuilderNode = Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
      var guiWayBuilder = Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, guiWayBuilderNode);
      return guiWayBuilder;
    }
    public Edge NextEdge(Vertex nextVertex) {
      // Outgoing edges hang under this vertex through Edge__PreviousVertex and are keyed by the
      // next vertex's node, so this finds the edge from this vertex to nextVertex.
      var nextEdgeNode = Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
      var nextEdge = Edge.New(typedRuleSet, nextEdgeNode);
      return nextEdge;
    }
    public Edges NextEdges {
      get {
        var nextEdges = new List<Edge>();
        // Lists every outgoing edge, that is each edge in which this vertex is the previous
        // vertex.
        foreach (LinkNode nextEdgeNode in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex)) {
          nextEdges.Add(Edge.New(typedRuleSet, nextEdgeNode));
        }
        return new Edges(typedRuleSet, nextEdges);
      }
    }
    public Edge InsertNextEdge(Vertex nextVertex, string version) {
      // Creates the edge with this vertex as its previous vertex and nextVertex as its key, and
      // sets Edge__Version in the same insert.
      var nextEdgeNode = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__PreviousVertex, new Node[] { nextVertex.Node }, new FieldValue(TypedRuleSet.Structure.Edge__Version, version));
      var nextEdge = Edge.New(typedRuleSet, nextEdgeNode);
      return nextEdge;
    }
    public Edge PreviousEdge(Vertex previousVertex) {
      // The mirror of NextEdge: incoming edges are linked through Edge__NextVertex and keyed by
      // the previous vertex's node.
      var previousEdgeNode = Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
      var previousEdge = Edge.New(typedRuleSet, previousEdgeNode);
      return previousEdge;
    }
    public Edges PreviousEdges {
      get {
        var previousEdges = new List<Edge>();
        // Lists every incoming edge, that is each edge in which this vertex is the next vertex.
        foreach (LinkNode previousEdgeNode in Node.Children(typedRuleSet.Structure.Edge__NextVertex)) {
          previousEdges.Add(Edge.New(typedRuleSet, previousEdgeNode));
        }
        return new Edges(typedRuleSet, previousEdges);
      }
    }
    public Edge InsertPreviousEdge(Vertex previousVertex, string version) {
      // Creates an incoming edge keyed by previousVertex and sets its version field in the same
      // insert.
      var previousEdgeNode = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__NextVertex, new Node[] { previousVertex.Node }, new FieldValue(TypedRuleSet.Structure.Edge__Version, version));
      var previousEdge = Edge.New(typedRuleSet, previousEdgeNode);
      return previousEdge;
    }
  }
}
