/*
 * Wraps the link nodes that join this vertex to other vertices as typed Edge objects, in two
 * mirrored directions. The next side is reached through the Edge__PreviousVertex role and the
 * previous side through Edge__NextVertex. Each side has a single lookup by the other vertex, a
 * full listing and an insertion. Both insertions also store the caller's version string in the new
 * edge's Edge__Version field.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region Partial User Code
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.WritableNodeSet;
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.Multithreading;

    public partial class TypedRuleSet
    {
    }
    #endregion

    #region Class(es)
    public partial class OnlyWayVertex
    {
        ///////////////////////////////////
        // Kind children

        public Edge NextEdge(Vertex nextVertex)
        {
            // Finds the child link under the Edge__PreviousVertex role whose other end is
            // nextVertex's node, so the result is the edge running from this vertex to that one.
            LinkNode edgeLinkNode = this.Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
            Edge edge = Edge.New(typedRuleSet, edgeLinkNode);
            return edge;
        }

        public Edges NextEdges
        {
            get
            {
                List<Edge> resultList = new List<Edge>();
                // Each link child under this role becomes one Edge, in the order Node.Children
                // yields them; with no links the Edges collection is empty.
                foreach (LinkNode edgeLinkNode in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex))
                {
                    resultList.Add(Edge.New(typedRuleSet, edgeLinkNode));
                }

                return new Edges(this.typedRuleSet, resultList);
            }
        }

        // Insert Edge
        public Edge InsertNextEdge(Vertex nextVertex, String version)
        {
            // Creates an Edge-kind link under the Edge__PreviousVertex role pointing at nextVertex
            // and sets its version in the same call, so the edge never exists without a version
            // field.
            LinkNode edgeLinkNode = this.Node.InsertChild(typedRuleSet.Structure.Edge,
                typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node,
                new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
            return Edge.New(typedRuleSet, edgeLinkNode);
        }

        /// <summary>
        /// Mirror of NextEdge with the Edge__NextVertex role, so it returns the edge arriving from
        /// previousVertex.
        /// </summary>
        public Edge PreviousEdge(Vertex previousVertex)
        {
            LinkNode edgeLinkNode = this.Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
            Edge edge = Edge.New(typedRuleSet, edgeLinkNode);
            return edge;
        }

        public Edges PreviousEdges
        {
            get
            {
                List<Edge> resultList = new List<Edge>();
                foreach (LinkNode edgeLinkNode in Node.Children(typedRuleSet.Structure.Edge__NextVertex))
                {
                    resultList.Add(Edge.New(typedRuleSet, edgeLinkNode));
                }

                return new Edges(this.typedRuleSet, resultList);
            }
        }

        // Insert Edge
        public Edge InsertPreviousEdge(Vertex previousVertex, String version)
        {
            // Mirror of InsertNextEdge: the same Edge kind is used, but the Edge__NextVertex role
            // makes this vertex the target of the new edge.
            LinkNode edgeLinkNode = this.Node.InsertChild(typedRuleSet.Structure.Edge,
                typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node,
                new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
            return Edge.New(typedRuleSet, edgeLinkNode);
        }
    }
    #endregion

}
