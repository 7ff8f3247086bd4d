/*
 * Wraps an only-node of the way-builder type and gives access to the vertex that owns it, its
 * parameter kind, its next-vertex path suffix text and a click action that builds a new way. Each
 * member reads or writes the wrapped node directly through the rule set's structure keys, with the
 * role node added on writes and clicks.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using Norrizo.Ralvivia.WritableNodeSet;

	public class WayBuilder: __TypedRuleSetObject
	{
		public OnlyNode OnlyNode
		{
			get
			{
					return (OnlyNode)Node;
			}
		}
		protected WayBuilder
		(
			TypedRuleSet typedRuleSet,
			OnlyNode wayBuilderOnlyNode
		)
			:
			base
			(
				typedRuleSet,
				wayBuilderOnlyNode
			)
		{
		}
		/// <summary>
		/// A null node gives null, and a node failing the way-builder type check throws
		/// ArgumentException.
		/// </summary>
		internal static WayBuilder New(TypedRuleSet typedRuleSet, OnlyNode wayBuilderOnlyNode)
		{
			if (wayBuilderOnlyNode == null)
			{
				return null;
			}
			if (wayBuilderOnlyNode.Is(typedRuleSet.Structure.WayBuilder))
			{
				return new WayBuilder
				(
					typedRuleSet,
					wayBuilderOnlyNode
				);
			}
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}
		public WayVertex WayVertex
		{
			get
			{
				TreeNode parentTreeNode = this.OnlyNode.ParentTreeNode;
				// The parent is wrapped by the interface manager and then cast. The explicit cast
				// throws InvalidCastException if the returned vertex is not a WayVertex, while a
				// null passes through as null.
				Vertex vertex = _InterfaceManager.VertexNew(this.typedRuleSet, parentTreeNode);
				return (WayVertex)vertex;
			}
		}
		public Kind ParameterKind
		{
			get
			{
				TreeNode kindTreeNode = this.OnlyNode[typedRuleSet.Structure.WayBuilder__ParameterKind];
				// The stored link is turned into a typed kind by the interface manager rather than
				// by a fixed factory.
				return _InterfaceManager.KindNew(this.typedRuleSet, kindTreeNode);
			}
			set 
			{
				// A null value clears the parameter kind; otherwise the kind's node is stored.
				if (value == null)
				{
					this.OnlyNode[typedRuleSet.Structure.WayBuilder__ParameterKind, typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.OnlyNode[typedRuleSet.Structure.WayBuilder__ParameterKind, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		public string NextVertexPathSuffix
		{
			get
			{
				return this.OnlyNode[typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix];
			}
			set 
			{
				this.OnlyNode[typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix, typedRuleSet.RoleNode] = value;
			}
		}
		public void BuildANewWayClick(params String[] parameters)
		{
			// All the given strings go to the click as one array, together with the role node; a
			// call with no arguments sends an empty array.
			this.OnlyNode.Click(typedRuleSet.Structure.WayBuilder__BuildANewWay, parameters, typedRuleSet.RoleNode);
		}
	}
}
