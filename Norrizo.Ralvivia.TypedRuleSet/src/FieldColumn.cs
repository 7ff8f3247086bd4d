/*
 * Wraps a link node of the field-column kind as a typed column whose Field and Attribute
 * properties both read the node's PropertyColumn__Property key node and wrap it as a Field or an
 * Attribute.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class FieldColumn:PropertyColumn
  {
    protected FieldColumn(TypedRuleSet typedRuleSet,
                          LinkNode fieldColumnLinkNode)
      : base (typedRuleSet, fieldColumnLinkNode)
    {
    }
    #region InterfaceManager
    /// <summary>
    /// Used instead of the protected constructor. A null node gives null, a node whose Is check
    /// passes for the FieldColumn kind is wrapped, and any other node throws ArgumentException.
    /// </summary>
    internal static FieldColumn New(TypedRuleSet typedRuleSet,
                                    LinkNode fieldColumnLinkNode)
    {
      if( fieldColumnLinkNode == null )
      {
        return null;
      }
      else
      {
        if( fieldColumnLinkNode.Is(typedRuleSet.Structure.FieldColumn) )
        {
          return new FieldColumn(typedRuleSet, fieldColumnLinkNode);
        }
        throw new System.ArgumentException("Unexpected type of LinkNode.");
      }
    }
    #endregion
    public Field Field
    {
      get
      {
        TreeNode fieldTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
        return Norrizo.Ralvivia.TypedRuleSet.Field.New(typedRuleSet, fieldTreeNode);
      }
    }
    /// <summary>
    /// Reads the same key node as Field; only the wrapper type applied to it differs.
    /// </summary>
    public Attribute Attribute
    {
      get
      {
        TreeNode attributeTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
        return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, attributeTreeNode);
      }
    }
  } // end of class FieldColumn
} // end Norrizo.Ralvivia.TypedRuleSet namespace
