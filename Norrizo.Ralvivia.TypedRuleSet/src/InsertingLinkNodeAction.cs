/*
 * Typed view of an InsertingLinkNodeAction node that navigates up to its owning action and down to
 * the key kind evaluators linked beneath it. Reads go through the untyped Node API with roles from
 * typedRuleSet.Structure, and each result is wrapped by the target type's New factory, so every
 * access returns a fresh wrapper. InsertKeyKindEvaluator writes a new child under the same role
 * that KeyKindEvaluator and KeyKindEvaluators read.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;

  public
    class InsertingLinkNodeAction :
    __TypedRuleSetObject,
    InsertingNodeAction,
    LinkNodeAction,
    TypedNodeAction
  {
    internal
    readonly
      OnlyNode
    OnlyNode;


    protected
    InsertingLinkNodeAction
    (
      TypedRuleSet typedRuleSet,
      OnlyNode insertingLinkNodeActionOnlyNode
    )
    : base( typedRuleSet, insertingLinkNodeActionOnlyNode )
    {
      OnlyNode = insertingLinkNodeActionOnlyNode;
    }


    internal
      static InsertingLinkNodeAction
    New( TypedRuleSet typedRuleSet, OnlyNode insertingLinkNodeActionOnlyNode )
    {
      if ( insertingLinkNodeActionOnlyNode == null )
      {
        return null;
      }
      else if
      (
        insertingLinkNodeActionOnlyNode.Is( typedRuleSet.Structure.InsertingLinkNodeAction )
      )
      {
        return
          new InsertingLinkNodeAction( typedRuleSet, insertingLinkNodeActionOnlyNode );
      }
      else throw new System.ArgumentException( "Unexpected type of OnlyNode." );
    }


    public
      InsertingOutgoingNodeAction
    InsertingOutgoingNodeAction
    {
      get
      {
        // Both parent getters read the same ParentTreeNode, and each target New throws
        // ArgumentException when that node fails its type check, so use the getter that matches
        // the parent's actual type; a missing parent gives null.
        var parentTreeNode = OnlyNode.ParentTreeNode;
        var parent =
          Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New
          (
            typedRuleSet,
            parentTreeNode
          );
        return parent;
      }
    }


    public
      KeyKindEvaluator
    KeyKindEvaluator( KeyKind keyKind )
    {
      // Looks up the child under the evaluator role keyed by keyKind's node; a missing child, or
      // one that is not a LinkNode, ends as null and KeyKindEvaluator.New returns null. A null
      // keyKind throws on keyKind.Node.
      var child =
        Node.Child
        (
          typedRuleSet.Structure.KeyKindEvaluator__InsertingLinkNodeAction,
          keyKind.Node
        ) as LinkNode;
      var result =
        Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, child );
      return result;
    }


    public
      KeyKindEvaluators
    KeyKindEvaluators
    {
      get
      {
        var list = new System.Collections.Generic.List< KeyKindEvaluator >();
        // The explicit LinkNode type in foreach casts every child, so a child of another node
        // class throws InvalidCastException; no children yields an empty collection.
        foreach
        (
          LinkNode child in
          Node.Children( typedRuleSet.Structure.KeyKindEvaluator__InsertingLinkNodeAction )
        )
        {
          list.Add
          (
            Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, child )
          );
        }
        return new KeyKindEvaluators( typedRuleSet, list );
      }
    }


    public
      KeyKindEvaluator
    InsertKeyKindEvaluator( KeyKind keyKind )
    {
      // Creates a KeyKindEvaluator node under the role read by KeyKindEvaluator(keyKind), linking
      // it to keyKind's node and giving it no properties.
      var child =
        Node.InsertChild
        (
          typedRuleSet.Structure.KeyKindEvaluator,
          typedRuleSet.Structure.KeyKindEvaluator__InsertingLinkNodeAction
          ,
          new Norrizo.Ralvivia.WritableNodeSet.Node[]
          {
            keyKind.Node
          }
          ,
          new PropertyObject[ 0 ]
        );

      var result =
        Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, child );
      return result;
    }


    public
      InsertingUpdatingOutgoingNodeAction
    InsertingUpdatingOutgoingNodeAction
    {
      get
      {
        var parentTreeNode = OnlyNode.ParentTreeNode;
        var parent =
          Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New
          (
            typedRuleSet,
            parentTreeNode
          );
        return parent;
      }
    }
  }
}
