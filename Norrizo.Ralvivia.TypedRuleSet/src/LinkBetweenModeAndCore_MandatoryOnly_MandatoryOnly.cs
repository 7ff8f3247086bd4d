/*
 * Wraps a link node of the LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly object type so that
 * its two kind roles can be read as typed values. The static New factory is the way in: it passes
 * a null link node through as null and rejects a node of any other type. Each getter then reads
 * the key node at the ModeKind or CoreKind role, turns it into a Kind through
 * _InterfaceManager.KindNew, and casts it to the type the getter names. Nothing is cached, so
 * every read goes back to the link node.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Generated NodeType for TypedRuleSet arts:#g3536775-c3e4-4a1f-8b8a-2607d1b2f2a9.M (Use this to create or find instances and to query the instances extent)
	/// </summary>
	public class LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly : LinkBetweenModeAndCore
	{
		/// <summary>
		/// Internal constructor invoked by New(TypedRuleSet, LinkNode)
		/// </summary>
		protected LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode) : base(typedRuleSet, linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode)
		{
		}

		/// <summary>
		/// Outside subclasses, instances come only from this factory because the constructor is
		/// protected, so each instance has passed the Is check against the
		/// MandatoryOnly_MandatoryOnly type.
		/// </summary>
		internal static LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly New(TypedRuleSet typedRuleSet, LinkNode linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode)
		{
			// The link node may be unresolved (null):
			if (null == linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode) return null;

			// However, the link node must be of the Object Type:
            if (linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly))
            {
                return new LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(typedRuleSet, linkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyLinkNode);
            }
            else throw new ArgumentException("Unexpected type of LinkNode.");
        }

        // Role: 'ModeKind'
        public ModeMandatoryOnlyKind ModeMandatoryOnlyKind
		{
			get
			{
				// Reads the node held at the ModeKind role; the six getters that follow repeat
				// these same steps and differ only in the type they cast to.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				// An explicit cast: if KindNew hands back a Kind that is not a
				// ModeMandatoryOnlyKind, this throws InvalidCastException, while a null Kind
				// passes through as null.
				return (ModeMandatoryOnlyKind)k;
			}
		}

		// Role: 'ModeKind'
		public MandatoryOnlyKind MandatoryOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (MandatoryOnlyKind)k;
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
				// Returns the Kind uncast, so this getter cannot throw on a mismatched subtype and
				// suits callers that test the type themselves.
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
		public MandatoryOnlyKind CoreMandatoryOnlyKind
		{
			get
			{
				// Same steps as the ModeKind getters, but this reads the CoreKind role, so these
				// last three getters can return a different Kind from the ones above.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (MandatoryOnlyKind)k;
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
				return (MonoParentKind)k;
			}
		}
	} // End NodeType Class LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly generated for TypedRuleSet arts:#g3536775-c3e4-4a1f-8b8a-2607d1b2f2a9.M
} // End generated Namespace
