/*
 * Typed wrapper for a ModifyingColumn tree node whose one extra member reads and writes the
 * ConfiguredColumn it refers to through a role on the node.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;

  public
    class ModifyingColumn : DisplayedColumn
  {

    protected
    ModifyingColumn( TypedRuleSet typedRuleSet, TreeNode modifyingColumnTreeNode )
    : base( typedRuleSet, modifyingColumnTreeNode )
    { }


    internal
      static ModifyingColumn
    New( TypedRuleSet typedRuleSet, TreeNode modifyingColumnTreeNode )
    {
      if ( modifyingColumnTreeNode == null )
      {
        return null;
      }
      else if
      ( modifyingColumnTreeNode.Is( typedRuleSet.Structure.ModifyingColumn ) )
      {
        return new ModifyingColumn( typedRuleSet, modifyingColumnTreeNode );
      }
      else throw new System.ArgumentException( "Unexpected type of TreeNode." );
    }


    public
      ConfiguredColumn
    ModifiedConfiguredColumn
    {
      get
      {
        // The explicit TreeNode cast passes null through, so an unset role reads as null and
        // ConfiguredColumn.New returns null.
        var child =
          ( TreeNode )TreeNode
          [
            typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn
          ];
        return ConfiguredColumn.New( typedRuleSet, child );
      }
      set
      {
        // Casting to __TypedRuleSetObject makes the null test use the operator visible on that
        // type rather than any declared on ConfiguredColumn. Null clears the role; otherwise the
        // role points at the value's node, with typedRuleSet.RoleNode passed along on both writes.
        if ( ( __TypedRuleSetObject )value == null )
        {
          TreeNode
            [
              typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn,
              typedRuleSet.RoleNode
            ] = null;
        }
        else
        {
          TreeNode
            [
              typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn,
              typedRuleSet.RoleNode
            ] = ( TreeNode )value.Node;
        }
      }
    }
  }
}
