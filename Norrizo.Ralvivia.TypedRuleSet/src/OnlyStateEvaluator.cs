/*
 * Wraps a link node checked to have the structure's OnlyStateEvaluator type. Its one property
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
	public class OnlyStateEvaluator : OneToOneStateEvaluator
	{
		#region Initialization
		protected OnlyStateEvaluator(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode onlyStateEvaluatorLinkNode)
			: base(typedRuleSet, onlyStateEvaluatorLinkNode)
		{
		}

		/// <summary>
		/// Null in gives null out; a node of any other type throws ArgumentException.
		/// </summary>
		internal static OnlyStateEvaluator New(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode onlyStateEvaluatorLinkNode)
		{
			if (onlyStateEvaluatorLinkNode == null)
			{
				return null;
			}
			else if (onlyStateEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyStateEvaluator))
			{
				return new OnlyStateEvaluator(typedRuleSet, onlyStateEvaluatorLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion

		public OnlyEvaluator OnlyEvaluator
		{
			get
			{
				// The lookup repeats on every get, and a missing target gives null.
				WritableNodeSet.LinkNode linkNode = LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator);
				return Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode);
			}
		}
	}

}
