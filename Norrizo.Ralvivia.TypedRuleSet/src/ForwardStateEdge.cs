/*
 * Wraps an OnlyNode of the ForwardStateEdge type. Like the heap-edge wrapper, it exposes the
 * ForwardEdge__ settings and reaches its owning Edge through the parent link node. It also adds a
 * data-grid auto-filter flag and a reference to a State held in the StateEdge__State field. Reads
 * pass only the field descriptor, and writes also pass typedRuleSet.RoleNode.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ForwardStateEdge : __TypedRuleSetObject, StateEdge, ForwardEdge, TypedEdge
	{
		/// <summary>
		/// This is the same node passed to the base constructor, typed as OnlyNode so the indexers
		/// below need no cast.
		/// </summary>
		readonly internal WritableNodeSet.OnlyNode OnlyNode;

#region ForwardStateEdge fake interface
		protected ForwardStateEdge(TypedRuleSet typedRuleSet, WritableNodeSet.OnlyNode forwardStateEdgeOnlyNode)
			: base(typedRuleSet, forwardStateEdgeOnlyNode)
		{
			this.OnlyNode = forwardStateEdgeOnlyNode;
		}

		internal static ForwardStateEdge New(TypedRuleSet typedRuleSet, WritableNodeSet.OnlyNode forwardStateEdgeOnlyNode)
		{
			// A null node returns null. A node of a different type falls through to the
			// ArgumentException.
			if (forwardStateEdgeOnlyNode == null) {
				return null;
			}
			else if (forwardStateEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardStateEdge)) {
				return new ForwardStateEdge(typedRuleSet, forwardStateEdgeOnlyNode);
			}
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}

		public bool DataGridShowAutoFilterRow {
			get {
				// The flag lives in its own ForwardStateEdge__ field, not in the ForwardEdge__
				// fields shared with heap edges.
				return OnlyNode[typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow, typedRuleSet.RoleNode] = value;
			}
		}

		public State State {
			get {
				// The State is stored as a reference to its TreeNode and re-wrapped through
				// State.New on every read.
				TreeNode stateTreeNode = OnlyNode[typedRuleSet.Structure.StateEdge__State];
				return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, stateTreeNode);
			}
			set {
				// A null State clears the field. Otherwise the state's own node is stored, which
				// avoids reading value.Node on null.
				if (value == null) {
					OnlyNode[typedRuleSet.Structure.StateEdge__State, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[typedRuleSet.Structure.StateEdge__State, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
#endregion
		// From ForwardEdge
		public Edge Edge{
			get {
				// The Edge is taken from the parent link node, so it reflects wherever this
				// OnlyNode currently sits.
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
				// The stored TreeNode is handed to Icon.New to rebuild the typed icon.
				TreeNode iconTreeNode = OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon];
				return Icon.New(typedRuleSet, iconTreeNode);
			}
			set {
				// This has the same null handling as the State setter: null clears the field, and
				// anything else stores value.Node.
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
