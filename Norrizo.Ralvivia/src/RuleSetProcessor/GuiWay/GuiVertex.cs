/*
 * Models one vertex of a GUI navigation graph over kinds. GuiEdge links join it to other vertices
 * in both directions, and a separate set of SuperEdge links builds a tree view. Vertices are
 * tracked by an explorer: register adds a vertex to it and Dispose removes it, while edges are
 * attached through the internal add and remove methods. endInit has to run once the edges are in
 * place, because it sorts the tree-view next edges and builds the SubVertex that the tree-view
 * icon and label methods forward to. Per-kind views and tooltip expressions drive display lookups,
 * which fall back along core kinds, and the reachability helpers walk the GuiEdge graph with cycle
 * guards.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Expression;

using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    public abstract class GuiVertex : IGuiVertex, IDisposable
    {
        /// <summary>
        /// The GuiEdge lists form the navigation graph used by StartingPointKind,
        /// ConfigContributorVertex, GetAccessibleNode and Contains. The SuperEdge lists below form
        /// the tree view and are kept separately.
        /// </summary>
        private List<GuiEdge> previousEdges = new List<GuiEdge>();
        private List<GuiEdge> nextEdges = new List<GuiEdge>();
        private List<SuperEdge> treeViewPreviousEdgeList = new List<SuperEdge>();
        private List<SuperEdge> treeViewNextEdgeList = new List<SuperEdge>();

        protected readonly GuiWayExplorer explorer;

        protected Kind dKind;
        protected NodeGuid dKindNodeGuid;

        private bool disposed = false;

        /// <summary>
        /// Reachability cache for Contains, keyed by target vertex; it only ever holds true values.
        /// </summary>
        private Dictionary<GuiVertex, bool> containsResults = new Dictionary<GuiVertex, bool>();

        /// <summary>
        /// Tooltip expressions per kind; GetNodeToolTip uses the first one found along the source
        /// node's core kinds.
        /// </summary>
        protected Dictionary<Kind, StringRoleSourceExpression> nodeToolTipByKind = new Dictionary<Kind, StringRoleSourceExpression>();
        /// <summary>
        /// Views per kind, filled through AddGuiView, which throws on a kind already present
        /// because Dictionary.Add rejects duplicate keys.
        /// </summary>
        protected Dictionary<Kind, GuiView> guiViewsByKind = new Dictionary<Kind, GuiView>();

        private readonly GuiVertexNodeBaptizer nodeLabelBaptizer;

        protected SubVertex subVertex;

        public abstract string VertexPath { get; }
        public abstract string Key { get; }
        public abstract string VertexId { get; }
        public abstract string GetAlternativeName(Kind sourceKind, BaseTransaction transaction);
        public abstract string GetAlternativeHeader(Kind sourceKind, BaseTransaction transaction);
        public abstract string InsertButtonLabel { get; }
        public abstract string DeleteButtonLabel { get; }
        public abstract bool UseLabelInTreeView { get; }
        public abstract bool UseIconInTreeView { get; }
        public abstract bool IsStartVertex { get; }
        public abstract string GetViewAlternativeDescription(Kind sourceNodeKind, BaseTransaction transaction);

        public IEnumerable<GuiEdge> PreviousEdges
        {
            get { return this.previousEdges; }
        }

        public IEnumerable<GuiEdge> NextEdges
        {
            get { return this.nextEdges; }
        }

        /// <summary>
        /// Walks back along the first previous edge until it reaches a vertex fed by a start
        /// vertex, and returns that vertex's kind. Every previous edge is checked for a start
        /// vertex before the first one is followed. For a chain Start, A, B: B's first predecessor
        /// A has Start before it, so B yields A's kind. A vertex with no previous edges yields
        /// null.
        /// </summary>
        public Kind StartingPointKind
        {
            get
            {
                foreach (GuiEdge e in this.previousEdges)
                {
                    if (e.PreviousVertex.IsStartVertex)
                    {
                        return this.Kind;
                    }
                }

                if (this.previousEdges.Count == 0)
                {
                    return null;
                }

                return this.previousEdges[0].PreviousVertex.StartingPointKind;
            }
        }

        /// <summary>
        /// A vertex whose committed kind code is Config answers with the vertex on its first
        /// previous edge, and it needs at least one such edge or the indexing throws. Other
        /// vertices ask their predecessors in order and return the first non-null answer, or null
        /// when none of them leads to a Config vertex.
        /// </summary>
        public GuiVertex ConfigContributorVertex
        {
            get
            {
                if (this.Kind.GetCommittedCode() == "Config")
                {
                    return this.previousEdges[0].PreviousVertex;
                }
                else
                {
                    GuiVertex vertex;
                    foreach (GuiEdge e in this.PreviousEdges)
                    {
                        vertex = e.PreviousVertex.ConfigContributorVertex;
                        if (vertex != null)
                        {
                            return vertex;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Dispatches on the key prefix, so each subclass parser only ever sees keys carrying its
        /// own prefix. A null key or any other prefix gives null.
        /// </summary>
        public static string GetKindCodeFromKey(string vertexKey)
        {
            if (vertexKey == null)
            {
                return null;
            }

            if (vertexKey.StartsWith("RuleSetGuiVertex("))
            {
                return RuleSetGuiVertex.getKindCodeFromKey(vertexKey);
            }
            else if (vertexKey.StartsWith("StructureGuiVertex("))
            {
                return StructureGuiVertex.getKindCodeFromKey(vertexKey);
            }
            else if (vertexKey.StartsWith("InheritanceLayerGuiVertex("))
            {
                return InheritanceLayerGuiVertex.getKindCodeFromKey(vertexKey);
            }

            return null;
        }

        public IEnumerable<SuperEdge> TreeViewPreviousEdges
        {
            get { return this.treeViewPreviousEdgeList; }
        }

        public IEnumerable<SuperEdge> TreeViewNextEdges
        {
            get { return this.treeViewNextEdgeList; }
        }

        public int TreeViewPreviousEdgesCount
        {
            get { return this.treeViewPreviousEdgeList.Count; }
        }

        public int TreeViewNextEdgesCount
        {
            get { return this.treeViewNextEdgeList.Count; }
        }

        /// <summary>
        /// When there are no tree-view previous edges this throws ArgumentException instead of
        /// returning null, so check TreeViewPreviousEdgesCount first.
        /// </summary>
        public SuperEdge FirstTreeViewPreviousEdge
        {
            get
            {
                if (this.treeViewPreviousEdgeList.Count > 0)
                {
                    return this.treeViewPreviousEdgeList[0];
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        public GuiWayExplorer Explorer
        {
            get { return this.explorer; }
        }

        public Kind Kind
        {
            get { return this.dKind; }
        }

        public NodeGuid KindNodeGuid
        {
            get { return this.dKindNodeGuid; }
        }

        public void AddGuiView(Kind dKind, GuiView guiView)
        {
            this.guiViewsByKind.Add(dKind, guiView);
        }

        public bool HasView
        {
            get { return this.guiViewsByKind.Count != 0; }
        }

        public SubVertex SubVertex
        {
            get
            {
                return this.subVertex;
            }
        }

        public IWritableNodeBaptizer NodeLabelBaptizer
        {
            get { return this.nodeLabelBaptizer; }
        }

        /// <summary>
        /// The label baptizer is layered on the explorer's own baptizer, so explorer must be
        /// non-null here. The vertex is not added to the explorer at this point; a subclass does
        /// that through register.
        /// </summary>
        protected GuiVertex(GuiWayExplorer explorer)
        {
            this.explorer = explorer;
            this.nodeLabelBaptizer = new GuiVertexNodeBaptizer(this, this.Explorer.NodeLabelBaptizer);
        }

        /// <summary>
        /// Adds this vertex to the explorer; Dispose undoes it.
        /// </summary>
        protected void register()
        {
            this.explorer.addGuiVertex(this);
        }

        internal void addPreviousEdge(GuiEdge e)
        {
            this.previousEdges.Add(e);
        }

        internal void addNextEdge(GuiEdge e)
        {
            this.nextEdges.Add(e);
        }

        internal void removePreviousEdge(GuiEdge guiEdge)
        {
            this.previousEdges.Remove(guiEdge);
        }

        internal void removeNextEdge(GuiEdge guiEdge)
        {
            this.nextEdges.Remove(guiEdge);
        }

        /// <summary>
        /// The edge has to end at this vertex, meaning its NextVertex is this; otherwise an
        /// exception is thrown.
        /// </summary>
        internal void addTreeViewPreviousEdge(SuperEdge e)
        {
            this.treeViewPreviousEdgeList.Add(e);
            if (e.NextVertex != this)
            {
                throw new Exception();
            }
        }

        internal void removeTreeViewPreviousEdge(SuperEdge e)
        {
            this.treeViewPreviousEdgeList.Remove(e);
        }

        /// <summary>
        /// The edge has to start at this vertex, meaning its PreviousVertex is this; otherwise an
        /// exception is thrown.
        /// </summary>
        internal void addTreeViewNextEdge(SuperEdge e)
        {
            this.treeViewNextEdgeList.Add(e);
            if (e.PreviousVertex != this)
            {
                throw new Exception();
            }
        }

        internal void removeTreeViewNextEdge(SuperEdge e)
        {
            this.treeViewNextEdgeList.Remove(e);
        }

        /// <summary>
        /// Has to run after the tree-view next edges are attached. The sort fixes their order using
        /// SuperEdge's default comparison. The SubVertex built here from an empty map and this
        /// vertex is what GetTreeViewNodeIconKey and GetTreeViewNodeLabel call into; before endInit
        /// subVertex is null.
        /// </summary>
        internal void endInit(BaseTransaction transaction)
        {
            this.treeViewNextEdgeList.Sort();
            this.subVertex = new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), null, this, this.explorer.WritableNodeSet, transaction);
        }

        /// <summary>
        /// Only a kind with the same base kind as this vertex is accepted; anything else throws
        /// ArgumentException, and each recursive call repeats that check. A view registered for the
        /// exact kind wins. Otherwise the core kinds are tried depth-first in the order
        /// GetCoreKinds lists them, and the first view found is returned. Null means no view along
        /// the whole core-kind tree.
        /// </summary>
        public GuiView GetGuiView(Kind dKind, BaseTransaction transaction)
        {
            if (dKind.GetBaseKind(transaction) != this.Kind.GetBaseKind(transaction))
            {
                throw new ArgumentException();
            }

            if (this.guiViewsByKind.ContainsKey(dKind))
            {
                return this.guiViewsByKind[dKind];
            }

            GuiView res;
            foreach (Kind k in dKind.GetCoreKinds(transaction))
            {
                res = this.GetGuiView(k, transaction);
                if (res != null)
                {
                    return res;
                }
            }

            return null;
        }

        public GuiView GetGuiView(WritableNodeSet.Kind wKind, BaseTransaction transaction)
        {
            return this.GetGuiView(wKind.Kind_, transaction);
        }

        /// <summary>
        /// An icon comes back only when the source node's kind Is this vertex's base kind, a view
        /// exists for it and that view defines an alternative icon; every other case gives null.
        /// </summary>
        public Cell GetAlternativeNodeIcon(Node sourceNode, BaseTransaction transaction)
        {
            if (sourceNode.Kind.Kind_.Is(this.Kind.GetBaseKind(transaction), transaction))
            {
                if (this.GetGuiView(sourceNode.Kind, transaction) != null)
                {
                    if (this.GetGuiView(sourceNode.Kind, transaction).RsAlternativeNodeIcon != null)
                    {
                        return RuleSetTools.GetCellFromRuleSetIcon(this.GetGuiView(sourceNode.Kind, transaction).RsAlternativeNodeIcon);
                    }
                }
            }

            return null;
        }

        public string GetTreeViewNodeIconKey(Node sourceNode, TreeViewIconManager treeViewIconManager, IKindRelation fromParent, BaseTransaction transaction)
        {
            return this.subVertex.GetTreeViewNodeIcon(sourceNode, treeViewIconManager, fromParent, transaction);
        }

        public string GetTreeViewNodeLabel(Node sourceNode, Node fromNode, Role rsRole, BaseTransaction transaction)
        {
            return this.subVertex.GetTreeViewNodeLabel(sourceNode, fromNode, rsRole, transaction);
        }

        /// <summary>
        /// A null source node, a kind that fails the base-kind test, no view, no alternative label
        /// expression, or a label that evaluates to null all give null.
        /// </summary>
        public string GetDisplayName(Node sourceNode, HeapNode wRole, BaseTransaction transaction)
        {
            if (sourceNode != null
                && sourceNode.Kind.Kind_.Is(this.Kind.GetBaseKind(transaction), transaction))
            {
                GuiView guiView = this.GetGuiView(sourceNode.Kind, transaction);
                if (guiView != null)
                {
                    if (guiView.AlternativeNodeLabel != null)
                    {
                        string toReturn = guiView.AlternativeNodeLabel.Evaluate(wRole, sourceNode, transaction);
                        if (toReturn != null)
                        {
                            return toReturn;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Core kinds are visited in reverse topological order, and the first kind with a tooltip
        /// expression decides. If that expression throws, the error is logged, the loop stops and
        /// the alternative description is used. If it returns null, null is returned without that
        /// fallback. The fallback also applies when no kind has an expression. sourceNode must be
        /// non-null.
        /// </summary>
        public string GetNodeToolTip(Node sourceNode, HeapNode wRole, BaseTransaction transaction)
        {
            List<Kind> kinds = sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction);

            foreach (Kind k in kinds)
            {
                if (this.nodeToolTipByKind.ContainsKey(k))
                {
                    StringRoleSourceExpression e = this.nodeToolTipByKind[k];
                    try
                    {
                        return e.Evaluate(wRole, sourceNode, transaction);
                    }
                    catch (Exception ex)
                    {
                        Log.RalviviaError("Unable to evaluate the toolTip on '" + sourceNode.ToString(transaction) + "':\n" + ex);
                        break;
                    }
                }
            }

            return this.GetViewAlternativeDescription(sourceNode.Kind.Kind_, transaction);
        }

        /// <summary>
        /// True as soon as any view registered for a kind that the displayed kind Is has
        /// CollapsedByDefault set; a matching view set to false does not override another matching
        /// view set to true.
        /// </summary>
        public bool GetCollapsedByDefault(Kind displayedNodeKind, BaseTransaction transaction)
        {
            foreach (Kind k in this.guiViewsByKind.Keys)
            {
                if (displayedNodeKind.Is(k, transaction))
                {
                    if (this.guiViewsByKind[k].CollapsedByDefault)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// One entry per registered view kind, each holding that view's config columns for this
        /// transaction; an empty dictionary when the vertex has no view.
        /// </summary>
        public Dictionary<Kind, List<ConfigColumn>> GetAllColumns(BaseTransaction transaction)
        {
            Dictionary<Kind, List<ConfigColumn>> toReturn = new Dictionary<Kind, List<ConfigColumn>>();

            foreach (Kind k in this.guiViewsByKind.Keys)
            {
                toReturn.Add(k, this.guiViewsByKind[k].ConfigColumns(transaction));
            }

            return toReturn;
        }

        /// <summary>
        /// Keeps the tree-view next edges whose next vertex's kind node is the given node, compared
        /// with ==, and returns them in SuperEdge order.
        /// </summary>
        public virtual List<SuperEdge> GetNextEdges(Data.Node nodeOfNextKind, BaseTransaction transaction)
        {
            List<SuperEdge> toReturn = new List<SuperEdge>();

            foreach (SuperEdge se in this.TreeViewNextEdges)
            {
                if (se.NextVertex.KindNodeGuid.GetNode(transaction) == nodeOfNextKind)
                {
                    toReturn.Add(se);
                }
            }

            toReturn.Sort();
            return toReturn;
        }

        /// <summary>
        /// The node must share this vertex's base kind, or ArgumentException is thrown. A tree-view
        /// next edge is kept when CanBeNextOf accepts the node, and the result is sorted.
        /// </summary>
        public virtual List<SuperEdge> GetCompatibleNextEdges(Data.Node nodeOfThisVertex, BaseTransaction transaction)
        {
            if (this.Kind.GetBaseKind(transaction) != nodeOfThisVertex.GetKind(transaction).GetBaseKind(transaction))
            {
                throw new ArgumentException("Bad node kind.");
            }

            List<SuperEdge> toReturn = new List<SuperEdge>();

            foreach (SuperEdge e in this.TreeViewNextEdges)
            {
                if (e.CanBeNextOf(nodeOfThisVertex, transaction))
                {
                    toReturn.Add(e);
                }
            }

            toReturn.Sort();
            return toReturn;
        }

        public bool IsChildrenAreAUniqueGroupingNode(Data.Node nodeOfThisVertex, HeapNode wRole, BaseTransaction transaction)
        {
            SuperEdge tmp;
            return this.IsChildrenAreAUniqueGroupingNode(nodeOfThisVertex, wRole, out tmp, transaction);
        }

        /// <summary>
        /// Counts the edges that would show a child. An edge with no first GuiEdge, or whose first
        /// relation starts from another base kind, always counts. An edge starting from the node's
        /// base kind counts only if it can follow the node and is a useful grouping node. True
        /// means the count is exactly one. For example, one always-counted edge plus one useful
        /// matching edge gives 2, so the result is false. uniqueEdge is the last useful matching
        /// edge seen, and stays null when the single counted edge was an always-counted one.
        /// </summary>
        public bool IsChildrenAreAUniqueGroupingNode(Data.Node nodeOfThisVertex, HeapNode wRole, out SuperEdge uniqueEdge, BaseTransaction transaction)
        {
            uniqueEdge = null;

            int usefullGroupingEdgeCount = 0;

            foreach (SuperEdge e in this.TreeViewNextEdges)
            {
                if (e.FirstGuiEdge != null
                    && e.FirstGuiEdge.FilteredRelation.StartKind.GetBaseKind(transaction) == nodeOfThisVertex.GetKind(transaction).GetBaseKind(transaction))
                {
                    if (e.CanBeNextOf(nodeOfThisVertex, transaction))
                    {
                        if (e.IsUsefullGroupingNode(nodeOfThisVertex, wRole, transaction))
                        {
                            uniqueEdge = e;
                            usefullGroupingEdgeCount++;
                        }
                    }
                }
                else
                {
                    usefullGroupingEdgeCount++;
                }
            }

            return usefullGroupingEdgeCount == 1;
        }

        /// <summary>
        /// Collects the data nodes reachable from the role. The walk goes back along previous edges
        /// to start vertices, each of which contributes the role's node, and those nodes are then
        /// mapped forward through each edge's GetNextNodes. Every call starts a fresh visit
        /// counter.
        /// </summary>
        public List<Data.Node> GetAccessibleNode(HeapNode wRole, BaseTransaction transaction)
        {
            return this.getAccessibleNode_recursive(wRole, null, new Dictionary<GuiEdge, int>(), transaction);
        }
        private List<Data.Node> getAccessibleNode_recursive(HeapNode wRole, GuiEdge fromEdge, Dictionary<GuiEdge, int> visitedEdges, BaseTransaction transaction)
        {
            List<Data.Node> toReturn = new List<Data.Node>();

            // An edge marked IsJustForGui yields nothing; any other edge is counted. The counter
            // is shared across the whole walk. Visits at counts 0 through 16 go ahead and raise
            // the count, and a visit at 17 returns empty, so each edge is followed at most 17
            // times and cycles stay bounded.
            if (fromEdge != null)
            {
                if (fromEdge.IsJustForGui)
                {
                    return toReturn;
                }

                if (!visitedEdges.ContainsKey(fromEdge))
                {
                    visitedEdges[fromEdge] = 0;
                }
                if (visitedEdges[fromEdge] > 16)
                {
                    return toReturn;
                }
                visitedEdges[fromEdge] = visitedEdges[fromEdge] + 1;
            }

            if (this.IsStartVertex)
            {
                toReturn.Add(wRole.Node_);
            }

            List<Data.Node> tmp;
            // A copy of the previous edges is enumerated, so changes to the list during the
            // recursive calls cannot break the loop. Results keep first-seen order, and the
            // Contains check drops duplicates.
            foreach (GuiEdge e in new List<GuiEdge>(this.PreviousEdges))
            {
                tmp = e.PreviousVertex.getAccessibleNode_recursive(wRole, e, visitedEdges, transaction);
                foreach (Data.Node n in tmp)
                {
                    foreach (Data.Node n2 in e.GetNextNodes(n, wRole, transaction))
                    {
                        if (!toReturn.Contains(n2))
                        {
                            toReturn.Add(n2);
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Keeps a vertex when it has no Config contributor or when its contributor's kind is root,
        /// and drops those configured under a non-root contributor; input order is kept.
        /// </summary>
        public static List<GuiVertex> RemoveNotRootConfigVertices(List<GuiVertex> vertices)
        {
            List<GuiVertex> toReturn = new List<GuiVertex>();

            GuiVertex v;
            foreach (GuiVertex g in vertices)
            {
                v = g.ConfigContributorVertex;
                if (v == null
                    || v.Kind.IsRoot)
                {
                    toReturn.Add(g);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Reachability through next edges, memoized per target in containsResults. Only true
        /// results are cached, since a false result may depend on vertices skipped as already
        /// visited.
        /// </summary>
        public bool Contains(GuiVertex vertex, IndexedCollection<GuiVertex> visited)
        {
            // A cached entry is always true, so only positive answers skip the search; a target
            // that was unreachable before is searched again.
            if (this.containsResults.ContainsKey(vertex))
            {
                return this.containsResults[vertex];
            }

            bool toReturn = false;

            if (this == vertex)
            {
                toReturn = true;
            }
            else
            {
                // This vertex is marked before its successors are explored, so a path leading back
                // to it is skipped instead of recursing without end. The visited collection is
                // shared by the caller and every recursive call.
                visited.Add(this);

                foreach (GuiEdge e in this.NextEdges)
                {
                    if (visited.Contains(e.NextVertex))
                    {
                        continue;
                    }

                    bool x = e.NextVertex.Contains(vertex, visited);
                    if (x)
                    {
                        toReturn = true;
                        break;
                    }
                }
            }

            if (toReturn)
            {
                this.containsResults.Add(vertex, toReturn);
            }
            return toReturn;
        }

        /// <summary>
        /// Prefixes the kind code with the first predecessor's Key, since ToString returns Key
        /// rather than a path. With predecessor key K and kind code C the result is K.C; with no
        /// predecessors it is just C.
        /// </summary>
        protected string BuiltPath(BaseTransaction transaction)
        {
            string toReturn = "";

            if (previousEdges.Count > 0)
            {
                toReturn += previousEdges[0].PreviousVertex.ToString() + ".";
            }

            toReturn += this.Kind.GetCode(transaction);

            return toReturn;
        }

        public override string ToString()
        {
            return this.Key;
        }

        #region IDisposable Membres
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work, so a call with false changes nothing. The
        /// disposed flag makes repeated Dispose calls remove the vertex from the explorer only
        /// once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!this.disposed)
                {
                    // Supprimer le sommet de l'explorateur
                    this.explorer.removeGuiVertex(this);

                    disposed = true;
                }
            }
        }
        #endregion

    }
}
