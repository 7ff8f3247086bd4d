/*
 * Typed list of WayBuilder objects with per-member projections, a bulk setter and a sort.
 * WayVertex and ParameterKind values are collected into a UniqueLinkedList and wrapped as
 * WayVertices or Kinds, while the suffix strings come back as a plain List in enumeration order.
 * The bulk setter batches its writes in a TypedRuleSetBuffer and sends them once.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class WayBuilders : __TypedRuleSetObjectList<WayBuilder>
  {
    internal WayBuilders(TypedRuleSet typedRuleSet, UniqueLinkedList<WayBuilder> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    internal WayBuilders(TypedRuleSet typedRuleSet, List<WayBuilder> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    #region WayVertices
    public WayVertices WayVertices
    {
      get
      {
        var wayVertex_s = new UniqueLinkedList<WayVertex>();

        foreach (WayBuilder wayBuilder in this)
          wayVertex_s.Add(wayBuilder.WayVertex);

        return new WayVertices(typedRuleSet, wayVertex_s);
      }
    }
    #endregion

    #region NextVertexPathSuffix
    public List<String> NextVertexPathSuffixes
    {
      get
      {
        // One suffix per builder, nulls included, in enumeration order, so positions line up with
        // the list.
        var nextVertexPathSuffix_s = new List<String>();

        foreach (WayBuilder wayBuilder in this)
          nextVertexPathSuffix_s.Add(wayBuilder.NextVertexPathSuffix);

        return nextVertexPathSuffix_s;
      }
    }

    public void SetNextVertexPathSuffixAcrossList(String value)
    {
      // Send runs only after every builder is updated; an exception inside the loop skips it and
      // the buffer is just disposed.
      using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayBuilder wayBuilder in this)
          wayBuilder.NextVertexPathSuffix = value;
        typedRuleSetBuffer.Send();
      }
    }

    public WayBuilders SortByNextVertexPathSuffix()
    {
      // Culture-sensitive comparison in which null suffixes sort first; the cast assumes Sort
      // returns a WayBuilders.
      return (WayBuilders)this.Sort(delegate(WayBuilder wayBuilder1, WayBuilder wayBuilder2)
      {
        return String.Compare(wayBuilder1.NextVertexPathSuffix, wayBuilder2.NextVertexPathSuffix);
      });
    }
    #endregion

    #region ParameterKind
    public Kinds ParameterKinds
    {
      get
      {
        // Collects each builder's ParameterKind, one per builder, before wrapping the collection
        // as Kinds.
        var kind_s = new UniqueLinkedList<Kind>();

        foreach (WayBuilder wayBuilder in this)
        {
          Kind kind = wayBuilder.ParameterKind;
          kind_s.Add(kind);
        }

        return new Kinds(typedRuleSet, kind_s);
      }
    }
    #endregion
  }
}
