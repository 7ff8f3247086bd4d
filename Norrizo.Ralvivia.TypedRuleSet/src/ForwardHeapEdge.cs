/*
 * Wraps an OnlyNode of the ForwardHeapEdge type and exposes the forward-edge settings stored on
 * it: insert and delete permissions, the alternative grouping icon, label and tooltip, and a
 * filtering condition. Each property reads a ForwardEdge__ field with the field alone and writes
 * it together with typedRuleSet.RoleNode. The Edge this object belongs to is reached by going up
 * to the parent link node.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ForwardHeapEdge : __TypedRuleSetObject, HeapEdge, ForwardEdge, TypedEdge
	{
		/// <summary>
		/// This is the same node handed to the base constructor, kept with its OnlyNode type so the
		/// accessors can use it without casting Node.
		/// </summary>
		readonly internal WritableNodeSet.OnlyNode OnlyNode;

#region ForwardHeapEdge fake interface
		protected ForwardHeapEdge(TypedRuleSet typedRuleSet, WritableNodeSet.OnlyNode forwardHeapEdgeOnlyNode)
			: base(typedRuleSet, forwardHeapEdgeOnlyNode)
		{
			this.OnlyNode = forwardHeapEdgeOnlyNode;
		}

		internal static ForwardHeapEdge New(TypedRuleSet typedRuleSet, WritableNodeSet.OnlyNode forwardHeapEdgeOnlyNode)
		{
			// A null node gives null. A node of any type other than ForwardHeapEdge raises
			// ArgumentException at the end of the method.
			if (forwardHeapEdgeOnlyNode == null) {
				return null;
			}
			else if (forwardHeapEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardHeapEdge)) {
				return new ForwardHeapEdge(typedRuleSet, forwardHeapEdgeOnlyNode);
			}
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}
#endregion
		// From ForwardEdge
		public Edge Edge{
			get {
				// The owning edge is the link node this OnlyNode hangs under, and it is wrapped
				// anew on each read.
				LinkNode linkNode = OnlyNode.ParentLinkNode;
				Edge edge = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, linkNode);
				return edge;
			}
		}

		public bool AllowInsert {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Definition of the AllowDelete property
		/// </summary>
		public bool AllowDelete {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Alternative grouping Icon
		/// </summary>
		public Icon AlternativeGroupingNodeIcon {
			get {
				// The field stores a TreeNode, which Icon.New turns back into a typed Icon.
				TreeNode iconTreeNode = OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon];
				return Icon.New(typedRuleSet, iconTreeNode);
			}
			set {
				// A null Icon is written as null directly, because value.Node cannot be read from
				// null. Otherwise the icon's node is stored as the field value.
				if (value == null) {
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		/// <summary>
		/// Alternative grouping Label
		/// </summary>
		public string AlternativeGroupingNodeLabel {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Alternative grouping ToolTip
		/// </summary>
		public string AlternativeGroupingNodeToolTip {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip, typedRuleSet.RoleNode] = value;
			}
		}
		public string FilteringCondition {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition, typedRuleSet.RoleNode] = value;
			}
		}
	}
}
