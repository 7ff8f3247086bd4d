using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Generated NodeType for TypedRuleSet arts:#op4318f2a-86ab-456e-b694-87d3f123falc.M (Use this to create or find instances and to query the instances extent)
	/// </summary>
	public class ModeGenesis_OptionalOnly_OptionalOnly : ModeGenesis
	{
		/// <summary>
		/// Internal constructor invoked by New(TypedRuleSet, LinkNode)
		/// </summary>
		protected ModeGenesis_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, LinkNode modeGenesis_OptionalOnly_OptionalOnlyLinkNode) : base(typedRuleSet, modeGenesis_OptionalOnly_OptionalOnlyLinkNode)
		{
		}

		/// <summary>
		/// Returns null for a null link node and throws ArgumentException when the node is not of
		/// this type, so callers get either null or a correctly typed wrapper.
		/// </summary>
		internal static ModeGenesis_OptionalOnly_OptionalOnly New(TypedRuleSet typedRuleSet, LinkNode modeGenesis_OptionalOnly_OptionalOnlyLinkNode)
		{
			// The link node may be unresolved (null):
			if (null == modeGenesis_OptionalOnly_OptionalOnlyLinkNode) return null;

			// However, the link node must be of the Object Type:
            if (modeGenesis_OptionalOnly_OptionalOnlyLinkNode.Is(typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly))
            {
                // Only reached after the Is check, so the protected constructor never wraps a node
                // of another type.
                return new ModeGenesis_OptionalOnly_OptionalOnly(typedRuleSet, modeGenesis_OptionalOnly_OptionalOnlyLinkNode);
            }
            else throw new ArgumentException("Unexpected type of LinkNode.");
        }

        // Role: 'ModeMonoParentKind'
        public ModeOptionalOnlyKind ModeOptionalOnlyKind
		{
			get
			{
				// Every role property of this class reads the same ModeMonoParentKind key node;
				// they differ only in the type they cast to.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				// A direct cast, so if KindNew returns a kind that is not a ModeOptionalOnlyKind
				// this throws InvalidCastException rather than returning null.
				return (ModeOptionalOnlyKind)k;
			}
		}

		// Role: 'ModeMonoParentKind'
		public OptionalOnlyKind OptionalOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OptionalOnlyKind)k;
			}
		}

		// Role: 'ModeMonoParentKind'
		public OnlyKind OnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (OnlyKind)k;
			}
		}

		// Role: 'ModeMonoParentKind'
		public MonoParentKind MonoParentKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (MonoParentKind)k;
			}
		}

		// Role: 'ModeMonoParentKind'
		public Kind Kind
		{
			get
			{
				// The untyped view of the role: no cast, so it works whatever subtype KindNew
				// produces.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return k;
			}
		}

		// Role: 'ModeMonoParentKind'
		public ModeOnlyKind ModeOnlyKind
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind);
				Kind k = _InterfaceManager.KindNew(typedRuleSet, tn);
				return (ModeOnlyKind)k;
			}
		}

		// Role: 'ApplyingOfInheritance'
		public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly
		{
			get
			{
				// Unlike the kind roles, this goes through ApplyingOfInheritance_OptionalOnly.New,
				// which returns null for an unresolved link and throws ArgumentException for a
				// wrong node type.
				LinkNode ln = LinkNode.KeyNode(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance);
				return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, ln);
			}
		}
	} // End NodeType Class ModeGenesis_OptionalOnly_OptionalOnly generated for TypedRuleSet arts:#op4318f2a-86ab-456e-b694-87d3f123falc.M
} // End generated Namespace
