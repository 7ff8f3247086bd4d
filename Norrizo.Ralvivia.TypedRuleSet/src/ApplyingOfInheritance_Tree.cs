/*
 * Wraps a rule-set LinkNode of the ApplyingOfInheritance_Tree type in a typed object, reading both
 * its key node and its ModeGenesis children. New is the factory: it checks the node's type before
 * wrapping. The four kind properties all resolve the same key node,
 * ApplyingOfInheritance__BaseMonoParentKind, through _InterfaceManager.KindNew. They differ only
 * in the type they cast the resulting Kind to. The mode genesis members walk the children under
 * ModeGenesis__ApplyingOfInheritance, either looking one up by a mode kind's node or collecting
 * every child of type ModeGenesis_Tree_Tree.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{	
	public class ApplyingOfInheritance_Tree : ApplyingOfInheritance
	{
		protected ApplyingOfInheritance_Tree( TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_TreeLinkNode ) : base( typedRuleSet, applyingOfInheritance_TreeLinkNode ) { }

		/// <summary>
		/// Passes a null node through as null, so callers that look up an absent child get null
		/// instead of an exception; any other node type throws ArgumentException.
		/// </summary>
		internal static ApplyingOfInheritance_Tree New( TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_TreeLinkNode )
		{
			if( applyingOfInheritance_TreeLinkNode == null )
				return null;
			else if( applyingOfInheritance_TreeLinkNode.Is( typedRuleSet.Structure.ApplyingOfInheritance_Tree ) )
				return new ApplyingOfInheritance_Tree( typedRuleSet, applyingOfInheritance_TreeLinkNode );
			else
				throw new ArgumentException( "Unexpected type of LinkNode." );
		}
		/// <summary>
		/// Casts the Kind built from the key node, so this throws InvalidCastException when KindNew
		/// returns a Kind that is not a BaseTreeKind.
		/// </summary>
		public BaseTreeKind BaseTreeKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode( typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind );
				Kind baseTreeKind = _InterfaceManager.KindNew( typedRuleSet, treeNode );
				return (BaseTreeKind)baseTreeKind;
			}
		}
		/// <summary>
		/// Reads the same key node as BaseTreeKind and differs only in the cast, which throws
		/// InvalidCastException unless the Kind is a TreeKind.
		/// </summary>
		public TreeKind TreeKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode( typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind );
				Kind treeKind = _InterfaceManager.KindNew( typedRuleSet, treeNode );
				return (TreeKind)treeKind;
			}
		}
		/// <summary>
		/// Same key node again, cast to MonoParentKind.
		/// </summary>
		public MonoParentKind MonoParentKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode( typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind );
				Kind monoParentKind = _InterfaceManager.KindNew( typedRuleSet, treeNode );
				return (MonoParentKind)monoParentKind;
			}
		}
		/// <summary>
		/// Same key node without a cast, so this is the variant that cannot fail on the Kind's
		/// runtime type.
		/// </summary>
		public Kind Kind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode( typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind );
				Kind kind = _InterfaceManager.KindNew( typedRuleSet, treeNode );
				return kind;
			}
		}
		/// <summary>
		/// Finds the child under ModeGenesis__ApplyingOfInheritance whose key is modeTreeKind's
		/// node; if Child yields null, New turns that into a null result.
		/// </summary>
		public ModeGenesis_Tree_Tree ModeGenesis_Tree_Tree( ModeTreeKind modeTreeKind )
		{
			LinkNode modeGenesis_Tree_TreeLinkNode = Node.Child( typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance, modeTreeKind.Node );
			ModeGenesis_Tree_Tree modeGenesis_Tree_Tree = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New( typedRuleSet, modeGenesis_Tree_TreeLinkNode );
			return modeGenesis_Tree_Tree;
		}
		public ModeGeneses_Tree_Tree ModeGeneses_Tree_Tree
		{
			get
			{
				List<ModeGenesis_Tree_Tree> modeGenesis_Tree_TreeList = new List<ModeGenesis_Tree_Tree>();
				LinkNode modeGenesis_Tree_TreeLinkNode;
				// Each child is cast to LinkNode and then filtered by type, so children of other
				// ModeGenesis types are skipped rather than rejected; a child that is not a
				// LinkNode throws InvalidCastException.
				foreach( Node node in Node.Children( typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance ) )
				{
					modeGenesis_Tree_TreeLinkNode = (LinkNode)node;
					if( modeGenesis_Tree_TreeLinkNode.Is( typedRuleSet.Structure.ModeGenesis_Tree_Tree ) )
					{
						modeGenesis_Tree_TreeList.Add( Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New( typedRuleSet, modeGenesis_Tree_TreeLinkNode ) );
					}
				}
				return new ModeGeneses_Tree_Tree( typedRuleSet, modeGenesis_Tree_TreeList );
			}
		}
	}
}
