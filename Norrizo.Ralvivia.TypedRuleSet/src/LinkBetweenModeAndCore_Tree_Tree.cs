/*
 * Wraps a link node from the writable node set as a typed view, after checking that the node has
 * the structure's LinkBetweenModeAndCore_Tree_Tree type. Each property looks up one keyed tree
 * node on the link, either under the ModeKind key or the CoreKind key. It turns that node into a
 * Kind through _InterfaceManager.KindNew and casts it to the type the property returns. Nothing is
 * cached, so every get repeats the lookup against the typed rule set supplied at creation.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A class that represents a link node of the tree.
	/// </summary>
	public class LinkBetweenModeAndCore_Tree_Tree : LinkBetweenModeAndCore
	{
		#region Initialization
		/// <summary>
		/// Protected so that instances come from New, which checks the node type first.
		/// </summary>
		protected LinkBetweenModeAndCore_Tree_Tree(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode linkBetweenModeAndCore_Tree_TreeLinkNode)
			: base(typedRuleSet, linkBetweenModeAndCore_Tree_TreeLinkNode)
		{
		}

		/// <summary>
		/// A null node gives null, so an absent link passes through without error; a node of any
		/// other type throws ArgumentException instead of producing a wrongly typed wrapper.
		/// </summary>
		internal static LinkBetweenModeAndCore_Tree_Tree New(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode linkBetweenModeAndCore_Tree_TreeLinkNode)
		{
			if (linkBetweenModeAndCore_Tree_TreeLinkNode == null)
			{
				return null;
			}
			else if (linkBetweenModeAndCore_Tree_TreeLinkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
			{
				return new LinkBetweenModeAndCore_Tree_Tree(typedRuleSet, linkBetweenModeAndCore_Tree_TreeLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion

		public ModeTreeKind ModeTreeKind
		{
			get
			{
				// ModeTreeKind, TreeKind, MonoParentKind, Kind and ModeMonoParentKind all read the
				// same ModeKind key and differ only in the cast. The stored kind must therefore be
				// of the requested type, or the cast fails at run time; a null result passes
				// through the cast as null.
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (ModeTreeKind)kind;
			}
		}

		public TreeKind TreeKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (TreeKind)kind;
			}
		}

		public MonoParentKind MonoParentKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (MonoParentKind)kind;
			}
		}

		public Kind Kind
		{
			get
			{
				// Returns the kind without a cast, which callers can use when they do not know the
				// exact kind type.
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return kind;
			}
		}

		public ModeMonoParentKind ModeMonoParentKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (ModeMonoParentKind)kind;
			}
		}

		public TreeKind CoreTreeKind
		{
			get
			{
				// The two Core properties read the CoreKind key instead of the ModeKind key, so
				// they describe the other end of the link.
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (TreeKind)kind;
			}
		}

		public MonoParentKind CoreMonoParentKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (MonoParentKind)kind;
			}
		}
	}

}
