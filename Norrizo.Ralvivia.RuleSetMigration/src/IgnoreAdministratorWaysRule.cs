/*
 * Picks out the nodes to skip during migration by finding the Administrator way that starts at the
 * start vertex. Among the vertex children of the Administrator base string node, it takes the
 * first one with a Next edge whose Previous parent is the node from getStartVertex. It then passes
 * that vertex to getVerticesAndEdges, which fills the result list.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

using System.Collections.Generic;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    [System.Serializable]
    public class IgnoreAdministratorWaysRule : IgnoreNodesRule
    {
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> toBeIgnored = new List<Node>();

            TreeKind vertexKind = (TreeKind)nodeSet.FindKind("Vertex", sourceTransaction);
            LinkKind edgeKind = (LinkKind)nodeSet.FindKind("Edge", sourceTransaction);
			
			Node aStartVertex = getStartVertex(nodeSet, sourceTransaction);
            Node aBaseStringNode = nodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"Administrator\")", sourceTransaction);
			
			Node startVertex = null;
			
			foreach (TreeNode aWayNode in aBaseStringNode.Children(vertexKind.GetParentRelation(sourceTransaction), sourceTransaction))
            {
                foreach (LinkNode edge in aWayNode.Children(edgeKind.KeyKinds[vertexKind, "Next", sourceTransaction], sourceTransaction))
                {
                    // The Previous key's rank, minus one, indexes the edge's parent list. The
                    // object casts make this a reference identity check rather than any overloaded
                    // equality.
                    if ((object)edge.GetParents(sourceTransaction)[edgeKind.KeyKinds[vertexKind, "Previous", sourceTransaction].GetRank(sourceTransaction) - 1] == (object)aStartVertex)
                    {
                        startVertex = aWayNode;
                        break;
                    }
                }

				// The first matching vertex wins, so the outer loop stops as soon as the inner
				// loop finds one.
				if (startVertex != null)
					break;
            }

			// With no way linked to the start vertex, nothing is ignored.
			if (startVertex == null)
                return toBeIgnored;

            getVerticesAndEdges(nodeSet, startVertex, toBeIgnored, sourceTransaction);

            return toBeIgnored;
        }

		public override string ToString()
        {
            return "[IGNORE] Ignore Administrator Ways";
        }
		
		public override object Clone()
		{
			return new IgnoreAdministratorWaysRule();
		}
	}
}
