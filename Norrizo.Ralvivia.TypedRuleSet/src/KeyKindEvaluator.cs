/*
 * Wraps a link node of the KeyKindEvaluator type. Its keys are an InsertingLinkNodeAction (an
 * OnlyNode) and a KeyKind (a TreeNode), and both are read-only. It also holds two settable fields,
 * KeyParentNode as a string and NodeSettingOrder as an int. CompareTo uses NodeSettingOrder so
 * that evaluators can be sorted into that order.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class KeyKindEvaluator : __TypedRuleSetObject, IComparable
	{
		public LinkNode LinkNode {
			get {
				// The cast holds because New only wraps LinkNode instances.
				return (LinkNode)Node;
			}
		}

		#region KeyKindEvaluator interface
		protected KeyKindEvaluator(TypedRuleSet typedRuleSet, LinkNode keyKindEvaluatorLinkNode)
			: base(typedRuleSet, keyKindEvaluatorLinkNode)
		{
		}

		internal static KeyKindEvaluator New(TypedRuleSet typedRuleSet, LinkNode keyKindEvaluatorLinkNode)
		{
			// A null link gives null. A link of the wrong type raises ArgumentException instead of
			// being wrapped.
			if (keyKindEvaluatorLinkNode == null) {
				return null;
			} else if (keyKindEvaluatorLinkNode.Is(typedRuleSet.Structure.KeyKindEvaluator)) {
				return new KeyKindEvaluator(typedRuleSet, keyKindEvaluatorLinkNode);
			}

			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public InsertingLinkNodeAction InsertingLinkNodeAction {
			get {
				// This key is an OnlyNode, unlike the KeyKind key, which is a TreeNode.
				OnlyNode insertingLinkNodeActionOnlyNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyKindEvaluator__InsertingLinkNodeAction);
				return Norrizo.Ralvivia.TypedRuleSet.InsertingLinkNodeAction.New(typedRuleSet, insertingLinkNodeActionOnlyNode);
			}
		}
		public KeyKind KeyKind {
			get {
				TreeNode keyKindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyKindEvaluator__KeyKind);
				return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, keyKindTreeNode);
			}
		}
		public string KeyParentNode {
			get {
				return Node[typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode];
			}
			set {
				Node[typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode, typedRuleSet.RoleNode] = value;
			}
		}
		public int NodeSettingOrder
		{
			get {
				// The value read through the indexer is returned as an int, and it is the sort key
				// used by CompareTo.
				return Node[typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder];
			}
			set {
				Node[typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Implementation of the IComparable interface
		/// </summary>
		/// <param name="obj">The KeyKindEvaluator to compare with</param>
		/// <returns>The comparison of this.NodeSettingOrder with obj.NodeSettingOrder</returns>
		public int CompareTo(Object obj)
		{
			if (obj is KeyKindEvaluator) {
				// Orders by NodeSettingOrder in ascending order. Orders 2 and 5 give
				// 2.CompareTo(5) = -1, so the evaluator with order 2 comes first. Any object that
				// is not a KeyKindEvaluator raises ArgumentException.
				return this.NodeSettingOrder.CompareTo(((KeyKindEvaluator)obj).NodeSettingOrder);
			} else {
				throw new ArgumentException("Cannot compare a KeyKindEvaluator with a " + obj.GetType().ToString());
			} // if (obj is KeyKindEvaluator)
		} // CompareTo

#endregion
	}
}
