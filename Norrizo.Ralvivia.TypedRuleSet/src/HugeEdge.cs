using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using HugeEdgeOnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// This HugeEdge class contains all information about HugeEdge.
    /// An HugeEdge is associated with a TreeNode from the WritableNodeSet.
    /// </summary>
    public class HugeEdge : __TypedRuleSetObject
    {
        /// <summary>
        ///Storage instance reference.
        /// </summary>
        public HugeEdgeOnlyNode OnlyNode
        {
            get
            {
                // The cast relies on New, which only builds a HugeEdge from an OnlyNode.
                return (HugeEdgeOnlyNode)Node;
            }
        }

        // Slave Constructor
        /// <summary>
        /// The constructor which creates a HugeEdge instance associated with a TreeNode from the hugeEdge WritableNode set.
        /// Connect the fields of the HugeEdge.
        /// </summary>
        /// <param name="typedRuleSet">
        /// The TypedRuleSet in which the HugeEdge is defined.
        /// </param>
        /// <param name="hugeEdgeOnlyNode">
        /// The TreeNode in the hugeEdge WritableNode set.
        /// </param>
        protected HugeEdge(TypedRuleSet typedRuleSet, HugeEdgeOnlyNode hugeEdgeOnlyNode)
            : base(typedRuleSet, hugeEdgeOnlyNode)
        {
        }

        // Slave NotifyNew
        internal static HugeEdge New(TypedRuleSet typedRuleSet, HugeEdgeOnlyNode hugeEdgeOnlyNode)
        {
            // A missing node gives null so callers can test for absence.
            if (hugeEdgeOnlyNode == null) return null;
            // Nodes of any other kind are refused with an exception.
            if (hugeEdgeOnlyNode.Is(typedRuleSet.Structure.HugeEdge))
                return new HugeEdge(typedRuleSet, hugeEdgeOnlyNode);
            throw new System.ArgumentException("Unexpected type of OnlyNode.");
        }
        // Slave Our Properties
        // Slave Playing Role
        // Slave Playing Oneormany

        // Explicit

        // Playing to One (Explicit DefinePlayingOneormany)
        /// <summary>
        /// The TreeState corresponding to the HugeEdge.Edge PlayingOneormany relation in which a HugeEdge plays the "hugeEdge" role.
        /// With this property you may navigate the TreeState and get the linked Edge instance by the TreeStates (Validate) function.
        /// Set property :
        /// If the value is not null, then the state is added to the treestate : state.AddObject(null,value.AsInstance());
        /// Else the state is removed from the treestate : state.RemoveObject();
        /// </summary>
        public Edge Edge
        {
            get
            {
                // The owning edge is the parent link node, so a HugeEdge always resolves through
                // its parent and cannot be reassigned here.
                LinkNode _parentLinkNode = OnlyNode.ParentLinkNode;
                Edge _edge = Edge.New(typedRuleSet, _parentLinkNode);
                return _edge;
            }
            // Set property is not generated because, PlayingOneormany relation 'edge' is Non-Updatable.
        }
        // Playing in a exactlyOne relation
        // Playing in a Partition
        // Playing in a ExactlyOneSubset
        // Slave Extra Methods
        // Extra
        // Slave Role Players
        // Slave Is-A
        // No compartment for this kind
        // OnlyNodeBound Kind
        // OnlyNode Kind
        // Edge Role
        // Slave Detach / Delete
    }
}
