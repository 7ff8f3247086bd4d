/*
 * Turns a typed rule set into a graph of GUI vertices and edges, optionally narrowed to what one
 * role's contributor can reach. Init fills the rule-set vertex, edge and base-kind lists, either
 * by walking out from the start vertex for the role or by taking every configured vertex when no
 * role is given. Build must come after Init: it creates one GUI vertex per collected vertex and
 * throws if the start vertex was not among them. Build then wraps GUI edges into super edges and
 * reshapes them in chained passes (bypassing hidden levels, folding only/heap edges, re-parenting
 * backward edges), adds role-specific structure ways and finishes every vertex. The registries are
 * private and grow only through the internal add methods, so objects created during Build that are
 * not stored locally reach the graph only through those methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet; 
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.CommunicationData;
using System.Windows.Forms;
using System.Windows;
using View = Norrizo.Ralvivia.TypedRuleSet.View;


namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    public class GuiWayExplorer : IDisposable
    {
        /// <summary>
        /// Rule set the graph is derived from; fixed at construction and also the source of the
        /// writable node set, node set and expression parser exposed below.
        /// </summary>
        private readonly TypedRuleSet.TypedRuleSet ruleSet;

        /// <summary>
        /// Null when constructed from a rule set alone; Init then takes every configured vertex and
        /// Build adds no inheritance, supervisor or administrator ways.
        /// </summary>
        private Role rsRole;
        
        /// <summary>
        /// Set by Build, either from the caller or from the default control font size in points.
        /// </summary>
        private float fontSize;

        /// <summary>
        /// GUI vertex registered for rsStartVertex, assigned near the end of Build; null until
        /// Build gets that far.
        /// </summary>
        private RuleSetGuiVertex startVertex;
        /// <summary>
        /// Resolved once in the constructor; Init walks from it when a role is set, and Build
        /// throws if it is null or has no registered GUI vertex.
        /// </summary>
        private readonly Vertex rsStartVertex;
        
        /// <summary>
        /// Chosen per Build call; the view and super-edge steps rethrow only on ThrowError, while
        /// the edge step logs only on JustPrint and rethrows otherwise.
        /// </summary>
        private ErrorBehavior errorBehavior;

        /// <summary>
        /// Public field assigned by Build from its argument; null before the first Build.
        /// </summary>
        public NodeLabelBaptizer NodeLabelBaptizer;

        // used only by VertexRuleSetGui and EdgeRuleSetGui constructors.
        internal void addGuiEdge(GuiEdge guiEdge)
        {
            // No duplicate check is made, so the same edge can be listed twice and each removal
            // takes out only one occurrence.
            guiEdges.Add(guiEdge);

        }
        
        internal void removeGuiEdge(GuiEdge guiEdge)
        {
            // List.Remove drops only the first matching entry and does nothing when the edge is
            // absent.
            guiEdges.Remove(guiEdge);
        }

        // used only by VertexRuleSetGui constructor.
        internal void addGuiVertex(GuiVertex guiVertex)
        {
            // On a key collision the first vertex is kept and only a warning is logged, so the new
            // vertex cannot be found by key or by kind.
            if (guiVerticesDico.ContainsKey(guiVertex.Key))
                Log.Warning("Duplicate vertex '"+guiVertex.Key+"' (already registered one is '"+guiVerticesDico[guiVertex.Key]+"')");
            else
            {
                // The vertex goes into both registries together, keyed by Key and appended to its
                // Kind's list, so registration order is kept within a kind.
                guiVerticesDico.Add(guiVertex.Key, guiVertex);
                if (!guiVerticesByKindDico.ContainsKey(guiVertex.Kind))
                    guiVerticesByKindDico.Add(guiVertex.Kind, new List<GuiVertex>());
                guiVerticesByKindDico[guiVertex.Kind].Add(guiVertex);
            }
        }

        internal void removeGuiVertex(GuiVertex guiVertex)
        {
            guiVerticesDico.Remove(guiVertex.Key);
            // The kind lookup uses the indexer, so a vertex whose Kind was never registered raises
            // KeyNotFoundException; the key removal above simply returns false for an absent key.
            guiVerticesByKindDico[guiVertex.Kind].Remove(guiVertex);
        }

        internal TypedRuleSet.TypedRuleSet RuleSet
        { get { return ruleSet; } }

        internal Role RsRole
        { get { return rsRole; } }

        /// <summary>
        /// Read through the rule set on every call rather than cached.
        /// </summary>
        public WritableNodeSet.WritableNodeSet WritableNodeSet
        {
            get { return ruleSet.WritableNodeSet;  }
        }

        public NodeSet NodeSet
        { get { return WritableNodeSet.NodeSet; } }

        internal ErrorBehavior ErrorBehavior
        { get { return errorBehavior; } }
        
        // Passing null if not found
        public StructureGuiVertex GetStructureVertex(Data.Kind dataKind)
        {
            // Only the exact kind is looked up, not its core kinds; the first StructureGuiVertex
            // registered under it wins and other vertex types are passed over.
            List<GuiVertex> list;
            if (guiVerticesByKindDico.TryGetValue(dataKind, out list))
                foreach (GuiVertex gv in list) 
                    if (gv is StructureGuiVertex)
                        return (StructureGuiVertex) gv;
            return null;
        }

        // Throwing exception if not found
        public GuiVertex GetVertex(string vertexKey)
        { 
            // Dictionary indexer: an unknown key raises KeyNotFoundException, so callers can test
            // with ContainsVertex first.
            return guiVerticesDico[vertexKey];
        }

        public List<GuiVertex> GetCompatibleVertices(string vertexKey, BaseTransaction transaction)
        {
            List<GuiVertex> ret = new List<GuiVertex>();
            
            // The kind code is derived from the key itself; an empty or unknown code yields an
            // empty list instead of an error.
            string kindCode = GuiVertex.GetKindCodeFromKey(vertexKey);
            if (!String.IsNullOrEmpty(kindCode) 
             && NodeSet.ContainsKind(kindCode, transaction))
            {
                Data.Kind kind = NodeSet.FindKind(kindCode, transaction);
                // Vertices registered under every core kind of the found kind are gathered, so one
                // key can match vertices of several kinds, in the order GetAllCoreKinds yields
                // them.
                foreach (Data.Kind k in kind.GetAllCoreKinds(transaction))
                    if (guiVerticesByKindDico.ContainsKey(k))
                        ret.AddRange(guiVerticesByKindDico[k]);
            }
            
            return ret;
        }

        public bool ContainsVertex(string vertexKey)
        { return guiVerticesDico.ContainsKey(vertexKey); }

        // Parses all vertices, finding the first one having a core Kind of the searched one.
        public List<GuiVertex> GetVertices(Data.Kind kind, BaseTransaction transaction)
        {
            // Iterating on all core kinds, starting from the one of the given kind
            foreach (Data.Kind aKind in kind.GetAllCoreKindsTopologicReverse(transaction))
                if (guiVerticesByKindDico.ContainsKey(aKind))
                    return guiVerticesByKindDico[aKind];

            // Only the first core kind in topologic-reverse order that has vertices contributes,
            // and its registry list itself is returned, so changing it changes the registry; the
            // no-match case returns a fresh empty list.
            return new List<GuiVertex>();
        }
        
        /// <summary>
        /// Filled by Init and read by Build; without a role, Init replaces the vertex and edge
        /// lists with new ones built from the configuration.
        /// </summary>
        private UniqueList<TypedRuleSet.BaseKind> rsBaseKinds = new UniqueList<TypedRuleSet.BaseKind>();
        private UniqueList<Vertex> rsVertices = new UniqueList<Vertex>();
        private UniqueList<Edge> rsEdges = new UniqueList<Edge>();

        /// <summary>
        /// Every GUI vertex by key; Vertices exposes the live value collection.
        /// </summary>
        private Dictionary<string, GuiVertex> guiVerticesDico = new Dictionary<string, GuiVertex>();
        /// <summary>
        /// The same vertices grouped by exact data kind; lookups by related kinds go through the
        /// core-kind loops above.
        /// </summary>
        private Dictionary<Data.Kind, List<GuiVertex>> guiVerticesByKindDico = new Dictionary<Data.Kind, List<GuiVertex>>();
        /// <summary>
        /// Registered GUI edges; Edges exposes this live list.
        /// </summary>
        private List<GuiEdge> guiEdges = new List<GuiEdge>();

        public List<GuiEdge> Edges
        { get { return guiEdges; } }

        public IEnumerable<GuiVertex> Vertices
        { get { return guiVerticesDico.Values; } }

        public RuleSetGuiVertex StartVertex
        { get { return startVertex; } }

        public IEnumerable<TypedRuleSet.BaseKind> RsBaseKinds
        { get { return rsBaseKinds; } }

        public ExpressionParser Parser
        { get { return RuleSet.ExpressionParser; } }

        public float FontSize
        { get { return fontSize; } }

        /// <summary>
        /// Role-less explorer: Init will collect every configured vertex instead of walking from
        /// the start vertex.
        /// </summary>
        public GuiWayExplorer(TypedRuleSet.TypedRuleSet ruleSet)
            : this(null, ruleSet)
        { ;  }

        /// <summary>
        /// rsRole must not be null here, because its rule set is read before the private
        /// constructor runs.
        /// </summary>
        public GuiWayExplorer(Role rsRole)
            : this(rsRole, rsRole.TypedRuleSet)
        { ;  }

        private GuiWayExplorer(Role rsRole, TypedRuleSet.TypedRuleSet ruleSet)
        {
            this.rsRole = rsRole;
            this.ruleSet = ruleSet;
            // A null result is not rejected here; it surfaces only when Build throws
            // ErrorWhileSettingStartVertex.
            this.rsStartVertex = WayProcessor.FindStartVertex(this.ruleSet);
        }

        public void Init(BaseTransaction transaction)
        {
            // The three collected lists are emptied first, so repeated Init calls do not pile up
            // results.
            clear();

            if (RsRole != null)
                iterateOverWays(transaction);
            else
            {
                // Without a role, every configured kind contributes its base kind and every
                // configured vertex and previous edge is taken, with no reachability walk.
                foreach (TypedRuleSet.Kind kind in ruleSet.Root.Config.Kinds)
                    if (kind.GetBaseKind != null)
                        rsBaseKinds.Add(kind.GetBaseKind);
                rsVertices = new UniqueList<Vertex>(ruleSet.Root.Config.Kinds.Vertices);
                rsEdges = new UniqueList<Edge>(ruleSet.Root.Config.Kinds.Vertices.PreviousEdges);
            }
        }

        public void Build(NodeLabelBaptizer nodeLabelBaptizer, float fontSize, ErrorBehavior errorBehavior, bool parseColumns)
        {
            // One readable transaction spans the whole build and is disposed at the end even when
            // a step throws.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
            {
                // Stored before any vertex is created, so the vertex, edge and view steps below
                // all use this call's error behaviour.
                NodeLabelBaptizer = nodeLabelBaptizer;
                this.errorBehavior = errorBehavior;
                this.fontSize = fontSize;

                // Each TraceAndLog call below labels the stage just completed.
                PerfWatcher watcher = new PerfWatcher();
                // Creating gui vertices for which way vertices exist in ruleset
                createRuleSetGuiVertices(transaction);
                watcher.TraceAndLog("GuiWayExplorer.Build().createGuiVertices()");

                // Creating gui edges for which way edges exist in ruleset
                createRuleSetGuiEdges(transaction);
                watcher.TraceAndLog("GuiWayExplorer.Build().createGuiEdges()");

                createRuleSetViews(parseColumns, transaction);
                watcher.TraceAndLog("GuiWayExplorer.Build().createViews()");

                // Resolving follow next reference edge way for ways
                duplicateTheFollowNextReferenceEdges();

                // Now we must have all vertices and edges created for the entire NodeSet
                List<SuperEdge> superEdges = createSuperEdges(transaction);

                // Removing not visible vertex influence.
                // If a visible vertex possess one or more not visible ancestors, they may disappear.
                List<SuperEdge> edgeListWithoutHiddenVertex = removeNotVisibleVertex(superEdges);

                // Each pass takes the list produced by the one before, so the folding pass only
                // sees edges already rerouted around hidden vertices.
                List<SuperEdge> superEdgesWithoutSupressedProducingEdges = suppressOnlyAndHeapTreeViewEdges(edgeListWithoutHiddenVertex, transaction);
                // Starts true so at least one pass runs; passes repeat for as long as one of them
                // re-parents anything.
                bool hasCompress = true;
                while (hasCompress)
                    superEdgesWithoutSupressedProducingEdges = changeParentOfBackwardEdges(superEdgesWithoutSupressedProducingEdges, ref hasCompress);
                watcher.TraceAndLog("GuiWayExplorer.Build().changeParentOfBackwardEdges()");

                // If Init was skipped, rsVertices is empty, no GUI vertex exists and this check
                // throws.
                if (rsStartVertex == null || !guiVerticesDico.ContainsKey(RuleSetGuiVertex.GetKey(rsStartVertex)))
                    throw new ApplicationErrorException("ErrorWhileSettingStartVertex");

                // The cast requires the vertex under this key to be a RuleSetGuiVertex; any other
                // type raises InvalidCastException.
                startVertex = (RuleSetGuiVertex) guiVerticesDico[RuleSetGuiVertex.GetKey(rsStartVertex)];

                // Adding Inheritance Layer
                if (RsRole != null && RsRole.Contributor is AppliArchitect)
                {
                    // Adds the inheritance layer way
                    addInheritanceLayerWays(transaction);
                    watcher.TraceAndLog("GuiWayExplorer.Build().addInheritanceLayerWays()");
                }

                // Searching supervisor ways
                if (RsRole != null && RsRole.Contributor is DataSupervisor)
                {
                    // Adds the supervisor ways, with filters
                    addSupervisorWays(transaction);
                    // The role checks are independent, so a contributor of several of these types
                    // gets each set of ways, in the order inheritance, supervisor, administrator.
                    watcher.TraceAndLog("GuiWayExplorer.Build().addSupervisorWays()");
                }

                // Searching administrator ways
                if (RsRole != null && RsRole.Contributor is Administrator)
                {
                    // Adds the administrator ways
                    addAdministratorWays(transaction);
                    watcher.TraceAndLog("GuiWayExplorer.Build().addAdministratorWays()");
                }

                // Runs after every other step, iterating the registry as it stands at the end of
                // the build.
                foreach (GuiVertex guiVertex in guiVerticesDico.Values)
                    guiVertex.endInit(transaction);
            }
        }

        private void duplicateTheFollowNextReferenceEdges()
        {
            RuleSetGuiVertex vertexNextWay;
            GuiVertex vertex;

            // Runs once vertices, edges and views exist and before any super edge is formed.
            foreach(GuiVertex v in guiVerticesDico.Values)
                if (v is RuleSetGuiVertex)
                {
                    vertexNextWay = (RuleSetGuiVertex) v;
                    // Only rule-set vertices wrapping a TypedRuleSet.GuiVertex flagged
                    // FollowNextReferenceEdges are handled, and only when the way vertex it
                    // references has a registered GUI vertex, which is then passed to
                    // followNextReferenceEdges.
                    if (vertexNextWay.RsVertex is TypedRuleSet.GuiVertex
                     && ((TypedRuleSet.GuiVertex) vertexNextWay.RsVertex).FollowNextReferenceEdges
                     && guiVerticesDico.ContainsKey(RuleSetGuiVertex.GetKey(getRsWayVertex(vertexNextWay.RsVertex))))
                    {
                        vertex = guiVerticesDico[RuleSetGuiVertex.GetKey(getRsWayVertex(vertexNextWay.RsVertex))];
                        vertexNextWay.followNextReferenceEdges(vertex);
                    }
                }
        }

        public void Build(NodeLabelBaptizer nodeLabelBaptizer, ErrorBehavior errorBehavior, bool parseColumns)
        {
            // Overload using the platform default control font size in points.
            Build(nodeLabelBaptizer, Control.DefaultFont.SizeInPoints, errorBehavior, parseColumns);
        }

        private void createRuleSetViews(bool parseColumns, BaseTransaction transaction)
        {
            Vertex rsVertex;
            Views rsViews;
            Data.Kind kind;
            RuleSetGuiView guiView;

            // Only RuleSetGuiVertex entries carry rule-set views; they come from the vertex itself
            // when it is a WayVertex, otherwise from the way vertex its GuiVertex references, and
            // any other Vertex subtype raises InvalidCastException.
            foreach (GuiVertex guiVertex in guiVerticesDico.Values)
                if (guiVertex is RuleSetGuiVertex)
                {
                    rsVertex = ((RuleSetGuiVertex) guiVertex).RsVertex;

                    if (rsVertex is WayVertex)
                        rsViews = ((WayVertex)rsVertex).Views;
                    else
                        rsViews = ((TypedRuleSet.GuiVertex)rsVertex).ReferencedWayVertex.Views;

                    // Null entries are skipped; each remaining view is matched to a data kind by
                    // its code and added to the GUI vertex under that kind.
                    foreach (View view in rsViews)
                        if (view != null)
                            try
                            {
                                kind = NodeSet.FindKind(view.Kind.Code, transaction);
                                guiView = new RuleSetGuiView(this, view, parseColumns, transaction);
                                guiVertex.AddGuiView(kind, guiView);
                                // Insertion columns are checked against every rule-set previous
                                // edge of the vertex that BroadcastEdge.CanInsert accepts.
                                foreach (Edge edge in rsVertex.PreviousEdges)
                                    if (BroadcastWayExplorer.BroadcastEdge.CanInsert(edge))
                                        guiView.CheckInsertionColumns(transaction, edge);
                            }
                            catch (ApplicationErrorException e)
                            {
                                // The view is attached as context, then the error is rethrown only
                                // for ThrowError; any other behaviour logs it and goes on with the
                                // next view, leaving whatever that view had already added.
                                e.Prefix("WhileReading", view);
                                if (errorBehavior == ErrorBehavior.ThrowError) 
                                    throw;
                                Log.DsetaError(e);
                            }
                }
        }

        // Create one superEdge for each simple edge
        private List<SuperEdge> createSuperEdges(BaseTransaction transaction)
        {
            List<SuperEdge> ret = new List<SuperEdge>();

            // The foreach casts every registered edge to RuleSetGuiEdge, so any other GuiEdge type
            // in the list at this point raises InvalidCastException.
            foreach (RuleSetGuiEdge edge in guiEdges)
            {
                // Invisible edges get no super edge at all; they are only flagged through
                // IsNextVertexHidden.
                if (edge.isNotVisible())
                    edge.IsNextVertexHidden = true;
                else if (edge.NextRuleSetGuiVertex.RsVertex is TypedRuleSet.GuiVertex)
                {
                    // An edge into a GuiVertex becomes a super edge only if the GuiVertex kind and
                    // its referenced way vertex kind share a mode kind; otherwise it is dropped,
                    // with the error thrown under ThrowError or logged under any other behaviour.
                    TypedRuleSet.GuiVertex guiVertex = (TypedRuleSet.GuiVertex) edge.NextRuleSetGuiVertex.RsVertex;
                    // A gui vertex must have a ref vertex with a compatible kind
                    if (RuleSetTools.HaveCommonModeKind(guiVertex.Kind, guiVertex.ReferencedWayVertex.Kind, transaction))
                    {
                        SuperEdge superEdge = new SuperEdge();
                        superEdge.AddAndRegisterAsPrevious(edge);
                        ret.Add(superEdge);
                    }
                    else if (errorBehavior == ErrorBehavior.ThrowError)
                        throw new ApplicationErrorException("GuiWayExplorerGuiVertexWithBadKindReferenceVertex", guiVertex.Node.Node_, guiVertex.ReferencedWayVertex.Node.Node_);
                    else
                        Log.DsetaError(String.Format(Internationalization.Properties.Resources.GuiWayExplorerGuiVertexWithBadKindReferenceVertex, guiVertex.Node.Node_, guiVertex.ReferencedWayVertex.Node.Node_));
                }
                else
                {
                    // Every other visible edge becomes its own one-edge super edge, which the
                    // later passes may merge.
                    SuperEdge superEdge = new SuperEdge();
                    superEdge.AddAndRegisterAsPrevious(edge);
                    ret.Add(superEdge);
                }
            }

            return ret;
        }

        private List<SuperEdge> suppressOnlyAndHeapTreeViewEdges(List<SuperEdge> oldEdgeList, BaseTransaction transaction)
        {
            bool mustRedo;
            // Whole passes repeat until one makes no concatenation, because the concatenated super
            // edges a pass creates need to be examined again.
            List<SuperEdge> superEdges = suppressOnlyAndHeapTreeViewEdges(oldEdgeList, out mustRedo, transaction);
            while (mustRedo)
                superEdges = suppressOnlyAndHeapTreeViewEdges(superEdges, out mustRedo, transaction);

            return superEdges;
        }

        private List<SuperEdge> suppressOnlyAndHeapTreeViewEdges(List<SuperEdge> oldEdgeList, out bool mustRedo, BaseTransaction transaction)
        {
            mustRedo = false;
            List<SuperEdge> newList = new List<SuperEdge>();
            foreach (SuperEdge edge in oldEdgeList)
            {
                // Empty super edges are left out of the output.
                if (edge.isEmpty)
                    continue;

                // If concerns the start vertex do not hide anything
                if (edge.NextVertex.IsStartVertex || edge.PreviousVertex.IsStartVertex)
                    newList.Add(edge);
                // If concerns a vertex that possess not only and not heap with tree edges
                else if (edge.ContainsOnlyReducibleGuiEdges(transaction))
                {
                    // When the next vertex has at most one tree-view parent, it is bypassed in
                    // place: this edge is handed to each of that vertex's outgoing tree-view super
                    // edges and deleted, and no further pass is requested.
                    if (edge.NextVertex.TreeViewPreviousEdgesCount <= 1)
                    {
                        // The loop runs over a copy, so changes the registration calls make to
                        // that collection cannot invalidate it.
                        foreach (SuperEdge aEdgeOut in new List<SuperEdge>(edge.NextVertex.TreeViewNextEdges))
                            aEdgeOut.AddAndRegisterAsPrevious(edge);
                        edge.Delete();
                    }
                    else
                    {
                        // With several parents, each outgoing edge is instead concatenated with
                        // this one into a new super edge; for example, 2 parents and 3 outgoing
                        // edges give 3 new super edges from this edge, and another pass is
                        // requested.
                        foreach (SuperEdge aEdgeOut in new List<SuperEdge>(edge.NextVertex.TreeViewNextEdges))
                        {
                            SuperEdge superEdge = SuperEdge.Concatenate(edge, aEdgeOut);
                            newList.Add(superEdge);
                        }
                        edge.Delete();
                        mustRedo = true;
                    }
                }
                else
                    newList.Add(edge);
            }
            return newList;
        }

        // a backward is on a vertex that is a leaf in the tree view, thus nothing in a superedge with only backwar gui edges prevents us from swapping superedge parent
        private List<SuperEdge> changeParentOfBackwardEdges(List<SuperEdge> oldEgdeList, ref bool hasCompress)
        {
            List<SuperEdge> newList = new List<SuperEdge>();
            // Reset for each pass; set true as soon as any edge gains new previous edges, which
            // makes the caller loop again.
            hasCompress = false;

            foreach (SuperEdge edge in oldEgdeList)
            {
                if (edge.isEmpty)
                    continue;
                // Every non-empty edge stays in the output; re-parenting changes the same edge
                // object rather than replacing it.
                newList.Add(edge);
                // Edges leaving the start vertex are never re-parented.
                if (edge.PreviousVertex.IsStartVertex)
                    continue;
                // Only an edge made solely of backward GUI edges, whose previous edges are all
                // backward too, gets its previous vertex's incoming tree-view super edges added as
                // previous edges.
                if (edge.ContainsOnlyBackwardEdges())
                    if (edge.AllPreviousEdgesAreBackward())
                        foreach (SuperEdge newEdge in new List<SuperEdge>(edge.PreviousVertex.TreeViewPreviousEdges))
                        {
                            hasCompress = true;
                            edge.AddAndRegisterAsPrevious(newEdge);
                        }
            }
            return newList;

        }

        private List<SuperEdge> removeNotVisibleVertex(List<SuperEdge> oldEgdeList)
        {
            List<SuperEdge> newList = new List<SuperEdge>();
            Vertex nextRsVertex;
            // A single pass: HideAllBranch drops the edge outright, while HideLevel removes only
            // its next vertex from the tree.
            foreach (SuperEdge edge in oldEgdeList)
            {
                if (edge.isEmpty)
                    continue;

                // If concerns the start vertex do not hide anything
                if (edge.NextVertex.IsStartVertex)
                    newList.Add(edge);
                else if (edge.HideAllBranch())
                    edge.Delete();
                else if (edge.HideLevel())
                {
                    // When the hidden edge ends at a rule-set vertex, sibling super edges leaving
                    // the same previous vertex that already contain that rule-set vertex receive
                    // this edge as an alternative.
                    if (edge.LastGuiEdge.NextVertex is RuleSetGuiVertex)
                    {
                        nextRsVertex = ((RuleSetGuiVertex) edge.LastGuiEdge.NextVertex).RsVertex;
                        foreach (SuperEdge myPreviousEdge in new List<SuperEdge>(edge.PreviousVertex.TreeViewNextEdges))
                            if (myPreviousEdge != edge && myPreviousEdge.Contains(nextRsVertex))
                                myPreviousEdge.AddAndRegisterAsAlternative(edge);
                    }
                    // The hidden vertex's outgoing tree-view edges then take this edge as
                    // previous, bridging over the vertex, and the edge itself is deleted.
                    foreach (SuperEdge bEdge in new List<SuperEdge>(edge.NextVertex.TreeViewNextEdges))
                        bEdge.AddAndRegisterAsPrevious(edge);
                    edge.Delete();
                }
                else
                    newList.Add(edge);
            }
            return newList;
        }

        private void addInheritanceLayerWays(BaseTransaction transaction)
        {
            // The architect root vertex is found by a fixed name; when it is absent only a code
            // error is logged and no inheritance layer is added.
            Vertex rs_c = ruleSet.Global.Kind.Root.Vertex("AppliArchitect.Root_C");
            if (rs_c != null)
            {
                // The rule-set vertex must also have a registered GUI vertex, otherwise the
                // indexer raises KeyNotFoundException.
                GuiVertex v_c = guiVerticesDico[RuleSetGuiVertex.GetKey(rs_c)];
                InheritanceLayer inheritanceLayer = ruleSet.Root.Config.InheritanceLayer("iRoot");
                // A vertex for the named inheritance layer is created, with an edge into it from
                // the architect root's GUI vertex.
                InheritanceLayerGuiVertex n_root = new InheritanceLayerGuiVertex(this, inheritanceLayer, transaction);
                GuiEdge l_c_root = new InheritanceLayerGuiEdge(v_c, n_root, inheritanceLayer, transaction);
                // That edge goes into a fresh super edge and is also passed to
                // AddAndRegisterAsNext on the root vertex's first incoming tree-view super edge.
                SuperEdge se_c_root = new SuperEdge();
                se_c_root.AddAndRegisterAsNext(l_c_root);
                SuperEdge previousPredEdge = v_c.FirstTreeViewPreviousEdge;
                previousPredEdge.AddAndRegisterAsNext(l_c_root);
            }
            else
                Log.CodeError("Can not find the architect Itok vertex ('Root', 'AppliArchitect.Root_C')");
        }

        public StructureGuiVertex CreateDebugStructureWays(Data.Kind kindToDebug, BaseTransaction transaction)
        { 
            // Builds a structure tree for one kind from a new root StructureGuiVertex, without
            // filters and following one-to-one relations only, meaning only and heap children and
            // no tree or key children.
            StructureGuiVertex startVertex = new StructureGuiVertex(this, kindToDebug, true, transaction);
            List<SuperEdge> superEdges = new List<SuperEdge>(); 
            superEdges.AddRange(addStructureWays(startVertex, null, true, new UniqueList<IKindRelation>(), new Dictionary<Data.Kind, GuiVertex>(), transaction)); 

            // Only the only/heap folding is applied here, without the backward-edge re-parenting
            // that Build uses.
            List<SuperEdge> simplifiedSuperEdges = suppressOnlyAndHeapTreeViewEdges(superEdges, transaction);

            // endInit is called on the returned root only.
            startVertex.endInit(transaction);

            return startVertex;
        }

        // Start with each base
        private void addSupervisorWays(BaseTransaction transaction)
        {
            // Forward walks accept kinds matching the Application or Dual filters; walks from
            // contributor kinds accept only Accessing.
            List<DsetaClassFilter> fwFilters = new List<DsetaClassFilter>();
            fwFilters.Add(RuleSet.Global.DsetaClassFilter.Application);
            fwFilters.Add(RuleSet.Global.DsetaClassFilter.Dual);
            List<DsetaClassFilter> bkFilters = new List<DsetaClassFilter>();
            bkFilters.Add(RuleSet.Global.DsetaClassFilter.Accessing);

            // We find the start of the ruleset
            List<SuperEdge> allSuperEdges = new List<SuperEdge>();
            int nbOfBaseToConsider = 0;
            
            // The counter skips the first root-kind vertex in rsVertices and acts on the second
            // one, then stops; with fewer than two root-kind vertices no supervisor way is added.
            foreach (Vertex rsVertex in rsVertices)
                if (rsVertex.Kind.IsRoot)
                    if (nbOfBaseToConsider == 1)
                    {
                        // From that root the structure is walked with tree and key children
                        // allowed, using its own visited set and kind map.
                        allSuperEdges.AddRange(addStructureWays(guiVerticesDico[RuleSetGuiVertex.GetKey(rsVertex)], fwFilters, false, new UniqueList<IKindRelation>(), new Dictionary<Data.Kind, GuiVertex>(), transaction));
                        // Each contributor kind listed in the role's contribution links is then
                        // mapped to a data kind, and from every GUI vertex found for it a
                        // one-to-one-only walk is made.
                        foreach (TypedRuleSet.Kind kindContributor in ruleSet.Global.Kind.Role.ContributionLinks.ContributorDsetaClasses.KindsContributors)
                        {
                            Data.Kind contributorKind = NodeSet.FindKind(kindContributor.Code, transaction);
                            List<GuiVertex> guiVertices = GetVertices(contributorKind, transaction);
                            // Each walk gets fresh visited-relation and kind maps, so structure
                            // vertices are not shared between walks.
                            foreach (GuiVertex v in guiVertices)
                                allSuperEdges.AddRange(addStructureWays(v, bkFilters, true, new UniqueList<IKindRelation>(), new Dictionary<Data.Kind, GuiVertex>(), transaction));  
                        }
                        break;
                    }
                    else
                        nbOfBaseToConsider++;

            // The same folding and re-parenting passes as in Build, applied to the supervisor
            // edges only.
            List<SuperEdge> allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge = suppressOnlyAndHeapTreeViewEdges(allSuperEdges,  transaction);
            bool hasCompress = true;
            while (hasCompress)
                allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge = changeParentOfBackwardEdges(allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge, ref hasCompress);
        }

        // Start with base application
        private void addAdministratorWays(BaseTransaction transaction)
        {
            // We find the start of the ruleset
            List<SuperEdge> allSuperEdges = new List<SuperEdge>();
            // Unlike the supervisor case, every root-kind vertex starts an unfiltered walk over
            // all relation types.
            foreach (Vertex rsVertex in rsVertices)
                if (rsVertex.Kind.IsRoot)
                    allSuperEdges.AddRange(addStructureWays(guiVerticesDico[RuleSetGuiVertex.GetKey(rsVertex)], null, false, new UniqueList<IKindRelation>(), new Dictionary<Data.Kind, GuiVertex>(), transaction));

            List<SuperEdge> allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge1 = suppressOnlyAndHeapTreeViewEdges(allSuperEdges, transaction);
            bool hasCompress = true;
            while (hasCompress)
                allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge1 = changeParentOfBackwardEdges(allSuperEdgesWithSuppressedOnlyAndHeapTreeViewEdgesEdge1, ref hasCompress);
        }

        private List<SuperEdge> addStructureWays(GuiVertex previousVertex, List<DsetaClassFilter> filters, bool oneToOneOnly, UniqueList<IKindRelation> visitedRelations, Dictionary<Data.Kind, GuiVertex> kindToGuiVertex, BaseTransaction transaction)
        { 
            // nextVertices collects the vertices reached from previousVertex in this call; they
            // are expanded only after all its relations are processed, one child subtree at a
            // time.
            List<GuiVertex> nextVertices = new List<GuiVertex>();
            List<SuperEdge> returned = new List<SuperEdge>();

            // Adding to the visited rs base kind of the main (first) way view
            TypedRuleSet.BaseKind rsBaseKind = ruleSet.Root.Config.BaseKind(previousVertex.Kind.GetBaseKind(transaction).GetCode(transaction));
            if (rsBaseKind != null)
                rsBaseKinds.Add(rsBaseKind);

            Data.Kind startPointKind = previousVertex.StartingPointKind;
            
            // Relations are read from every mode kind of the vertex's kind in the fixed order
            // tree, only, heap, key; oneToOneOnly drops tree and key children.
            foreach (Data.Kind modeKind in previousVertex.Kind.GetAllModeKinds(transaction))
            {
                if (!oneToOneOnly)
                    foreach (Data.TreeKind tk in modeKind.ChildTreeKinds[transaction])
                    {
                        IKindRelation kindReation = tk.GetParentRelation(transaction);
                        addStructureVertexIfNeeded(previousVertex, modeKind, kindReation, filters, nextVertices, returned, visitedRelations, kindToGuiVertex, transaction);
                    }

                foreach (Data.OnlyKind ok in modeKind.ChildOnlyKinds[transaction])
                {
                    IKindRelation kindReation = ok.GetParentRelation(transaction);
                    addStructureVertexIfNeeded(previousVertex, modeKind, kindReation, filters, nextVertices, returned, visitedRelations, kindToGuiVertex, transaction);
                }

                foreach (Data.HeapKind hk in modeKind.ChildHeapKinds[transaction])
                { 
                    // Heap children are reached through the heap kind's contributor relation for
                    // this mode kind instead of a parent relation.
                    Data.Contributor contributionLink = hk.GetContributorRelation(modeKind, transaction);
                    addStructureVertexIfNeeded(previousVertex, modeKind, contributionLink, filters, nextVertices, returned, visitedRelations, kindToGuiVertex, transaction);
                }

                if (!oneToOneOnly)
                    foreach (Data.KeyKind kk in modeKind.ChildKeyKinds[transaction])
                    { 
                        addStructureVertexIfNeeded(previousVertex, modeKind, kk, filters, nextVertices, returned, visitedRelations, kindToGuiVertex, transaction);
                    }
            }

            foreach (GuiVertex child in nextVertices)
            {
                // The recursion ends because visitedRelations is shared by the whole walk: each
                // relation yields at most one edge, and a child reached twice is walked again but
                // finds every relation it would accept already used.
                List<SuperEdge> newReturned = addStructureWays(child, filters, oneToOneOnly, visitedRelations, kindToGuiVertex, transaction);
                returned.AddRange(newReturned);
            }

            return returned;
        }

        private void addStructureVertexIfNeeded(GuiVertex previousVertex, Data.Kind previousKind, IKindRelation kindRelation, List<DsetaClassFilter> filters, List<GuiVertex> nextVertices, List<SuperEdge> returned, UniqueList<IKindRelation> visitedRelations, Dictionary<Data.Kind, GuiVertex> kindToGuiVertex, BaseTransaction transaction)
        {
            // A filter mismatch returns before the relation is marked visited, so the same
            // relation is tested again when reached from other vertices.
            if (filters != null)
                if (!RuleSetTools.IsMatchingKind(kindRelation.Kind, filters, transaction))
                    return;
            
            // Relations are accepted only when their parent kind is the mode kind being expanded.
            if (kindRelation.GetParentKind(transaction) != previousKind)
                return;

            // We only create a node if the relation has not already been used
            if (visitedRelations.Contains(kindRelation))
                return;

            // Marking the relation before anything is created keeps it from yielding a second
            // edge.
            visitedRelations.Add(kindRelation); 

            // There is one structure vertex per kind per walk, so a kind reached through two
            // relations has a single vertex with two incoming edges.
            if (!kindToGuiVertex.ContainsKey(kindRelation.Kind))
                kindToGuiVertex[kindRelation.Kind] = new StructureGuiVertex(this, kindRelation.Kind, false, transaction);
            GuiVertex nextVertex = kindToGuiVertex[kindRelation.Kind];

            EdgeType edgeType;
            // The relation type picks the edge type; any other relation type raises
            // ArgumentException.
            if (kindRelation is TreeParentRelation)
                edgeType = EdgeType.ForwardTree;
            else if (kindRelation is OnlyParentRelation)
                edgeType = EdgeType.ForwardOnly;
            else if (kindRelation is Data.KeyKind)
                edgeType = EdgeType.ForwardLink;
            else if (kindRelation is Data.Contributor)
                edgeType = EdgeType.ForwardHeap;
            else
                throw new ArgumentException("Unhandled relation type while building structure ways");


            // The relation runs from the expanded mode kind to the next vertex's kind, with the
            // chosen edge type.
            FilteredRelation filteredRelation = new FilteredRelation(previousKind, nextVertex.Kind, kindRelation, edgeType, true, false, transaction);
            
            StructureGuiEdge edge = new StructureGuiEdge(previousVertex, nextVertex, filteredRelation, transaction);
            SuperEdge superEdge = new SuperEdge();
            superEdge.AddAndRegisterAsNext(edge);
            // The next vertex is queued for the caller to expand, and the new one-edge super edge
            // is returned to it.
            nextVertices.Add(nextVertex);
            returned.Add(superEdge);
        }

        private static bool hasMissingVertex(Data.Kind parentKind, IKindRelation parentRelation, List<DsetaClassFilter> filters, UniqueList<IKindRelation> visitedRelations)
        {
            if (visitedRelations.Contains(parentRelation))
                return false;

            return false;
        }

        private void createRuleSetGuiVertices(BaseTransaction transaction)
        {
            // Both registries are emptied before vertices are created, so a repeated Build starts
            // over instead of logging every vertex as a duplicate.
            guiVerticesDico.Clear();
            guiVerticesByKindDico.Clear();

            // The loop runs over a copy of rsVertices; the new vertices are not kept here and
            // reach the registries only through addGuiVertex.
            foreach(Vertex vertex in new List<Vertex>(rsVertices))
            { 
                RuleSetGuiVertex guiVertex = new RuleSetGuiVertex(this, vertex, this.ErrorBehavior, transaction);
            }
        }
        private void createRuleSetGuiEdges(BaseTransaction transaction)
        {
            // Emptied first for the same reason; the list grows again only through addGuiEdge.
            guiEdges.Clear();
            RuleSetGuiVertex prevVertex;
            RuleSetGuiVertex nextVertex;

            foreach (Edge edge in rsEdges)
            {
                // An edge is considered only when both of its ends, resolved to their way
                // vertices, have registered GUI vertices; WayProcessor.IsComplete then decides
                // whether it is built.
                if (guiVerticesDico.ContainsKey(RuleSetGuiVertex.GetKey(getRsWayVertex(edge.PreviousVertex)))
                 && guiVerticesDico.ContainsKey(RuleSetGuiVertex.GetKey(getRsWayVertex(edge.NextVertex))))
                    try
                    {
                        if (WayProcessor.IsComplete(edge, transaction))
                        {
                            prevVertex = (RuleSetGuiVertex) guiVerticesDico[RuleSetGuiVertex.GetKey(edge.PreviousVertex)];
                            nextVertex = (RuleSetGuiVertex) guiVerticesDico[RuleSetGuiVertex.GetKey(edge.NextVertex)];
                            // The result is never read afterwards; an edge that is neither forward
                            // nor backward heap becomes exactly one GUI edge.
                            RuleSetGuiEdge guiEdge;

                            // A forward heap edge gets one GUI edge per contributor kind of the
                            // next vertex's heap kind that shares a mode kind with the previous
                            // vertex, so a rule-set edge may give zero or several GUI edges.
                            if (edge.ForwardHeapEdge != null)
                            {
                                // The next vertex's base kind must be a HeapKind, otherwise
                                // InvalidCastException is raised and is not caught below.
                                Data.HeapKind heapKindTyped = (Data.HeapKind)nextVertex.Kind.GetBaseKind(transaction);
                                foreach (Data.Kind kind in heapKindTyped.GetContributorKinds(transaction)[transaction])
                                {
                                    Data.Kind kindTyped = kind;
                                    if (kindTyped.HasCommonModeKindWith(prevVertex.Kind, transaction))
                                        guiEdge = new RuleSetGuiEdge(edge, prevVertex, nextVertex, heapKindTyped.GetContributorRelation(kindTyped, transaction), errorBehavior, transaction);
                                }
                            }
                            else if (edge.BackwardHeapEdge != null)
                            {
                                // The backward case mirrors it: the heap kind is the previous
                                // vertex's base kind, and a contributor kind qualifies when the
                                // next vertex's kind Is that kind.
                                Data.HeapKind heapKindTyped = (Data.HeapKind)prevVertex.Kind.GetBaseKind(transaction);
                                foreach (Data.Kind kind in heapKindTyped.GetContributorKinds(transaction)[transaction])
                                {
                                    Data.Kind kindTyped = kind;
                                    if (nextVertex.Kind.Is(kindTyped, transaction))
                                        guiEdge = new RuleSetGuiEdge(edge, prevVertex, nextVertex, heapKindTyped.GetContributorRelation(kindTyped, transaction), errorBehavior, transaction);
                                }
                            }
                            else
                                guiEdge = new RuleSetGuiEdge(edge, prevVertex, nextVertex, errorBehavior, transaction);
                        }
                    }
                    catch (ApplicationErrorException exception)
                    {
                        // Only JustPrint logs and moves on to the next edge; every other behaviour
                        // rethrows.
                        if (errorBehavior == ErrorBehavior.JustPrint)
                            Log.DsetaError("While reading '" + edge + "': " + exception);
                        else
                            throw;
                    }
            }
        }

        private static WayVertex getRsWayVertex(Vertex rsVertex)
        {
            // A WayVertex is its own way vertex; any other Vertex is cast to
            // TypedRuleSet.GuiVertex and its referenced way vertex is used, so other subtypes
            // raise InvalidCastException.
            if (rsVertex is WayVertex)
                return (WayVertex)rsVertex;
            return ((TypedRuleSet.GuiVertex)rsVertex).ReferencedWayVertex;
        }

        private void clear()
        {
            // The GUI registries are not touched here; Build clears them itself.
            rsBaseKinds.Clear();
            rsVertices.Clear();
            rsEdges.Clear();
        }

        private void iterateOverWays(BaseTransaction transaction)
        {
            // The contributor's typed kind is found by the code of the role contributor node's
            // kind.
            TypedRuleSet.Kind contributor = RuleSet.Root.Config.Kind(RsRole.Contributor.Node.Kind.Code);

            // The kinds considered are the mode kinds of the contributor's base kind that share a
            // mode kind with the contributor; in each, only vertices reached directly by an edge
            // from the start vertex seed a walk.
            foreach (TypedRuleSet.Kind kind in RuleSetTools.GetAllModeKinds(RuleSetTools.GetBaseKind(contributor)))
                if (RuleSetTools.HaveCommonModeKind(kind, contributor, transaction))
                    foreach (Vertex vertex in kind.Vertices)
                        if (vertex.PreviousEdge(rsStartVertex) != null)
                        {
                            // The start vertex and its base kind are added on the first seed
                            // found; with no seed at all, neither it nor any edge is collected,
                            // and Build later throws.
                            if (!rsVertices.Contains(rsStartVertex))
                            {
                                rsVertices.Add(rsStartVertex);
                                rsBaseKinds.Add(RuleSetTools.GetBaseKind(rsStartVertex.Kind));
                            }
                            // The seeding edge from the start vertex is added for each seed vertex
                            // before the walk from it.
                            rsEdges.Add(vertex.PreviousEdge(rsStartVertex));
                            addAllVerticesStartingFrom(vertex);
                        }

            // A supervisor also gets every configured base kind, whether reachable or not.
            if (RsRole.Contributor is DataSupervisor)
                foreach (TypedRuleSet.BaseKind baseKind in ruleSet.Root.Config.BaseKinds)
                    rsBaseKinds.Add(baseKind);
        }

        private void addAllVerticesStartingFrom(Vertex rsVertex)
        {
            // The Contains check stops the recursion at vertices already collected, so cycles end
            // and each vertex's outgoing edges are added only on its first visit; the start vertex
            // is already collected, so walks looping back to it add none of its other outgoing
            // edges.
            if (!rsVertices.Contains(rsVertex))
            {
                rsVertices.Add(rsVertex);
                rsBaseKinds.Add(RuleSetTools.GetBaseKind(rsVertex.Kind));
                rsEdges.AddRange(rsVertex.NextEdges);

                foreach (Vertex nextVertex in rsVertex.NextEdges.NextVertices)
                    addAllVerticesStartingFrom(nextVertex);
            }
        }

        public void Dispose()
        {
            // Standard dispose pattern; no finalizer is declared here, so SuppressFinalize matters
            // only for subclasses that add one.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The collected lists, the key registry and the edge list are cleared and released;
            // afterwards Init and Build hit null fields, so the explorer cannot be reused.
            if (disposing)
            {
                if (rsBaseKinds != null)
                {
                    rsBaseKinds.Clear();
                    rsBaseKinds = null;
                }
                if (rsVertices != null)
                {
                    rsVertices.Clear();
                    rsVertices = null;
                }
                if (rsEdges != null)
                {
                    rsEdges.Clear();
                    rsEdges = null;
                }
                if (guiVerticesDico != null)
                {
                    guiVerticesDico.Clear();
                    guiVerticesDico = null;
                }
                if (guiEdges != null)
                {
                    guiEdges.Clear();
                    guiEdges = null;
                }
            }
        }
    }    
}
