/*
 * Wraps a tree node that attaches a text style and a condition to a column. It orders these styles
 * by the node's key through IComparable, so sorting a list of them puts them in evaluation order.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class LabelColumnTextStyle : __TypedRuleSetObject, IComparable
    {
        public TreeNode TreeNode { get { return (TreeNode)Node; } }

        protected LabelColumnTextStyle(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode labelColumnTextStyleTreeNode)
            : base(typedRuleSet, labelColumnTextStyleTreeNode)
        { }

        internal new static LabelColumnTextStyle New(TypedRuleSet typedRuleSet, TreeNode labelColumnTextStyleTreeNode)
        {
            if (labelColumnTextStyleTreeNode == null) { return null; }
            else if (labelColumnTextStyleTreeNode.Is(typedRuleSet.Structure.LabelColumnTextStyle)) { return new LabelColumnTextStyle(typedRuleSet, labelColumnTextStyleTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }





        public int EvaluationOrder
        {
            // The key is read as an int, and a missing or non-integer key gives -1. For example, a
            // key of 5 reads as 5, while a string key reads as -1 and sorts ahead of every
            // non-negative order.
            get { return TreeNode.Key as int? ?? -1; }
            // Writes the value back as the node's key rather than as a stored property.
            set { TreeNode.UpdateKey(value); }
        }






        public Column Column
        {
            get
            {
                // The owning column is the heap node that is this node's parent.
                HeapNode heapNode = TreeNode.ParentHeapNode;
                Column one = Column.New(typedRuleSet, heapNode);
                return one;
            }
        }

        public TextStyle TextStyle
        {
            get
            {
                TreeNode target = TreeNode[typedRuleSet.Structure.LabelColumnTextStyle__TextStyle]; 
                return TextStyle.New(typedRuleSet, target);
            }
            set
            {
                if (value == null) { TreeNode[typedRuleSet.Structure.LabelColumnTextStyle__TextStyle, typedRuleSet.RoleNode] = null; }
                else { TreeNode[typedRuleSet.Structure.LabelColumnTextStyle__TextStyle, typedRuleSet.RoleNode] = value.Node; }
            }
        }

        public string Condition
        {
            get { return TreeNode[typedRuleSet.Structure.LabelColumnTextStyle__Condition]; }
            set { TreeNode[typedRuleSet.Structure.LabelColumnTextStyle__Condition, typedRuleSet.RoleNode] = value; }
        }

		public int CompareTo(Object obj)
		{
			// Compares by EvaluationOrder alone, so two styles with equal keys, or two without
			// integer keys, compare as equal. Any other object type throws ArgumentException.
			if (obj is LabelColumnTextStyle) { return this.EvaluationOrder.CompareTo(((LabelColumnTextStyle)obj).EvaluationOrder); }
			else
			{ throw new ArgumentException("Cannot compare a LabelColumnTextStyle with a " + obj.GetType().ToString()); }
		}
	}
}
