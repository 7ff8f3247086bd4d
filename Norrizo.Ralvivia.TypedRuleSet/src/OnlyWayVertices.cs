/*
 * Gives a list of OnlyWayVertex items, bound to one TypedRuleSet, column-style access to their
 * properties. Getters walk the items in list order and return either a plain List with one entry
 * per item, or a typed collection built from a UniqueLinkedList and tied to the same rule set.
 * Each Set...AcrossList method writes one value to every item inside a TypedRuleSetBuffer and
 * calls Send once after the loop. SortByPath reorders through the base Sort. WayBuilders and
 * GuiWayBuilders look up a child of each item's Node by a key from the rule set's Structure.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class OnlyWayVertices:__TypedRuleSetObjectList<OnlyWayVertex>
  {
    /// <summary>
    /// Both constructors only hand the rule set and the source sequence to the base list; the
    /// overloads differ just in taking a UniqueLinkedList or a List.
    /// </summary>
    internal OnlyWayVertices(TypedRuleSet typedRuleSet,UniqueLinkedList<OnlyWayVertex> enumerator):base(typedRuleSet,enumerator)
    {
    }
    internal OnlyWayVertices(TypedRuleSet typedRuleSet,List<OnlyWayVertex> enumerator):base(typedRuleSet,enumerator)
    {
    }
    /// <summary>
    /// Every item's Kind is added in list order with no null check, and the result shares this
    /// list's rule set.
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> upper=new UniqueLinkedList<Kind>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.Kind);
        }
        return new Kinds(typedRuleSet,upper);
      }
    }
    /// <summary>
    /// One string per item in list order, so n vertices yield n paths, with duplicates and nulls
    /// kept.
    /// </summary>
    public List<string> Paths
    {
      get
      {
        List<string> upper=new List<string>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.Path);
        }
        return upper;
      }
    }
    /// <summary>
    /// string.Compare is culture-sensitive and orders null before any string, so paths "b", null,
    /// "a" come back as null, "a", "b"; the base Sort result is cast back to OnlyWayVertices.
    /// </summary>
    public OnlyWayVertices SortByPath()
    {
      return (OnlyWayVertices)Sort(delegate(OnlyWayVertex onlyWayVertex1,OnlyWayVertex onlyWayVertex2)
      {
        return string.Compare(onlyWayVertex1.Path,onlyWayVertex2.Path);
      });
    }
    /// <summary>
    /// Entries stay nullable, so an item whose ViewsAreReadonly is null contributes null rather
    /// than false.
    /// </summary>
    public List<bool?> ViewsAreReadonlies
    {
      get
      {
        List<bool?> upper=new List<bool?>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.ViewsAreReadonly);
        }
        return upper;
      }
    }
    /// <summary>
    /// Every item setter runs while the buffer is open, and Send is called once after the last one
    /// and before the buffer is disposed; an empty list still creates the buffer and calls Send.
    /// </summary>
    public void SetViewsAreReadonlyAcrossList(bool? value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(OnlyWayVertex element in this)
        {
          element.ViewsAreReadonly=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> FavoriteWrappingWayVertexes
    {
      get
      {
        List<bool> upper=new List<bool>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.FavoriteWrappingWayVertex);
        }
        return upper;
      }
    }
    /// <summary>
    /// Same buffered pattern as SetViewsAreReadonlyAcrossList, but the value is a plain bool.
    /// </summary>
    public void SetFavoriteWrappingWayVertexAcrossList(bool value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(OnlyWayVertex element in this)
        {
          element.FavoriteWrappingWayVertex=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool?> VertexIsReadonlies
    {
      get
      {
        List<bool?> upper=new List<bool?>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.VertexIsReadonly);
        }
        return upper;
      }
    }
    /// <summary>
    /// The value is nullable, so passing null assigns null to every item's VertexIsReadonly inside
    /// the one buffer.
    /// </summary>
    public void SetVertexIsReadonlyAcrossList(bool? value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(OnlyWayVertex element in this)
        {
          element.VertexIsReadonly=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> UseLabelInTreeViews
    {
      get
      {
        List<bool> upper=new List<bool>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.UseLabelInTreeView);
        }
        return upper;
      }
    }
    /// <summary>
    /// One shared value goes to each item, then a single Send follows the loop.
    /// </summary>
    public void SetUseLabelInTreeViewAcrossList(bool value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(OnlyWayVertex element in this)
        {
          element.UseLabelInTreeView=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> UseIconInTreeViews
    {
      get
      {
        List<bool> upper=new List<bool>();
        foreach(OnlyWayVertex element in this)
        {
          upper.Add(element.UseIconInTreeView);
        }
        return upper;
      }
    }
    public void SetUseIconInTreeViewAcrossList(bool value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(OnlyWayVertex element in this)
        {
          element.UseIconInTreeView=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Items whose TargetWayVertex is null are skipped, so the result can be shorter than this
    /// list; an empty list gives an empty WayVertices.
    /// </summary>
    public WayVertices TargetWayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> upper=new UniqueLinkedList<WayVertex>();
        foreach(OnlyWayVertex element in this)
        {
          WayVertex e=element.TargetWayVertex;
          if(e!=null)
          {
            upper.Add(e);
          }
        }
        return new WayVertices(typedRuleSet,upper);
      }
    }
    public WayBuilders WayBuilders
    {
      get
      {
        UniqueLinkedList<WayBuilder> upper=new UniqueLinkedList<WayBuilder>();
        foreach(OnlyWayVertex element in this)
        {
          // The child is looked up by the WayBuilder entry of the rule set's Structure, so
          // vertices lacking that child add nothing.
          OnlyNode onlyNode=element.Node.Child(typedRuleSet.Structure.WayBuilder);
          // Both sides are cast to Node so the null test uses the comparison chosen for Node
          // rather than any defined on OnlyNode.
          if((Node)onlyNode!=(Node)null)
          {
            // Each found child node is wrapped through WayBuilder.New with the same rule set.
            upper.Add(WayBuilder.New(typedRuleSet,onlyNode));
          }
        }
        return new WayBuilders(typedRuleSet,upper);
      }
    }
    public GuiWayBuilders GuiWayBuilders
    {
      get
      {
        UniqueLinkedList<GuiWayBuilder> upper=new UniqueLinkedList<GuiWayBuilder>();
        foreach(OnlyWayVertex element in this)
        {
          // Same lookup as WayBuilders, keyed by the Structure's GuiWayBuilder entry and wrapped
          // with GuiWayBuilder.New.
          OnlyNode onlyNode=element.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
          if((Node)onlyNode!=(Node)null)
          {
            upper.Add(GuiWayBuilder.New(typedRuleSet,onlyNode));
          }
        }
        return new GuiWayBuilders(typedRuleSet,upper);
      }
    }
  }
}
