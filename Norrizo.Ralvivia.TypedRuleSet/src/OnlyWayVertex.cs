/*
 * Typed wrapper over a tree node of the OnlyWayVertex kind, exposing its fields, its parent kind,
 * its child nodes and the nodes that refer back to it as rule-set objects. Plain fields are read
 * and written through the tree node's indexer, and every write passes the rule set's RoleNode.
 * Each ...Click method forwards to TreeNode.Click with one structure member, the caller's
 * parameters and that same RoleNode. Computed values and vertex collections evaluate expressions
 * held on typedRuleSet.Global inside a read transaction over the node set. They then wrap each
 * result node through _InterfaceManager. Child and back-reference collections are rebuilt on every
 * property read, so each read returns a fresh list.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region Partial User Code
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.WritableNodeSet;
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.Multithreading;
    using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
    using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;

    public partial class TypedRuleSet
    {
    }
    #endregion

    #region Class(es)
    public partial class OnlyWayVertex : __TypedRuleSetObject, OnlyVertex, MonoParentWayVertex
    {
        /// <summary>
        /// Same node handed to the base class, kept as a TreeNode so members can use
        /// ParentTreeNode, Key, UpdateKey, Click and the field indexer without casting.
        /// </summary>
        internal readonly TreeNode TreeNode;
        /// <summary>
        /// Protected so outside code builds instances through New, which checks the node's kind
        /// first.
        /// </summary>
        protected OnlyWayVertex(TypedRuleSet typedRuleSet, TreeNode onlyWayVertexTreeNode)
            : base(typedRuleSet, onlyWayVertexTreeNode)
        {
            TreeNode = onlyWayVertexTreeNode;
            #region Partial User Constructor Code
            #endregion
        }

        internal static OnlyWayVertex New(TypedRuleSet typedRuleSet, TreeNode onlyWayVertexTreeNode)
        {
            // A null node yields null rather than an exception, so results of a failed lookup can
            // be passed straight through.
            if (onlyWayVertexTreeNode == null) { return null; }
            // Only nodes of the OnlyWayVertex kind are wrapped; any other kind reaches the
            // ArgumentException below.
            if (onlyWayVertexTreeNode.Is(typedRuleSet.Structure.OnlyWayVertex))
            {
                return new OnlyWayVertex(typedRuleSet, onlyWayVertexTreeNode);
            }
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        // Getting OnlyKind
        public OnlyKind OnlyKind
        {
            get
            {
                // The owning kind is the parent tree node. KindNew picks the wrapper, and the cast
                // fails with InvalidCastException if that wrapper is not an OnlyKind.
                TreeNode onlyKindTreeNode = TreeNode.ParentTreeNode;
                Kind onlyKindKind = _InterfaceManager.KindNew(typedRuleSet, onlyKindTreeNode);
                return (OnlyKind)onlyKindKind;
            }
        }

        // Getting MonoParentKind
        public MonoParentKind MonoParentKind
        {
            get
            {
                // Same parent node as OnlyKind, viewed through the MonoParentKind interface; the
                // cast fails the same way if the wrapper does not implement it.
                TreeNode monoParentKindTreeNode = TreeNode.ParentTreeNode;
                Kind monoParentKindKind = _InterfaceManager.KindNew(typedRuleSet, monoParentKindTreeNode);
                return (MonoParentKind)monoParentKindKind;
            }
        }

        // Getting kind children
        public OnlyView OnlyView(OnlyKind onlyKind)
        {
            // Looks for the child link under the View__WayVertex role whose other end is
            // onlyKind's node, that is the view this vertex holds for that kind.
            LinkNode onlyViewLinkNode = this.Node.Child(typedRuleSet.Structure.View__WayVertex, onlyKind.Node);
            OnlyView onlyView = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, onlyViewLinkNode);
            return onlyView;
        }

        // Getting kind children
        public OnlyViews OnlyViews
        {
            get
            {
                List<OnlyView> resultList = new List<OnlyView>();
                foreach (LinkNode onlyViewLinkNode in Node.Children(typedRuleSet.Structure.View__WayVertex))
                {
                    // Views of other kinds share the View__WayVertex role, so only links of the
                    // OnlyView kind are kept. Views, further down, wraps every link under the
                    // role.
                    if (onlyViewLinkNode.Is(typedRuleSet.Structure.OnlyView))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, onlyViewLinkNode));
                    }
                }

                return new OnlyViews(this.typedRuleSet, resultList);
            }
        }

        // Building the children ways by calculating their restrictions, parameters and target expressions
        public void BuildChildrenWaysClick(params string[] parameters)
        {
            // The build runs wherever TreeNode.Click dispatches the WayVertex__BuildChildrenWays
            // member; this method only forwards the parameters and the RoleNode.
            TreeNode.Click(typedRuleSet.Structure.WayVertex__BuildChildrenWays, parameters, typedRuleSet.RoleNode);
        }

        // Pass the values of the two wrapped GuiViews ShowAll and ShowConcerned to the children ways
        // true :  allow
        // false : forbid
        public bool? ViewsAreReadonly
        {
            // Nullable, so the getter can report a third state besides true and false, and the
            // setter writes null through unchanged.
            get { return TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly]; }
            set { TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly, typedRuleSet.RoleNode] = value; }
        }

        // Favorite wrapping ways, when building children ways
        public bool FavoriteWrappingWayVertex
        {
            // Non-nullable, unlike ViewsAreReadonly, so the indexer must yield a plain bool for
            // this field.
            get { return TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex]; }
            set { TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex, typedRuleSet.RoleNode] = value; }
        }

        // Create the default view for the vertex TargetKind
        public void CreateDefaultViewClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultView, parameters, typedRuleSet.RoleNode);
        }

        // Create all default views for all child kind of the vertex TargetKind
        public void CreateDefaultModeViewsClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultModeViews, parameters, typedRuleSet.RoleNode);
        }

        // Enclosing printing ways into wrapping ways for all selected views
        public void CreatePrintingWaysClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.WayVertex__CreatePrintingWays, parameters, typedRuleSet.RoleNode);
        }

        // Retrieve the vertex being described by a specific way
        public WayVertex TargetWayVertex
        {
            get
            {
                // The field holds a node reference. VertexNew wraps it, and the cast to WayVertex
                // fails if the wrapper is another vertex type.
                TreeNode wayVertexTreeNode = TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex];
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, wayVertexTreeNode);
            }
            set
            {
                // Null clears the reference. The explicit (Node) and (TreeNode) casts pick which
                // indexer overload takes the value, since a bare null would not say which one.
                if (value == null)
                {
                    TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    // Stores the target's underlying node, not the wrapper. WayVertices_By_Target
                    // on the target then finds this vertex through the same role.
                    TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = (TreeNode)value.Node;
                    #region Partial User Code Property Set TargetWayVertex - OnlyWayVertex
                    #endregion
                }
            }
        }

        // Cloning all ways whose target kind matches the provided target kind query, applying a pattern for the new kind name and key
        public void CloneWaysClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.WayVertex__CloneWays, parameters, typedRuleSet.RoleNode);
        }

        // One-to-one vertices are vertices linked one-to-one to current vertex. More connected vertices (that is to say many-to-many) would exponentially slow down the path calculation.
        public Vertices PreviousOneToOneVertices
        {
            get
            {
                List<Vertex> resultList = new List<Vertex>();
                IEnumerable<Node> collectionExpressionResult;
                // The expression runs with this vertex's node as input, inside a read transaction
                // that is disposed as soon as the evaluation call returns.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    collectionExpressionResult = typedRuleSet.Global.WayVertex.PreviousOneToOneVerticesExpression.
                        Evaluate(this.Node, transaction);
                }

                // foreach casts each result Node to TreeNode, so a result of another node type
                // throws InvalidCastException. VertexNew chooses the concrete vertex wrapper for
                // each node.
                foreach (TreeNode treeNode in collectionExpressionResult)
                {
                    resultList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, treeNode));
                }

                return new Vertices(this.TypedRuleSet, resultList);
            }
        }

        // One-to-one vertices are vertices linked one-to-one to current vertex. More connected vertices (that is to say many-to-many) would exponentially slow down the path calculation.
        public Vertices NextOneToOneVertices
        {
            get
            {
                List<Vertex> resultList = new List<Vertex>();
                IEnumerable<Node> collectionExpressionResult;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Same pattern as PreviousOneToOneVertices, using
                    // NextOneToOneVerticesExpression from the same Global.WayVertex holder.
                    collectionExpressionResult = typedRuleSet.Global.WayVertex.NextOneToOneVerticesExpression.
                        Evaluate(this.Node, transaction);
                }

                foreach (TreeNode treeNode in collectionExpressionResult)
                {
                    resultList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, treeNode));
                }

                return new Vertices(this.TypedRuleSet, resultList);
            }
        }

        // The string path, using relative moves ('.'' and '..') and mono-parent named kind of current/parent vertex(es) as separator (useful for display purpose). This partially redundant information enables way queries. 
        public string Path
        {
            // The path is the tree node's key, so reading casts the key to a string and writing
            // goes through UpdateKey rather than a field.
            get { return (String)TreeNode.Key; }
            set { TreeNode.UpdateKey(value); }
        }

        // Getting the parent kind
        public Kind Kind
        {
            get
            {
                // Same parent node as OnlyKind and MonoParentKind, returned as whatever Kind
                // wrapper KindNew builds, without any cast.
                TreeNode parentTreeNode = TreeNode.ParentTreeNode;
                Kind kind = _InterfaceManager.KindNew(this.TypedRuleSet, parentTreeNode);
                return kind;
            }
        }

        // Make vertex readonly. This indicator is updated when this Vertex is updated
        public bool? VertexIsReadonly
        {
            // Nullable like ViewsAreReadonly; the value is stored under a Vertex__ member, not a
            // WayVertex__ one.
            get { return TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly]; }
            set { TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value; }
        }

        // Delete all the ways linked to this vertex
        public void RemoveChildrenWaysClick(params string[] parameters)
        {
            // Removal happens behind TreeNode.Click for Vertex__RemoveChildrenWays; nothing here
            // deletes nodes directly.
            TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
        }

        // Starting from that vertex, creates up to root ways, minus the possible ways already existing. Used when performing tests and preparing views
        public void CreateWaysToRootClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
        }

        // Use vertex label in 'TreeView' as optional text (instead of the vertex path and target kind name). This label is available in GUI to provide more explicit indication of the mening of a particular vertex.
        public bool UseLabelInTreeView
        {
            get { return TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView]; }
            set { TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value; }
        }

        // Icon to apply to corresponding treeview vertex(s) if there is no ReferencingGuiVertex mapping with an existing MonoParentGuiKind icon
        public bool UseIconInTreeView
        {
            get { return TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView]; }
            set { TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value; }
        }

        // Checks if there is matching way for current vertex and side
        public bool IsStartVertex
        {
            get
            {
                // The expression's result is nullable, so it is held in a bool? until it has been
                // checked.
                bool? isStartVertexResult;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    isStartVertexResult = typedRuleSet.Global.Vertex.IsStartVertexExpression.
                        Evaluate(this.Node, usableTransaction);
                }

                // Null is treated as an evaluation error and raises ApplicationErrorException
                // instead of falling back to false. Callers therefore always get a definite answer
                // or an exception.
                if (isStartVertexResult != null)
                {
                    return isStartVertexResult.Value;
                }
                else
                {
                    throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
                }
            }
        }

        // The starting point Kind
        public Kind StartingPointKind
        {
            get
            {
                TreeNode startingPointKindResult;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The expression's result is cast to TreeNode before KindNew wraps it. Unlike
                    // IsStartVertex, no null check is made here.
                    startingPointKindResult = (TreeNode)typedRuleSet.Global.Vertex.StartingPointKindExpression.
                        Evaluate(this.Node, usableTransaction);
                }

                return _InterfaceManager.KindNew(TypedRuleSet, startingPointKindResult);
            }
        }

        // Local neighborhood
        public Vertices NeighborhoodVertices
        {
            get
            {
                List<Vertex> resultList = new List<Vertex>();
                IEnumerable<Node> collectionExpressionResult;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Uses Global.Vertex rather than Global.WayVertex, like IsStartVertex and
                    // StartingPointKind; collection and wrapping work as in
                    // PreviousOneToOneVertices.
                    collectionExpressionResult = typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.
                        Evaluate(this.Node, transaction);
                }

                foreach (TreeNode treeNode in collectionExpressionResult)
                {
                    resultList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, treeNode));
                }

                return new Vertices(this.TypedRuleSet, resultList);
            }
        }

        // The sub tree of vertices, starting from this vertex
        public Vertices SubTreeVertices
        {
            get
            {
                List<Vertex> resultList = new List<Vertex>();
                IEnumerable<Node> collectionExpressionResult;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Same evaluation and wrapping steps as NeighborhoodVertices, using
                    // SubTreeVerticesExpression.
                    collectionExpressionResult = typedRuleSet.Global.Vertex.SubTreeVerticesExpression.
                        Evaluate(this.Node, transaction);
                }

                foreach (TreeNode treeNode in collectionExpressionResult)
                {
                    resultList.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, treeNode));
                }

                return new Vertices(this.TypedRuleSet, resultList);
            }
        }

        // Getting or inserting existing child OnlyWayBuilder
        public WayBuilder WayBuilder
        {
            get
            {
                // Fetches the single child of the WayBuilder kind; what it returns when no such
                // child exists depends on Node.Child and WayBuilder.New.
                OnlyNode wayBuilderNode = Node.Child(typedRuleSet.Structure.WayBuilder);
                return WayBuilder.New(typedRuleSet, wayBuilderNode);
            }
        }
        public WayBuilder InsertWayBuilder()
        {
            // Inserts a new WayBuilder child node with no field values, and returns it wrapped
            // like the getter's result.
            OnlyNode wayBuilderNode = this.Node.InsertChild(typedRuleSet.Structure.WayBuilder);
            return WayBuilder.New(typedRuleSet, wayBuilderNode);
        }
        // Getting kind children
        public View View(Kind kind)
        {
            // Same lookup as OnlyView, but for any kind and wrapped by View.New, without filtering
            // by view kind.
            LinkNode viewLinkNode = this.Node.Child(typedRuleSet.Structure.View__WayVertex, kind.Node);
            View view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewLinkNode);
            return view;
        }

        // Getting kind children
        public Views Views
        {
            get
            {
                List<View> resultList = new List<View>();
                foreach (LinkNode viewLinkNode in Node.Children(typedRuleSet.Structure.View__WayVertex))
                {
                    resultList.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewLinkNode));
                }

                return new Views(this.typedRuleSet, resultList);
            }
        }
        public View InsertView(Kind kind)
        {
            // Creates a View-kind link under the View__WayVertex role pointing at kind's node, so
            // View(kind) finds it afterwards.
            LinkNode viewLinkNode = this.Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__WayVertex, kind.Node);
            return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewLinkNode);
        }

        // Reverse role of the 'Target' std:keyKind, similarly to [targetDomain]/[target] way(s)
        public WayVertices WayVertices_By_Target
        {
            // Collects the nodes reached under the WayVertex__TargetWayVertex role, the ones whose
            // TargetWayVertex field the setter above points at this vertex, and wraps them as a
            // WayVertices collection.
            get { return new WayVertices(typedRuleSet, WayVertices_By_Target_Convert(Node.Children(typedRuleSet.Structure.WayVertex__TargetWayVertex))); }
        }
        private List<WayVertex> WayVertices_By_Target_Convert(IEnumerable<Node> kindNodes)
        {
            List<WayVertex> result = new List<WayVertex>();
            foreach (Node kindNode in kindNodes)
            {
                // Each referring node is cast to TreeNode and its VertexNew wrapper to WayVertex;
                // either cast throws InvalidCastException on a mismatch.
                result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'ReferencedWayVertex' std:keyKind, similarly to [referrerDomain]/[referrer] way(s)
        public GuiVertices ReferencingGuiVertices
        {
            // Same reverse lookup for GuiVertex__ReferencedWayVertex, giving the gui vertices that
            // reference this way vertex.
            get { return new GuiVertices(typedRuleSet, ReferencingGuiVertices_Convert(Node.Children(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex))); }
        }
        private List<GuiVertex> ReferencingGuiVertices_Convert(IEnumerable<Node> kindNodes)
        {
            List<GuiVertex> result = new List<GuiVertex>();
            foreach (Node kindNode in kindNodes)
            {
                result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'ParameterReferenceWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public GuiWayBuilders GuiWayBuilders_By_ParameterReference
        {
            // Reverse lookup on the GuiWayBuilder__ParameterReferenceWayVertex role; these
            // referrers are OnlyNodes, not tree nodes.
            get { return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_ParameterReference_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex))); }
        }
        private List<GuiWayBuilder> GuiWayBuilders_By_ParameterReference_Convert(IEnumerable<Node> kindNodes)
        {
            List<GuiWayBuilder> result = new List<GuiWayBuilder>();
            foreach (Node kindNode in kindNodes)
            {
                // The cast to OnlyNode matches what GuiWayBuilder.New takes, and throws
                // InvalidCastException for any other node type.
                result.Add(GuiWayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public TreeParentNodeColumns WrappedTreeParentNodeColumns
        {
            // The next six properties repeat one pattern for different column kinds. Each takes
            // the nodes referring to this vertex through that kind's WrappingWayVertex role and
            // wraps them with the kind's own New.
            get { return new TreeParentNodeColumns(typedRuleSet, WrappedTreeParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex))); }
        }
        private List<TreeParentNodeColumn> WrappedTreeParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<TreeParentNodeColumn> result = new List<TreeParentNodeColumn>();
            foreach (Node kindNode in kindNodes)
            {
                // Tree and only parent-node columns are cast to OnlyNode, while the key,
                // child-link, contributor and state columns below are cast to LinkNode. Each cast
                // matches the node type the column's New takes.
                result.Add(TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public OnlyParentNodeColumns WrappedOnlyParentNodeColumns
        {
            get { return new OnlyParentNodeColumns(typedRuleSet, WrappedOnlyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex))); }
        }
        private List<OnlyParentNodeColumn> WrappedOnlyParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<OnlyParentNodeColumn> result = new List<OnlyParentNodeColumn>();
            foreach (Node kindNode in kindNodes)
            {
                result.Add(OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public KeyParentNodeColumns WrappedKeyParentNodeColumns
        {
            get { return new KeyParentNodeColumns(typedRuleSet, WrappedKeyParentNodeColumns_Convert(Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex))); }
        }
        private List<KeyParentNodeColumn> WrappedKeyParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyParentNodeColumn> result = new List<KeyParentNodeColumn>();
            foreach (Node kindNode in kindNodes)
            {
                // A node of the wrong type here throws InvalidCastException from the LinkNode cast
                // before KeyParentNodeColumn.New is reached.
                result.Add(KeyParentNodeColumn.New(typedRuleSet, (LinkNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public ChildLinkNodesColumns WrappedChildLinkNodesColumns
        {
            get { return new ChildLinkNodesColumns(typedRuleSet, WrappedChildLinkNodesColumns_Convert(Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex))); }
        }
        private List<ChildLinkNodesColumn> WrappedChildLinkNodesColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<ChildLinkNodesColumn> result = new List<ChildLinkNodesColumn>();
            foreach (Node kindNode in kindNodes)
            {
                result.Add(ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public ContributorNodeColumnContributors WrappedContributorNodeColumnContributors
        {
            get { return new ContributorNodeColumnContributors(typedRuleSet, WrappedContributorNodeColumnContributors_Convert(Node.Children(typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex))); }
        }
        private List<ContributorNodeColumnContributor> WrappedContributorNodeColumnContributors_Convert(IEnumerable<Node> kindNodes)
        {
            List<ContributorNodeColumnContributor> result = new List<ContributorNodeColumnContributor>();
            foreach (Node kindNode in kindNodes)
            {
                result.Add(ContributorNodeColumnContributor.New(typedRuleSet, (LinkNode)kindNode));
            }

            return result;
        }

        // Reverse role of the 'WrappingWayVertex' std:stateKind, similarly to [referrerDomain]/[referrer] way(s)
        public StateColumns WrappedStateColumns
        {
            get { return new StateColumns(typedRuleSet, WrappedStateColumns_Convert(Node.Children(typedRuleSet.Structure.StateColumn__WrappingWayVertex))); }
        }
        private List<StateColumn> WrappedStateColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<StateColumn> result = new List<StateColumn>();
            foreach (Node kindNode in kindNodes)
            {
                result.Add(StateColumn.New(typedRuleSet, (LinkNode)kindNode));
            }

            return result;
        }

        // Getting or inserting existing child OnlyGuiWayBuilder
        public GuiWayBuilder GuiWayBuilder
        {
            get
            {
                // Counterpart of WayBuilder for the GuiWayBuilder kind: it reads the single child
                // of that kind, and InsertGuiWayBuilder below creates one.
                OnlyNode guiWayBuilderNode = Node.Child(typedRuleSet.Structure.GuiWayBuilder);
                return GuiWayBuilder.New(typedRuleSet, guiWayBuilderNode);
            }
        }
        public GuiWayBuilder InsertGuiWayBuilder()
        {
            // Inserts the child with no field values. GuiWayBuilders_By_ParameterReference is a
            // different set, since it follows a reference role rather than this child.
            OnlyNode guiWayBuilderNode = this.Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
            return GuiWayBuilder.New(typedRuleSet, guiWayBuilderNode);
        }
    }
    #endregion

}
