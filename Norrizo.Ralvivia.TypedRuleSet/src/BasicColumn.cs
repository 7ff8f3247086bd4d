/*
 * Wraps a tree node of the BasicColumn kind as a typed DisplayedColumn and lets callers read or
 * replace the Column it links to through the node's BasicColumn__Column entry.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{    public class BasicColumn : DisplayedColumn
    {

        protected BasicColumn(TypedRuleSet typedRuleSet, TreeNode basicColumnTreeNode)
            : base(typedRuleSet, basicColumnTreeNode)
        {
        }

        /// <summary>
        /// Returns null for a null node and builds a wrapper only when the node Is the BasicColumn
        /// kind; any other node throws ArgumentException, so callers get either null or a correctly
        /// typed wrapper.
        /// </summary>
        internal static BasicColumn New(TypedRuleSet typedRuleSet, TreeNode basicColumnTreeNode)
        {
            if (basicColumnTreeNode == null)
            {
                return null;
            }
            else if (basicColumnTreeNode.Is(typedRuleSet.Structure.BasicColumn))
            {
                return new BasicColumn(typedRuleSet, basicColumnTreeNode);
            }
            else
            {
                throw new ArgumentException("Unexpected type of TreeNode.");
            }
        }

        public Column Column
        {
            get
            {
                HeapNode heapNode = this.TreeNode[this.typedRuleSet.Structure.BasicColumn__Column];
                return Column.New(this.typedRuleSet, heapNode);
            }
            set
            {
                if (value == null)
                {
                    // Casting null to Node chooses the same Node-typed indexer setter as the else
                    // branch, which clears the link.
                    this.TreeNode[this.typedRuleSet.Structure.BasicColumn__Column, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.BasicColumn__Column, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

    }
}
