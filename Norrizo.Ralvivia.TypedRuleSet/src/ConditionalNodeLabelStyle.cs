/*
 * Wraps one tree node of the typed rule set as a conditional label style and reads and writes its
 * fields through the attribute descriptors in typedRuleSet.Structure. The node's key holds the
 * evaluation order, the parent tree node gives the owning Kind, and named attributes hold the
 * condition text and the font style and foreground color references. Instances come only from New,
 * and CompareTo orders them by EvaluationOrder, so sorting a collection of styles puts them in
 * evaluation order.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	using System;

	public class ConditionalNodeLabelStyle:
		__TypedRuleSetObject,
		IComparable
	{
		public Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode {
			get {
				return (Norrizo.Ralvivia.WritableNodeSet.TreeNode)this.Node;
			}
		}

		protected ConditionalNodeLabelStyle(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeLabelStyleTreeNode):
			base(typedRuleSet, conditionalNodeLabelStyleTreeNode)
		{
		}

		/// <summary>
		/// A null node gives null rather than throwing, so callers can pass a missing child
		/// straight through; a node of any other structure type raises ArgumentException instead of
		/// being wrapped.
		/// </summary>
		internal static ConditionalNodeLabelStyle New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeLabelStyleTreeNode)
		{
			if (conditionalNodeLabelStyleTreeNode == null) {
				return null;
			} else if (conditionalNodeLabelStyleTreeNode.Is(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
				return new ConditionalNodeLabelStyle(typedRuleSet, conditionalNodeLabelStyleTreeNode);
			} else {
				throw new ArgumentException("Unexpected type of TreeNode.");
			}
		}

		public int EvaluationOrder {
			get {
				// A key that is not an int, such as a missing key, reads as -1, so that style
				// sorts before every style whose order is 0 or higher.
				int? keyGet = this.TreeNode.Key as int?;
				return keyGet.HasValue ? keyGet.Value : -1;
			}
			set {
				this.TreeNode.UpdateKey(value);
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.Kind Kind {
			get {
				// Kind is not stored on this object; it is worked out again from the parent tree
				// node on every read.
				Norrizo.Ralvivia.WritableNodeSet.TreeNode kindTreeNode = this.TreeNode.ParentTreeNode;
				Norrizo.Ralvivia.TypedRuleSet.Kind kind = _InterfaceManager.KindNew(this.typedRuleSet, kindTreeNode);
				return kind;
			}
		}
		public string Condition {
			get {
				return this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition];
			}
			set {
				// Reads use only the attribute descriptor, while writes also pass the rule set's
				// RoleNode.
				this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition, this.typedRuleSet.RoleNode] = value;
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.FontStyle FontStyle {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode fontStyleTreeNode = this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle];
				return Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(this.typedRuleSet, fontStyleTreeNode);
			}
			set {
				// Null clears the reference; any other value stores the wrapper's underlying node,
				// not the wrapper itself.
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		public Norrizo.Ralvivia.TypedRuleSet.Color ForegroundColor {
			get {
				Norrizo.Ralvivia.WritableNodeSet.TreeNode foregroundColorTreeNode = this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor];
				return Norrizo.Ralvivia.TypedRuleSet.Color.New(this.typedRuleSet, foregroundColorTreeNode);
			}
			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Compares EvaluationOrder values only: orders 2 and 5 give a negative result, and two
		/// styles with equal order compare as 0.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is ConditionalNodeLabelStyle) {
				return this.EvaluationOrder.CompareTo(((ConditionalNodeLabelStyle)obj).EvaluationOrder);
			} else {
				// Any object that is not a ConditionalNodeLabelStyle is rejected here, so lists
				// that mix types cannot be sorted.
				throw new ArgumentException("Cannot compare a ConditionalNodeLabelStyle with a " + obj.GetType().ToString());
			}
		}
	}
}
