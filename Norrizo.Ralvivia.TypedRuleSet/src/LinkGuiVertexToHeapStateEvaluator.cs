using Norrizo.Ralvivia;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using UsableTransaction = Norrizo.Ralvivia.Data.UsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region LinkGuiVertex

    /// <summary>
    /// The <c>TypedRuleSet.LinkGuiVertex</c> acts as 
    ///  a simplified interface to the node 
    ///  <c>PreOrder.LinkGuiVertex</c> for it's children in kind
    ///  <c>Structure.LinkGuiVertex</c>.
    /// </summary>
    public class LinkGuiVertex : __TypedRuleSetObject, GuiVertex, LinkVertex, Vertex
    {
        /// <summary>
        /// The wrapped node is kept as a TreeNode here so that parent, key and indexer access need
        /// no cast, unlike the sibling wrappers, which cast Node on every access.
        /// </summary>
        internal readonly TreeNode TreeNode;

        /// <summary>
        /// <c>LinkGuiVertex</c> is not for instantiation by end-users.
        /// </summary>
        protected LinkGuiVertex(TypedRuleSet typedRuleSet, TreeNode linkGuiVertexTreeNode)
            : base(typedRuleSet, linkGuiVertexTreeNode)
        {
            this.TreeNode = linkGuiVertexTreeNode;
        }

        /// <summary>
        /// This is the only way to build this wrapper. A null node gives null rather than an
        /// exception. A node whose kind is not Structure.LinkGuiVertex is rejected, so every
        /// instance is known to wrap that kind.
        /// </summary>
        internal static LinkGuiVertex New(TypedRuleSet typedRuleSet, TreeNode linkGuiVertexTreeNode)
        {
            if (linkGuiVertexTreeNode == null)
            { return null; }
            else if (linkGuiVertexTreeNode.Is(typedRuleSet.Structure.LinkGuiVertex))
            { return new LinkGuiVertex(typedRuleSet, linkGuiVertexTreeNode);  }
            else
            { throw new System.ArgumentException("Unexpected type of TreeNode."); }
        }

        #region LinkKind
        
        /// <summary>
        /// Gets the 
        ///  value of role <c>LinkKind</c>
        ///  of <c>LazyKind PreOrder.LinkGuiVertex.LinkKind</c>.
        /// 
        /// The <roleDocumentation> field is currently empty.
        /// </summary>
        public LinkKind LinkKind
        { 
            get
            {
                // The kind is not stored as a field. It is the vertex's parent node, so a vertex
                // always reports the kind it sits under in the tree.
                TreeNode linkKindTreeNode = this.TreeNode.ParentTreeNode;
                Kind linkKind = _InterfaceManager.KindNew(this.typedRuleSet, linkKindTreeNode);

                // This cast throws InvalidCastException if KindNew returns a kind wrapper that is
                // not a LinkKind for this parent.
                return (LinkKind)linkKind;
            }
        }

        #endregion
        #region FollowNextReferenceEdges
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>FollowNextReferenceEdges</c>
        ///  of <c>Bool PreOrder.LinkGuiVertex.FollowNextReferenceEdges</c>.
        /// </summary>
        public bool FollowNextReferenceEdges
        { 
            get
            {
                // The unboxing cast throws if the field holds null. Use a nullable property, as
                // VertexIsReadonly does, if the field can be empty.
                return (bool)this.TreeNode[this.typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges];
            }
            set
            { 
                // Every write in these wrappers passes the rule set's RoleNode along with the
                // value, so all changes go through the same role.
                this.TreeNode[this.typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
        #region DuplicateNextReferenceEdges
        
        public void DuplicateNextReferenceEdgesClick(params string[] parameters)
        { 
            // The click is forwarded to the node with the caller's parameters unchanged. An empty
            // call sends an empty array, not null.
            this.TreeNode.Click(this.typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges, parameters, this.typedRuleSet.RoleNode);
        }

        #endregion
        #region ReferencedWayVertex
        
        /// <summary>
        /// Gets or sets the 
        ///  value of state <c>ReferencedWayVertex</c>
        ///  of <c>State PreOrder.LinkGuiVertex.ReferencedWayVertex</c>.
        /// </summary>
        public WayVertex ReferencedWayVertex
        { 
            get
            {
                // The state holds a node reference. It is read back as a TreeNode and wrapped as a
                // vertex, and the cast to WayVertex throws if the referenced vertex is of another
                // kind.
                TreeNode stateNode = (TreeNode)this.TreeNode[this.typedRuleSet.Structure.GuiVertex__ReferencedWayVertex];

                return (WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, stateNode);
            }
            set
            {
                // Assigning null clears the state. Any other value stores the wrapped node, not
                // the wrapper.
                if (value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, this.typedRuleSet.RoleNode] = null;
                }
                else
                { 
                    this.TreeNode[this.typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        #endregion
        #region PreviousOneToOneVertices
        
        /// <summary>
        /// Gets the 
        ///  value of collection <c>PreviousOneToOneVertices</c>
        ///  of <c>Collection PreOrder.LinkGuiVertex.PreviousOneToOneVertices</c>.
        /// </summary>
        public Vertices PreviousOneToOneVertices
        { 
            get
            {
                System.Collections.Generic.List<Vertex> verticesList = new System.Collections.Generic.List<Vertex>();

                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> previousOneToOneVertexTreeNodes;
                // The expression is evaluated inside a read-only transaction on the rule set's
                // node set. The transaction is disposed when the using block ends.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    previousOneToOneVertexTreeNodes = this.typedRuleSet.Global.GuiVertex.PreviousOneToOneVerticesExpression.Evaluate(this.Node, usableTransaction);
                }

                // Each result is cast to TreeNode by the foreach. A result that is only a Node
                // throws InvalidCastException. An empty result gives an empty Vertices.
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode previousOneToOneVertexTreeNode in previousOneToOneVertexTreeNodes)
                { verticesList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, previousOneToOneVertexTreeNode)); }

                return new Vertices(this.TypedRuleSet, verticesList);
            }
        }

        #endregion
        #region NextOneToOneVertices
        
        /// <summary>
        /// Gets the 
        ///  value of collection <c>NextOneToOneVertices</c>
        ///  of <c>Collection PreOrder.LinkGuiVertex.NextOneToOneVertices</c>.
        /// </summary>
        public Vertices NextOneToOneVertices
        { 
            get
            {
                System.Collections.Generic.List<Vertex> verticesList = new System.Collections.Generic.List<Vertex>();

                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nextOneToOneVertexTreeNodes;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nextOneToOneVertexTreeNodes = this.typedRuleSet.Global.GuiVertex.NextOneToOneVerticesExpression.Evaluate(this.Node, usableTransaction);
                }

                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode nextOneToOneVertexTreeNode in nextOneToOneVertexTreeNodes)
                { verticesList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, nextOneToOneVertexTreeNode)); }

                return new Vertices(this.TypedRuleSet, verticesList);
            }
        }

        #endregion

        #region Path
        
        /// <summary>
        /// Gets or sets the 
        ///  value of key <c>Path</c>
        ///  of <c>VariableKey PreOrder.Vertex.Path: LazyKind, LinkDerivedKind, ListIsOrdered, OneKindOnly, Orientation PreOrder, SingleCoveringParent, Type.String</c>.
        /// </summary>
        public string Path
        { 
            get
            {
                // The path is the node's key, so setting it goes through UpdateKey rather than the
                // field indexer.
                return (string)this.TreeNode.Key;
            }
            set
            {
                this.TreeNode.UpdateKey(value);
            }
        }

        #endregion
        #region Kind
        
        /// <summary>
        /// Gets the 
        ///  value of role <c>Kind</c>
        ///  of <c>EnumeratedKind PreOrder.Vertex.Kind</c>.
        /// 
        /// The instance node of <c>Kind PreOrder.Vertex.Kind</c>  can point to any 
        ///  descendent kind of <c>Kind PreOrder.Vertex.Kind</c> with a 
        ///  aggregation type of '4' (nonkey) pointing to node kind <c>Structure.Vertex</c>.
        /// 
        /// The <roleDocumentation> field is currently empty.
        /// </summary>
        public Kind Kind
        { 
            get
            {
                TreeNode kindTreeNode = this.TreeNode.ParentTreeNode;
                Kind kind = _InterfaceManager.KindNew(this.typedRuleSet, kindTreeNode);

                return kind;
            }
        }

        #endregion
        #region VertexIsReadonly
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>VertexIsReadonly</c>
        ///  of <c>FieldInterface PreOrder.Vertex.VertexIsReadonly: Bool, PlainNumeric, RoleName, RoleNumber, UnicodeString</c>.
        /// </summary>
        public System.Nullable<bool> VertexIsReadonly
        { 
            get
            {
                // This field is nullable, so an unset value comes back as null instead of
                // throwing.
                return (System.Nullable<bool>)this.TreeNode[this.typedRuleSet.Structure.Vertex__VertexIsReadonly];
            }
            set
            { 
                this.TreeNode[this.typedRuleSet.Structure.Vertex__VertexIsReadonly, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
        #region RemoveChildrenWays
        
        public void RemoveChildrenWaysClick(params string[] parameters)
        { 
            this.TreeNode.Click(this.typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, this.typedRuleSet.RoleNode);
        }

        #endregion
        #region CreateWaysToRoot
        
        public void CreateWaysToRootClick(params string[] parameters)
        { 
            this.TreeNode.Click(this.typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, this.typedRuleSet.RoleNode);
        }

        #endregion
        #region UseLabelInTreeView
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>UseLabelInTreeView</c>
        ///  of <c>Bool PreOrder.Vertex.UseLabelInTreeView</c>.
        /// </summary>
        public bool UseLabelInTreeView
        { 
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.Vertex__UseLabelInTreeView];
            }
            set
            { 
                this.TreeNode[this.typedRuleSet.Structure.Vertex__UseLabelInTreeView, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
        #region UseIconInTreeView
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>UseIconInTreeView</c>
        ///  of <c>Bool PreOrder.Vertex.UseIconInTreeView</c>.
        /// </summary>
        public bool UseIconInTreeView
        { 
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.Vertex__UseIconInTreeView];
            }
            set
            { 
                this.TreeNode[this.typedRuleSet.Structure.Vertex__UseIconInTreeView, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
        #region IsStartVertex
        
        /// <summary>
        /// Gets the 
        ///  value of function <c>IsStartVertex</c>
        ///  of <c>FunctionInterface PreOrder.Vertex.IsStartVertex(): Bool</c>.
        /// </summary>
        public bool IsStartVertex
        { 
            get
            {
                System.Nullable<bool> result;

                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluation may yield null. This property treats that as an error rather than
                    // mapping it to false.
                    result = this.typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(this.Node, usableTransaction);
                }

                if (result.HasValue)
                {
                      return result.Value;
                }
                else
                {
                    // A null result means the IsStartVertex expression did not produce a value.
                    // The exception surfaces that instead of guessing a default.
                    throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
                }
            }
        }

        #endregion
        #region StartingPointKind
        
        /// <summary>
        /// Gets the 
        ///  value of function <c>StartingPointKind</c>
        ///  of <c>FunctionInterface PreOrder.Vertex.StartingPointKind(): Expression</c>.
        /// </summary>
        public Kind StartingPointKind
        { 
            get
            {
                TreeNode startingPointKindTreeNode;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The expression result is cast to TreeNode, so a result of another node type
                    // throws here before any wrapping.
                    startingPointKindTreeNode = (TreeNode)typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(this.Node, usableTransaction);
                }

                return _InterfaceManager.KindNew(this.TypedRuleSet, startingPointKindTreeNode);
            }
        }

        #endregion
        #region NeighborhoodVertices
        
        /// <summary>
        /// Gets the 
        ///  value of collection <c>NeighborhoodVertices</c>
        ///  of <c>Collection PreOrder.Vertex.NeighborhoodVertices</c>.
        /// </summary>
        public Vertices NeighborhoodVertices
        { 
            get
            {
                System.Collections.Generic.List<Vertex> verticesList = new System.Collections.Generic.List<Vertex>();

                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> neighborhoodVertexTreeNodes;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    neighborhoodVertexTreeNodes = this.typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(this.Node, usableTransaction);
                }

                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode neighborhoodVertexTreeNode in neighborhoodVertexTreeNodes)
                { verticesList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, neighborhoodVertexTreeNode)); }

                return new Vertices(this.TypedRuleSet, verticesList);
            }
        }

        #endregion
        #region SubTreeVertices
        
        /// <summary>
        /// Gets the 
        ///  value of collection <c>SubTreeVertices</c>
        ///  of <c>Collection PreOrder.Vertex.SubTreeVertices</c>.
        /// </summary>
        public Vertices SubTreeVertices
        { 
            get
            {
                System.Collections.Generic.List<Vertex> verticesList = new System.Collections.Generic.List<Vertex>();

                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> subTreeVertexTreeNodes;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    subTreeVertexTreeNodes = this.typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(this.Node, usableTransaction);
                }

                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode subTreeVertexTreeNode in subTreeVertexTreeNodes)
                { verticesList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, subTreeVertexTreeNode)); }

                return new Vertices(this.TypedRuleSet, verticesList);
            }
        }

        #endregion
        #region GuiWayBuilder
        
        /// <summary>
        /// Gets the 
        ///  value of node <c>GuiWayBuilder</c>
        ///  of <c>UniqueNodeInterface PreOrder.Vertex.GuiWayBuilder</c>.
        /// </summary>
        public GuiWayBuilder GuiWayBuilder
        { 
            get
            {
                // GuiWayBuilder.New is given a null Child result as it stands, so it is expected
                // to map a missing child to null as the other New factories do.
                OnlyNode guiWayBuilderOnlyNode = this.Node.Child(this.typedRuleSet.Structure.GuiWayBuilder);
                return GuiWayBuilder.New(this.typedRuleSet, guiWayBuilderOnlyNode);
            }
        }

        /// <summary>
        /// Insert a child node of type <c>GuiWayBuilder</c>.
        /// </summary>
        public GuiWayBuilder InsertGuiWayBuilder()
        {
            // The child is inserted with no initial properties. Any fields must be set on the
            // returned wrapper afterwards.
            OnlyNode guiWayBuilderOnlyNode = this.Node.InsertChild(this.typedRuleSet.Structure.GuiWayBuilder, new PropertyObject[]{ });
            return GuiWayBuilder.New(this.typedRuleSet, guiWayBuilderOnlyNode);
        }
  
        #endregion

        #region NextEdge
        
        /// <summary>
        /// Gets the 
        ///  single child link node of <c>LinkKind PreOrder.Vertex.NextEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>
        ///  of lazykind <c>Multi PreOrder.Vertex.NextEdge</c> (Vertex.NextEdge) that has the
        ///  second node as <c>this</c> 
        ///  (the first node of CpreOrder.Vertex.NextEdge is role <c>NextVertex PreOrder.Edge.NextVertex</c> of node <c>Top PreOrder.Vertex</c>).
        /// </summary>
        public Edge NextEdge(Vertex nextVertex)
        {
            // A next edge is found through the Edge__PreviousVertex role: the edge lives under
            // this vertex and links to nextVertex. The previous-edge lookup uses the opposite
            // role. nextVertex must not be null, since its Node is read directly.
            LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
            Edge edge = Edge.New(this.typedRuleSet, linkNode);

            return edge;
        }


        /// <summary>
        /// Gets all 
        ///  child link nodes of <c>LinkKind PreOrder.Vertex.NextEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>
        ///  of lazykind <c>Multi PreOrder.Vertex.NextEdge</c> (Vertex.NextEdge) that has the
        ///  second node as <c>this</c> 
        ///  (the first node of Vertex.NextEdge is role <c>NextVertex PreOrder.Edge.NextVertex</c> of node <c>Top PreOrder.Vertex</c>).
        /// </summary>
        public Edges NextEdges
        { 
            get
            {
                System.Collections.Generic.List<Edge> edgeList = new System.Collections.Generic.List<Edge>();
                // All children in the PreviousVertex role are listed, one Edge wrapper each, in
                // the order Children returns them.
                foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.Edge__PreviousVertex))
                { edgeList.Add(Edge.New(this.typedRuleSet, linkNode)); }

                return new Edges(this.typedRuleSet, edgeList);
            }
        }

        /// <summary>
        /// Insert a child link node of type <c>LinkKind PreOrder.Vertex.NextEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>.
        /// </summary>
        public Edge InsertNextEdge(Vertex nextVertex, string version)
        {
            // The new edge gets the Edge kind, the PreviousVertex role, nextVertex as its single
            // linked node, and the given version in its Version field. This mirrors
            // InsertPreviousEdge with the roles swapped.
            LinkNode linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.Edge, this.typedRuleSet.Structure.Edge__PreviousVertex, new Node[]{nextVertex.Node}, new PropertyObject[]{new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version)});
            return Edge.New(this.typedRuleSet, linkNode);
        }

        #endregion
        #region PreviousEdge
        
        /// <summary>
        /// Gets the 
        ///  single child link node of <c>LinkKind PreOrder.Vertex.PreviousEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>
        ///  of lazykind <c>Multi PreOrder.Vertex.PreviousEdge</c> (Vertex.PreviousEdge) that has the
        ///  second node as <c>this</c> 
        ///  (the first node of CpreOrder.Vertex.PreviousEdge is role <c>PreviousVertex PreOrder.Edge.PreviousVertex</c> of node <c>Top PreOrder.Vertex</c>).
        /// </summary>
        public Edge PreviousEdge(Vertex previousVertex)
        {
            // Mirror of NextEdge: the lookup uses the Edge__NextVertex role keyed by
            // previousVertex's node.
            LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
            Edge edge = Edge.New(this.typedRuleSet, linkNode);

            return edge;
        }


        /// <summary>
        /// Gets all 
        ///  child link nodes of <c>LinkKind PreOrder.Vertex.PreviousEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>
        ///  of lazykind <c>Multi PreOrder.Vertex.PreviousEdge</c> (Vertex.PreviousEdge) that has the
        ///  second node as <c>this</c> 
        ///  (the first node of Vertex.PreviousEdge is role <c>PreviousVertex PreOrder.Edge.PreviousVertex</c> of node <c>Top PreOrder.Vertex</c>).
        /// </summary>
        public Edges PreviousEdges
        { 
            get
            {
                System.Collections.Generic.List<Edge> edgeList = new System.Collections.Generic.List<Edge>();
                foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.Edge__NextVertex))
                { edgeList.Add(Edge.New(this.typedRuleSet, linkNode)); }

                return new Edges(this.typedRuleSet, edgeList);
            }
        }

        /// <summary>
        /// Insert a child link node of type <c>LinkKind PreOrder.Vertex.PreviousEdge:NonKey VertexRole PreOrder: SingleCoveringChild</c>.
        /// </summary>
        public Edge InsertPreviousEdge(Vertex previousVertex, string version)
        {
            // The edge is created with the NextVertex role and previousVertex as its linked node,
            // with the version stored on the edge.
            LinkNode linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.Edge, this.typedRuleSet.Structure.Edge__NextVertex, new Node[]{previousVertex.Node}, new PropertyObject[]{new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version)});
            return Edge.New(this.typedRuleSet, linkNode);
        }

        #endregion
    }

    #endregion
}

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region LazyLoading

    /// <summary>
    /// The <c>TypedRuleSet.LazyLoading</c> acts as 
    ///  a simplified interface to the node 
    ///  <c>PostOrder.LazyLoading</c> for it's children in kind
    ///  <c>Structure.LazyLoading</c>.
    /// </summary>
    public class LazyLoading : __TypedRuleSetObject
    {
        /// <summary>
        /// The node is cast on each access. It cannot fail, because New only wraps TreeNodes of
        /// kind LazyLoading.
        /// </summary>
        public TreeNode TreeNode { get { return (TreeNode)this.Node; } }

        /// <summary>
        /// <c>LazyLoading</c> is not for instantiation by end-users.
        /// </summary>
        protected LazyLoading(TypedRuleSet typedRuleSet, TreeNode lazyLoadingTreeNode)
            : base(typedRuleSet, lazyLoadingTreeNode)
        {
        }

        /// <summary>
        /// This factory has the same rules as the other New factories: null gives null, and a node
        /// of the wrong kind throws ArgumentException.
        /// </summary>
        internal static LazyLoading New(TypedRuleSet typedRuleSet, TreeNode lazyLoadingTreeNode)
        {
            if (lazyLoadingTreeNode == null)
            { return null; }
            else if (lazyLoadingTreeNode.Is(typedRuleSet.Structure.LazyLoading))
            { return new LazyLoading(typedRuleSet, lazyLoadingTreeNode);  }
            else
            { throw new System.ArgumentException("Unexpected type of TreeNode."); }
        }

        #region IsAlwaysPresent
        
        public bool IsAlwaysPresent
        { 
            get
            {
                // Each Is property opens its own read transaction and compares the key string
                // exactly, including case. At most one of them is true, and a key such as
                // ConstructorSetup makes all four false.
                using(UsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(usableTransaction) == "AlwaysPresent";
                }
            }
        }

        #endregion
        #region IsLazyLoaded
        
        public bool IsLazyLoaded
        { 
            get
            {
                using(UsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(usableTransaction) == "LazyLoaded";
                }
            }
        }

        #endregion
        #region IsLateLoaded
        
        public bool IsLateLoaded
        { 
            get
            {
                using(UsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(usableTransaction) == "LateLoaded";
                }
            }
        }

        #endregion
        #region IsLoadedAtStartUp
        
        public bool IsLoadedAtStartUp
        { 
            get
            {
                using(UsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(usableTransaction) == "LoadedAtStartUp";
                }
            }
        }

        #endregion

        #region Mode
        
        /// <summary>
        /// Gets or sets the 
        ///  value of key <c>Mode</c>
        ///  of <c>VariableKey PostOrder.LazyLoading.Mode : AlwaysPresent | LateLoaded | LazyLoaded | LoadedAtStartUp | ConstructorSetup</c>.
        /// 
        /// <roleDocumentation>
        /// The strings in this lazykind stands for the following:
        /// AlwaysPresent:
        /// The file is very small in size and will be in memory all the time
        /// 
        /// LazyLoaded:
        /// When you need a file, call expression.Load method in the code.
        ///  
        /// LateLoaded:
        /// Files are loaded at first onscreen mouse click.
        /// 
        /// LoadedAtStartUp:
        /// Files are loaded at first onscreen mouse click.
        /// 
        /// ConstructorSetup:
        /// The file is used during loading of files and data in restoring Dseta in time.
        /// </roleDocumentation>
        /// </summary>
        public string Mode
        { 
            get
            {
                return (string)this.TreeNode.Key;
            }
            set
            {
                // Changing the mode rewrites the node's key, so the Is properties reflect the new
                // value on their next read.
                this.TreeNode.UpdateKey(value);
            }
        }

        #endregion
        #region Root
        
        /// <summary>
        /// Gets the 
        ///  value of role <c>Root</c>
        ///  of <c>AbsoluteNode PostOrder.LazyLoading.Root</c>.
        /// 
        /// <roleDocumentation>
        /// The absolute node pointing to the Node.Mdb file.
        /// </roleDocumentation>
        /// </summary>
        public Root Root
        { 
            get
            {
                // The root comes from the rule set, not from this node, so every LazyLoading
                // returns the same Root.
                return this.typedRuleSet.Root;
            }
        }

        #endregion
        #region Description
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>Description</c>
        ///  of <c>Unicode BasicField.Description : ASCIIString | PlainNumeric | RoleName | RoleNumber | FileFormat | UnicodeString</c>.
        /// 
        /// <fieldDocumentation>
        /// This is an optinal field to describe the lazy load. 
        /// </fieldDocumentation>
        /// </summary>
        public string Description
        { 
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.LazyLoading__Description];
            }
            set
            { 
                this.TreeNode[this.typedRuleSet.Structure.LazyLoading__Description, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion

        #region BaseKinds
        
        /// <summary>
        /// Gets the 
        ///  value of collection <c>BaseKinds</c>
        ///  of <c>CollectionInterface Structure.BaseKind.LazyLoading: NotDerived, RecursivelyDerived, SecondarilyDerived</c>.
        /// </summary>
        public BaseKinds BaseKinds
        { 
            get
            {
                // The base kinds are the children under the BaseKind__LazyLoading role, converted
                // one by one.
                return new BaseKinds(this.typedRuleSet, this.BaseKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.BaseKind__LazyLoading)));
            }
        }

        private System.Collections.Generic.List<BaseKind> BaseKinds_Convert(System.Collections.Generic.IEnumerable<Node> kindNodes)
        {
            System.Collections.Generic.List<BaseKind> aggregatedKindsList = new System.Collections.Generic.List<BaseKind>();

            foreach (Node kindNode in kindNodes)
            {
                // Each child is cast to TreeNode and its kind wrapper to BaseKind. Either cast
                // throws if a child is of another type.
                aggregatedKindsList.Add((BaseKind)_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)kindNode));
            }
            return aggregatedKindsList;
        }

        #endregion

    }

    #endregion
}

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region OneToOneAttributeEvaluator

    /// <summary>
    /// The <c>TypedRuleSet.OneToOneAttributeEvaluator</c> acts as 
    ///  a simplified interface to the node 
    ///  <c>Top PreOrder.AttributeEvaluator</c> for it's children in kind
    ///  <c>Structure.OneToOneAttributeEvaluator</c>.
    /// </summary>
    public class OneToOneAttributeEvaluator : __TypedRuleSetObject, System.IComparable
    {
        /// <summary>
        /// The cast is valid because New only accepts LinkNodes.
        /// </summary>
        public LinkNode LinkNode { get { return (LinkNode)this.Node; } }

        /// <summary>
        /// <c>OneToOneAttributeEvaluator</c> is not for instantiation by end-users.
        /// </summary>
        protected OneToOneAttributeEvaluator(TypedRuleSet typedRuleSet, LinkNode oneToOneAttributeEvaluatorLinkNode)
            : base(typedRuleSet, oneToOneAttributeEvaluatorLinkNode)
        {
        }

        /// <summary>
        /// The derived kinds are tested before the base kind. A node that matches a derived kind
        /// therefore gets the most specific wrapper, and only a node that matches none of them
        /// falls through to the plain OneToOneAttributeEvaluator.
        /// </summary>
        internal static OneToOneAttributeEvaluator New(TypedRuleSet typedRuleSet, LinkNode oneToOneAttributeEvaluatorLinkNode)
        {
            if (oneToOneAttributeEvaluatorLinkNode == null)
            { return null; }
            else if (oneToOneAttributeEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneFieldEvaluator))
            { return OneToOneFieldEvaluator.New(typedRuleSet, oneToOneAttributeEvaluatorLinkNode);  }
            else if (oneToOneAttributeEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneStateEvaluator))
            { return OneToOneStateEvaluator.New(typedRuleSet, oneToOneAttributeEvaluatorLinkNode);  }
            else if (oneToOneAttributeEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneAttributeEvaluator))
            { return new OneToOneAttributeEvaluator(typedRuleSet, oneToOneAttributeEvaluatorLinkNode);  }
            else
            { throw new System.ArgumentException("Unexpected type of LinkNode."); }
        }

        #region OneToOneEvaluator
        
        /// <summary>
        /// Gets the 
        ///  value of node <c>OneToOneEvaluator</c>
        ///  of <c>FromNode Structure.OneToOneAttributeEvaluator.OneToOneEvaluator: OneToOneEvaluator</c>.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator
        { 
            get
            {
                // The evaluator is read from a key node of this link, not from a field.
                LinkNode linkNode = this.LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator);

                return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode);
            }
        }

        #endregion
        #region Attribute
        
        /// <summary>
        /// Gets the 
        ///  value of node <c>Attribute</c>
        ///  of <c>FromNode PreOrder.PostOrder.AttributeEvaluator.Attribute: ConstraintRuleEvaluator, OneToOneAttributeEvaluator, OneToOneFieldEvaluator, OneToOneManyToOneStateEvaluator, OneToOneStateEvaluator, OneToOneStateToStateEvaluator, HeapStateEvaluator, OnlyStateEvaluator</c>.
        /// </summary>
        public Attribute Attribute
        { 
            get
            {
                // The attribute is the key node under the Attribute role.
                // OneToOneStateEvaluator.State reads the same key and wraps it as a State.
                TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute);

                return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, treeNode);
            }
        }

        #endregion
        #region ValueSettingOrder
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>ValueSettingOrder</c>
        ///  of <c>Numeric PostOrder.OneToOneAttributeEvaluator.ValueSettingOrder</c>.
        /// </summary>
        public int ValueSettingOrder
        { 
            get
            {
                // The unboxing cast throws if the order field is empty.
                return (int)this.LinkNode[this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder];
            }
            set
            { 
                this.LinkNode[this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
        #region SetOnlyOncePerTransaction
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>SetOnlyOncePerTransaction</c>
        ///  of <c>Bool Structure.OneToOneAttributeEvaluator.SetOnlyOncePerTransaction</c>.
        /// 
        /// <fieldDocumentation>
        /// This field is designed to LazyLoad a state when its set action hasget method references LazyLoad methods. If checked then look for 'node.SetOnlyOnceInTransaction' in the code. Set to false when LazyLoad a file or any other Lazy load (arbitrary data such as a Word document or image file)
        /// </fieldDocumentation>
        /// </summary>
        public bool SetOnlyOncePerTransaction
        { 
            get
            {
                return (bool)this.LinkNode[this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction];
            }
            set
            { 
                this.LinkNode[this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion

        /// <summary>
        /// Evaluators sort by ValueSettingOrder ascending. For example, an order of 2 sorts before
        /// an order of 5, and equal orders compare as 0, so their relative position depends on the
        /// sort used.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Comparing with anything other than an OneToOneAttributeEvaluator throws
            // ArgumentException instead of returning a sign.
            if (obj is OneToOneAttributeEvaluator)
            { return this.ValueSettingOrder.CompareTo(((OneToOneAttributeEvaluator)obj).ValueSettingOrder); }
            else
            { throw new System.ArgumentException("Cannot compare a OneToOneAttributeEvaluator with a " + obj.GetType().ToString());}
        }
    }

    #endregion
}

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region OneToOneStateEvaluator

    /// <summary>
    /// The <c>TypedRuleSet.OneToOneStateEvaluator</c> acts as 
    ///  a simplified interface to the node 
    ///  <c>Top PreOrder.AttributeEvaluator.OneToOneStateEvaluator</c> for it's children in kind
    ///  <c>Structure.OneToOneAttributeEvaluator.OneToOneStateEvaluator</c>.
    /// </summary>
    public class OneToOneStateEvaluator : Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator
    {
        /// <summary>
        /// <c>OneToOneStateEvaluator</c> is not for instantiation by end-users.
        /// </summary>
        protected OneToOneStateEvaluator(TypedRuleSet typedRuleSet, LinkNode oneToOneStateEvaluatorLinkNode)
            : base(typedRuleSet, oneToOneStateEvaluatorLinkNode)
        {
        }

        internal static OneToOneStateEvaluator New(TypedRuleSet typedRuleSet, LinkNode oneToOneStateEvaluatorLinkNode)
        {
            // OnlyStateEvaluator and HeapStateEvaluator are checked before the generic state kind,
            // so that the more specific wrapper wins.
            if (oneToOneStateEvaluatorLinkNode == null)
            { return null; }
            else if (oneToOneStateEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyStateEvaluator))
            { return OnlyStateEvaluator.New(typedRuleSet, oneToOneStateEvaluatorLinkNode);  }
            else if (oneToOneStateEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapStateEvaluator))
            { return HeapStateEvaluator.New(typedRuleSet, oneToOneStateEvaluatorLinkNode);  }
            else if (oneToOneStateEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneStateEvaluator))
            { return new OneToOneStateEvaluator(typedRuleSet, oneToOneStateEvaluatorLinkNode);  }
            else
            { throw new System.ArgumentException("Unexpected type of LinkNode."); }
        }

        #region State

        public State State
        {
            get
            {
                // This is the same key node that the inherited Attribute property reads, wrapped
                // here as a State.
                TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute);

                return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, treeNode);
            }
        }

        #endregion
        #region StateParentNode
        
        /// <summary>
        /// Gets or sets the 
        ///  value of field <c>StateParentNode</c>
        ///  of <c>ASCIIDevelopers PreOrder.AttributeEvaluator.OneToOneStateEvaluator.StateParentNode</c>.
        /// </summary>
        public string StateParentNode
        { 
            get
            {
                return (string)this.LinkNode[this.typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode];
            }
            set
            { 
                this.LinkNode[this.typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion
    }

    #endregion
}

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region HeapStateEvaluator

    /// <summary>
    /// The <c>TypedRuleSet.HeapStateEvaluator</c> acts as 
    ///  a simplified interface to the node 
    ///  <c>Top PreOrder.AttributeEvaluator.OneToOneStateEvaluator.HeapStateEvaluator</c> for it's children in kind
    ///  <c>Structure.HeapStateEvaluator</c>.
    /// </summary>
    public class HeapStateEvaluator : Norrizo.Ralvivia.TypedRuleSet.OneToOneStateEvaluator
    {
        /// <summary>
        /// <c>HeapStateEvaluator</c> is not for instantiation by end-users.
        /// </summary>
        protected HeapStateEvaluator(TypedRuleSet typedRuleSet, LinkNode heapStateEvaluatorLinkNode)
            : base(typedRuleSet, heapStateEvaluatorLinkNode)
        {
        }

        /// <summary>
        /// Only the exact HeapStateEvaluator kind is accepted. There are no further subclasses to
        /// dispatch to.
        /// </summary>
        internal static HeapStateEvaluator New(TypedRuleSet typedRuleSet, LinkNode heapStateEvaluatorLinkNode)
        {
            if (heapStateEvaluatorLinkNode == null)
            { return null; }
            else if (heapStateEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapStateEvaluator))
            { return new HeapStateEvaluator(typedRuleSet, heapStateEvaluatorLinkNode);  }
            else
            { throw new System.ArgumentException("Unexpected type of LinkNode."); }
        }

        #region HeapEvaluator
        
        /// <summary>
        /// Gets the 
        ///  value of node <c>HeapEvaluator</c>
        ///  of <c>NodeInterface PreOrder.PostOrder.AttributeEvaluator.OneToOneStateEvaluator.HeapStateEvaluator.HeapEvaluator</c>.
        /// </summary>
        public HeapEvaluator HeapEvaluator
        { 
            get
            {
                // This reads the same key node as the inherited OneToOneEvaluator property, but
                // wraps it through HeapEvaluator.New.
                LinkNode linkNode = this.LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator);

                return Norrizo.Ralvivia.TypedRuleSet.HeapEvaluator.New(typedRuleSet, linkNode);
            }
        }

        #endregion
    }

    #endregion
}
