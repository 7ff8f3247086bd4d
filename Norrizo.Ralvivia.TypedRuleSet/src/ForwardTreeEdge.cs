/*
 * Wraps one OnlyNode of the writable node set as a typed forward tree edge and exposes the node's
 * stored attributes as typed properties. Objects are built through New, which checks the node's
 * type against the rule set's structure before wrapping it. Each getter reads the node's indexer
 * with a key from typedRuleSet.Structure. Each setter writes through the two-key indexer, which
 * also passes typedRuleSet.RoleNode. Attributes keyed ForwardTreeEdge__ and ForwardEdge__ both
 * live on this same node, so one object serves the TreeEdge, ForwardEdge and TypedEdge interfaces
 * it declares.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class ForwardTreeEdge: __TypedRuleSetObject, TreeEdge, ForwardEdge, TypedEdge
	{
		#region Opaque data (0)
		
		/// <summary>
		/// Typed handle to the same node passed to the base constructor, kept so the properties can
		/// use the OnlyNode indexers without casting.
		/// </summary>
		internal readonly Norrizo.Ralvivia.WritableNodeSet.OnlyNode OnlyNode;
		
		#endregion Opaque data
		#region Constructors
		
		protected ForwardTreeEdge(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode forwardTreeEdgeOnlyNode)
		: base(typedRuleSet, forwardTreeEdgeOnlyNode) {
			this.OnlyNode = forwardTreeEdgeOnlyNode;
		}
		
		/// <summary>
		/// A null node returns null, so optional references pass through. A node that is not of the
		/// ForwardTreeEdge structure type raises ArgumentException instead of being wrapped under
		/// the wrong type.
		/// </summary>
		internal new static ForwardTreeEdge New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode forwardTreeEdgeOnlyNode) {
			if (forwardTreeEdgeOnlyNode == null) {
				return null;
			} else if (forwardTreeEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardTreeEdge)) {
				return new ForwardTreeEdge(typedRuleSet, forwardTreeEdgeOnlyNode);
			} else {
				throw new System.ArgumentException("Unexpected type of OnlyNode.");
			}
		}
		
		#endregion Constructors
		#region Properties (6)
		
		#region DataGridShowAutoFilterRow
		public bool DataGridShowAutoFilterRow {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion DataGridShowAutoFilterRow
		#region Edge
		/// <summary>
		/// Read-only: the edge is the parent link node of this OnlyNode, converted by Edge.New.
		/// </summary>
		public Edge Edge {
			get {
				WritableNodeSet.LinkNode LinkNode = OnlyNode.ParentLinkNode;
				Edge result = Edge.New(typedRuleSet, LinkNode);
				return result;
			}
		}
		#endregion Edge
		#region AllowInsert
		public bool AllowInsert {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion AllowInsert
		#region AllowDelete
		public bool AllowDelete {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion AllowDelete
		#region AlternativeGroupingNodeIcon
		public Icon AlternativeGroupingNodeIcon {
			get {
				WritableNodeSet.TreeNode TreeNode = OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon];
				return Icon.New(typedRuleSet, TreeNode);
			}
			// A null value is stored as null, which clears the reference; otherwise the icon's
			// underlying Node is stored, not the wrapper itself.
			set {
				if (value == null) {
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		#endregion AlternativeGroupingNodeIcon
		#region AlternativeGroupingNodeLabel
		public string AlternativeGroupingNodeLabel {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion AlternativeGroupingNodeLabel
		#region AlternativeGroupingNodeToolTip
		public string AlternativeGroupingNodeToolTip {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion AlternativeGroupingNodeToolTip
		#region FilteringCondition
		public string FilteringCondition {
			get {
				return OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition];
			}
			set {
				OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion FilteringCondition
		#endregion Properties
	}
}
