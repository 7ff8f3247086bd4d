
/*
 * Wraps a link node of the DataTypeGetterExpressionColumn kind and exposes two calculated views of
 * the node it points to. New checks the node's kind before it constructs the wrapper. Both getters
 * read the node under the same PropertyColumn__Property key and pass it to different factories,
 * DataTypeGetter.New and GetterExpression.New.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{

public class DataTypeGetterExpressionColumn : PropertyColumn
{
  // Constructors and parsers

  protected DataTypeGetterExpressionColumn( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode dataTypeGetterExpressionColumnLinkNode ):base( typedRuleSet, dataTypeGetterExpressionColumnLinkNode ) {
  }

  internal static DataTypeGetterExpressionColumn New( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode dataTypeGetterExpressionColumnLinkNode ) {
    // A null link gives null, so callers can pass an absent link straight through; a node of any
    // other kind raises ArgumentException instead of producing a wrapper of the wrong type.
    if ( dataTypeGetterExpressionColumnLinkNode == null ) { return null; }
    else if ( dataTypeGetterExpressionColumnLinkNode.Is( typedRuleSet.Structure.DataTypeGetterExpressionColumn ) ) {
      return new DataTypeGetterExpressionColumn( typedRuleSet, dataTypeGetterExpressionColumnLinkNode );
    }
    else throw new System.ArgumentException( "Unexpected type of LinkNode." );
  }

  // Subkind property DataTypeGetter

  public DataTypeGetter DataTypeGetter { // Calculated
    get {
      WritableNodeSet.TreeNode p = this.LinkNode.KeyNode( typedRuleSet.Structure.PropertyColumn__Property );
      return DataTypeGetter.New( typedRuleSet, p );
    }
  }

  // Subkind property GetterExpression

  public GetterExpression GetterExpression { // Calculated
    get {
      // This is the same key node that DataTypeGetter reads, so both properties look at one
      // referenced node.
      WritableNodeSet.TreeNode p = this.LinkNode.KeyNode( typedRuleSet.Structure.PropertyColumn__Property );
      return GetterExpression.New( typedRuleSet, p );
    }
  }
}

}
