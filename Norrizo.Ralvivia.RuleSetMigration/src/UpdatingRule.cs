using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    #region UpdatingRule

    /// <summary>
    /// A rule of an updating rules dictionary. Rules are serialized with the dictionary, so every
    /// concrete rule has a parameterless constructor and public fields.
    /// </summary>
    [Serializable]
    public abstract class UpdatingRule : ICloneable
    {
        #region ICloneable Members

        public abstract object Clone();

        #endregion
    }

    #endregion

    #region CustomRule

    /// <summary>
    /// A rule running its own code: init before the structural migration, finalize after the nodes
    /// have been imported. Both give back the messages to report.
    /// </summary>
    [Serializable]
    public abstract class CustomRule : UpdatingRule
    {
        /// <summary>
        /// What the rule does, shown in the rule lists.
        /// </summary>
        public string Description;

        protected CustomRule()
            : this("")
        {
        }

        protected CustomRule(string description)
        {
            Description = description;
        }

        public abstract List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction);

        public abstract List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction);

        public override string ToString()
        {
            return "[CUSTOM] " + Description;
        }
    }

    #endregion

    #region IgnoreNodesRule

    /// <summary>
    /// A rule giving source nodes that are not migrated: they are deleted (with their cascade) from
    /// the source node set before the nodes are imported.
    /// </summary>
    [Serializable]
    public abstract class IgnoreNodesRule : UpdatingRule
    {
        public abstract List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction);

        /// <summary>
        /// The vertex "StartVertex" of the Role kind node, from which every Way starts.
        /// </summary>
        protected Node getStartVertex(NodeSet nodeSet, BaseTransaction transaction)
        {
            TreeKind vertexKind = (TreeKind)nodeSet.FindKind("Vertex", transaction);
            Node roleNode = nodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"Role\")", transaction);
            return roleNode.Child(vertexKind.GetParentRelation(transaction), "StartVertex", transaction);
        }

        /// <summary>
        /// Adds the vertex, the edges leaving it and, recursively, the vertices they lead to. A vertex
        /// already in the list is not walked again, so Ways looping back end.
        /// </summary>
        protected void getVerticesAndEdges(NodeSet nodeSet, Node vertex, List<Node> nodes, BaseTransaction transaction)
        {
            if (nodes.Contains(vertex))
                return;
            nodes.Add(vertex);

            TreeKind vertexKind = (TreeKind)nodeSet.FindKind("Vertex", transaction);
            LinkKind edgeKind = (LinkKind)nodeSet.FindKind("Edge", transaction);
            KeyKind nextKeyKind = edgeKind.KeyKinds[vertexKind, "Next", transaction];
            foreach (LinkNode edge in vertex.Children(edgeKind.KeyKinds[vertexKind, "Previous", transaction], transaction))
            {
                if (!nodes.Contains(edge))
                    nodes.Add(edge);
                getVerticesAndEdges(nodeSet, edge.GetNode(nextKeyKind, transaction), nodes, transaction);
            }
        }
    }

    #endregion
}
