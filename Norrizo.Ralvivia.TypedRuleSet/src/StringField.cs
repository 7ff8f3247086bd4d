/*
 * Wraps a tree node of the StringField kind, a Field specialisation. It reads and writes the
 * field's editor link and its string settings: minimum and maximum length, mask and text-box line
 * count. Every getter reads the node directly and every setter writes through the rule set's
 * RoleNode. There is no caching between calls.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class StringField : Field
    {
        protected StringField(TypedRuleSet typedRuleSet, TreeNode stringFieldTreeNode) : base(typedRuleSet, stringFieldTreeNode) { }
        internal static StringField New(TypedRuleSet typedRuleSet, TreeNode stringFieldTreeNode)
        {
            if (stringFieldTreeNode == null) return null;
            
            if (stringFieldTreeNode.Is(typedRuleSet.Structure.StringField))
                return new StringField(typedRuleSet, stringFieldTreeNode);

            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }
        public StringFieldEditor NodeStringFieldEditor
        {
            get
            {
                // The editor sits in the general Property__NodeEditor slot, and
                // StringFieldEditor.New throws if the stored node is some other kind of editor.
                TreeNode contributor = (TreeNode)TreeNode[typedRuleSet.Structure.Property__NodeEditor];
                return StringFieldEditor.New(typedRuleSet, contributor);
            }
            set
            {
                // The null test is made through the base type; a null assignment clears the link
                // instead of dereferencing value.Node.
                if ((__TypedRuleSetObject)value == null)
                {
                    TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = (WritableNodeSet.Node)value.Node;
                }
            }
        }
        public int MinLength
        {
            // The cast unboxes the stored value, so it must hold an int; MaxLength and
            // TextBoxLinesCount below read the same way.
            get { return (int)TreeNode[typedRuleSet.Structure.StringField__MinLength]; }
            set { TreeNode[typedRuleSet.Structure.StringField__MinLength, typedRuleSet.RoleNode] = value; }
        }
        public int MaxLength
        {
            get { return (int)TreeNode[typedRuleSet.Structure.StringField__MaxLength]; }
            set { TreeNode[typedRuleSet.Structure.StringField__MaxLength, typedRuleSet.RoleNode] = value; }
        }
        public string Mask
        {
            get { return (string)TreeNode[typedRuleSet.Structure.StringField__Mask]; }
            // A string cast of the stored value passes null through, so an unset mask reads as
            // null.
            set { TreeNode[typedRuleSet.Structure.StringField__Mask, typedRuleSet.RoleNode] = value; }
        }
        public int TextBoxLinesCount
        {
            get { return (int)TreeNode[typedRuleSet.Structure.StringField__TextBoxLinesCount]; }
            set { TreeNode[typedRuleSet.Structure.StringField__TextBoxLinesCount, typedRuleSet.RoleNode] = value; }
        }
    }
}
