/*
 * Wraps a link node of the LinkBetweenAccessAndRole type, which ties an Access (a TreeNode key) to
 * a Role (a HeapNode key). Both keys are read-only. The one editable field, Logged, is written
 * together with typedRuleSet.RoleNode.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class LinkBetweenAccessAndRole : __TypedRuleSetObject
	{
		public LinkNode LinkNode {
			get {
				// The cast holds because New only wraps LinkNode instances.
				return (LinkNode)Node;
			}
		}

#region LinkBetweenAccessAndRole interface
		protected LinkBetweenAccessAndRole(TypedRuleSet typedRuleSet, LinkNode linkBetweenAccessAndRoleLinkNode)
			: base(typedRuleSet, linkBetweenAccessAndRoleLinkNode)
		{
		}
		
		internal static LinkBetweenAccessAndRole New(TypedRuleSet typedRuleSet, LinkNode linkBetweenAccessAndRoleLinkNode)
		{
			// A null link gives null, and a link of any other type raises ArgumentException.
			if (linkBetweenAccessAndRoleLinkNode == null) {
				return null;
			}
			else if (linkBetweenAccessAndRoleLinkNode.Is(typedRuleSet.Structure.LinkBetweenAccessAndRole)) {
				return new LinkBetweenAccessAndRole(typedRuleSet, linkBetweenAccessAndRoleLinkNode);
			}

			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public Access Access {
			get {
				TreeNode accessTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenAccessAndRole__Access);
				return Norrizo.Ralvivia.TypedRuleSet.Access.New(typedRuleSet, accessTreeNode);
			}
		}
		public Role Role {
			get {
				// The Role key is a HeapNode, while the Access key is a TreeNode.
				HeapNode roleHeapNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenAccessAndRole__Role);
				return Norrizo.Ralvivia.TypedRuleSet.Role.New(typedRuleSet, roleHeapNode);
			}
		}
		public bool Logged {
			get {
				return Node[typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged];
			}
			set {
				// Writes pass typedRuleSet.RoleNode, and reads pass only the field descriptor.
				Node[typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged, typedRuleSet.RoleNode] = value;
			}
		}
#endregion
	}
}
