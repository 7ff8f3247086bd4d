/*
 * Wraps a node of the BackwardHeapEdge structure type as a typed object and gives access to the
 * Edge that holds it. Instances come from New, which checks the node's type first. The Edge getter
 * climbs to the parent link node and wraps that node in turn.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;

  public
    class BackwardHeapEdge : __TypedRuleSetObject, HeapEdge, BackwardEdge, TypedEdge
  {
    /// <summary>
    /// Same node as passed to the base constructor, kept with its OnlyNode type so ParentLinkNode
    /// can be reached without a cast.
    /// </summary>
    internal
    readonly
      OnlyNode
    OnlyNode;


    protected
    BackwardHeapEdge( TypedRuleSet typedRuleSet, OnlyNode backwardHeapEdgeOnlyNode )
    : base( typedRuleSet, backwardHeapEdgeOnlyNode )
    {
      OnlyNode = backwardHeapEdgeOnlyNode;
    }


    internal
      static BackwardHeapEdge
    New( TypedRuleSet typedRuleSet, OnlyNode backwardHeapEdgeOnlyNode )
    {
      if ( backwardHeapEdgeOnlyNode == null )
      {
        return null;
      }
      else if
      ( backwardHeapEdgeOnlyNode.Is( typedRuleSet.Structure.BackwardHeapEdge ) )
      {
        return
          new BackwardHeapEdge
          (
            typedRuleSet,
            backwardHeapEdgeOnlyNode
          );
      }
      else throw new System.ArgumentException( "Unexpected type of OnlyNode." );
    }


    public
      Edge
    Edge
    {
      get
      {
        var parentLinkNode = OnlyNode.ParentLinkNode;
        var parent =
          Norrizo.Ralvivia.TypedRuleSet.Edge.New
          (
            typedRuleSet,
            parentLinkNode
          );
        return parent;
      }
    }
  }
}
