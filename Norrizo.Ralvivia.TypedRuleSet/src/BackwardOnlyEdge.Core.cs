/*
 * Wraps an OnlyNode of the rule set's BackwardOnlyEdge kind as a typed edge object. The factory
 * returns null for a null node and rejects nodes of any other kind. Edge reaches the owning edge
 * through the node's parent link.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// BackwardOnlyEdge of problem.
    /// </summary>
    public class BackwardOnlyEdge : __TypedRuleSetObject, OnlyEdge, BackwardEdge, TypedEdge
    {
        #region Constructor and factories
        /// <summary>OnlyNode.</summary>
        internal readonly OnlyNode OnlyNode;

        /// <summary>Pseudo-constructor.</summary>
        protected BackwardOnlyEdge(TypedRuleSet typedRuleSet, OnlyNode backwardOnlyEdgeOnlyNode)
            : base(typedRuleSet, (Node)backwardOnlyEdgeOnlyNode)
        {
            // Keeps the node as an OnlyNode so members such as Edge can read ParentLinkNode
            // without casting the base Node.
            OnlyNode = backwardOnlyEdgeOnlyNode;
        }

        /// <summary>Factory.</summary>
        internal static new BackwardOnlyEdge New(TypedRuleSet typedRuleSet, OnlyNode backwardOnlyEdgeOnlyNode)
        {
            if ((Node)backwardOnlyEdgeOnlyNode == null)
            {
                return null;
            }
            else if (((Node)backwardOnlyEdgeOnlyNode).Is(typedRuleSet.Structure.BackwardOnlyEdge))
            {
                // Only a node that passes the BackwardOnlyEdge kind test gets wrapped. Any other
                // kind throws.
                return new BackwardOnlyEdge(typedRuleSet, backwardOnlyEdgeOnlyNode);
            }
            else throw new System.ArgumentException("Unexpected type of OnlyNode.");
        }
        #endregion Constructor and factories

        #region Edge association
        /// <summary>Delegates to parent.</summary>
        public Edge Edge
        {
            get
            {
                // Resolved on every access from the current parent link node, then wrapped by
                // Edge.New.
                var parentLinkNode = OnlyNode.ParentLinkNode;
                var result = Edge.New(typedRuleSet, parentLinkNode);
                return result;
            }
        }
        #endregion Edge association
    }
}
