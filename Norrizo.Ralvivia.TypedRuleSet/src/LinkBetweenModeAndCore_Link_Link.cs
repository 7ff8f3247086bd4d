/*
 * Subclass chosen by LinkBetweenModeAndCore.New for nodes of the Link_Link structure type. It adds
 * views of the two kinds cast to link-specific types.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class LinkBetweenModeAndCore_Link_Link : LinkBetweenModeAndCore
	{
		#region Constructor
		protected LinkBetweenModeAndCore_Link_Link(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_Link_LinkLinkNode): base(typedRuleSet, linkBetweenModeAndCore_Link_LinkLinkNode) {}

		internal static LinkBetweenModeAndCore_Link_Link New(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_Link_LinkLinkNode)
		{
			if(linkBetweenModeAndCore_Link_LinkLinkNode == null)
			{
				return null;
			}
			else if(((Node)linkBetweenModeAndCore_Link_LinkLinkNode).Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link))
			{
				return new LinkBetweenModeAndCore_Link_Link(typedRuleSet, linkBetweenModeAndCore_Link_LinkLinkNode);
			}
			else throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion
		#region Queries

		/// <summary>
		/// ModeLinkKind, LinkKind and Kind all read the same ModeKind key node and differ only in
		/// the cast applied. A cast to a class the kind does not have throws InvalidCastException.
		/// </summary>
		public ModeLinkKind ModeLinkKind
		{
			get
			{
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return (ModeLinkKind)Result;
			}
		}

		public LinkKind LinkKind
		{
			get
			{
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return (LinkKind)Result;
			}
		}

		public Kind Kind
		{
			get
			{
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return Result;
			}
		}

		public LinkKind CoreLinkKind
		{
			get
			{
				// Only this property reads the CoreKind key: it returns the kind that the
				// inherited CoreKind reads, cast to LinkKind.
				TreeNode TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return (LinkKind)Result;
			}
		}

		#endregion
	}
}
