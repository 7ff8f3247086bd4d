/*
 * Wraps a LinkNode of the PlugInRoleKind structure type that joins a plug-in with a kind. Both
 * ends are exposed as read-only typed properties taken from the link's key nodes.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class PlugInRoleKind: __TypedRuleSetObject
	{
		#region Constructors
		
		protected PlugInRoleKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode plugInRoleKindLinkNode)
		: base(typedRuleSet, plugInRoleKindLinkNode) {}
		
		/// <summary>
		/// A null node returns null; a link node of another structure type throws
		/// ArgumentException.
		/// </summary>
		internal new static PlugInRoleKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode plugInRoleKindLinkNode) {
			if (plugInRoleKindLinkNode == null) {
				return null;
			} else if (plugInRoleKindLinkNode.Is(typedRuleSet.Structure.PlugInRoleKind)) {
				return new PlugInRoleKind(typedRuleSet, plugInRoleKindLinkNode);
			} else {
				throw new System.ArgumentException("Unexpected type of LinkNode.");
			}
		}
		
		#endregion Constructors
		#region Wrappers (0)
		
		#region LinkNode
		
		/// <summary>
		/// Casts the base Node back to the LinkNode that New accepted.
		/// </summary>
		public WritableNodeSet.LinkNode LinkNode {
			get {
				return (WritableNodeSet.LinkNode)Node;
			}
		}
		
		#endregion LinkNode
		
		#endregion Wrappers
		#region Properties (2)
		
		#region PlugIn
		public PlugIn PlugIn {
			get {
				WritableNodeSet.TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.PlugInRoleKind__PlugIn);
				PlugIn result = PlugIn.New(typedRuleSet, TreeNode);
				return result;
			}
		}
		#endregion PlugIn
		#region Kind
		/// <summary>
		/// The key node is converted through _InterfaceManager.KindNew instead of a New method on
		/// Kind, whereas PlugIn above uses PlugIn.New directly.
		/// </summary>
		public Kind Kind {
			get {
				WritableNodeSet.TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.PlugInRoleKind__Kind);
				Kind result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return result;
			}
		}
		#endregion Kind
		#endregion Properties
	}
}
