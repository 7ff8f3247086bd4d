/*
 * Wraps an only-node of the updating-heap-node-action type and lets callers reach the action that
 * owns it. The node is kept in a typed field as well as in the base. Both parent accessors read
 * the same ParentTreeNode, and each passes it to a different factory that applies its own type
 * rules.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using Norrizo.Ralvivia.WritableNodeSet;

	public class UpdatingHeapNodeAction: __TypedRuleSetObject , UpdatingNodeAction, HeapNodeAction, TypedNodeAction
	{
		/// <summary>
		/// Set once in the constructor to the same node passed to the base, so access to it needs
		/// no cast.
		/// </summary>
		internal readonly OnlyNode OnlyNode;
		protected UpdatingHeapNodeAction
		(
			TypedRuleSet typedRuleSet,
			OnlyNode updatingHeapNodeActionOnlyNode
		)
			:
			base
			(
				typedRuleSet,
				updatingHeapNodeActionOnlyNode
			)
		{
			this.OnlyNode = updatingHeapNodeActionOnlyNode;
		}
		/// <summary>
		/// Null gives null; a node that fails the type check throws ArgumentException.
		/// </summary>
		internal static UpdatingHeapNodeAction New(TypedRuleSet typedRuleSet, OnlyNode updatingHeapNodeActionOnlyNode)
		{
			if (updatingHeapNodeActionOnlyNode == null)
			{
				return null;
			}
			if (updatingHeapNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingHeapNodeAction))
			{
				return new UpdatingHeapNodeAction
				(
					typedRuleSet,
					updatingHeapNodeActionOnlyNode
				);
			}
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}
		public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction
		{
			get
			{
				TreeNode parentTreeNode = this.OnlyNode.ParentTreeNode;
				// The parent is wrapped as the updating outgoing action, and the factory's rules
				// decide the outcome for a parent of another type.
				UpdatingOutgoingNodeAction updatingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(this.typedRuleSet, parentTreeNode);
				return updatingOutgoingNodeAction;
			}
		}
		public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
		{
			get
			{
				TreeNode parentTreeNode = this.OnlyNode.ParentTreeNode;
				// Reads the same parent as the property above, but wraps it through the inserting
				// variant's factory.
				InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(this.typedRuleSet, parentTreeNode);
				return insertingUpdatingOutgoingNodeAction;
			}
		}
	}
}
