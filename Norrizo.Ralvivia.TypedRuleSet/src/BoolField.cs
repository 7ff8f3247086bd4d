/*
 * Wraps a TreeNode of the BoolField structure type as a Field and exposes its node editor
 * reference as a typed BoolFieldEditor.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class BoolField : Field
  {
    protected BoolField(TypedRuleSet typedRuleSet, TreeNode boolFieldTreeNode)
      : base(typedRuleSet, boolFieldTreeNode)
    { }

    internal static BoolField New(TypedRuleSet typedRuleSet, TreeNode boolFieldTreeNode)
    {
      if (boolFieldTreeNode == null) return null;

      if (boolFieldTreeNode.Is(typedRuleSet.Structure.BoolField))
        return new BoolField(typedRuleSet, boolFieldTreeNode);

      // A null node returns null earlier; this is reached only for a node of another type.
      throw new System.ArgumentException("Unexpected type of TreeNode.");
    }

    /// <summary>
    /// The Node kind representing the visual editor of the field.
    /// </summary>
    public BoolFieldEditor NodeBoolFieldEditor
    {
      get
      {
        // The reference is stored under the shared Property__NodeEditor field, and whatever node
        // is found there is wrapped by BoolFieldEditor.New.
        TreeNode boolFieldEditorTreeNode = TreeNode[typedRuleSet.Structure.Property__NodeEditor];
        return Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(typedRuleSet, boolFieldEditorTreeNode);
      }
      set
      {
        // Assigning null clears the reference; this branch avoids reading value.Node on a null
        // value.
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
  }
}
