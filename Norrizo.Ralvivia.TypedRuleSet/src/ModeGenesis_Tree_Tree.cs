/*
 * Wraps a link node as a typed view, after checking that it has the structure's
 * ModeGenesis_Tree_Tree type. The four kind properties all resolve the tree node stored under the
 * ModeMonoParentKind key through _InterfaceManager.KindNew, then cast it to their return type.
 * ApplyingOfInheritance_Tree instead follows a link key and wraps its target with that type's own
 * New. Each get repeats the lookup, so nothing is held between calls.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A class that represents a link node of the tree.
	/// </summary>
	public class ModeGenesis_Tree_Tree : ModeGenesis
	{
		#region Initialization
		/// <summary>
		/// Protected so that instances come from New, which checks the node type first.
		/// </summary>
		protected ModeGenesis_Tree_Tree(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode modeGenesis_Tree_TreeLinkNode)
			: base(typedRuleSet, modeGenesis_Tree_TreeLinkNode)
		{
		}

		/// <summary>
		/// A null node returns null; a node of the wrong type throws ArgumentException.
		/// </summary>
		internal static ModeGenesis_Tree_Tree New(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode modeGenesis_Tree_TreeLinkNode)
		{
			if (modeGenesis_Tree_TreeLinkNode == null)
			{
				return null;
			}
			else if (modeGenesis_Tree_TreeLinkNode.Is(typedRuleSet.Structure.ModeGenesis_Tree_Tree))
			{
				return new ModeGenesis_Tree_Tree(typedRuleSet, modeGenesis_Tree_TreeLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion

		public ModeTreeKind ModeTreeKind
		{
			get
			{
				// The same key backs all four kind properties, so a caller must ask for the type
				// the stored kind really has, or the cast throws.
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (ModeTreeKind)kind;
			}
		}

		public TreeKind TreeKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (TreeKind)kind;
			}
		}

		public MonoParentKind MonoParentKind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (MonoParentKind)kind;
			}
		}

		public Kind Kind
		{
			get
			{
				WritableNodeSet.TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return kind;
			}
		}

		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree
		{
			get
			{
				// If the key holds no node, the wrapping New returns null; a node of another type
				// makes it throw.
				WritableNodeSet.LinkNode linkNode = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance);
				return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, linkNode);
			}
		}
	}

}
