
/*
 * Wraps a tree node of the DeletingOutgoingNodeAction kind. Instances are created through New,
 * which checks the node's kind first. The wrapper holds one required string, DeletedNodes, which
 * is read from and written to that tree node.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{

public class DeletingOutgoingNodeAction : OutgoingNodeAction
{
  // Constructors and parsers

  protected DeletingOutgoingNodeAction( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode deletingOutgoingNodeActionTreeNode ):base( typedRuleSet, deletingOutgoingNodeActionTreeNode ) {
  }

  internal static DeletingOutgoingNodeAction New( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode deletingOutgoingNodeActionTreeNode ) {
    // A null node maps to null; a node of another kind raises ArgumentException.
    if ( deletingOutgoingNodeActionTreeNode == null ) { return null; }
    else if ( deletingOutgoingNodeActionTreeNode.Is( typedRuleSet.Structure.DeletingOutgoingNodeAction ) ) {
      return new DeletingOutgoingNodeAction( typedRuleSet, deletingOutgoingNodeActionTreeNode );
    }
    else throw new System.ArgumentException( "Unexpected type of TreeNode." );
  }

  // Properties

  public string DeletedNodes { // [1-1]
    get {
      return this.TreeNode [ typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes ];
    }
    set {
      // Writes use the two-key indexer, which also takes the rule set's RoleNode, while reads use
      // the property key alone.
      this.TreeNode [ typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes, typedRuleSet.RoleNode ] = value;
    }
  }
}

}
