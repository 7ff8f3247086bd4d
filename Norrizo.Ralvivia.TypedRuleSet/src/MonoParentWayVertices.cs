/*
 * Holds a list of MonoParentWayVertex objects tied to one TypedRuleSet and offers three kinds of
 * operations over it. Getters read one member from each vertex in list order into a plain List or
 * a typed collection, and SortByPath reorders the list by Path. Each Set...AcrossList method
 * assigns one value to every vertex inside a TypedRuleSetBuffer and calls Send once after the
 * loop. WayBuilders and GuiWayBuilders look up a child of each vertex's Node using an entry from
 * the rule set's Structure.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class MonoParentWayVertices : __TypedRuleSetObjectList<MonoParentWayVertex>
  {
    /// <summary>
    /// Static and shared by all instances; SortByPath overwrites it with a new delegate on each
    /// call.
    /// </summary>
    static Comparison<MonoParentWayVertex> comparisonByPath;
    
    internal MonoParentWayVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<MonoParentWayVertex> enumerator)
      : base(typedRuleSet, enumerator) {}
    internal MonoParentWayVertices(TypedRuleSet typedRuleSet, List<MonoParentWayVertex> enumerator)
      : base(typedRuleSet, enumerator) {}
    
    public Kinds Kinds
    {
      get
      { UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) kinds.Add(monoParentWayVertex.Kind);
        return new Kinds(typedRuleSet, kinds);
      }
    }
    
    public List<string> Paths
    {
      get
      { List<string> paths = new List<string>();
        // One string per vertex in current list order, with duplicates kept.
        foreach (MonoParentWayVertex monoParentWayVertex in this) paths.Add(monoParentWayVertex.Path);
        return paths;
      }
    }
    
    /// <summary>
    /// String.Compare orders a null Path before any string and treats two nulls as equal, so paths
    /// null, "b" and "a" sort as null, "a", "b". The result of the base Sort is cast back to this
    /// type.
    /// </summary>
    public MonoParentWayVertices SortByPath()
    { return (MonoParentWayVertices)Sort(comparisonByPath = delegate(MonoParentWayVertex monoParentWayVertex1, MonoParentWayVertex monoParentWayVertex2)
      { return String.Compare(monoParentWayVertex1.Path, monoParentWayVertex2.Path); }
      );
    }
  
    public List<bool?> ViewsAreReadonlies
    { 
      get
      { List<bool?> viewsAreReadonlies = new List<bool?>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) viewsAreReadonlies.Add(monoParentWayVertex.ViewsAreReadonly);   
        return viewsAreReadonlies;
      }
    }
    
    /// <summary>
    /// Every vertex gets the same value, and null is a valid value here.
    /// </summary>
    public void SetViewsAreReadonlyAcrossList(bool? value)
    { using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach (MonoParentWayVertex monoParentWayVertex in this) monoParentWayVertex.ViewsAreReadonly = value;
        // Send is reached only after all assignments. If a setter throws, the loop stops and Send
        // is skipped, but the using statement still disposes the buffer; the other AcrossList
        // setters follow the same pattern.
        typedRuleSetBuffer.Send();
      }
    }
    
    public List<bool> FavoriteWrappingWayVertexes
    {
      get
      { List<bool> favoriteWrappingWayVertexes = new List<bool>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) favoriteWrappingWayVertexes.Add(monoParentWayVertex.FavoriteWrappingWayVertex);
        return favoriteWrappingWayVertexes;
      }
    }
    
    /// <summary>
    /// Takes a non-nullable bool, unlike the two readonly setters, so no vertex can be set to null
    /// here.
    /// </summary>
    public void SetFavoriteWrappingWayVertexAcrossList(bool value)
    { using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach (MonoParentWayVertex monoParentWayVertex in this) monoParentWayVertex.FavoriteWrappingWayVertex = value;
        typedRuleSetBuffer.Send();
      }
    }
    
    public List<bool?> VertexIsReadonlies
    {
      get
      { List<bool?> vertexIsReadonlies = new List<bool?>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) vertexIsReadonlies.Add(monoParentWayVertex.VertexIsReadonly);
        return vertexIsReadonlies;
      }
    }
    
    public void SetVertexIsReadonlyAcrossList(bool? value)
    { using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach (MonoParentWayVertex monoParentWayVertex in this) monoParentWayVertex.VertexIsReadonly = value;
        typedRuleSetBuffer.Send();
      }
    }
    
    public List<bool> UseLabelInTreeViews
    {
      get
      { List<bool> useLabelInTreeViews = new List<bool>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) useLabelInTreeViews.Add(monoParentWayVertex.UseLabelInTreeView);
        return useLabelInTreeViews;
      }
    }
    
    public void SetUseLabelInTreeViewAcrossList(bool value)
    { using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach (MonoParentWayVertex monoParentWayVertex in this) monoParentWayVertex.UseLabelInTreeView = value;
        typedRuleSetBuffer.Send();
      }
    }
    
    public List<bool> UseIconInTreeViews
    {
      get
      { List<bool> useIconInTreeViews = new List<bool>();
        foreach (MonoParentWayVertex monoParentWayVertex in this) useIconInTreeViews.Add(monoParentWayVertex.UseIconInTreeView);
        return useIconInTreeViews;
      }
    }
    
    public void SetUseIconInTreeViewAcrossList(bool value)
    { using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach (MonoParentWayVertex monoParentWayVertex in this) monoParentWayVertex.UseIconInTreeView = value;
        typedRuleSetBuffer.Send();
      }
    }    
    
    /// <summary>
    /// Several vertices can share a target; the unique list keeps one copy of each. Vertices
    /// without a target are skipped.
    /// </summary>
    public WayVertices TargetWayVertices
    {
      get
      { UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();
        foreach (MonoParentWayVertex monoParentWayVertex in this)
        { WayVertex wayVertex = monoParentWayVertex.TargetWayVertex;
          // An empty list, or one where every target is null, yields an empty WayVertices.
          if (wayVertex != null)
            wayVertices.Add(wayVertex);
        }
        return new WayVertices(typedRuleSet, wayVertices);
      }
    }
    
    public WayBuilders WayBuilders
    {
      get
      { UniqueLinkedList<WayBuilder> wayBuilders = new UniqueLinkedList<WayBuilder>();
        foreach (MonoParentWayVertex monoParentWayVertex in this)
        { OnlyNode onlyNodeWayBuilder = monoParentWayVertex.Node.Child(typedRuleSet.Structure.WayBuilder);
          // The found node is passed with the rule set to WayBuilder.New, and its result is what
          // gets collected.
          if (onlyNodeWayBuilder != null) wayBuilders.Add(WayBuilder.New(typedRuleSet, onlyNodeWayBuilder));
        }
        return new WayBuilders(typedRuleSet, wayBuilders);
      }
    }
    
    public GuiWayBuilders GuiWayBuilders
    {
      get
      { UniqueLinkedList<GuiWayBuilder> guiWayBuilders = new UniqueLinkedList<GuiWayBuilder>();
        foreach (MonoParentWayVertex monoParentWayVertex in this)
        { OnlyNode onlyNodeGuiWayBuilder = monoParentWayVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
          // Same lookup as WayBuilders but with the GuiWayBuilder entry, so one vertex may feed
          // both collections, one of them, or neither.
          if (onlyNodeGuiWayBuilder != null) guiWayBuilders.Add(GuiWayBuilder.New(typedRuleSet, onlyNodeGuiWayBuilder));
        }
        return new GuiWayBuilders(typedRuleSet, guiWayBuilders);
      }
    }
  }
}
