/*
 * Wraps a link node of the KeyKindConstraint type. Its two key nodes, a ModeLinkKind and a
 * KeyKind, are exposed read-only. One settable field, KeyParentKind, refers to a Kind and is
 * written together with typedRuleSet.RoleNode.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class KeyKindConstraint : __TypedRuleSetObject
	{
		public LinkNode LinkNode {
			get {
				// The cast holds because New only constructs this class from a LinkNode.
				return (LinkNode)Node;
			}
		}

		#region KeyKindConstraint interface
		protected KeyKindConstraint(TypedRuleSet typedRuleSet, LinkNode keyKindConstraintLinkNode)
			: base(typedRuleSet, keyKindConstraintLinkNode)
		{
		}

		internal static KeyKindConstraint New(TypedRuleSet typedRuleSet, LinkNode keyKindConstraintLinkNode)
		{
			// A null link gives null, and a link of any other type raises ArgumentException.
			if (keyKindConstraintLinkNode == null) {
				return null;
			} else if (keyKindConstraintLinkNode.Is(typedRuleSet.Structure.KeyKindConstraint)) {
				return new KeyKindConstraint(typedRuleSet, keyKindConstraintLinkNode);
			}

			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public ModeLinkKind ModeLinkKind {
			get {
				// Key nodes are read through LinkNode.KeyNode, and no setter is offered for them.
				TreeNode modeLinkKindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyKindConstraint__ModeLinkKind);
				return Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(typedRuleSet, modeLinkKindTreeNode);
			}
		}
		public KeyKind KeyKind {
			get {
				TreeNode keyKindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyKindConstraint__KeyKind);
				return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, keyKindTreeNode);
			}
		}
		public Kind KeyParentKind {
			get {
				TreeNode keyParentKindTreeNode = Node[typedRuleSet.Structure.KeyKindConstraint__KeyParentKind];
				// _InterfaceManager.KindNew wraps the stored node, rather than the New method of
				// one fixed class.
				return _InterfaceManager.KindNew(typedRuleSet, keyParentKindTreeNode);
				}
			set {
				// A null Kind clears the field, and any other value stores its node.
				if (value == null) {
					Node[typedRuleSet.Structure.KeyKindConstraint__KeyParentKind, typedRuleSet.RoleNode] = null;
				} else {
					Node[typedRuleSet.Structure.KeyKindConstraint__KeyParentKind, typedRuleSet.RoleNode] = value.Node;
				} // if (value == null)
			}
		}
#endregion
	}
}
