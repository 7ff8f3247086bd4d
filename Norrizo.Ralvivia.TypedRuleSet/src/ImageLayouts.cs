using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>ImageLayout</c> items
  /// </summary>
  public class ImageLayouts : __TypedRuleSetObjectList<ImageLayout>
  {
    
    #region constructors
   
    internal ImageLayouts(TypedRuleSet typedRuleSet, UniqueLinkedList<ImageLayout> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal ImageLayouts(TypedRuleSet typedRuleSet, List<ImageLayout> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// The typed ruleSet <c>Root</c> of the items
    /// </summary>
    public Root Root {
      get {
        // Root comes from the rule set, not from the items, so it is the same for any list and is
        // returned even when the list is empty.
        return typedRuleSet.Root;
      }
    }
    
    /// <summary>
    /// List the <c>Name</c> properties values
    /// </summary>
    public List<string> Names { 
      get {
        List<string> list = new List<string>();
        foreach (ImageLayout item in this) {
          list.Add(item.Name);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Name</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageLayouts SortByName() {
      return (ImageLayouts)base.Sort((System.Comparison<ImageLayout>)delegate (ImageLayout imageLayout1, ImageLayout imageLayout2) {
        // string.Compare uses the current culture, and a null name sorts first.
        return string.Compare(imageLayout1.Name, imageLayout2.Name);
      });
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
