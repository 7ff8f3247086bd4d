/*
 * Wraps a tree node of the image-field kind and exposes its editor link and an optional maximum
 * size, with every write passing the rule set's role node.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class ImageField : Field
    {
        protected ImageField(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode imageFieldTreeNode)
            : base(typedRuleSet, imageFieldTreeNode)
        { }

        internal new static ImageField New(TypedRuleSet typedRuleSet, TreeNode imageFieldTreeNode)
        {
            if (imageFieldTreeNode == null) { return null; }
            else if (imageFieldTreeNode.Is(typedRuleSet.Structure.ImageField)) { return new ImageField(typedRuleSet, imageFieldTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }



        public ImageFieldEditor NodeImageFieldEditor
        {
            get
            {
                // Uses the same property node-editor link as other field kinds.
                // ImageFieldEditor.New throws ArgumentException if the linked editor is of another
                // kind.
                TreeNode target = TreeNode[typedRuleSet.Structure.Property__NodeEditor]; 
                return ImageFieldEditor.New(typedRuleSet, target);
            }
            set
            {
                if (value == null) { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; }
                else { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.Node; }
            }
        }





        /// <summary>
        /// The size is nullable, so it can be left unset, and nothing here checks the value for
        /// zero or negative numbers.
        /// </summary>
        public int? MaxSize
        {
            get { return TreeNode[typedRuleSet.Structure.ImageField__MaxSize]; }
            set { TreeNode[typedRuleSet.Structure.ImageField__MaxSize, typedRuleSet.RoleNode] = value; }
        }
    }
}
