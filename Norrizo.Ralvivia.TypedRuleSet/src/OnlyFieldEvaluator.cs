/*
 * Wraps a link node checked to have the structure's OnlyFieldEvaluator type. Its one property
 * follows the OneToOneAttributeEvaluator__OneToOneEvaluator key and wraps the target node as an
 * OnlyEvaluator.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A class that represents a link node of the tree.
	/// </summary>
	public class OnlyFieldEvaluator : OneToOneFieldEvaluator
	{
		#region Initialization
		protected OnlyFieldEvaluator(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode onlyFieldEvaluatorLinkNode)
			: base(typedRuleSet, onlyFieldEvaluatorLinkNode)
		{
		}

		/// <summary>
		/// Null in gives null out; a node of any other type throws ArgumentException.
		/// </summary>
		internal static OnlyFieldEvaluator New(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode onlyFieldEvaluatorLinkNode)
		{
			if (onlyFieldEvaluatorLinkNode == null)
			{
				return null;
			}
			else if (onlyFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyFieldEvaluator))
			{
				return new OnlyFieldEvaluator(typedRuleSet, onlyFieldEvaluatorLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion

		public OnlyEvaluator OnlyEvaluator
		{
			get
			{
				// Uses the same key as OnlyStateEvaluator.OnlyEvaluator. A missing target yields
				// null through OnlyEvaluator.New.
				WritableNodeSet.LinkNode linkNode = LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator);
				return Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode);
			}
		}
	}

}
