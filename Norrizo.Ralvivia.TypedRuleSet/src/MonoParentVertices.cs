/*
 * Wraps a list of MonoParentVertex objects from one typed rule set and exposes read and write
 * access across the whole list. Value properties are copied into plain lists in list order, and
 * related objects are gathered into UniqueLinkedList instances wrapped in their own typed list
 * classes. Each bulk setter assigns one value to every item inside a TypedRuleSetBuffer and calls
 * Send before the buffer is disposed. The typedRuleSet given to a constructor is passed on to
 * every list this one builds.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class MonoParentVertices : __TypedRuleSetObjectList<MonoParentVertex>
  {
    // internal instantiation methods

    internal MonoParentVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<MonoParentVertex> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal MonoParentVertices(TypedRuleSet typedRuleSet, List<MonoParentVertex> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    // properties
    
    /// <summary>
    /// Kinds is a list of Kind objects within the MonoParentVertices list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        // The result is a new Kinds list on the same typed rule set; an empty vertex list gives an
        // empty Kinds.
        UniqueLinkedList<Kind> items = new UniqueLinkedList<Kind>();

        foreach(MonoParentVertex item in this)
        {
          items.Add(item.Kind);
        }

        return new Kinds(typedRuleSet, items);
      }
    }

    public List<string> Paths
    {
      get
      {
        // The result has one entry per vertex in list order, so index i matches the i-th vertex,
        // and a null Path is added as null.
        List<string> results = new List<string>();
        
        foreach(MonoParentVertex item in this)
        {
          results.Add(item.Path);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Sorts a copy of the MonoParentVertices list by .Path
    /// </summary>
    /// <returns>A new instance of type MonoParentVertices</returns>
    public MonoParentVertices SortByPath()
    {
      // string.Compare places a null Path before any non-null Path.
      return (MonoParentVertices)this.Sort(
        delegate(MonoParentVertex monoParentVertex1, MonoParentVertex monoParentVertex2)
        {
          return string.Compare(monoParentVertex1.Path, monoParentVertex2.Path);
        });
    }

    public List<bool?> VertexIsReadonlies
    {
      get
      {
        // The list is bool? so a vertex with no value contributes null instead of false.
        List<bool?> results = new List<bool?>();
        
        foreach(MonoParentVertex item in this)
        {
          results.Add(item.VertexIsReadonly);
        }
        
        return results;
      }
    }
    
    public void SetVertexIsReadonlyAcrossList(bool? value)
    {
      // Send runs only after the last item is set; if a setter throws, Send is skipped but the
      // buffer is still disposed by the using block.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(MonoParentVertex item in this)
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
        List<bool> results = new List<bool>();
        
        foreach(MonoParentVertex item in this)
        {
          results.Add(item.UseLabelInTreeView);
        }
        
        return results;
      }
    }
    
    public void SetUseLabelInTreeViewAcrossList(bool value)
    {
      // This follows the same buffered pattern as SetVertexIsReadonlyAcrossList, so a throwing
      // setter also skips Send here.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(MonoParentVertex item in this)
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
        List<bool> results = new List<bool>();
        
        foreach(MonoParentVertex item in this)
        {
          results.Add(item.UseIconInTreeView);
        }
        
        return results;
      }
    }
    
    public void SetUseIconInTreeViewAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(MonoParentVertex item in this)
        {
          item.UseIconInTreeView = value;
        }
        
        buffer.Send();
      }
    }

    /// <summary>
    /// GuiWayBuilders is a list of GuiWayBuilder objects within the MonoParentVertices list. It cannot contain any null elements.
    /// --
    /// </summary>    
    public GuiWayBuilders GuiWayBuilders
    {
      get
      {
        UniqueLinkedList<GuiWayBuilder> results = new UniqueLinkedList<GuiWayBuilder>();
        // A vertex whose node has no GuiWayBuilder child is skipped, so the result can be shorter
        // than this list and its indices need not match it.
        OnlyNode child;

        foreach(MonoParentVertex item in this)
        {
          child = item.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
          if(child != null)
          {
            // A new GuiWayBuilder wrapper is built for each child node that is found.
            results.Add(GuiWayBuilder.New(typedRuleSet, child));
          }
        }
        return new GuiWayBuilders(typedRuleSet, results);
      }
    }
  }
}
