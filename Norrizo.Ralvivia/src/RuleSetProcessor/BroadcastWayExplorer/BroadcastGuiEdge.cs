/*
 * Models one broadcast-graph edge that ends at a GUI vertex and starts at exactly one previous
 * vertex, which is either a plain BroadcastVertex or another BroadcastGuiVertex. Each edge pairs
 * the rule-set Edge it follows with a FilteredRelation built by one of the two constructors. Its
 * direction and its insert and delete permissions are derived from that Edge.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer
{
    public class BroadcastGuiEdge
    {
        private BroadcastVertex previousVertex;
        private BroadcastGuiVertex previousGuiVertex;
        private BroadcastGuiVertex nextGuiVertex;
        private Edge rsEdge;
        private FilteredRelation filteredRelation;

        /// <summary>
        /// init guarantees that exactly one previous vertex is set, so the kind is taken from
        /// whichever one it is.
        /// </summary>
        public Data.Kind PreviousKind { get { return previousVertex != null ? previousVertex.Kind : previousGuiVertex.Kind; } }
        public BroadcastGuiVertex PreviousGuiVertex { get { return previousGuiVertex; } }
        public BroadcastVertex PreviousVertex { get { return previousVertex; } }
        public BroadcastGuiVertex NextGuiVertex { get { return nextGuiVertex; } }
        public Edge RsEdge { get { return rsEdge; } }
        public FilteredRelation FilteredRelation { get { return filteredRelation; } }
        /// <summary>
        /// Both flags are false when there is no rule-set edge, and an edge whose TypedEdge is
        /// neither type reports neither direction.
        /// </summary>
        public bool IsForward { get { return RsEdge != null && RsEdge.TypedEdge is ForwardEdge; } }
        public bool IsBackward { get { return RsEdge != null && RsEdge.TypedEdge is BackwardEdge; } }
        public bool AllowInsert { get { return BroadcastEdge.CanInsert(this.RsEdge); } }
        public bool AllowDelete { get { return BroadcastEdge.CanDelete(this.RsEdge); } }
        #region Erzeugung
        public BroadcastGuiEdge(BroadcastVertex previousVertex, BroadcastGuiVertex previousGuiVertex, BroadcastGuiVertex nextGuiVertex, Edge rsEdge, BaseTransaction transaction)
        {
            init(previousVertex, previousGuiVertex, nextGuiVertex, rsEdge);
            // Builds the relation from the rule-set edge alone; parse errors met while building it
            // are only printed.
            this.filteredRelation = WayProcessor.NewFilteredRelation(rsEdge, ErrorBehavior.JustPrint, false, transaction);
        }

        public BroadcastGuiEdge(BroadcastVertex previousVertex, BroadcastGuiVertex previousGuiVertex, BroadcastGuiVertex nextGuiVertex, Edge rsEdge, Contributor contributorRelation, BaseTransaction transaction)
        {
            // init must run first because the backward branch reads PreviousKind, which depends on
            // the fields init sets. rsEdge must be non-null here, since its ForwardEdge is read
            // next.
            init(previousVertex, previousGuiVertex, nextGuiVertex, rsEdge);
            if (this.rsEdge.ForwardEdge != null)
            {
                // Forward case: the relation runs from the contributor's parent kind to the next
                // vertex's kind as a forward heap, and the last flag is true when the edge has a
                // HugeEdge.
                this.filteredRelation = new FilteredRelation(((IKindRelation)contributorRelation).GetParentKind(transaction), this.nextGuiVertex.Kind, contributorRelation,
                EdgeType.ForwardHeap, true, rsEdge.HugeEdge != null, transaction);
            }
            else
            {
                // Backward case: the source is the previous vertex's kind instead of the
                // contributor's parent kind.
                this.filteredRelation = new FilteredRelation(this.PreviousKind, nextGuiVertex.Kind, contributorRelation,
                EdgeType.BackwardHeap, true, rsEdge.HugeEdge != null, transaction);
            }
        }

        /// <summary>
        /// Rejects both-null and both-set previous vertices with ArgumentException before any field
        /// is stored.
        /// </summary>
        private void init(BroadcastVertex previousVertex, BroadcastGuiVertex previousGuiVertex, BroadcastGuiVertex nextGuiVertex, Edge rsEdge)
        {
            if (previousGuiVertex != null && previousVertex != null)
            {
                throw new System.ArgumentException("Edge can not have both previous vertices");
            }
            if (previousGuiVertex == null && previousVertex == null)
            {
                throw new System.ArgumentException("Edge can not have no previous vertex");
            }
            this.previousGuiVertex = previousGuiVertex;
            this.previousVertex = previousVertex;
            this.nextGuiVertex = nextGuiVertex;
            this.rsEdge = rsEdge;
        }
        #endregion

        public override string ToString()
        {
            // When the previous vertex is a GUI vertex, PreviousVertex is null and the {0} slot
            // renders as empty text.
            return string.Format("{0} -> {1} (Gui)", this.PreviousVertex, this.NextGuiVertex);
        }
    }
}
