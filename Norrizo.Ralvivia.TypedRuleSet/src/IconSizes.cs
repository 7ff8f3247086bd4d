using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class IconSizes : __TypedRuleSetObjectList<IconSize>
  {
    // internal instantiation methods

    internal IconSizes(TypedRuleSet typedRuleSet, UniqueLinkedList<IconSize> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal IconSizes(TypedRuleSet typedRuleSet, List<IconSize> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    // properties
    
    /// <summary>
    /// Root is a reference to the Root object within the model.
    /// </summary>    
    public Root Root
    {
      get
      {
        // Root does not depend on the items; an empty list still returns the rule set's Root.
        return typedRuleSet.Root;
      }
    }

    public List<string> Names
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(IconSize item in this)
        {
          results.Add(item.Name);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Sorts a copy of the IconSizes list by .Name
    /// </summary>
    /// <returns>A new instance of type IconSizes</returns>
    public IconSizes SortByName()
    {
      return (IconSizes)this.Sort(
        delegate(IconSize iconSize1, IconSize iconSize2)
        {
          // Null Names sort before any non-null Name under string.Compare.
          return string.Compare(iconSize1.Name, iconSize2.Name);
        });
    }

    public List<int> Sizes
    {
      get
      {
        // One Size per item in list order. An empty list gives an empty result.
        List<int> results = new List<int>();
        
        foreach(IconSize item in this)
        {
          results.Add(item.Size);
        }
        
        return results;
      }
    }
    
    public void SetSizeAcrossList(int value)
    {
      // One buffered batch carries all Size changes. Send runs only when the loop finishes without
      // throwing.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(IconSize item in this)
        {
          item.Size = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the IconSizes list by .Size
    /// </summary>
    /// <returns>A new instance of type IconSizes</returns>
    public IconSizes SortBySize()
    {
      // sort by numeric property Size
      return (IconSizes)this.Sort(
        delegate(IconSize iconSize1, IconSize iconSize2)
        {
          return iconSize1.Size.CompareTo(iconSize2.Size);
        });
    }
  }
}
