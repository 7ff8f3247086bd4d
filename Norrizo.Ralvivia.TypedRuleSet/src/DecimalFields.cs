using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed list of DecimalField items. Each getter walks the items in enumeration order and returns
  /// a new collection per call. Each SetXAcrossList applies one value to every item inside a single
  /// TypedRuleSetBuffer.
  /// </summary>
  public class DecimalFields : __TypedRuleSetObjectList<DecimalField>
  {
    // internal instantiation methods

    internal DecimalFields(TypedRuleSet typedRuleSet, UniqueLinkedList<DecimalField> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal DecimalFields(TypedRuleSet typedRuleSet, List<DecimalField> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    // properties
    
    /// <summary>
    /// PropertyGroups is a list of PropertyGroup objects within the DecimalFields list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public PropertyGroups PropertyGroups
    {
      get
      {
        // One PropertyGroup per field is added to a new wrapper. An empty list gives an empty
        // PropertyGroups.
        UniqueLinkedList<PropertyGroup> items = new UniqueLinkedList<PropertyGroup>();

        foreach(DecimalField item in this)
        {
          items.Add(item.PropertyGroup);
        }

        return new PropertyGroups(typedRuleSet, items);
      }
    }

    public List<string> Codes
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Code);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .Code
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByCode()
    {
      // The cast relies on the inherited Sort returning DecimalFields. Another type would throw
      // InvalidCastException.
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // string.Compare uses the current culture and orders a null Code before any string.
          return string.Compare(decimalField1.Code, decimalField2.Code);
        });
    }

    public List<decimal?> MinValues
    {
      get
      {
        // Null MinValues are kept, so the result lines up one-to-one with the fields.
        List<decimal?> results = new List<decimal?>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.MinValue);
        }
        
        return results;
      }
    }
    
    public void SetMinValueAcrossList(decimal? value)
    {
      // Send runs only after every MinValue is assigned. An exception inside the loop skips it,
      // and the using block still disposes the buffer. On an empty list the buffer is created and
      // Send is called with no assignments made.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.MinValue = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .MinValue
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByMinValue()
    {
      // sort by numeric property MinValue
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Lifted == is true when both sides are null or both hold the same value, so two unset
          // minimums compare equal.
          if(decimalField1.MinValue == decimalField2.MinValue)
          {
            return 0;
          }
          else if(decimalField1.MinValue == null)
          {
            // A null MinValue sorts before any value. For null, 5 and -2 the order is null, -2, 5.
            return -1;
          }
          else if(decimalField2.MinValue == null)
          {
            return 1;
          }
          else
          {
            // Both sides hold values here, and equal values were already handled above.
            return decimalField1.MinValue.Value > decimalField2.MinValue.Value ? 1 : -1;
          }
        });
    }

    public List<decimal?> MaxValues
    {
      get
      {
        // Unset maximums stay as null entries, keeping the count equal to the number of fields.
        List<decimal?> results = new List<decimal?>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.MaxValue);
        }
        
        return results;
      }
    }
    
    public void SetMaxValueAcrossList(decimal? value)
    {
      // Batched the same way as MinValue. The buffer is disposed whether or not Send was reached.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.MaxValue = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .MaxValue
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByMaxValue()
    {
      // sort by numeric property MaxValue
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Same ordering as MinValue: equal values or two nulls give 0, nulls come first, then
          // values ascend. For example, 3, null, 1 sorts as null, 1, 3.
          if(decimalField1.MaxValue == decimalField2.MaxValue)
          {
            return 0;
          }
          else if(decimalField1.MaxValue == null)
          {
            return -1;
          }
          else if(decimalField2.MaxValue == null)
          {
            return 1;
          }
          else
          {
            return decimalField1.MaxValue.Value > decimalField2.MaxValue.Value ? 1 : -1;
          }
        });
    }

    public List<string> Formats
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Format);
        }
        
        return results;
      }
    }
    
    public void SetFormatAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.Format = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .Format
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByFormat()
    {
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Null Format strings sort first.
          return string.Compare(decimalField1.Format, decimalField2.Format);
        });
    }

    public List<bool> UniqueInKinds
    {
      get
      {
        List<bool> results = new List<bool>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.UniqueInKind);
        }
        
        return results;
      }
    }
    
    public void SetUniqueInKindAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.UniqueInKind = value;
        }
        
        buffer.Send();
      }
    }

    public List<bool> AllowNulls
    {
      get
      {
        // AllowNull is a plain bool per field, so this list never holds null entries.
        List<bool> results = new List<bool>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.AllowNull);
        }
        
        return results;
      }
    }
    
    public void SetAllowNullAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.AllowNull = value;
        }
        
        buffer.Send();
      }
    }

    public List<string> DefaultValues
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.DefaultValue);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// DefaultValue takes a string, not a decimal, and the same string is assigned to every field
    /// in the list.
    /// </summary>
    public void SetDefaultValueAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.DefaultValue = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .DefaultValue
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByDefaultValue()
    {
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // DefaultValue sorts as text, not as a number, so "10" comes before "9".
          return string.Compare(decimalField1.DefaultValue, decimalField2.DefaultValue);
        });
    }

    public List<bool> UniqueInParents
    {
      get
      {
        List<bool> results = new List<bool>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.UniqueInParent);
        }
        
        return results;
      }
    }
    
    public void SetUniqueInParentAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.UniqueInParent = value;
        }
        
        buffer.Send();
      }
    }

    public List<string> Names
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Name);
        }
        
        return results;
      }
    }
    
    /// <summary>
    /// Assigns the identical Name to every field in the list.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.Name = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .Name
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByName()
    {
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Null Names sort first.
          return string.Compare(decimalField1.Name, decimalField2.Name);
        });
    }

    public List<string> Headers
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Header);
        }
        
        return results;
      }
    }
    
    public void SetHeaderAcrossList(string value)
    {
      // Header changes are batched. An empty list still creates the buffer and calls Send.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.Header = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .Header
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByHeader()
    {
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Null Headers come before any text under string.Compare.
          return string.Compare(decimalField1.Header, decimalField2.Header);
        });
    }

    public List<string> Descriptions
    {
      get
      {
        List<string> results = new List<string>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Description);
        }
        
        return results;
      }
    }
    
    public void SetDescriptionAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.Description = value;
        }
        
        buffer.Send();
      }
    }
    
    /// <summary>
    /// Sorts a copy of the DecimalFields list by .Description
    /// </summary>
    /// <returns>A new instance of type DecimalFields</returns>
    public DecimalFields SortByDescription()
    {
      return (DecimalFields)this.Sort(
        delegate(DecimalField decimalField1, DecimalField decimalField2)
        {
          // Descriptions are compared by the current culture, with nulls first.
          return string.Compare(decimalField1.Description, decimalField2.Description);
        });
    }

    public List<int> Ranks
    {
      get
      {
        // Ranks keep the list order, so Ranks[i] is the Rank of the i-th field.
        List<int> results = new List<int>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.Rank);
        }
        
        return results;
      }
    }
    
    public void SetRankAcrossList(int value)
    {
      // A single buffer carries all Rank changes. If any assignment throws, Send is never reached.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.Rank = value;
        }
        
        buffer.Send();
      }
    }

    public List<bool> UseTextStyleForNameAndHeaders
    {
      get
      {
        List<bool> results = new List<bool>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.UseTextStyleForNameAndHeader);
        }
        
        return results;
      }
    }
    
    public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.UseTextStyleForNameAndHeader = value;
        }
        
        buffer.Send();
      }
    }

    public List<bool> TriggeredOnInserts
    {
      get
      {
        List<bool> results = new List<bool>();
        
        foreach(DecimalField item in this)
        {
          results.Add(item.TriggeredOnInsert);
        }
        
        return results;
      }
    }
    
    public void SetTriggeredOnInsertAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(DecimalField item in this)
        {
          item.TriggeredOnInsert = value;
        }
        
        buffer.Send();
      }
    }

    /// <summary>
    /// Editor is a list of Editor objects within the DecimalFields list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public Editors NodeEditors
    {
      get
      {
        // One NodeEditor per field is taken from the property directly. Unlike IncomingEvents
        // below, no child lookup is made.
        UniqueLinkedList<Editor> items = new UniqueLinkedList<Editor>();
        Editor item;

        foreach(DecimalField listItem in this)
        {
          item = listItem.NodeEditor;
          items.Add(item);
        }

        return new Editors(typedRuleSet, items);
      }
    }

    /// <summary>
    /// TextStyle is a list of TextStyle objects within the DecimalFields list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public TextStyles NodeTextStyles
    {
      get
      {
        // One NodeTextStyle per field, gathered in list order into a new wrapper.
        UniqueLinkedList<TextStyle> items = new UniqueLinkedList<TextStyle>();
        TextStyle item;

        foreach(DecimalField listItem in this)
        {
          item = listItem.NodeTextStyle;
          items.Add(item);
        }

        return new TextStyles(typedRuleSet, items);
      }
    }

    /// <summary>
    /// TextAlignment is a list of TextAlignment objects within the DecimalFields list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public TextAlignments NodeTextAlignments
    {
      get
      {
        // One NodeTextAlignment per field, gathered in list order into a new wrapper.
        UniqueLinkedList<TextAlignment> items = new UniqueLinkedList<TextAlignment>();
        TextAlignment item;

        foreach(DecimalField listItem in this)
        {
          item = listItem.NodeTextAlignment;
          items.Add(item);
        }

        return new TextAlignments(typedRuleSet, items);
      }
    }

    /// <summary>
    /// IncomingEvents is a list of IncomingEvent objects within the DecimalFields list. It cannot contain any null elements.
    /// ---
    /// </summary>    
    public IncomingEvents IncomingEvents
    {
      get
      {
        UniqueLinkedList<IncomingEvent> results = new UniqueLinkedList<IncomingEvent>();
        HeapNode child;

        foreach(DecimalField item in this)
        {
          // Fields whose node has no IncomingEvent child are skipped. The result may hold fewer
          // entries than this list, and positions do not match.
          child = item.Node.Child(typedRuleSet.Structure.IncomingEvent);
          if(child != null)
          {
            results.Add(IncomingEvent.New(typedRuleSet, child));
          }
        }
        return new IncomingEvents(typedRuleSet, results);
      }
    }
  }
}
