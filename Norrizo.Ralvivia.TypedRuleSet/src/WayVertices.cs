using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// List of WayVertex wrappers. Getters that return List&lt;T&gt; hold one entry per vertex in
  /// list order, so entry i belongs to the i-th vertex.
  /// </summary>
  public class WayVertices : __TypedRuleSetObjectList<WayVertex>
  {
    internal WayVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<WayVertex> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal WayVertices(TypedRuleSet typedRuleSet, List<WayVertex> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    /// <summary>
    /// It is related to the "WayVertex.Kind" property.
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();

        foreach (WayVertex wayVertex in this)
        {
          // Each vertex's Kind is added without a null check.
          enumerator.Add(wayVertex.Kind);
        }

        return new Kinds(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// <para>It is related to the "WayVertex.Path" property.</para>
    /// <para>Return an evaluator, or type or structure, representing a path of referenced kinds from the key kind to the target kind.</para>
    /// </summary>
    public List<string> Paths
    {
      get
      {
        List<string> enumerator = new List<string>();

        // Nulls are kept, so Paths.Count always equals the number of vertices.
        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.Path);
        }

        return enumerator;
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions.</para>
    /// <para>The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks.</para>
    /// <para>For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "WayVertices" instance named addProductionCounterWayVertices.
    /// <code>
    ///   WayVertices resultAddProductionCounterWayVertices = addProductionCounterWayVertices.SortByPath();
    /// </code>
    /// </example>
    public WayVertices SortByPath()
    {
      // string.Compare with two arguments uses the current culture and orders a null Path before
      // any non-null one. Two nulls compare equal.
      return (WayVertices) Sort((wayVertex1, wayVertex2) =>
      {
        return string.Compare(wayVertex1.Path, wayVertex2.Path);
      });
    }

    /// <summary>
    /// It is related to the "WayVertex.ViewsAreReadonly" property.
    /// </summary>
    public List<bool?> ViewsAreReadonlies
    {
      get
      {
        // A null ViewsAreReadonly stays a null entry and is not mapped to false.
        List<bool?> enumerator = new List<bool?>();

        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.ViewsAreReadonly);
        }

        return enumerator;
      }
    }

    public void SetViewsAreReadonlyAcrossList(bool? value)
    {
      // All assignments share one buffer, and Send comes after the loop, so the changes go out
      // together. If an assignment throws, Send is skipped and the using block only disposes the
      // buffer. On an empty list Send is still called with nothing set.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayVertex wayVertex in this)
        {
          wayVertex.ViewsAreReadonly = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.FavoriteWrappingWayVertex" property.
    /// </summary>
    public List<bool> FavoriteWrappingWayVertexes
    {
      get
      {
        List<bool> enumerator = new List<bool>();

        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.FavoriteWrappingWayVertex);
        }

        return enumerator;
      }
    }

    public void SetFavoriteWrappingWayVertexAcrossList(bool value)
    {
      // Same single-buffer pattern as SetViewsAreReadonlyAcrossList.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayVertex wayVertex in this)
        {
          wayVertex.FavoriteWrappingWayVertex = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.VertexIsReadonly" property.
    /// </summary>
    public List<bool?> VertexIsReadonlies
    {
      get
      {
        List<bool?> enumerator = new List<bool?>();

        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.VertexIsReadonly);
        }

        return enumerator;
      }
    }

    public void SetVertexIsReadonlyAcrossList(bool? value)
    {
      // Same single-buffer pattern. A null value is assigned as is to every vertex.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayVertex wayVertex in this)
        {
          wayVertex.VertexIsReadonly = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.UseLabelInTreeView" property.
    /// </summary>
    public List<bool> UseLabelInTreeViews
    {
      get
      {
        List<bool> enumerator = new List<bool>();

        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.UseLabelInTreeView);
        }

        return enumerator;
      }
    }

    public void SetUseLabelInTreeViewAcrossList(bool value)
    {
      // Same single-buffer pattern; Send is reached only if every vertex accepted the value.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayVertex wayVertex in this)
        {
          wayVertex.UseLabelInTreeView = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.UseIconInTreeView" property.
    /// </summary>
    public List<bool> UseIconInTreeViews
    {
      get
      {
        List<bool> enumerator = new List<bool>();

        foreach (WayVertex wayVertex in this)
        {
          enumerator.Add(wayVertex.UseIconInTreeView);
        }

        return enumerator;
      }
    }

    public void SetUseIconInTreeViewAcrossList(bool value)
    {
      // Same single-buffer pattern; Send is reached only if every vertex accepted the value.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (WayVertex wayVertex in this)
        {
          wayVertex.UseIconInTreeView = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>It is related to the "WayVertex.TargetWayVertex" property.</para>
    /// <para>Return a structure designed to map the source kind to a particular data node of the target kind.</para>
    /// </summary>
    public WayVertices TargetWayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> enumerator = new UniqueLinkedList<WayVertex>();

        foreach (WayVertex wayVertex in this)
        {
          // Vertices without a target way vertex are skipped, as in WayBuilders below.
          WayVertex targetWayVertex = wayVertex.TargetWayVertex;
          if (targetWayVertex != null)
          {
            enumerator.Add(targetWayVertex);
          }
        }

        return new WayVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.WayBuilder" property.
    /// </summary>
    public WayBuilders WayBuilders
    {
      get
      {
        UniqueLinkedList<WayBuilder> enumerator = new UniqueLinkedList<WayBuilder>();

        foreach (WayVertex wayVertex in this)
        {
          Norrizo.Ralvivia.WritableNodeSet.OnlyNode wayBuilderOnlyNode = wayVertex.Node.Child(typedRuleSet.Structure.WayBuilder);

          // Vertices without a WayBuilder child are skipped, so the result can be shorter than
          // this list and its positions do not match the vertices.
          if (wayBuilderOnlyNode != null)
          {
            enumerator.Add(Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, wayBuilderOnlyNode));
          }
        }

        return new WayBuilders(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.GuiWayBuilder" property.
    /// </summary>
    public GuiWayBuilders GuiWayBuilders
    {
      get
      {
        UniqueLinkedList<GuiWayBuilder> enumerator = new UniqueLinkedList<GuiWayBuilder>();

        foreach (WayVertex wayVertex in this)
        {
          Norrizo.Ralvivia.WritableNodeSet.OnlyNode guiWayBuilderOnlyNode = wayVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);

          // Same skipping rule for vertices without a GuiWayBuilder child.
          if (guiWayBuilderOnlyNode != null)
          {
            enumerator.Add(Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, guiWayBuilderOnlyNode));
          }
        }

        return new GuiWayBuilders(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "WayVertex.Views" property.
    /// </summary>
    public Views Views
    {
      get
      {
        UniqueLinkedList<View> enumerator = new UniqueLinkedList<View>();

        foreach (WayVertex wayVertex in this)
        {
          // Flattens the View links under every vertex. A vertex with no views adds nothing, and
          // one with several adds each of them.
          foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode viewLinkNode in wayVertex.Node.Children(typedRuleSet.Structure.View__WayVertex))
          {
            enumerator.Add(Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewLinkNode));
          }
        }

        return new Views(typedRuleSet, enumerator);
      }
    }
  }
}
