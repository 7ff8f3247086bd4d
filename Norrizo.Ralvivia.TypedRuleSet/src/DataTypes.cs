using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class DataTypes : __TypedRuleSetObjectList<DataType>
  {
    // internal instantiation methods

    internal DataTypes(TypedRuleSet typedRuleSet, UniqueLinkedList<DataType> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal DataTypes(TypedRuleSet typedRuleSet, List<DataType> enumerator)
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
        // Root comes from the rule set, so it is returned even for an empty list.
        return typedRuleSet.Root;
      }
    }

    public List<string> Codes
    {
      get
      {
        // One Code per item, with nulls kept.
        List<string> results = new List<string>();
        
        foreach(DataType item in this)
        {
          results.Add(item.Code);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DataTypes list by .Code
    /// </summary>
    /// <returns>A new instance of type DataTypes</returns>
    public DataTypes SortByCode()
    {
      return (DataTypes)this.Sort(
        delegate(DataType dataType1, DataType dataType2)
        {
          // Codes are compared by the current culture, and a DataType with a null Code sorts
          // before all others.
          return string.Compare(dataType1.Code, dataType2.Code);
        });
    }
  }
}
