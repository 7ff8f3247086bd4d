/*
 * Gives list-wide access to the fields of GuiWayBuilder items within one TypedRuleSet. Reads
 * collect each item's Vertex, path suffix, parameter kind or referenced way vertex in enumeration
 * order. The suffix can also be written to every item in one buffered pass and used as a sort key.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class GuiWayBuilders : __TypedRuleSetObjectList<GuiWayBuilder>
  {
    internal GuiWayBuilders(TypedRuleSet typedRuleSet, UniqueLinkedList<GuiWayBuilder> enumerator) : base(typedRuleSet, enumerator) { }
    internal GuiWayBuilders(TypedRuleSet typedRuleSet, List<GuiWayBuilder> enumerator) : base(typedRuleSet, enumerator) { }

    public Vertices Vertices
    {
      get
      {
        UniqueLinkedList<Vertex> result = new UniqueLinkedList<Vertex>();

        foreach (GuiWayBuilder item in this)
        {
          result.Add(item.Vertex);
        }

        return new Vertices(typedRuleSet, result);
      }
    }

    public List<string> NextVertexPathSuffixes
    {
      get
      {
        // One suffix per builder in order, with nulls and repeats kept, so index i matches the
        // builder at position i of this list.
        List<string> result = new List<string>();

        foreach (GuiWayBuilder item in this)
        {
          result.Add(item.NextVertexPathSuffix);
        }

        return result;
      }
    }

    public void SetNextVertexPathSuffixAcrossList(string value)
    {
      // All assignments happen inside one buffer, and Send runs after the loop. If a setter
      // throws, Send is never called, but the using statement still disposes the buffer.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (GuiWayBuilder item in this)
        {
          item.NextVertexPathSuffix = value;
        }

        buffer.Send();
      }
    }

    public GuiWayBuilders SortByNextVertexPathSuffix()
    {
      // Null suffixes sort first under string.Compare; the base Sort result is cast back to
      // GuiWayBuilders.
      return (GuiWayBuilders)Sort((GuiWayBuilder guiWayBuilder1, GuiWayBuilder guiWayBuilder2) => string.Compare(guiWayBuilder1.NextVertexPathSuffix, guiWayBuilder2.NextVertexPathSuffix));
    }

    public Kinds ParameterKinds
    {
      get
      {
        UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();
        Kind parameterKind;

        foreach (GuiWayBuilder item in this)
        {
          parameterKind = item.ParameterKind;
          result.Add(parameterKind);
        }

        return new Kinds(this.typedRuleSet, result);
      }
    }

    public WayVertices ParameterReferenceWayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex>();
        WayVertex parameterReferenceWayVertex;

        foreach (GuiWayBuilder item in this)
        {
          parameterReferenceWayVertex = item.ParameterReferenceWayVertex;
          result.Add(parameterReferenceWayVertex);
        }

        return new WayVertices(this.typedRuleSet, result);
      }
    }
  }
}
