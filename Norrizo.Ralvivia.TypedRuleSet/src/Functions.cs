using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>Function</c> items
  /// </summary>
  public class Functions : __TypedRuleSetObjectList<Function>
  {
    
    #region constructors
   
    internal Functions(TypedRuleSet typedRuleSet, UniqueLinkedList<Function> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal Functions(TypedRuleSet typedRuleSet, List<Function> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// An enumerator of external service base items
    /// </summary>
    public ExternalServiceBases ExternalServiceBases {
      get {
        // One entry is added per function, in enumeration order, and each read builds a new list.
        UniqueLinkedList<ExternalServiceBase> setE = new UniqueLinkedList<ExternalServiceBase>();
        foreach (Function item in this) {
          setE.Add(item.ExternalServiceBase);
        }
        return new ExternalServiceBases(typedRuleSet, setE);
      }
    }
    
    /// <summary>
    /// List the <c>Name</c> properties values
    /// </summary>
    public List<string> Names { 
      get {
        // One name per function, in enumeration order, with duplicates kept.
        List<string> list = new List<string>();
        foreach (Function item in this) {
          list.Add(item.Name);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Name</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new Functions SortByName() {
      return (Functions)base.Sort((System.Comparison<Function>)delegate (Function function1, Function function2) {
        // string.Compare uses the current culture, and a null name sorts first. The cast expects
        // base.Sort to return a Functions.
        return string.Compare(function1.Name, function2.Name);
      });
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
