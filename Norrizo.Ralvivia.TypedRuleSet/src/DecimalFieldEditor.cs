/*
 * Wraps a tree node of the decimal-field-editor kind and adds no settings of its own beyond those
 * it inherits from FieldEditor.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class DecimalFieldEditor : FieldEditor
    {
        protected DecimalFieldEditor(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode decimalFieldEditorTreeNode)
            : base(typedRuleSet, decimalFieldEditorTreeNode)
        { }

        /// <summary>
        /// A null node gives null, and a node of any other kind throws ArgumentException.
        /// </summary>
        internal new static DecimalFieldEditor New(TypedRuleSet typedRuleSet, TreeNode decimalFieldEditorTreeNode)
        {
            if (decimalFieldEditorTreeNode == null) { return null; }
            else if (decimalFieldEditorTreeNode.Is(typedRuleSet.Structure.DecimalFieldEditor)) { return new DecimalFieldEditor(typedRuleSet, decimalFieldEditorTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
    }
}
