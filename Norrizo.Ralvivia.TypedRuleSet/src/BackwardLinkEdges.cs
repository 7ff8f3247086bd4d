/*
 * Typed list of backward link edges. Its two properties walk the elements in order and gather each
 * one's Edge or KeyKind into a new collection tied to the same rule set.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System.Collections.Generic;
  using Norrizo.Tools.Common;

  public class BackwardLinkEdges : __TypedRuleSetObjectList<BackwardLinkEdge>
  {
    internal BackwardLinkEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<BackwardLinkEdge> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    internal BackwardLinkEdges(TypedRuleSet typedRuleSet, List<BackwardLinkEdge> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    public Edges Edges
    {
      get
      {
        // This is rebuilt on every read, so each access walks the whole list and returns a new
        // Edges object. An empty list gives an empty Edges.
        UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
        foreach (BackwardLinkEdge node in this)
        {
          edges.Add(node.Edge);
        }
        return new Edges(typedRuleSet, edges);
      }
    }

    public KeyKinds KeyKinds
    {
      get
      {
        UniqueLinkedList<KeyKind> keyKinds = new UniqueLinkedList<KeyKind>();
        KeyKind keyKind;
        foreach (BackwardLinkEdge node in this)
        {
          keyKind = node.KeyKind;
          keyKinds.Add(keyKind);
        }
        return new KeyKinds(typedRuleSet, keyKinds);
      }
    }
  }
}
