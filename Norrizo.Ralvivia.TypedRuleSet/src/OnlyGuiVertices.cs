/*
 * Offers bulk reads, writes and sorting over a list of OnlyGuiVertex items in one TypedRuleSet.
 * Scalar fields come back as plain Lists aligned with item order, and object fields come back
 * wrapped in typed lists that share the same typedRuleSet. Each Set...AcrossList method assigns
 * one value to all items inside a TypedRuleSetBuffer and calls Send once after the loop.
 * GuiWayBuilders reads at most one child node per vertex instead of a property.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class OnlyGuiVertices : __TypedRuleSetObjectList<OnlyGuiVertex>
  {
    internal OnlyGuiVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<OnlyGuiVertex> enumerator) : base(typedRuleSet, enumerator) { }
    internal OnlyGuiVertices(TypedRuleSet typedRuleSet, List<OnlyGuiVertex> enumerator) : base(typedRuleSet, enumerator) { }

    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.Kind);
        }

        return new Kinds(typedRuleSet, result);
      }
    }

    public List<string> Paths
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.Path);
        }

        return result;
      }
    }

    public OnlyGuiVertices SortByPath()
    {
      // Orders by Path with string.Compare, where null comes before every string; the cast expects
      // Sort to return an OnlyGuiVertices.
      return (OnlyGuiVertices)Sort((OnlyGuiVertex onlyGuiVertex1, OnlyGuiVertex onlyGuiVertex2) => string.Compare(onlyGuiVertex1.Path, onlyGuiVertex2.Path));
    }

    /// <summary>
    /// Collects each vertex's FollowNextReferenceEdges flag; entry i belongs to the i-th vertex.
    /// </summary>
    public List<bool> FollowNextReferenceEdgeses
    {
      get
      {
        List<bool> result = new List<bool>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.FollowNextReferenceEdges);
        }

        return result;
      }
    }

    public void SetFollowNextReferenceEdgesAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyGuiVertex item in this)
        {
          item.FollowNextReferenceEdges = value;
        }

        buffer.Send();
      }
    }

    public List<bool?> VertexIsReadonlies
    {
      get
      {
        // Entries are nullable, so a vertex whose VertexIsReadonly is null yields null rather than
        // false: values true, null, false give [true, null, false].
        List<bool?> result = new List<bool?>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.VertexIsReadonly);
        }

        return result;
      }
    }

    public void SetVertexIsReadonlyAcrossList(bool? value)
    {
      // Passing null writes null to every vertex. Send comes after the loop inside the using
      // block, so it is skipped if any assignment throws, while the buffer is still disposed.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyGuiVertex item in this)
        {
          item.VertexIsReadonly = value;
        }

        buffer.Send();
      }
    }

    public List<bool> UseLabelInTreeViews
    {
      get
      {
        List<bool> result = new List<bool>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.UseLabelInTreeView);
        }

        return result;
      }
    }

    public void SetUseLabelInTreeViewAcrossList(bool value)
    {
      // Same buffered pattern as the other setters: one buffer for the whole list, and Send only
      // after every item is assigned.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyGuiVertex item in this)
        {
          item.UseLabelInTreeView = value;
        }

        buffer.Send();
      }
    }

    public List<bool> UseIconInTreeViews
    {
      get
      {
        List<bool> result = new List<bool>();

        foreach (OnlyGuiVertex item in this)
        {
          result.Add(item.UseIconInTreeView);
        }

        return result;
      }
    }

    public void SetUseIconInTreeViewAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyGuiVertex item in this)
        {
          item.UseIconInTreeView = value;
        }

        buffer.Send();
      }
    }

    public WayVertices ReferencedWayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex>();
        WayVertex referencedWayVertex;

        foreach (OnlyGuiVertex item in this)
        {
          referencedWayVertex = item.ReferencedWayVertex;
          result.Add(referencedWayVertex);
        }

        return new WayVertices(this.typedRuleSet, result);
      }
    }

    public GuiWayBuilders GuiWayBuilders
    {
      get
      {
        UniqueLinkedList<GuiWayBuilder> result = new UniqueLinkedList<GuiWayBuilder>();
        OnlyNode onlyNode;

        foreach (OnlyGuiVertex item in this)
        {
          // When Child gives null, the vertex has no GuiWayBuilder child and is skipped, so the
          // result can be shorter than this list: three vertices with one such child between them
          // give one builder.
          onlyNode = item.Node.Child(this.typedRuleSet.Structure.GuiWayBuilder);
          if (onlyNode != null) { result.Add(GuiWayBuilder.New(this.typedRuleSet, onlyNode)); }
        }

        return new GuiWayBuilders(this.typedRuleSet, result);
      }
    }
  }
}
