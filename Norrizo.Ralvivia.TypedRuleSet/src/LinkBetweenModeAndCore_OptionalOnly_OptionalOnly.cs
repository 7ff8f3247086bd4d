/*
 * Gives typed access to a link node of the LinkBetweenModeAndCore_OptionalOnly_OptionalOnly object
 * type, with OptionalOnly kinds where the MandatoryOnly class has MandatoryOnly ones. New maps a
 * null link node to null, wraps a node of the right type, and throws ArgumentException for any
 * other. Every property is read-only: it looks up one role on the wrapped node, asks
 * _InterfaceManager.KindNew for the matching Kind, and returns it cast to the property's type,
 * rereading the node each time.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Generated NodeType for TypedRuleSet arts:#o98c013c8-e05f-4eb2-8363-6e4ac7e0a0d6.M (Use this to create or find instances and to query the instances extent)
	/// </summary>
	public class LinkBetweenModeAndCore_OptionalOnly_OptionalOnly : LinkBetweenModeAndCore
	{
		/// <summary>
		/// Internal constructor invoked by New(TypedRuleSet, LinkNode)
		/// </summary>
		protected LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode) : base(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode)
		{
		}

		/// <summary>
		/// Null is allowed here for an unresolved role, so callers must check the result. A
		/// non-null node of the wrong type is an error, not a null.
		/// </summary>
		internal static LinkBetweenModeAndCore_OptionalOnly_OptionalOnly New(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode)
		{
			// The link node may be unresolved (null):
			if (null == linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode) return null;

			// However, the link node must be of the Object Type:
            if (linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly))
            {
                return new LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlyLinkNode);
            }
            else throw new ArgumentException("Unexpected type of LinkNode.");
        }

        // Role: 'ModeKind'
        public ModeOptionalOnlyKind ModeOptionalOnlyKind
		{
			get
			{
				// ModeKind is the role that all seven getters from here through ModeMonoParentKind
				// read, so they all see the same underlying node, each cast a different way.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				// Example: if the ModeKind node yields an OptionalOnlyKind that is not a
				// ModeOptionalOnlyKind, this getter throws InvalidCastException, while the
				// OptionalOnlyKind getter below returns it.
				return (ModeOptionalOnlyKind)k;
			}
		}

		// Role: 'ModeKind'
		public OptionalOnlyKind OptionalOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OptionalOnlyKind)k;
			}
		}

		// Role: 'ModeKind'
		public OnlyKind OnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OnlyKind)k;
			}
		}

		// Role: 'ModeKind'
		public MonoParentKind MonoParentKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (MonoParentKind)k;
			}
		}

		// Role: 'ModeKind'
		public Kind Kind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				// There is no cast here, so this getter works whatever subtype KindNew returns.
				return k;
			}
		}

		// Role: 'ModeKind'
		public ModeOnlyKind ModeOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (ModeOnlyKind)k;
			}
		}

		// Role: 'ModeKind'
		public ModeMonoParentKind ModeMonoParentKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (ModeMonoParentKind)k;
			}
		}

		// Role: 'CoreKind'
		public OptionalOnlyKind CoreOptionalOnlyKind
		{
			get
			{
				// The CoreKind getters read the second role, so their value need not match what
				// the ModeKind getters above return.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OptionalOnlyKind)k;
			}
		}

		// Role: 'CoreKind'
		public OnlyKind CoreOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OnlyKind)k;
			}
		}

		// Role: 'CoreKind'
		public MonoParentKind CoreMonoParentKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				// As with each cast getter, a Kind that is not a MonoParentKind makes this cast
				// throw rather than return null.
				return (MonoParentKind)k;
			}
		}
	} // End NodeType Class LinkBetweenModeAndCore_OptionalOnly_OptionalOnly generated for TypedRuleSet arts:#o98c013c8-e05f-4eb2-8363-6e4ac7e0a0d6.M
} // End generated Namespace
