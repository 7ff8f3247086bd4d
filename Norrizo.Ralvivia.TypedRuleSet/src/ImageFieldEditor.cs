/*
 * Typed wrapper for an image-field-editor node. It is a kind of FieldEditor that adds nothing
 * beyond its own construction.
 */
using System;
using System.Drawing.Design;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class ImageFieldEditor : FieldEditor
    {
        protected ImageFieldEditor(TypedRuleSet typedRuleSet, TreeNode imageFieldEditorTreeNode) : base(typedRuleSet, imageFieldEditorTreeNode)
        {
        }

        /// <summary>
        /// A null node yields null, and a node of another structure type throws ArgumentException.
        /// </summary>
        internal new static ImageFieldEditor New(TypedRuleSet typedRuleSet, TreeNode imageFieldEditorTreeNode)
        {
            if (imageFieldEditorTreeNode == null)
            {
                return null;
            }
            if (imageFieldEditorTreeNode.Is(typedRuleSet.Structure.ImageFieldEditor))
            {
                return new ImageFieldEditor(typedRuleSet, imageFieldEditorTreeNode);
            }
            throw new ArgumentException("Unexpected type of TreeNode.");
        }
    }
}
