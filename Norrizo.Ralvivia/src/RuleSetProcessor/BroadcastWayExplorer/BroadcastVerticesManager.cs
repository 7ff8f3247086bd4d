/*
 * Keeps two two-level indexes, one of broadcast vertices and one of broadcast gui vertices, each
 * keyed first by kind and then by starting point kind, and answers lookups and consistency checks
 * over them. Add registers an item under every mode kind of its kind, always with its own starting
 * point kind as the inner key. Lookups by starting point walk that point's core kinds and gather
 * whatever entries exist. The edge lookups build on these and filter each vertex's previous edges.
 * CheckConsistency walks only the vertex index and asks the shared BroadcastWayExplorer which
 * kinds are always visible. Clear empties both indexes, while Remove, ContainsKind, Kinds and
 * KindsCount see only the vertex index.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer
{
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Internationalization;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Tools.Common;
    using Properties = Norrizo.Ralvivia.Internationalization.Properties;

    /// <summary>
    /// Indexes broadcast vertices and broadcast gui vertices by kind, then by starting point kind,
    /// and checks that the broadcast graph keeps parents reachable and mandatory children editable.
    /// </summary>
    public class BroadcastVerticesManager
    {
        /// <summary>
        /// Outer key is a kind taken from GetAllModeKinds, inner key is the starting point kind.
        /// One vertex can therefore sit in several lists, one per mode kind, but always under the
        /// same inner key.
        /// </summary>
        private Dictionary<Kind, Dictionary<Kind, List<BroadcastVertex>>> broadcastVerticesByKindAndRole;
        /// <summary>
        /// Mirrors the vertex index for gui vertices. It is filled only by the gui Add overload and
        /// read only by the gui lookups and Clear, so none of the kind queries or CheckConsistency
        /// look at it.
        /// </summary>
        private Dictionary<Kind, Dictionary<Kind, List<BroadcastGuiVertex>>> broadcastGuiVerticesByKindAndRole;
        /// <summary>
        /// Used only by CheckConsistency, to ask whether a kind is always visible; such kinds are
        /// exempt from the reachability and child checks.
        /// </summary>
        private BroadcastWayExplorer broadcastWayExplorer;

        /// <summary>
        /// Both indexes start empty; nothing is registered until Add is called.
        /// </summary>
        public BroadcastVerticesManager(BroadcastWayExplorer broadcastWayExplorer)
        {
            broadcastVerticesByKindAndRole = new Dictionary<Kind, Dictionary<Kind, List<BroadcastVertex>>>();
            broadcastGuiVerticesByKindAndRole = new Dictionary<Kind, Dictionary<Kind, List<BroadcastGuiVertex>>>();
            this.broadcastWayExplorer = broadcastWayExplorer;
        }

        /// <summary>
        /// A vertex is registered under every mode kind of its kind, so a lookup by any of them
        /// finds it. A vertex with no starting point is logged and not indexed.
        /// </summary>
        internal void Add(BroadcastVertex broadcastVertex, BaseTransaction transaction)
        {
            // The starting point is read once and used as the inner key for every mode kind below,
            // so all registrations of one vertex share it.
            Kind staringPointKind = broadcastVertex.StartingPointKind;
            // A vertex rejected here never reaches any index, so lookups never return it and
            // CheckConsistency never checks it.
            if (staringPointKind == null)
                Log.CodeError("Encountered a vertex with no starting point", broadcastVertex.RsVertex.Path);
            else
            {
                // Example: a vertex of kind K whose mode kinds are K and K2, with starting point
                // S, ends up in both [K][S] and [K2][S]. Adding the same vertex twice appends it
                // twice, because lists do not reject duplicates.
                foreach (Kind kind in broadcastVertex.Kind.GetAllModeKinds(transaction))
                {
                    if (!ContainsKind(kind))
                        broadcastVerticesByKindAndRole.Add(kind, new Dictionary<Kind, List<BroadcastVertex>>());
                    // The indexer requires the kind key to exist; the line above ensures it does.
                    if (!this[kind].ContainsKey(staringPointKind))
                        this[kind].Add(staringPointKind, new List<BroadcastVertex>());
                    // The list is appended to, not replaced, so several vertices with the same
                    // kind and starting point accumulate in registration order.
                    this[kind][staringPointKind].Add(broadcastVertex);
                }
            }
        }

        /// <summary>
        /// Same registration as for vertices, into the separate gui index.
        /// </summary>
        internal void Add(BroadcastGuiVertex broadcastGuiVertex, BaseTransaction transaction)
        {
            // Same rule as the vertex overload: the single starting point becomes the inner key
            // for every mode kind.
            Kind staringPointKind = broadcastGuiVertex.StartingPointKind;
            if (staringPointKind == null)
                Log.CodeError("Encountered a gui vertex with no starting point", broadcastGuiVertex.RsVertex.Path);
            else
            {
                // Unlike the vertex overload, this checks the gui dictionary directly, because
                // ContainsKind and the private indexer only see the vertex index.
                foreach (Kind kind in broadcastGuiVertex.Kind.GetAllModeKinds(transaction))
                {
                    if (!broadcastGuiVerticesByKindAndRole.ContainsKey(kind))
                        broadcastGuiVerticesByKindAndRole.Add(kind, new Dictionary<Kind, List<BroadcastGuiVertex>>());
                    if (!broadcastGuiVerticesByKindAndRole[kind].ContainsKey(staringPointKind))
                        broadcastGuiVerticesByKindAndRole[kind].Add(staringPointKind, new List<BroadcastGuiVertex>());
                    // The gui vertex is appended once per mode kind, exactly as a vertex is in the
                    // other overload.
                    broadcastGuiVerticesByKindAndRole[kind][staringPointKind].Add(broadcastGuiVertex);
                }
            }
        }

        /// <summary>
        /// Answers only for the vertex index; a kind that has gui vertices but no vertices returns
        /// false.
        /// </summary>
        public bool ContainsKind(Kind kind)
        {
            return broadcastVerticesByKindAndRole.ContainsKey(kind);
        }

        /// <summary>
        /// Returns the live key collection of the vertex index, so it reflects later Add, Remove
        /// and Clear calls, and changing the index while enumerating it throws.
        /// </summary>
        public ICollection<Kind> Kinds
        {
            get
            {
                return broadcastVerticesByKindAndRole.Keys;
            }
        }

        /// <summary>
        /// Drops the whole inner dictionary for the kind from the vertex index only; gui vertices
        /// for that kind stay and are still found by the gui lookups. Returns false when the kind
        /// was not present.
        /// </summary>
        internal bool Remove(Kind kind)
        {
            return broadcastVerticesByKindAndRole.Remove(kind);
        }

        /// <summary>
        /// Returns the vertices for the kind across all starting points, or an empty list when the
        /// kind is unknown.
        /// </summary>
        public ICollection<BroadcastVertex> GetBroadcastVertices(Kind kind)
        {
            // A fresh list is built on each call, so callers can change it without affecting the
            // index.
            List<BroadcastVertex> result = new List<BroadcastVertex>();
            if (ContainsKind(kind))
            {
                // Flattens every starting point bucket for the kind, so the result ignores
                // starting points entirely. Order follows the inner dictionary's enumeration, then
                // insertion order within each list.
                foreach (List<BroadcastVertex> broadcastVertexList in this[kind].Values)
                    result.AddRange(broadcastVertexList);
            }

            return result;
        }

        /// <summary>
        /// The starting point is the kind of the contributor of the role node.
        /// </summary>
        public ICollection<BroadcastVertex> GetBroadcastVertices(Kind kind, HeapNode roleNode, BaseTransaction transaction)
        {
            // The contributor is resolved in the given transaction, and its kind is then handed to
            // the overload below as the starting point.
            return GetBroadcastVertices(kind, roleNode.GetContributor(transaction).GetKind(transaction), transaction);
        }

        /// <summary>
        /// Matches the vertices registered under each core kind of the starting point; a kind or
        /// starting point with no entry adds nothing.
        /// </summary>
        public ICollection<BroadcastVertex> GetBroadcastVertices(Kind kind, Kind startingPointKind, BaseTransaction transaction)
        {
            // The result uses IndexedCollection rather than the plain List used by the
            // single-argument overload.
            IndexedCollection<BroadcastVertex> result = new IndexedCollection<BroadcastVertex>();
            // A vertex registered under starting point S is found for any starting point kind that
            // lists S among its core kinds. For example, if S2 has core kinds S2 and S, both the
            // [kind][S2] and [kind][S] buckets are added.
            foreach (Kind coreKind in startingPointKind.GetAllCoreKinds(transaction))
            {
                // The ContainsKind test sits inside the loop, so an unknown kind simply adds
                // nothing on each pass instead of reaching the throwing indexer.
                if (ContainsKind(kind) && this[kind].ContainsKey(coreKind))
                    result.AddRange(this[kind][coreKind]);
            }

            return result;
        }

        public ICollection<BroadcastGuiVertex> GetBroadcastGuiVertices(Kind kind, HeapNode roleNode, BaseTransaction transaction)
        {
            // Resolves the starting point from the role node's contributor, as the vertex overload
            // does.
            return GetBroadcastGuiVertices(kind, roleNode.GetContributor(transaction).GetKind(transaction), transaction);
        }

        public ICollection<BroadcastGuiVertex> GetBroadcastGuiVertices(Kind kind, Kind startingPointKind, BaseTransaction transaction)
        {
            // Same core-kind walk as the vertex lookup, but against the gui index, which it reads
            // directly.
            IndexedCollection<BroadcastGuiVertex> result = new IndexedCollection<BroadcastGuiVertex>();
            foreach (Kind coreKind in startingPointKind.GetAllCoreKinds(transaction))
            {
                // Both keys are tested before indexing, so a missing kind or core kind contributes
                // nothing rather than throwing.
                if (broadcastGuiVerticesByKindAndRole.ContainsKey(kind) && broadcastGuiVerticesByKindAndRole[kind].ContainsKey(coreKind))
                    result.AddRange(broadcastGuiVerticesByKindAndRole[kind][coreKind]);
            }

            return result;
        }

        public ICollection<BroadcastEdge> GetBroadcastEdges(Kind previousKind, Kind nextKind, HeapNode roleNode, BaseTransaction transaction)
        {
            // Collects edges across every vertex that matches nextKind for this role node's
            // starting point, so the result can hold edges from several vertices.
            List<BroadcastEdge> result = new List<BroadcastEdge>();
            // Vertices are found through their starting point, which is the role node
            // contributor's kind, so an edge whose vertex was registered under an unrelated
            // starting point is not considered.
            foreach (BroadcastVertex broadcastVertex in GetBroadcastVertices(nextKind, roleNode, transaction))
            {
                foreach (BroadcastEdge broadcastEdge in broadcastVertex.PreviousEdges)
                {
                    // Keeps only the edges whose relation starts at a kind that previousKind is.
                    if (previousKind.Is(broadcastEdge.FilteredRelation.StartKind, transaction))
                        result.Add(broadcastEdge);
                }
            }

            return result;
        }

        public ICollection<BroadcastGuiEdge> GetBroadcastGuiEdges(Kind previousKind, Kind nextKind, HeapNode roleNode, BaseTransaction transaction)
        {
            // Gui counterpart of GetBroadcastEdges, built on the gui vertex lookup.
            List<BroadcastGuiEdge> result = new List<BroadcastGuiEdge>();
            foreach (BroadcastGuiVertex broadcastGuiVertex in GetBroadcastGuiVertices(nextKind, roleNode, transaction))
            {
                foreach (BroadcastGuiEdge broadcastGuiEdge in broadcastGuiVertex.PreviousEdges)
                {
                    // Uses the same start-kind filter as the non-gui version: an edge is kept when
                    // previousKind is the kind its filtered relation starts at.
                    if (previousKind.Is(broadcastGuiEdge.FilteredRelation.StartKind, transaction))
                        result.Add(broadcastGuiEdge);
                }
            }

            return result;
        }

        /// <summary>
        /// For each vertex whose kind is not always visible, checks that its parent kinds are
        /// reachable from the same starting point. For every vertex, checks that its children can
        /// be inserted and deleted where its entry edge allows it. With ThrowError the first
        /// problem throws; otherwise every problem is logged and the check goes on.
        /// </summary>
        internal void CheckConsistency(BaseTransaction transaction, ErrorBehavior errorBehavior)
        {
            // Only the vertex index is checked; gui vertices take no part. A vertex registered
            // under several mode kinds sits in several lists, so it is visited once per
            // registration.
            foreach (Dictionary<Kind, List<BroadcastVertex>> vertexDictionary in broadcastVerticesByKindAndRole.Values)
            {
                foreach (List<BroadcastVertex> broadcastVertices in vertexDictionary.Values)
                {
                    foreach (BroadcastVertex broadcastVertex in broadcastVertices)
                    {
                        // The parent checks below are skipped for always-visible kinds, but the
                        // child checks further down still run for them.
                        if (!broadcastWayExplorer.IsKindAlwaysVisible(broadcastVertex.Kind))
                        {
                            // Stays null unless the single-previous-edge test below succeeds; its
                            // value picks which branch of parent checks runs.
                            IKindRelation contributorRelation = null;
                            // A contributor relation exists only when there is exactly one
                            // previous edge, and that edge is forward and not a state.
                            if (broadcastVertex.PreviousEdges.Count == 1)
                            {
                                foreach (BroadcastEdge broadcastPreviousEdge in broadcastVertex.PreviousEdges)
                                {
                                    // A state relation or a backward edge leaves
                                    // contributorRelation null, which sends the vertex to the
                                    // every-parent branch instead.
                                    if (!(broadcastPreviousEdge.FilteredRelation.Relation is State) && broadcastPreviousEdge.IsForward)
                                        contributorRelation = broadcastPreviousEdge.FilteredRelation.Relation;
                                }
                            }
                            // With a contributor, only state parents and the other key parents are
                            // checked, since the contributor parent is reached through the
                            // previous edge.
                            if (contributorRelation != null)
                            {
                                // Looks up the vertex's own kind in the outer index; that lookup
                                // throws KeyNotFoundException if the kind has no entry there. Each
                                // starting point registered for the kind is checked separately.
                                foreach (Kind startingPointKind in broadcastVerticesByKindAndRole[broadcastVertex.Kind].Keys)
                                {
                                    // Every state of the kind is tried, and each state's parent
                                    // kinds are checked against the current starting point.
                                    foreach (State state in broadcastVertex.Kind.States[transaction])
                                    {
                                        List<Kind> stateParentKinds =
                                                broadcastVertex.Kind.ParentConstraints.GetStateParentKinds(state,
                                                                                                           transaction);
                                        foreach (Kind parentKind in stateParentKinds)
                                        {
                                            // A parent counts as reachable if it has a vertex for
                                            // the same starting point or is always visible.
                                            if (GetBroadcastVertices(parentKind, startingPointKind, transaction).Count ==
                                                0 && !broadcastWayExplorer.IsKindAlwaysVisible(parentKind))
                                            {
                                                // Under ThrowError the exception leaves the whole
                                                // check at once, so the log call below runs only in
                                                // the logging mode.
                                                if (errorBehavior == ErrorBehavior.ThrowError)
                                                    throw new ApplicationErrorException("BroadcastUnreachableParent",
                                                        startingPointKind, broadcastVertex.Kind,
                                                        state.GetStateKind(transaction), broadcastVertex.RsVertex);
                                                // The title names the state kind, and the message
                                                // adds the starting point, the vertex kind, the
                                                // state kind and the vertex's log link.
                                                Log.RalviviaError(
                                                    string.Format(
                                                        Properties.Resources.BroadcastErrorUnreachableParentKindTitle,
                                                        state.GetStateKind(transaction)),
                                                    string.Format(
                                                        Properties.Resources.BroadcastUnreachableParent,
                                                        startingPointKind, broadcastVertex.Kind,
                                                        state.GetStateKind(transaction), broadcastVertex.RsVertex.Node.Node_.LogLink));
                                            }
                                        }
                                    }
                                }

                                // Only link kinds have key kinds, so this second set of parent
                                // checks applies to them alone.
                                if (broadcastVertex.Kind is LinkKind)
                                {
                                    foreach (Kind startingPointKind in
                                        broadcastVerticesByKindAndRole[broadcastVertex.Kind].Keys)
                                    {
                                        // Each key kind of the link is checked per starting point,
                                        // on top of the state parents already checked.
                                        foreach (KeyKind keyKind in ((LinkKind) broadcastVertex.Kind).KeyKinds[transaction])
                                        {
                                            // Skips the key kind used as contributor, whose parent
                                            // is the previous vertex.
                                            if (!ReferenceEquals(keyKind, contributorRelation))
                                            {
                                                // The parent kind for the key comes from the link's
                                                // key constraints, read in this transaction.
                                                Kind parentKind = ((LinkKind) broadcastVertex.Kind).LinkParentConstraints.KeyKindConstraints[keyKind, transaction];
                                                // Same reachability rule as for state parents: there
                                                // must be a vertex of the parent kind for this
                                                // starting point, or the parent kind must be always
                                                // visible.
                                                if (GetBroadcastVertices(parentKind, startingPointKind, transaction).Count == 0 && !broadcastWayExplorer.IsKindAlwaysVisible(parentKind))
                                                {
                                                    // The thrown error names the key's parent kind where
                                                    // the state check named the state kind.
                                                    if (errorBehavior == ErrorBehavior.ThrowError)
                                                        throw new ApplicationErrorException("BroadcastUnreachableParent",
                                                            startingPointKind, broadcastVertex.Kind, parentKind, broadcastVertex.RsVertex);
                                                    Log.RalviviaError(
                                                        string.Format(
                                                            Properties.Resources.BroadcastErrorUnreachableParentKindTitle,
                                                            parentKind),
                                                        string.Format(Properties.Resources.BroadcastUnreachableParent,
                                                                      startingPointKind, broadcastVertex.Kind,
                                                                      parentKind, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no contributor, a heap kind needs only one reachable
                                // parent, while any other kind needs every parent reachable.
                                List<Kind> parentKinds = broadcastVertex.Kind.ParentConstraints.GetAllParentKinds(true, transaction);
                                // Each starting point registered for the vertex's own kind is
                                // judged on its own, so a parent reachable from one starting point
                                // does not cover another.
                                foreach (Kind startingPointKind in broadcastVerticesByKindAndRole[broadcastVertex.Kind].Keys)
                                {
                                    if (broadcastVertex.Kind is HeapKind)
                                    {
                                        bool oneOrMoreParentKindsAreOnBroadcast = false;
                                        foreach (Kind parentKind in parentKinds)
                                        {
                                            // The loop stops at the first parent that has a vertex
                                            // for this starting point or is always visible. For
                                            // example, with parents A and B, if B is reachable the
                                            // check passes even when A is not.
                                            if (GetBroadcastVertices(parentKind, startingPointKind, transaction).Count != 0 || broadcastWayExplorer.IsKindAlwaysVisible(parentKind))
                                            {
                                                oneOrMoreParentKindsAreOnBroadcast = true;
                                                break;
                                            }
                                        }

                                        if (!oneOrMoreParentKindsAreOnBroadcast)
                                        {
                                            // Lists every parent kind, joined with ", ", for
                                            // example "A, B".
                                            string allUnreachableParents = "";
                                            foreach (Kind parentKind in parentKinds)
                                            {
                                                // The separator goes before every name but the
                                                // first: A gives "A", then B makes it "A, B".
                                                if (!String.IsNullOrEmpty(allUnreachableParents))
                                                    allUnreachableParents += ", ";
                                                // Each kind is appended through its string
                                                // conversion.
                                                allUnreachableParents += parentKind;
                                            }
                                            // The error uses the plural resource key, and it
                                            // carries the joined list instead of a single kind.
                                            if (errorBehavior == ErrorBehavior.ThrowError)
                                                throw new ApplicationErrorException("BroadcastUnreachableParents",
                                                    startingPointKind, broadcastVertex.Kind, allUnreachableParents, broadcastVertex.RsVertex);
                                            Log.RalviviaError(
                                                string.Format(
                                                    Properties.Resources.BroadcastErrorUnreachableParentKindTitle,
                                                    allUnreachableParents),
                                                string.Format(
                                                    Properties.Resources.BroadcastUnreachableParents,
                                                    startingPointKind, broadcastVertex.Kind,
                                                    allUnreachableParents, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                        }
                                    }
                                    else
                                    {
                                        // Every parent is checked, and each unreachable one
                                        // produces its own error, so two missing parents give two
                                        // log entries in the logging mode.
                                        foreach (Kind parentKind in parentKinds)
                                        {
                                            if (GetBroadcastVertices(parentKind, startingPointKind, transaction).
                                                Count == 0 &&
                                                !broadcastWayExplorer.IsKindAlwaysVisible(parentKind))
                                            {
                                                if (errorBehavior == ErrorBehavior.ThrowError)
                                                    throw new ApplicationErrorException("BroadcastUnreachableParent",
                                                        startingPointKind, broadcastVertex.Kind, parentKind, broadcastVertex.RsVertex);
                                                Log.RalviviaError(
                                                    string.Format(
                                                        Properties.Resources.BroadcastErrorUnreachableParentKindTitle,
                                                        parentKind),
                                                    string.Format(Properties.Resources.BroadcastUnreachableParent,
                                                                  startingPointKind,
                                                                  broadcastVertex.Kind, parentKind, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Child checks use the first forward previous edge only; the break ends
                        // the loop after it.
                        foreach (BroadcastEdge broadcastPreviousEdge in broadcastVertex.PreviousEdges)
                        {
                            // Only forward edges carry the insert and delete flags tested below;
                            // backward edges are passed over until a forward one is found. With no
                            // forward edge, no child check runs.
                            if (broadcastPreviousEdge.IsForward)
                            {
                                // When the entry edge allows insert, a mandatory child kind must
                                // be reached by some next edge that allows insert; the same
                                // applies to delete.
                                foreach (OnlyKind child in broadcastVertex.Kind.ChildOnlyKinds[transaction])
                                {
                                    // Optional and always-visible child kinds need no edge, so
                                    // they are skipped here.
                                    if (child.GetIsMandatory(transaction) && !broadcastWayExplorer.IsKindAlwaysVisible(child))
                                    {
                                        // The three flags are reset for each child kind, so a
                                        // match for one child does not carry over to the next.
                                        bool foundChild = false;
                                        bool foundInsertableChild = false;
                                        bool foundDeletableChild = false;
                                        foreach (BroadcastEdge broadcastNextEdge in broadcastVertex.NextEdges)
                                        {
                                            // A next edge counts when the child kind is its target
                                            // vertex's kind. Example: edges E1 with insert false
                                            // and delete true, and E2 with insert true, both
                                            // matching, leave all three flags true.
                                            if (child.Is(broadcastNextEdge.NextVertex.Kind, transaction))
                                            {
                                                foundChild = true;
                                                // Any one matching edge with the flag set is enough.
                                                if (!foundInsertableChild)
                                                    foundInsertableChild = broadcastNextEdge.AllowInsert;
                                                if (!foundDeletableChild)
                                                    foundDeletableChild = broadcastNextEdge.AllowDelete;
                                            }
                                        }

                                        // No error arises when the entry edge forbids insert,
                                        // whatever the next edges allow. Otherwise a missing child
                                        // edge and a child edge that only forbids insert both
                                        // fail.
                                        if (broadcastPreviousEdge.AllowInsert && !(foundChild && foundInsertableChild))
                                        {
                                            if (errorBehavior == ErrorBehavior.ThrowError)
                                                throw new ApplicationErrorException("BroadcastNotInsertableMandatoryChild",
                                                    broadcastVertex.Kind, child, broadcastVertex.RsVertex);
                                            Log.RalviviaError(
                                                string.Format(Properties.Resources.BroadcastErrorNotInsertableChildKindTitle, child),
                                                string.Format(Properties.Resources.BroadcastNotInsertableMandatoryChild, broadcastVertex.Kind, child, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                        }
                                        // Checked independently of insert, so one child kind can
                                        // fail both checks and be reported twice.
                                        if (broadcastPreviousEdge.AllowDelete && !(foundChild && foundDeletableChild))
                                        {
                                            if (errorBehavior == ErrorBehavior.ThrowError)
                                                throw new ApplicationErrorException("BroadcastNotDeletableMandatoryChild",
                                                    broadcastVertex.Kind, child, broadcastVertex.RsVertex);
                                            Log.RalviviaError(
                                                string.Format(Properties.Resources.BroadcastErrorNotDeletableChildKindTitle, child),
                                                string.Format(Properties.Resources.BroadcastNotDeletableMandatoryChild, broadcastVertex.Kind, child, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                        }
                                    }
                                }
                                // Heap children are checked whether or not they are mandatory.
                                foreach (HeapKind child in broadcastVertex.Kind.ChildHeapKinds[transaction])
                                {
                                    // Always-visible heap kinds are exempt, as with the only kinds
                                    // above.
                                    if (!broadcastWayExplorer.IsKindAlwaysVisible(child))
                                    {
                                        // The same three-flag search as for mandatory only kinds,
                                        // run over the same next edges.
                                        bool foundChild = false;
                                        bool foundInsertableChild = false;
                                        bool foundDeletableChild = false;
                                        foreach (BroadcastEdge broadcastNextEdge in broadcastVertex.NextEdges)
                                        {
                                            if (child.Is(broadcastNextEdge.NextVertex.Kind, transaction))
                                            {
                                                foundChild = true;
                                                if (!foundInsertableChild)
                                                    foundInsertableChild = broadcastNextEdge.AllowInsert;
                                                if (!foundDeletableChild)
                                                    foundDeletableChild = broadcastNextEdge.AllowDelete;
                                            }
                                        }

                                        // Heap children reuse the mandatory-child resource keys,
                                        // even though no mandatory test is made for them here.
                                        if (broadcastPreviousEdge.AllowInsert && !(foundChild && foundInsertableChild))
                                        {
                                            if (errorBehavior == ErrorBehavior.ThrowError)
                                                throw new ApplicationErrorException("BroadcastNotInsertableMandatoryChild",
                                                    broadcastVertex.Kind, child, broadcastVertex.RsVertex);
                                            Log.RalviviaError(
                                                string.Format(Properties.Resources.BroadcastErrorNotInsertableChildKindTitle, child),
                                                string.Format(Properties.Resources.BroadcastNotInsertableMandatoryChild, broadcastVertex.Kind, child, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                        }
                                        // As with the only kinds, the delete check is independent
                                        // of the insert check above.
                                        if (broadcastPreviousEdge.AllowDelete && !(foundChild && foundDeletableChild))
                                        {
                                            if (errorBehavior == ErrorBehavior.ThrowError)
                                                throw new ApplicationErrorException("BroadcastNotDeletableMandatoryChild",
                                                    broadcastVertex.Kind, child, broadcastVertex.RsVertex);
                                            Log.RalviviaError(
                                                string.Format(Properties.Resources.BroadcastErrorNotDeletableChildKindTitle, child),
                                                string.Format(Properties.Resources.BroadcastNotDeletableMandatoryChild, broadcastVertex.Kind, child, broadcastVertex.RsVertex.Node.Node_.LogLink));
                                        }
                                    }
                                }
                                // Without it, each further forward edge would run the child checks
                                // again and could repeat every error.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the kind is absent, so callers check ContainsKind
        /// first.
        /// </summary>
        private Dictionary<Kind, List<BroadcastVertex>> this[Kind kind]
        {
            get
            {
                return broadcastVerticesByKindAndRole[kind];
            }
        }

        /// <summary>
        /// Empties both indexes, unlike Remove, which only affects the vertex index.
        /// </summary>
        internal void Clear()
        {
            broadcastVerticesByKindAndRole.Clear();
            broadcastGuiVerticesByKindAndRole.Clear();
        }

        /// <summary>
        /// Counts only the outer keys of the vertex index: the number of distinct mode kinds
        /// registered, not vertices or starting points.
        /// </summary>
        public int KindsCount
        {
            get
            {
                return broadcastVerticesByKindAndRole.Count;
            }
        }
    }
}
