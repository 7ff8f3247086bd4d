/*
 * Wraps a list of DateTimeField objects owned by one TypedRuleSet and lets callers read, set or
 * sort each field attribute across the whole list at once. Attribute getters build a new List with
 * one entry per element, in enumeration order. Setters assign a single value to every element
 * inside a TypedRuleSetBuffer and call Send once. SortBy methods hand a comparison delegate to the
 * inherited Sort and cast the result back to DateTimeFields. Related objects are gathered into
 * their own typed collections bound to the same rule set: property groups, editors, text styles,
 * alignments and incoming events.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class DateTimeFields : __TypedRuleSetObjectList<DateTimeField> 
 // {{{:UserNamespace:
 // }}}
 {
  /// <summary>
  /// The constructors forward the owning rule set and the backing sequence to the base list. The
  /// typedRuleSet field read by every member below comes from here.
  /// </summary>
  internal DateTimeFields(TypedRuleSet typedRuleSet, UniqueLinkedList<DateTimeField> enumerator) : base(typedRuleSet, enumerator) {}
  internal DateTimeFields(TypedRuleSet typedRuleSet, List<DateTimeField> enumerator) : base(typedRuleSet, enumerator) {}
  
  // --------------------------------------------------------------------------------
  // PropertyGroups
  // --------------------------------------------------------------------------------
  public PropertyGroups PropertyGroups
  // {{{:PropertyGroups.Code:
  {
    get 
    {
      UniqueLinkedList<PropertyGroup> result = new UniqueLinkedList<PropertyGroup>();
      // Each field's PropertyGroup is added in list order and wrapped as PropertyGroups on the
      // same rule set. Any collapsing of repeated groups is left to UniqueLinkedList.
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.PropertyGroup);
      return new PropertyGroups(typedRuleSet, result);      
    }
  }
  // }}}
  
  // --------------------------------------------------------------------------------
  // Codes
  // --------------------------------------------------------------------------------
  public List<string> Codes
  // {{{:Getter-String.Code:
  {
    get 
    {
      List<string> result = new List<string>();
      // A plain List keeps one entry per field, duplicates and nulls included, so an index here
      // matches the element's position. An empty list returns an empty result. Every other value
      // getter in this class works the same way.
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Code);
      return result;
    }
  }
  public DateTimeFields SortByCode() 
  {
    // String.Compare orders null codes before non-null ones and compares the rest by the current
    // culture.
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.Code, dateTimeField2.Code);});
  }
  // }}}
// {{{:Code.Method:
  public List<Nullable<DateTime>> MinValues
  {
    get 
    {
      List<Nullable<DateTime>> result = new List<Nullable<DateTime>>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.MinValue);
      return result;
    }
  }

  public void SetMinValueAcrossList(Nullable<DateTime> value) 
  {
    // Every assignment is made while the buffer is open, and Send runs once after the last one. If
    // an assignment throws, Send never runs, but the using block still disposes the buffer. Every
    // SetXAcrossList method below keeps this order.
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.MinValue = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByMinValue() 
  {
    // Equal values, two nulls included, return 0 first, so the last branch only ever sees
    // different dates and never needs a zero. A null date sorts before any real one. Null against
    // 1 Jan gives -1, and 1 Jan against null gives 1. 5 Jan against 1 Jan gives 1 because the
    // first date is later, so dates end up ascending.
    return (DateTimeFields)Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return dateTimeField1.MinValue==dateTimeField2.MinValue ? 0 : (dateTimeField1.MinValue==null ? -1 : (dateTimeField2.MinValue==null ? 1 : (dateTimeField1.MinValue.Value > dateTimeField2.MinValue.Value ? 1 : -1 )));});
  }
// }}}
// {{{:Code.Method:
  public List<Nullable<DateTime>> MaxValues
  {
    get 
    {
      List<Nullable<DateTime>> result = new List<Nullable<DateTime>>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.MaxValue);
      return result;
    }
  }

  public void SetMaxValueAcrossList(Nullable<DateTime> value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.MaxValue = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByMaxValue() 
  {
    // This is the same ordering as SortByMinValue, applied to MaxValue: nulls first, then dates
    // ascending.
    return (DateTimeFields)Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return dateTimeField1.MaxValue==dateTimeField2.MaxValue ? 0 : (dateTimeField1.MaxValue==null ? -1 : (dateTimeField2.MaxValue==null ? 1 : (dateTimeField1.MaxValue.Value > dateTimeField2.MaxValue.Value ? 1 : -1 )));});
  }
// }}}
// {{{:Code.Method:
  public List<bool> DateOnlies
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.DateOnly);
      return result;
    }
  }

  public void SetDateOnlyAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.DateOnly = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> HourOnlies
  {
    get 
    {
      // Each entry is HourOnly as stored on that field. It is read on its own and not combined
      // with DateOnly.
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.HourOnly);
      return result;
    }
  }

  public void SetHourOnlyAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.HourOnly = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> TimeZoneInvariants
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.TimeZoneInvariant);
      return result;
    }
  }

  public void SetTimeZoneInvariantAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.TimeZoneInvariant = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<string> Formats
  {
    get 
    {
      List<string> result = new List<string>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Format);
      return result;
    }
  }

  public void SetFormatAcrossList(string value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      // The same string, null included, is assigned to every field. No check on the format text is
      // made in this method.
      foreach(DateTimeField dateTimeField in this) dateTimeField.Format = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByFormat() 
  {
    // Format strings are ordered as text by the current culture, with null formats first.
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.Format, dateTimeField2.Format);});
  }
// }}}
// {{{:Code.Method:
  public List<bool> UniqueInKinds
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.UniqueInKind);
      return result;
    }
  }

  public void SetUniqueInKindAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.UniqueInKind = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> AllowNulls
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.AllowNull);
      return result;
    }
  }

  public void SetAllowNullAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      // AllowNull changes for all fields are made inside one buffer, so Send runs only after the
      // whole list is updated.
      foreach(DateTimeField dateTimeField in this) dateTimeField.AllowNull = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<string> DefaultValues
  {
    get 
    {
      List<string> result = new List<string>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.DefaultValue);
      return result;
    }
  }

  public void SetDefaultValueAcrossList(string value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.DefaultValue = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByDefaultValue() 
  {
    // DefaultValue is compared as text, not as a parsed date. For example, "10" sorts before "9"
    // because the first character '1' comes before '9'.
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.DefaultValue, dateTimeField2.DefaultValue);});
  }
// }}}
// {{{:Code.Method:
  public List<bool> UniqueInParents
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.UniqueInParent);
      return result;
    }
  }

  public void SetUniqueInParentAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.UniqueInParent = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<string> Names
  {
    get 
    {
      List<string> result = new List<string>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Name);
      return result;
    }
  }

  public void SetNameAcrossList(string value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      // Every field in the list receives the same Name, so the Names getter afterwards returns
      // that value once per element.
      foreach(DateTimeField dateTimeField in this) dateTimeField.Name = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByName() 
  {
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.Name, dateTimeField2.Name);});
  }
// }}}
// {{{:Code.Method:
  public List<string> Headers
  {
    get 
    {
      List<string> result = new List<string>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Header);
      return result;
    }
  }

  public void SetHeaderAcrossList(string value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.Header = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByHeader() 
  {
    // Two null headers compare equal, so their relative order is whatever Sort gives them.
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.Header, dateTimeField2.Header);});
  }
// }}}
// {{{:Code.Method:
  public List<string> Descriptions
  {
    get 
    {
      List<string> result = new List<string>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Description);
      return result;
    }
  }

  public void SetDescriptionAcrossList(string value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.Description = value;  
      buffer.Send();
    }  
  }
  public DateTimeFields SortByDescription() 
  {
    // Descriptions are ordered by String.Compare, with null descriptions first.
    return (DateTimeFields) Sort(delegate(DateTimeField dateTimeField1, DateTimeField dateTimeField2) {return String.Compare(dateTimeField1.Description, dateTimeField2.Description);});
  }
// }}}
// {{{:Code.Method:
  public List<System.Int32> Ranks
  {
    get 
    {
      List<int> result = new List<int>();
      // System.Int32 and int are the same type, so the List<int> built here matches the declared
      // return type.
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.Rank);
      return result;
    }
  }

  public void SetRankAcrossList(int value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      // After this call all fields share one Rank, so an ordering by Rank can no longer tell them
      // apart.
      foreach(DateTimeField dateTimeField in this) dateTimeField.Rank = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> UseTextStyleForNameAndHeaders
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.UseTextStyleForNameAndHeader);
      return result;
    }
  }

  public void SetUseTextStyleForNameAndHeaderAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(DateTimeField dateTimeField in this) dateTimeField.UseTextStyleForNameAndHeader = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> TriggeredOnInserts
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.TriggeredOnInsert);
      return result;
    }
  }

  public void SetTriggeredOnInsertAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      // TriggeredOnInsert is set field by field, and the whole batch is sent once at the end.
      foreach(DateTimeField dateTimeField in this) dateTimeField.TriggeredOnInsert = value;  
      buffer.Send();
    }  
  }
// }}}

  // --------------------------------------------------------------------------------
  // NodeEditors
  // --------------------------------------------------------------------------------
  public Editors NodeEditors
  // {{{:NodeEditors.Code:
  {
    get 
    {
      UniqueLinkedList<Editor> result = new UniqueLinkedList<Editor>();
      // Each field adds its NodeEditor in list order. NodeTextStyles and NodeTextAlignments below
      // repeat this pattern for their own property.
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.NodeEditor);
      return new Editors(typedRuleSet, result);      
    }
  }
  // }}}

  // --------------------------------------------------------------------------------
  // NodeTextStyles
  // --------------------------------------------------------------------------------
  public TextStyles NodeTextStyles
  // {{{:NodeTextStyles.Code:
  {
    get 
    {
      UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
      // Repeated text styles are handled as UniqueLinkedList handles them. The wrapper is bound to
      // the same rule set.
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.NodeTextStyle);
      return new TextStyles(typedRuleSet, result);      
    }
  }
  // }}}

  // --------------------------------------------------------------------------------
  // NodeTextAlignments
  // --------------------------------------------------------------------------------
  public TextAlignments NodeTextAlignments
  // {{{:NodeTextAlignments.Code:
  {
    get 
    {
      UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
      foreach(DateTimeField dateTimeField in this) result.Add(dateTimeField.NodeTextAlignment);
      return new TextAlignments(typedRuleSet, result);      
    }
  }
  // }}}

  // --------------------------------------------------------------------------------
  // IncomingEvents
  // {{{:Collection-From-Child.Role.Code:
  // --------------------------------------------------------------------------------
  public IncomingEvents IncomingEvents
  {
    get
    {
			UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
			foreach(DateTimeField __item in this)
      {
				// Child looks up a single IncomingEvent node under each field's node. Fields
				// without one are skipped, so the result may hold fewer entries than this list.
				HeapNode childNode = __item.Node.Child(typedRuleSet.Structure.IncomingEvent);
				if (childNode != null) result.Add(IncomingEvent.New(typedRuleSet, childNode));
      }
			// The collection is rebuilt on each read, so child nodes added or removed since the
			// last read are reflected next time.
			return new IncomingEvents(typedRuleSet, result);
    }
  }
  // }}}
 }
}
