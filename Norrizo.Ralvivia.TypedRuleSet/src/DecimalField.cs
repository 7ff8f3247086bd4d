/*
 * Wraps a decimal-field node of the typed rule set and exposes its editor link, its bounds and its
 * format as properties. Getters read through the node's one-argument indexer with a structure
 * property. Setters write through the two-argument indexer, which also passes the rule set's
 * RoleNode. Outside callers get instances from New, which checks the node's type before wrapping
 * it.
 */
using System;
using System.Drawing.Design;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class DecimalField : Field
    {
        protected DecimalField(TypedRuleSet typedRuleSet, TreeNode decimalFieldTreeNode) : base(typedRuleSet, decimalFieldTreeNode)
        {
        }

        /// <summary>
        /// Maps a null node to null rather than throwing, so optional references stay optional. A
        /// node that is not of the DecimalField structure type raises ArgumentException instead of
        /// being wrapped under the wrong class.
        /// </summary>
        internal new static DecimalField New(TypedRuleSet typedRuleSet, TreeNode decimalFieldTreeNode)
        {
            if (decimalFieldTreeNode == null)
            {
                return null;
            }
            if (decimalFieldTreeNode.Is(typedRuleSet.Structure.DecimalField))
            {
                return new DecimalField(typedRuleSet, decimalFieldTreeNode);
            }
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// The editor is stored as a link to another node. The getter casts the stored value to
        /// TreeNode and hands it to DecimalFieldEditor.New to wrap.
        /// </summary>
        public DecimalFieldEditor NodeDecimalFieldEditor
        {
            get
            {
                TreeNode knN = (TreeNode)TreeNode[typedRuleSet.Structure.Property__NodeEditor];
                return DecimalFieldEditor.New(typedRuleSet, knN);
            }
            set
            {
                // A null editor is written as null directly, because value.Node cannot be read
                // from a null value.
                if (value == null)
                {
                    TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null;    		
                }
                else
                {
                    TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = (TreeNode)value.Node;    		
                }
            }
        }

        /// <summary>
        /// Nullable, so the stored property may hold no value. The setter writes whatever it is
        /// given, including null.
        /// </summary>
        public System.Nullable<decimal> MinValue
        {
            get
            {
                return TreeNode[typedRuleSet.Structure.DecimalField__MinValue];
            }
            set
            {
                TreeNode[typedRuleSet.Structure.DecimalField__MinValue, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Read and written the same way as MinValue, but under its own structure property.
        /// </summary>
        public System.Nullable<decimal> MaxValue
        {
            get
            {
                return TreeNode[typedRuleSet.Structure.DecimalField__MaxValue];
            }
            set
            {
                TreeNode[typedRuleSet.Structure.DecimalField__MaxValue, typedRuleSet.RoleNode] = value;
            }
        }

        public System.String Format
        {
            get
            {
                return TreeNode[typedRuleSet.Structure.DecimalField__Format];
            }
            set
            {
                TreeNode[typedRuleSet.Structure.DecimalField__Format, typedRuleSet.RoleNode] = value;
            }
        }
    }
}
