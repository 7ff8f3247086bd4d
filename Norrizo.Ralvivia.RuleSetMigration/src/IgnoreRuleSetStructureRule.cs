using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    #region IgnoreRuleSetStructureRule

    /// <summary>
    /// The rule set's own kinds come with the empty node set of the target version, so the source
    /// classes filtered "RuleSet" (their DsetaClass heap nodes) are not migrated.
    /// </summary>
    [Serializable]
    public class IgnoreRuleSetStructureRule : IgnoreNodesRule
    {
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> ret = new List<Node>();
            foreach (HeapNode ruleSetClass in NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(nodeSet, "RuleSet", sourceTransaction))
                ret.Add(ruleSetClass);
            return ret;
        }

        public override string ToString()
        {
            return "[IGNORE] Ignore RuleSet structure";
        }

        public override object Clone()
        {
            return new IgnoreRuleSetStructureRule();
        }
    }

    #endregion

    #region IgnoreVersionAdapterWaysRule

    /// <summary>
    /// Ignores the Way of the VersionAdapter kind node: its first vertex reached from the start
    /// vertex, with the vertices and edges after it. Nothing when the node set has no such Way.
    /// </summary>
    [Serializable]
    public class IgnoreVersionAdapterWaysRule : IgnoreNodesRule
    {
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            List<Node> ret = new List<Node>();
            TreeKind tk = (TreeKind)nodeSet.FindKind("Vertex", sourceTransaction);
            LinkKind lk = (LinkKind)nodeSet.FindKind("Edge", sourceTransaction);
            Node startVertex = getStartVertex(nodeSet, sourceTransaction);
            Node rootNode = nodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"VersionAdapter\")", sourceTransaction);
            if (rootNode == null)
                return ret;

            foreach (TreeNode step in rootNode.Children(tk.GetParentRelation(sourceTransaction), sourceTransaction))
            {
                foreach (LinkNode la in step.Children(lk.KeyKinds[tk, "Next", sourceTransaction], sourceTransaction))
                {
                    if (la.GetNode(lk.KeyKinds[tk, "Previous", sourceTransaction], sourceTransaction) == startVertex)
                    {
                        getVerticesAndEdges(nodeSet, step, ret, sourceTransaction);
                        return ret;
                    }
                }
            }
            return ret;
        }

        public override string ToString()
        {
            return "[IGNORE] Ignore Version Adapter Ways";
        }

        public override object Clone()
        {
            return new IgnoreVersionAdapterWaysRule();
        }
    }

    #endregion
}
