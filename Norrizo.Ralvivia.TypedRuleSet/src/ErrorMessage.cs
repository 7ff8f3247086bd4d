/*
 * Wraps a tree node as a typed error message. The static New factory checks the node against the
 * rule set's ErrorMessage structure before wrapping it.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ErrorMessage : Message
	{
		protected ErrorMessage(
			TypedRuleSet typedRuleSet,
			TreeNode errorMessageTreeNode) : 
			base (
				 typedRuleSet,
				 errorMessageTreeNode)
		{
		}

		/// <summary>
		/// Wraps a TreeNode in an ErrorMessage
		/// </summary>
		internal static ErrorMessage New(TypedRuleSet typedRuleSet, TreeNode errorMessageTreeNode)
		{
			// A null node gives null rather than an error.
			if (errorMessageTreeNode == null)
			{
				return null;
			}
			if (errorMessageTreeNode.Is(typedRuleSet.Structure.ErrorMessage))
			{
				return new ErrorMessage(typedRuleSet, errorMessageTreeNode);
			}
			// Any non-null node of another type throws instead of being wrapped.
			throw new ArgumentException("Unexpected type of TreeNode.");
		}
	}
}
