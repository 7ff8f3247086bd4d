/*
 * Rules that choose source nodes to leave out of a migration, each returning them from
 * GetNodesToIgnore as a new list read through the source transaction. One rule returns every node
 * of a kind named by its code. The other two take the start vertex from getStartVertex, find under
 * a fixed root the first Vertex reached from it by an Edge, and let getVerticesAndEdges add nodes
 * to the list from there.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{

    #region IgnoreOneKindNodesRule

    [Serializable]
    public class IgnoreOneKindNodesRule : IgnoreNodesRule
    {
        #region KindCode

        /// <summary>
        /// This field is public and writable, so it can be set after construction; GetNodesToIgnore
        /// reads it each time it is called.
        /// </summary>
        public string KindCode;

        #endregion

        #region Constructeurs

        public IgnoreOneKindNodesRule()
            : this("")
        {
        }

        public IgnoreOneKindNodesRule(string kindCode)
        : base()
        {
            KindCode = kindCode;
        }

        #endregion

        #region RuleSetMigration

        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> ret = new List<Node>();

			// The kind found by this code is cast to TreeKind, so the code has to name a tree
			// kind. Every node of that kind goes into the list.
			TreeKind kind = (TreeKind)nodeSet.FindKind(KindCode, sourceTransaction);
            ret.AddRange(kind.GetAllNodes(sourceTransaction));


            return ret;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            return "[IGNORE] Ignore kind '" + KindCode + "' node(s)";
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            // Copies KindCode, the rule's only own field.
            return new IgnoreOneKindNodesRule(KindCode);
        }

        #endregion
    }

    #endregion

    #region IgnoreSupervisorWaysRule

    [Serializable]
    public class IgnoreSupervisorWaysRule : IgnoreNodesRule
    {
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> ret = new List<Node>();

			TreeKind tk = (TreeKind)nodeSet.FindKind("Vertex", sourceTransaction);
			LinkKind lk = (LinkKind)nodeSet.FindKind("Edge", sourceTransaction);

            // The result depends on this start vertex; the loops below look for the vertex that
            // follows it.
            Node startVertex = getStartVertex(nodeSet, sourceTransaction);
            Node rootNode = nodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"DataSupervisor\")", sourceTransaction);
            Node firstVertexWithSameStartPoint = null;
			
			// Each Vertex child of the DataSupervisor root is checked through its Edge children
			// under the Next key kind. For each edge, the parent at position rank−1 of the
			// Previous key kind is compared with the start vertex (ranks count from 1, the parent
			// list from 0). Example: a Previous key of rank 1 reads index 0.
			foreach (TreeNode step in rootNode.Children(tk.GetParentRelation(sourceTransaction), sourceTransaction))
			{
                foreach (LinkNode la in step.Children(lk.KeyKinds[tk, "Next", sourceTransaction], sourceTransaction))
                {
                    if (la.GetParents(sourceTransaction)[lk.KeyKinds[tk, "Previous", sourceTransaction].GetRank(sourceTransaction) - 1] == startVertex)
                    {
                        firstVertexWithSameStartPoint = step;
                        break;
                    }
                }
				// Together with the inner break, this stops at the first match, so only the first
				// qualifying vertex in child order is used.
				if (firstVertexWithSameStartPoint != null)
					break;
			}

            // No vertex under this root follows the start vertex, so nothing is ignored and an
            // empty list is returned.
            if (firstVertexWithSameStartPoint == null)
                return ret;

            // getVerticesAndEdges appends to ret in place, and the method returns that same list.
            getVerticesAndEdges(nodeSet, firstVertexWithSameStartPoint, ret, sourceTransaction);
            return ret;
        }

        public override string ToString()
        {
            return "[IGNORE] Ignore Data Supervisor Ways";
        }

        #region ICloneable Members

        public override object Clone()
        {
            return new IgnoreSupervisorWaysRule();
        }

        #endregion
    }
    #endregion

    #region IgnoreArchitectWaysRule

    [Serializable]
    public class IgnoreArchitectWaysRule : IgnoreNodesRule
    {
        /// <summary>
        /// This is the same search as IgnoreSupervisorWaysRule, but under the AppliArchitect root;
        /// the two bodies differ only in that root and in the order the two kinds are looked up.
        /// </summary>
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> ret = new List<Node>();

			LinkKind lk = (LinkKind)nodeSet.FindKind("Edge", sourceTransaction);
			TreeKind tk = (TreeKind)nodeSet.FindKind("Vertex", sourceTransaction);

            Node startVertex = getStartVertex(nodeSet, sourceTransaction);
            Node rootNode = nodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"AppliArchitect\")", sourceTransaction);
            Node firstVertexWithSameStartPoint = null;
            
			foreach (TreeNode step in rootNode.Children(tk.GetParentRelation(sourceTransaction), sourceTransaction))
			{
				foreach (LinkNode la in step.Children(lk.KeyKinds[tk, "Next", sourceTransaction], sourceTransaction))
				{
					if (la.GetParents(sourceTransaction)[lk.KeyKinds[tk, "Previous", sourceTransaction].GetRank(sourceTransaction) - 1] == startVertex)
					{
						firstVertexWithSameStartPoint = step;
						break;
					}
				}
				if (firstVertexWithSameStartPoint != null)
					break;
			}

            if (firstVertexWithSameStartPoint == null)
                return ret;

            getVerticesAndEdges(nodeSet, firstVertexWithSameStartPoint, ret, sourceTransaction);
            return ret;
        }

        public override string ToString()
        {
            return "[IGNORE] Ignore Architect Ways";
        }

        #region ICloneable Members

        public override object Clone()
        {
            return new IgnoreArchitectWaysRule();
        }

        #endregion
    }
    #endregion
}
