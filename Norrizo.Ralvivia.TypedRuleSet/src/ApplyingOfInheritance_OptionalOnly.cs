/*
 * Wraps one typed link node that records a kind taking part in optional-only inheritance, and
 * reads related nodes out of the shared TypedRuleSet structure. New is the entry point. It checks
 * the node's type before wrapping it. Every kind getter resolves the same key node and only
 * differs in the type it casts to. The mode-genesis members go the other way, following child link
 * nodes under the ModeGenesis__ApplyingOfInheritance relation, either for one given mode kind or
 * for all of them.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ApplyingOfInheritance_OptionalOnly: ApplyingOfInheritance
	{
		protected ApplyingOfInheritance_OptionalOnly(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_OptionalOnlyLinkNode) : base(typedRuleSet, applyingOfInheritance_OptionalOnlyLinkNode) {}
		/// <summary>
		/// Returns null for a null node, so callers can pass an absent link straight through. A
		/// node of any other type throws ArgumentException instead of being wrapped.
		/// </summary>
		internal static ApplyingOfInheritance_OptionalOnly New(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_OptionalOnlyLinkNode)
		{
			if (applyingOfInheritance_OptionalOnlyLinkNode == null) return null;
			if (((Node) applyingOfInheritance_OptionalOnlyLinkNode).Is(typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly)) return new ApplyingOfInheritance_OptionalOnly(typedRuleSet, applyingOfInheritance_OptionalOnlyLinkNode);
			else throw new ArgumentException("Unexpected type of LinkNode.");
		}
		public BaseOptionalOnlyKind BaseOptionalOnlyKind
		{
			get
			{
				// All six kind getters read the key under
				// ApplyingOfInheritance__BaseMonoParentKind and build a Kind through
				// _InterfaceManager.KindNew. If the built object is not of the getter's declared
				// type, the cast throws InvalidCastException.
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (BaseOptionalOnlyKind) kind;
			}
		}
		public OptionalOnlyKind OptionalOnlyKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (OptionalOnlyKind) kind;
			}
		}
		public OnlyKind OnlyKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (OnlyKind) kind;
			}
		}
		public MonoParentKind MonoParentKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (MonoParentKind) kind;
			}
		}
		/// <summary>
		/// Same lookup as the other kind getters but with no narrowing cast, so this one cannot
		/// fail on the kind's subtype.
		/// </summary>
		public Kind Kind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return kind;
			}
		}
		public BaseOnlyKind BaseOnlyKind
		{
			get
			{
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				Kind kind = (Kind) _InterfaceManager.KindNew(typedRuleSet, treeNode);
				return (BaseOnlyKind) kind;
			}
		}
		public ModeGenesis_OptionalOnly_OptionalOnly ModeGenesis_OptionalOnly_OptionalOnly(ModeOptionalOnlyKind modeOptionalOnlyKind)
		{
			// Looks up the child under ModeGenesis__ApplyingOfInheritance whose key is the given
			// mode kind's node. A null from Child stays null through the LinkNode cast and is
			// handed to New as is.
			LinkNode linkNode = (LinkNode) Node.Child(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance, modeOptionalOnlyKind.Node);
			ModeGenesis_OptionalOnly_OptionalOnly modeGenesis_OptionalOnly_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode);
			return modeGenesis_OptionalOnly_OptionalOnly;
		}
		public ModeGeneses_OptionalOnly_OptionalOnly ModeGeneses_OptionalOnly_OptionalOnly
		{
			get
			{
				List<ModeGenesis_OptionalOnly_OptionalOnly> modeGenesis_OptionalOnly_OptionalOnlys = new List<ModeGenesis_OptionalOnly_OptionalOnly>();
				LinkNode linkNode;
				// Walks every child under the relation but keeps only those of type
				// ModeGenesis_OptionalOnly_OptionalOnly. For example, with three children of which
				// two match, the result holds two wrappers. A child that is not a LinkNode makes
				// the cast throw InvalidCastException.
				foreach (Node node in (Node.Children(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance)))
				{
					linkNode = (LinkNode) node;
					if (linkNode.Is(typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly))
					{
						modeGenesis_OptionalOnly_OptionalOnlys.Add(Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode));
					}
				}
				return new ModeGeneses_OptionalOnly_OptionalOnly(typedRuleSet, modeGenesis_OptionalOnly_OptionalOnlys);
			}
		}
	}
}
