/*
 * Typed wrapper over the link node that joins a mode kind to a core kind, ordered by a stored Rank
 * field. The two kinds are read back through the link's two key nodes, and ModeKind and CoreKind
 * build Kind objects through _InterfaceManager.KindNew. New returns the most specific subclass for
 * the node's structural type.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class LinkBetweenModeAndCore : __TypedRuleSetObject, IComparable
	{
		#region Object, FieldNode and Event Management
		public new LinkNode LinkNode
		{
			get
			{
				return (LinkNode)Node;
			}
		}
		#endregion
		#region Constructor
		protected LinkBetweenModeAndCore(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCoreLinkNode): base(typedRuleSet, linkBetweenModeAndCoreLinkNode) {}

		/// <summary>
		/// The four subclass types are tested before the plain LinkBetweenModeAndCore type, so a
		/// node matching one of them gets the subclass wrapper. A null node yields null, and a node
		/// matching none throws ArgumentException.
		/// </summary>
		internal static LinkBetweenModeAndCore New(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCoreLinkNode)
		{
			if(linkBetweenModeAndCoreLinkNode == null)
			{
				return null;
			}
			else if(((Node)linkBetweenModeAndCoreLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
			{
				return LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, linkBetweenModeAndCoreLinkNode);
			}
			else if(((Node)linkBetweenModeAndCoreLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly))
			{
				return LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(typedRuleSet, linkBetweenModeAndCoreLinkNode);
			}
			else if(((Node)linkBetweenModeAndCoreLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly))
			{
				return LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkBetweenModeAndCoreLinkNode);
			}
			else if(((Node)linkBetweenModeAndCoreLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link))
			{
				return LinkBetweenModeAndCore_Link_Link.New(typedRuleSet, linkBetweenModeAndCoreLinkNode);
			}
			else if(((Node)linkBetweenModeAndCoreLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore))
			{
				return new LinkBetweenModeAndCore(typedRuleSet, linkBetweenModeAndCoreLinkNode);
			}
			else throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion
		#region Queries

		public ModeKind ModeKind
		{
			get
			{
				// Follows the ModeKind key of the link to its tree node and casts the resulting
				// Kind to ModeKind. A kind of another class throws InvalidCastException, while a
				// null kind stays null.
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return (ModeKind)Result;
			}
		}

		public Kind CoreKind
		{
			get
			{
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return Result;
			}
		}
		#endregion
		#region Properties

		public int Rank
		{
			get
			{
				// Unboxing cast, so the stored field must hold an int; unlike Ip.Rank there is no
				// -1 fallback.
				return (int)((Node)LinkNode)[typedRuleSet.Structure.LinkBetweenModeAndCore__Rank];
			}
			set
			{
				((Node)LinkNode)[typedRuleSet.Structure.LinkBetweenModeAndCore__Rank, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region Targets

		#endregion
		#region ImplementationOfIComparable
		public int CompareTo(object obj)
		{
			// Sorts by Rank alone; any argument that is not a LinkBetweenModeAndCore throws
			// ArgumentException.
			if(obj is LinkBetweenModeAndCore)
			{
				return Rank.CompareTo(((LinkBetweenModeAndCore)obj).Rank);
			}
			else
			{
				throw new System.ArgumentException("Cannot compare a LinkBetweenModeAndCore with a " + obj.GetType().ToString());
			}
		}
		#endregion
	}
}
