/*
 * Wraps a tree node as an icon field editor. The factory builds the wrapper only after checking
 * the node's type against the rule set's structure.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class IconFieldEditor : FieldEditor
    {
        protected IconFieldEditor(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode iconFieldEditorTreeNode)
            : base(typedRuleSet, iconFieldEditorTreeNode)
        {
        }

        internal static IconFieldEditor New(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode iconFieldEditorTreeNode)
        {
            // A null node gives null; a non-null node of any other type throws ArgumentException.
            if (iconFieldEditorTreeNode == null) return null;
            if (iconFieldEditorTreeNode.Is(typedRuleSet.Structure.IconFieldEditor)) return new IconFieldEditor(typedRuleSet, iconFieldEditorTreeNode);
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }
    }

}
