/*
 * Typed wrapper for a tree node of the DateTimeFieldEditor structure type, adding nothing to
 * FieldEditor beyond a checked factory.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;

  public
    class DateTimeFieldEditor : FieldEditor
  {

    protected
    DateTimeFieldEditor( TypedRuleSet typedRuleSet, TreeNode dateTimeFieldEditorTreeNode )
    : base( typedRuleSet, dateTimeFieldEditorTreeNode )
    { }


    internal
      static DateTimeFieldEditor
    New( TypedRuleSet typedRuleSet, TreeNode dateTimeFieldEditorTreeNode )
    {
      // New maps a null node to null and throws ArgumentException for a node failing the
      // DateTimeFieldEditor type check, so no wrapper is built over a node of another type.
      if ( dateTimeFieldEditorTreeNode == null )
      {
        return null;
      }
      else if
      ( dateTimeFieldEditorTreeNode.Is( typedRuleSet.Structure.DateTimeFieldEditor ) )
      {
        return new DateTimeFieldEditor( typedRuleSet, dateTimeFieldEditorTreeNode );
      }
      else throw new System.ArgumentException( "Unexpected type of TreeNode." );
    }
  }
}
