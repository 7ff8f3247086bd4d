using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ImageFieldEditors : __TypedRuleSetObjectList<ImageFieldEditor>
  {
    // internal instantiation methods

    internal ImageFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<ImageFieldEditor> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal ImageFieldEditors(TypedRuleSet typedRuleSet, List<ImageFieldEditor> enumerator)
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
        // Root comes from the rule set, not from the items, so it is available even when the list
        // is empty.
        return typedRuleSet.Root;
      }
    }

    public List<string> Codes
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(ImageFieldEditor item in this)
        {
          results.Add(item.Code);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Sorts a copy of the ImageFieldEditors list by .Code
    /// </summary>
    /// <returns>A new instance of type ImageFieldEditors</returns>
    public ImageFieldEditors SortByCode()
    {
      // Returns a sorted copy. string.Compare puts null Codes first and compares by the current
      // culture.
      return (ImageFieldEditors)this.Sort(
        delegate(ImageFieldEditor imageFieldEditor1, ImageFieldEditor imageFieldEditor2)
        {
          return string.Compare(imageFieldEditor1.Code, imageFieldEditor2.Code);
        });
    }
  }
}
