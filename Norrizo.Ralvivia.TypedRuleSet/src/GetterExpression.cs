/*
 * Abstract base for getter expressions that holds the formula text and the view-visibility flag
 * shared by its kinds. Its factory chooses the concrete wrapper from the node's kind.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class GetterExpression : Property
	{
        protected GetterExpression(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode getterExpressionTreeNode)
            : base(typedRuleSet, getterExpressionTreeNode)
        { }

        /// <summary>
        /// The checks run in order, first for the node-getter kind and then for the
        /// data-type-getter kind, and each match delegates to that kind's own New. A node of
        /// neither kind throws ArgumentException.
        /// </summary>
        internal new static GetterExpression New(TypedRuleSet typedRuleSet, TreeNode getterExpressionTreeNode)
        {
            if (getterExpressionTreeNode == null) { return null; }
            else if (getterExpressionTreeNode.Is(typedRuleSet.Structure.NodeGetter)) { return NodeGetter.New(typedRuleSet, getterExpressionTreeNode); }
            else if (getterExpressionTreeNode.Is(typedRuleSet.Structure.DataTypeGetter)) { return DataTypeGetter.New(typedRuleSet, getterExpressionTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }






        public string Formula
		{
			get { return TreeNode[typedRuleSet.Structure.GetterExpression__Formula]; }
			set { TreeNode[typedRuleSet.Structure.GetterExpression__Formula, typedRuleSet.RoleNode] = value; }
		}

		public bool ShowInViews
		{
			get { return TreeNode[typedRuleSet.Structure.GetterExpression__ShowInViews]; }
			set { TreeNode[typedRuleSet.Structure.GetterExpression__ShowInViews, typedRuleSet.RoleNode] = value; }
		}

	}
}
