/*
 * Groups copied nodes by the base kind of their kind, keeping for each node the GUI vertex it was
 * copied with.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;


namespace ExternalFunctions {
    /// <summary>
    /// This tree caracterizes a copied subtree
    /// </summary>
    public class NodesCopyList {
        /// <summary>
        /// Outer key is node.Kind.BaseKind, not the node's own kind, so nodes of derived kinds
        /// share one group.
        /// </summary>
        public OrderedDictionary<Kind, Dictionary<Node, GuiVertex>> NodesByKind;

        public NodesCopyList(Dictionary<Node, GuiVertex> nodesList)
            : this() {
            Add(nodesList);
        }

        public NodesCopyList() {
            NodesByKind = new OrderedDictionary<Kind, Dictionary<Node, GuiVertex>>();
        }

        public void Add(Dictionary<Node, GuiVertex> nodesList) {
            foreach (Node node in nodesList.Keys) {
                Add(node, nodesList[node]);
            }
        }

        public void AddSafe(Dictionary<Node, GuiVertex> nodesList) {
            foreach (Node node in nodesList.Keys) {
                // Skips a node already stored under its base kind, so repeated or overlapping
                // batches can be merged.
                if (!(NodesByKind.ContainsKey(node.Kind.BaseKind) && NodesByKind[node.Kind.BaseKind].ContainsKey(node))) {
                    Add(node, nodesList[node]);
                }
            }
        }

        public void Add(Node node, GuiVertex vertex) {
            if (!NodesByKind.ContainsKey(node.Kind.BaseKind)) {
                NodesByKind.Add(node.Kind.BaseKind, new Dictionary<Node, GuiVertex>());
            }
            // Dictionary.Add throws ArgumentException if the node is already in its group; AddSafe
            // avoids this.
            NodesByKind[node.Kind.BaseKind].Add(node, vertex);
        }
    }
}
