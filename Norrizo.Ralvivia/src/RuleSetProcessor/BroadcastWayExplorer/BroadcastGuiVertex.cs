/*
 * Mirrors a GUI vertex of the rule set's way graph in the broadcast explorer and connects it to
 * the vertices before it. The constructor resolves the vertex kind, and the starting-point kind if
 * there is one, in the data node set. It then turns each complete previous edge into one or more
 * BroadcastGuiEdge objects. The predecessor is looked up in the explorer's maps as either a
 * BroadcastVertex or a BroadcastGuiVertex, so it must already be registered there. Each new edge
 * is added to this vertex's previous edges and to the predecessor's list of next edges, which
 * keeps both directions in step.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.TypedRuleSet;

using DataKind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;

namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer
{
    public class BroadcastGuiVertex
    {
        readonly BroadcastWayExplorer broadcastWayExplorer;
        readonly NodeSet nodeSet;
        readonly DataKind kind;
        readonly GuiVertex rsGuiVertex;

        /// <summary>
        /// Stays null when the rule set vertex has no starting-point kind.
        /// </summary>
        readonly DataKind startingPointKind;
        public BroadcastWayExplorer BroadcastWayExplorer { get { return broadcastWayExplorer; } }
        public DataKind Kind { get { return kind; } }
        public DataKind StartingPointKind { get { return startingPointKind; } }
        public GuiVertex RsVertex { get { return rsGuiVertex; } }

        /// <summary>
        /// Filled only by the constructor.
        /// </summary>
        readonly List<BroadcastGuiEdge> previousEdges = new List<BroadcastGuiEdge>();
        public ICollection<BroadcastGuiEdge> PreviousEdges { get { return previousEdges; } }

        /// <summary>
        /// Internal so that later GUI vertices can append the edges that leave this vertex.
        /// </summary>
        internal readonly List<BroadcastGuiEdge> nextEdges = new List<BroadcastGuiEdge>();
        public ICollection<BroadcastGuiEdge> NextEdges { get { return nextEdges; } }

        internal BroadcastGuiVertex(BroadcastWayExplorer broadcastWayExplorer, GuiVertex rsGuiVertex, BaseTransaction transaction)
        {
            this.broadcastWayExplorer = broadcastWayExplorer;
            nodeSet = rsGuiVertex.Node.WritableNodeSet.NodeSet;
            this.rsGuiVertex = rsGuiVertex;
            kind = nodeSet.FindKind(this.rsGuiVertex.Kind.Code, transaction);
            if (this.rsGuiVertex.StartingPointKind != null)
                startingPointKind = nodeSet.FindKind(this.rsGuiVertex.StartingPointKind.Code, transaction);

            foreach (Edge rsEdge in rsGuiVertex.PreviousEdges)
            {
                // Edges that are not complete are skipped completely, so they produce no broadcast
                // edge in either direction.
                if (WayProcessor.IsComplete(rsEdge, transaction)) // There is not complete while there is unknown value
                {
                    // For a WayVertex predecessor only previousVertex is set, and for a GuiVertex
                    // predecessor only previousGuiVertex is set; the dictionary indexers throw
                    // KeyNotFoundException if that predecessor is not yet in the explorer's maps.
                    BroadcastVertex previousVertex = (rsEdge.PreviousVertex is WayVertex) ?
                        this.broadcastWayExplorer.broadcastVertexByRsVertex[(WayVertex)rsEdge.PreviousVertex] : null;
                    BroadcastGuiVertex previousGuiVertex = (rsEdge.PreviousVertex is GuiVertex) ?
                        this.broadcastWayExplorer.broadcastGuiVertexByRsVertex[(GuiVertex)rsEdge.PreviousVertex] : null;

                    // On a forward heap edge this vertex's kind must have a HeapKind as its base
                    // kind. One edge is created for each contributor kind of that heap kind which
                    // shares a mode kind with the predecessor's kind. For example, three
                    // contributors of which two match give two edges, each carrying its own
                    // contributor relation.
                    if (rsEdge.ForwardHeapEdge != null)
                    {
                        HeapKind heapKind = (HeapKind)Kind.GetBaseKind(transaction);
                        foreach (DataKind k in heapKind.GetContributorKinds(transaction)[transaction])
                        {
                            DataKind dataKind = k;
                            // The predecessor kind is taken from whichever of previousVertex or
                            // previousGuiVertex is set.
                            if (dataKind.HasCommonModeKindWith((previousVertex != null) ? previousVertex.Kind : previousGuiVertex.Kind, transaction)) //rsEdge.PreviousVertex.Kind may be null when an not valide kind was setted manually
                            { //Para rajouter des arcs suivant le prédécesseurs (and[linkKind add(startNeighbourhood,stopNeighbourhood)],sum[linkKind])
                                BroadcastGuiEdge broadcastGuiEdge = new BroadcastGuiEdge(previousVertex, previousGuiVertex, this, rsEdge, heapKind.GetContributorRelation(dataKind, transaction), transaction);
                                previousEdges.Add(broadcastGuiEdge);
                                if (previousVertex != null)
                                    previousVertex.nextGuiEdges.Add(broadcastGuiEdge);
                                else
                                    previousGuiVertex.nextEdges.Add(broadcastGuiEdge);
                            }
                        }
                    }
                    else if (rsEdge.BackwardHeapEdge != null)
                    {
                        // On a backward heap edge the heap kind is taken from the predecessor
                        // instead, and a contributor is kept only when this vertex's kind is that
                        // contributor kind.
                        HeapKind heapKind = (HeapKind)((previousVertex != null) ? previousVertex.Kind : previousGuiVertex.Kind).GetBaseKind(transaction);
                        foreach (DataKind k in heapKind.GetContributorKinds(transaction)[transaction])
                        {
                            DataKind dataKind = k;
                            if (Kind.Is(dataKind, transaction))
                            { //Para rajouter des arcs suivant le prédécesseurs (and[linkKind add(startNeighbourhood,stopNeighbourhood)],sum[linkKind])
                                BroadcastGuiEdge broadcastGuiEdge = new BroadcastGuiEdge(previousVertex, previousGuiVertex, this, rsEdge, heapKind.GetContributorRelation(dataKind, transaction), transaction);
                                previousEdges.Add(broadcastGuiEdge);
                                if (previousVertex != null)
                                    previousVertex.nextGuiEdges.Add(broadcastGuiEdge);
                                else
                                    previousGuiVertex.nextEdges.Add(broadcastGuiEdge);
                            }
                        }
                    }
                    else
                    {
                        // An edge without a heap edge produces exactly one broadcast edge, created
                        // without a contributor relation.
                        BroadcastGuiEdge broadcastGuiEdge = new BroadcastGuiEdge(previousVertex, previousGuiVertex, this, rsEdge, transaction);
                        previousEdges.Add(broadcastGuiEdge);
                        if (previousVertex != null)
                            previousVertex.nextGuiEdges.Add(broadcastGuiEdge);
                        else
                            previousGuiVertex.nextEdges.Add(broadcastGuiEdge);
                    }
                }
            }
        }

        public override string ToString()
        {
            // Gives the rule set vertex's kind code in parentheses, followed by its path.
            return "(" + RsVertex.Kind.Code + ")" + RsVertex.Path;
        }
    }
}
