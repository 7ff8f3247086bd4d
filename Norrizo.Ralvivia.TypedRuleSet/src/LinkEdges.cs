namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System.Collections.Generic;
  using Norrizo.Tools.Common;

  #region __LinkEdgesBase class
  /// <summary>
  /// Represents a read-only list of <see cref="LinkEdge"/> objects that can be enumerated.
  /// </summary>
  /// <child name="Edges" kind="Link">The <see cref="Edge">Edges</see> that are linked as Edges in this list.</child>
  /// <child name="KeyKinds" kind="Link">The <see cref="KeyKind">KeyKinds</see> that are linked as KeyKinds in this list.</child>
  /// <seealso cref="LinkEdge"/>
  public class LinkEdges : __TypedRuleSetObjectList<LinkEdge>
  {
    /// <summary>
    /// Internal, so these lists are built only inside this assembly. The typedRuleSet is reused by
    /// the Edges and KeyKinds lists built below.
    /// </summary>
    internal LinkEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkEdge> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    internal LinkEdges(TypedRuleSet typedRuleSet, List<LinkEdge> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    // Behaviours
    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.Edge">Edges</see> in the list.
    /// </summary>
    public Edges Edges
    {
      get
      {
        UniqueLinkedList<Edge> edgeList = new UniqueLinkedList<Edge>();
        // Each item adds its Edge with no null check, in item order.
        foreach (LinkEdge linkEdge in this)
          edgeList.Add(linkEdge.Edge);
        return new Edges(typedRuleSet, edgeList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.KeyKind">KeyKinds</see> in the list.
    /// </summary>
    public KeyKinds KeyKinds
    {
      get
      {
        UniqueLinkedList<KeyKind> keyKindList = new UniqueLinkedList<KeyKind>();
        foreach (LinkEdge linkEdge in this)
        {
          // Read into a local and added with no null check, so a null KeyKind reaches Add
          // unchanged.
          KeyKind keyKind = linkEdge.KeyKind;
          keyKindList.Add(keyKind);
        }
        return new KeyKinds(typedRuleSet, keyKindList);
      }
    }
  }
  #endregion
}
