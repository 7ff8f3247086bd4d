/*
 * Wraps a graph node of the backward-state-edge type in a typed object, reading and writing its
 * linked state and reaching the edge it hangs under. New returns null for a null node and throws
 * ArgumentException for a node of any other type, so every instance wraps a matching node.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BackwardStateEdge : __TypedRuleSetObject, StateEdge, BackwardEdge, TypedEdge
	{
		internal readonly OnlyNode OnlyNode;

		protected BackwardStateEdge(TypedRuleSet typedRuleSet, OnlyNode backwardStateEdgeOnlyNode)
			: base(typedRuleSet, backwardStateEdgeOnlyNode)
		{
			OnlyNode = backwardStateEdgeOnlyNode;
		}

		internal static BackwardStateEdge New(TypedRuleSet typedRuleSet, OnlyNode backwardStateEdgeOnlyNode)
		{
			if (backwardStateEdgeOnlyNode == null)
			{
				return null;
			}
			if (backwardStateEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardStateEdge))
			{
				return new BackwardStateEdge(typedRuleSet, backwardStateEdgeOnlyNode);
			}
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}

		public State State
		{
			get
			{
				TreeNode state = OnlyNode[typedRuleSet.Structure.StateEdge__State];
				return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, state);
			}

			set
			{
				if (value == null)
				{
					// A null value clears the link instead of dereferencing value.Node.
					OnlyNode[typedRuleSet.Structure.StateEdge__State, typedRuleSet.RoleNode] = null;
				}
				else
				{
					OnlyNode[typedRuleSet.Structure.StateEdge__State, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		public Edge Edge
		{
			get
			{
				// The owning edge is the parent link node, so no lookup by role is needed.
				LinkNode backwardEdge = OnlyNode.ParentLinkNode;
				Edge edge = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, backwardEdge);
				return edge;
			}
		}
	}
}
