/*
 * Builds a graph of VtvVertex objects from the rule set's way vertices, starting from the start
 * vertex that WayProcessor finds. populateNextVertices goes depth-first along next edges, keeps
 * only WayVertex targets, groups them by kind and creates one VtvVertex for each group whose first
 * way vertex is not yet in vertexByRsVertex. After exploration, the constructor runs four steps on
 * every vertex in the dictionary: connecting previous vertices, computing constrained previous
 * kinds, computing the name space and adding grid columns.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;

namespace Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer
{
    #region Description
    /*
      - compute links
      - process hierarchy
        - VtvWay and VtvVertex creation
      - compute condition explorationOrder
      - add columns to grids
      - compute next and previous vertices network
      - compute nameSpace for kind automatic fill
    */
    #endregion

    public class VtvWayExplorer
    {
        #region Methodes
        public VtvWayExplorer(TypedRuleSet.TypedRuleSet typedRuleSet, ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            this.typedRuleSet = typedRuleSet;
            this.errorBehavior = errorBehavior;
            // The dictionary must exist before any VtvVertex is built, since populateNextVertices
            // reads it.
            vertexByRsVertex = new Dictionary<WayVertex, VtvVertex>();

            WayVertex startVertex = WayProcessor.FindStartVertex(typedRuleSet);
            List<WayVertex> rsWayVertices = new List<WayVertex>();
            // VtvVertex takes a group of way vertices of one kind, so the start vertex is wrapped
            // in a one-element list.
            rsWayVertices.Add(startVertex);
            this.startVertex = new VtvVertex(startVertex.Kind, rsWayVertices, this, transaction);

            // The steps below run only after exploration has finished, so each step sees every
            // vertex.
            populateNextVertices(this.StartVertex, transaction);

            // Each vertex runs all four steps before the next vertex starts, so one vertex's
            // columns may be added before another vertex has connected its previous vertices.
            foreach (VtvVertex vertex in vertexByRsVertex.Values)
            {
                vertex.ConnectPreviousVertices(transaction);
                vertex.ComputeConstrainedPreviousKindsByEdge(transaction);
                vertex.ComputeNameSpace();
                vertex.AddColumns(transaction);
            }
        }
        
        private void populateNextVertices(VtvVertex currentVertex, BaseTransaction transaction)
        {
            // Created once per call, outside the loop, so the groups accumulate over all way
            // vertices of currentVertex, and later iterations see the earlier ones again.
            RsWayVerticesByKind rsVerticesByKind = new RsWayVerticesByKind(this);

            foreach (WayVertex wayVertex in currentVertex.RsWayVertices)
            {
                foreach (Vertex nextVertex in wayVertex.NextEdges.NextVertices)
                {
                    // Next vertices that are not WayVertex instances are skipped.
                    if (nextVertex is WayVertex)
                    {
                        rsVerticesByKind.AddRsWayVertex((WayVertex)nextVertex);
                    }
                }
                
                // Add vertices
                foreach (Kind kind in rsVerticesByKind.CoreKinds)
                {
                    // Only the group's first way vertex is checked, and when it is already mapped
                    // the whole group is skipped.
                    if (!vertexByRsVertex.ContainsKey(rsVerticesByKind[kind][0]))
                    {
                        // The vertex registers itself with the explorer, then its own next
                        // vertices are explored.
                        VtvVertex nextVertex = new VtvVertex(kind, rsVerticesByKind[kind], this, transaction);
                        // Recursion depth grows with the length of the longest unexplored path
                        // from the start vertex.
                        populateNextVertices(nextVertex, transaction);
                    }
                }
            }
        }
        #endregion

        #region Properties
        public VtvVertex StartVertex
        {
            get
            {
                return startVertex;
            }
        }
        /// <summary>
        /// Exposes the errorBehavior passed to the constructor.
        /// </summary>
        internal ErrorBehavior ControlType
        {
            get
            {
                return errorBehavior;
            }
        }
        public TypedRuleSet.TypedRuleSet TypedRuleSet
        {
            get
            {
                return typedRuleSet;
            }
        }
        public NodeSet NodeSet
        {
            get
            {
                return this.TypedRuleSet.WritableNodeSet.NodeSet;
            }
        }
        internal Dictionary<WayVertex, VtvVertex> VertexByRsVertex
        {
            get
            {
                return vertexByRsVertex;
            }
        }
        /// <summary>
        /// Enumerates the dictionary's values, in the dictionary's order.
        /// </summary>
        public IEnumerable<VtvVertex> Vertices
        {
            get
            {
                return VertexByRsVertex.Values;
            }
        }

        #endregion

        #region Fields
        private readonly VtvVertex startVertex;
        private readonly ErrorBehavior errorBehavior;
        private readonly TypedRuleSet.TypedRuleSet typedRuleSet;
        private readonly Dictionary<WayVertex, VtvVertex> vertexByRsVertex;
        #endregion
    }
}
