/*
 * Wraps an OnlyNode of the ForwardOnlyEdge type and exposes its forward-edge settings as typed
 * properties. New checks the node's type before wrapping it. Each property getter reads a field of
 * the node keyed by a structure entry, and each setter writes the same field, passing the rule
 * set's RoleNode. Edge climbs to the parent link node and wraps it, so these forward-only settings
 * sit under an Edge.
 */
using System;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ForwardOnlyEdge : __TypedRuleSetObject, OnlyEdge, ForwardEdge, TypedEdge
	{
		/// <summary>
		/// Holds the same node as the base Node, typed as OnlyNode for the field accessors below.
		/// </summary>
		internal readonly OnlyNode OnlyNode;

		protected ForwardOnlyEdge(
				TypedRuleSet typedRuleSet,
				OnlyNode forwardOnlyEdgeOnlyNode)
			: base(
				typedRuleSet,
				forwardOnlyEdgeOnlyNode)
		{
			OnlyNode = forwardOnlyEdgeOnlyNode;
		}

		internal static ForwardOnlyEdge New(
			TypedRuleSet typedRuleSet,
			OnlyNode forwardOnlyEdgeOnlyNode)
		{
			// A null node returns null; a node of any other type raises ArgumentException.
			if (forwardOnlyEdgeOnlyNode == null)
			{
				return null;
			}
			else if (forwardOnlyEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardOnlyEdge))
			{
				return new ForwardOnlyEdge(typedRuleSet, forwardOnlyEdgeOnlyNode);
			}
			else throw new ArgumentException("Unexpected type of OnlyNode.");
		}

		public Edge Edge
		{
			get
			{
				// The owning Edge is the parent link node, not a field of this node.
				LinkNode linkNode = OnlyNode.ParentLinkNode;
				Edge result = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, linkNode);
				return result;
			}
		}

		public bool AllowInsert
		{
			get
			{
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert];
			}
			set
			{
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert, typedRuleSet.RoleNode] = value;
			}
		}

		public bool AllowDelete
		{
			get
			{
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete];
			}
			set
			{
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete, typedRuleSet.RoleNode] = value;
			}
		}

		public Icon AlternativeGroupingNodeIcon
		{
			get
			{
				TreeNode treeNode = OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon];
				return Icon.New(typedRuleSet, treeNode);
			}
			set
			{
				// The cast fixes which equality operator the null test resolves to. A null Icon
				// clears the reference; otherwise the Icon's own Node is stored, and the getter
				// wraps it again through Icon.New.
				if ((__TypedRuleSetObject)value == null)
				{
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = null;
				}
				else
				{
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		public string AlternativeGroupingNodeLabel
		{
			get
			{
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel];
			}
			set
			{
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel, typedRuleSet.RoleNode] = value;
			}
		}

		public string AlternativeGroupingNodeToolTip
		{
			get
			{
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip];
			}
			set
			{
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip, typedRuleSet.RoleNode] = value;
			}
		}

		public string FilteringCondition
		{
			get
			{
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition];
			}
			set
			{
				OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition, typedRuleSet.RoleNode] = value;
			}
		}
	}
}
