/*
 * Wraps lists of typed rule-set objects (fields, field evaluators, field columns, filterings,
 * processing locations, cyclical incoming events and inheritance applications) so callers can
 * read, set and sort a property across a whole list at once. Each class hands its backing sequence
 * and the owning rule set to the shared base class and then works only through enumeration and the
 * inherited typedRuleSet reference. Property getters build a fresh list in enumeration order, so
 * index i belongs to the i-th element. Each Set…AcrossList method writes the same value into every
 * element inside a TypedRuleSetBuffer and calls Send before the buffer is disposed. Relation
 * getters gather linked objects into a UniqueLinkedList and wrap them in the matching typed list,
 * while the SortBy methods pass a comparison to the inherited Sort.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet
{
/// <summary>
/// Typed list of Field objects; every member reads from or writes to the fields it enumerates.
/// </summary>
public class Fields: __TypedRuleSetObjectList<Field> {

  /// <summary>
  /// Internal, so only this assembly builds these lists; both overloads forward the backing
  /// sequence and rule set unchanged to the base class.
  /// </summary>
  internal Fields(TypedRuleSet typedRuleSet, UniqueLinkedList<Field> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal Fields(TypedRuleSet typedRuleSet, List<Field> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Builds a new PropertyGroups list each time it is read by adding each field's PropertyGroup in
/// enumeration order, with no null check on the group; an empty Fields yields an empty
/// PropertyGroups bound to the same rule set.
/// </summary>
public PropertyGroups PropertyGroups {
  get {
    UniqueLinkedList<PropertyGroup> result = new UniqueLinkedList<PropertyGroup>();
    foreach(Field field in this) {
      result.Add(field.PropertyGroup);
    }
    
    return new PropertyGroups(typedRuleSet, result);
  }
}

  // Single Sort
  public Fields SortByCode() {
      // The cast only succeeds if the inherited Sort returns an instance of this class, and throws
      // InvalidCastException otherwise; String.Compare orders null before any string and compares
      // with the current culture, so fields with codes "b", null, "a" come out as null, "a", "b".
      return (Fields)Sort(delegate(Field field1, Field field2)
      { return System.String.Compare(field1.Code, field2.Code); });
  }
/// <summary>
/// Result is parallel to the list: three fields with codes "b", null and "a" give ["b", null, "a"],
/// nulls included, and an empty list gives an empty result.
/// </summary>
public List<string> Codes { get {
  List<string> codes = new List<string>();
  foreach(Field field in this) {
    codes.Add(field.Code);
  }
  return codes;
}}
public List<bool> UniqueInKinds { get {
  List<bool> uniqueInKindList = new List<bool>();
  foreach(Field field in this) {
    uniqueInKindList.Add(field.UniqueInKind);
  }
  return uniqueInKindList;
}}

/// <summary>
/// The buffer is created before any field is touched and Send runs only after the loop finishes, so
/// all assignments go through one buffer; if a setter throws, Send is skipped while using still
/// disposes the buffer, and on an empty list Send runs with nothing assigned.
/// </summary>
public void SetUniqueInKindAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.UniqueInKind = value;
    }
    buffer.Send();
  }
}
/// <summary>
/// One flag per field, in the same order the list enumerates.
/// </summary>
public List<bool> AllowNulls { get {
  List<bool> allowNullList = new List<bool>();
  foreach(Field field in this) {
    allowNullList.Add(field.AllowNull);
  }
  return allowNullList;
}}

/// <summary>
/// Same buffered pattern as SetUniqueInKindAcrossList: every AllowNull assignment happens before
/// the single Send call.
/// </summary>
public void SetAllowNullAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.AllowNull = value;
    }
    buffer.Send();
  }
}
public List<string> DefaultValues { get {
  List<string> defaultValueList = new List<string>();
  foreach(Field field in this) {
    defaultValueList.Add(field.DefaultValue);
  }
  return defaultValueList;
}}

/// <summary>
/// Every field receives the same string, including null if null is passed; nothing here validates
/// the value.
/// </summary>
public void SetDefaultValueAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.DefaultValue = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public Fields SortByDefaultValue() {
      // Fields whose DefaultValue is null sort first, because String.Compare treats null as less
      // than any string.
      return (Fields)Sort(delegate(Field field1, Field field2)
      { return System.String.Compare(field1.DefaultValue, field2.DefaultValue); });
  }
public List<bool> UniqueInParents { get {
  List<bool> uniqueInParentList = new List<bool>();
  foreach(Field field in this) {
    uniqueInParentList.Add(field.UniqueInParent);
  }
  return uniqueInParentList;
}}

/// <summary>
/// Writes UniqueInParent on each field inside one buffer and sends once, after the last assignment.
/// </summary>
public void SetUniqueInParentAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.UniqueInParent = value;
    }
    buffer.Send();
  }
}
public List<string> Names { get {
  List<string> nameList = new List<string>();
  foreach(Field field in this) {
    nameList.Add(field.Name);
  }
  return nameList;
}}

/// <summary>
/// Assigns one identical name to every field in the list; this method applies no uniqueness check
/// of its own.
/// </summary>
public void SetNameAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.Name = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public Fields SortByName() {
      // Orders by Name with culture-sensitive String.Compare; two fields with equal names compare
      // as 0.
      return (Fields)Sort(delegate(Field field1, Field field2)
      { return System.String.Compare(field1.Name, field2.Name); });
  }
public List<string> Headers { get {
  List<string> headerList = new List<string>();
  foreach(Field field in this) {
    headerList.Add(field.Header);
  }
  return headerList;
}}

/// <summary>
/// Buffered like the other setters: the header is written to every field, then Send is called once.
/// </summary>
public void SetHeaderAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.Header = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public Fields SortByHeader() {
      return (Fields)Sort(delegate(Field field1, Field field2)
      { return System.String.Compare(field1.Header, field2.Header); });
  }
public List<string> Descriptions { get {
  List<string> descriptionList = new List<string>();
  foreach(Field field in this) {
    descriptionList.Add(field.Description);
  }
  return descriptionList;
}}

/// <summary>
/// Applies the description to all fields through the buffer; an exception mid-loop leaves Send
/// uncalled.
/// </summary>
public void SetDescriptionAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.Description = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public Fields SortByDescription() {
      return (Fields)Sort(delegate(Field field1, Field field2)
      { return System.String.Compare(field1.Description, field2.Description); });
  }
/// <summary>
/// Integer ranks in enumeration order; entry i is the Rank of the i-th field.
/// </summary>
public List<int> Ranks { get {
  List<int> rankList = new List<int>();
  foreach(Field field in this) {
    rankList.Add(field.Rank);
  }
  return rankList;
}}

/// <summary>
/// Gives all fields the same rank, for example setting 5 on three fields turns Ranks into [5, 5,
/// 5].
/// </summary>
public void SetRankAcrossList(int value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.Rank = value;
    }
    buffer.Send();
  }
}
public List<bool> UseTextStyleForNameAndHeaders { get {
  List<bool> useTextStyleForNameAndHeaderList = new List<bool>();
  foreach(Field field in this) {
    useTextStyleForNameAndHeaderList.Add(field.UseTextStyleForNameAndHeader);
  }
  return useTextStyleForNameAndHeaderList;
}}

/// <summary>
/// Writes the text-style flag to every field inside one buffer before sending.
/// </summary>
public void SetUseTextStyleForNameAndHeaderAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.UseTextStyleForNameAndHeader = value;
    }
    buffer.Send();
  }
}
public List<bool> TriggeredOnInserts { get {
  List<bool> triggeredOnInsertList = new List<bool>();
  foreach(Field field in this) {
    triggeredOnInsertList.Add(field.TriggeredOnInsert);
  }
  return triggeredOnInsertList;
}}

/// <summary>
/// Sets TriggeredOnInsert on every field, then calls Send once after the loop.
/// </summary>
public void SetTriggeredOnInsertAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(Field field in this) {
      field.TriggeredOnInsert = value;
    }
    buffer.Send();
  }
}

/// <summary>
/// Unlike IncomingEvents below, each field's NodeEditor is added as returned, with no null check,
/// and the result is wrapped as Editors for the same rule set.
/// </summary>
public Editors NodeEditors { get {
  UniqueLinkedList<Editor> result = new UniqueLinkedList<Editor>();
  foreach(Field field in this) {
    Editor editorTmp = field.NodeEditor;
    result.Add(editorTmp);
  }
  
  return new Editors(typedRuleSet, result);
}}
/// <summary>
/// Collects each field's NodeTextStyle in list order into a new TextStyles wrapper.
/// </summary>
public TextStyles NodeTextStyles { get {
  UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
  foreach(Field field in this) {
    TextStyle textStyleTmp = field.NodeTextStyle;
    result.Add(textStyleTmp);
  }
  
  return new TextStyles(typedRuleSet, result);
}}
/// <summary>
/// Collects each field's NodeTextAlignment in list order into a new TextAlignments wrapper.
/// </summary>
public TextAlignments NodeTextAlignments { get {
  UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
  foreach(Field field in this) {
    TextAlignment textAlignmentTmp = field.NodeTextAlignment;
    result.Add(textAlignmentTmp);
  }
  
  return new TextAlignments(typedRuleSet, result);
}}
/// <summary>
/// Looks up each field's child node of the IncomingEvent kind named by the rule set's Structure and
/// wraps it with IncomingEvent.New; fields with no such child are skipped, so three fields with one
/// matching child yield a single event.
/// </summary>
public IncomingEvents IncomingEvents { get {
  UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
  foreach(Field field in this) {
    HeapNode nodeTmp = field.Node.Child(typedRuleSet.Structure.IncomingEvent);
    if(nodeTmp != null) {
      result.Add(IncomingEvent.New(typedRuleSet, nodeTmp));
    }
  }
  
  return new IncomingEvents(typedRuleSet, result);
}}

} // end Fields


/// <summary>
/// Typed list of FieldEvaluator objects built with the same pattern as Fields.
/// </summary>
public class FieldEvaluators: __TypedRuleSetObjectList<FieldEvaluator> {

  internal FieldEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<FieldEvaluator> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal FieldEvaluators(TypedRuleSet typedRuleSet, List<FieldEvaluator> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Gathers each evaluator's InsertingUpdatingOutgoingNodeAction in enumeration order, with no null
/// check.
/// </summary>
public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions { get {
  UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> result = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
  foreach(FieldEvaluator fieldEvaluator in this) {
    result.Add(fieldEvaluator.InsertingUpdatingOutgoingNodeAction);
  }
  
  return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, result);
}}
/// <summary>
/// Collects the Property each evaluator points at into a new Properties wrapper.
/// </summary>
public Properties Properties { get {
  UniqueLinkedList<Property> result = new UniqueLinkedList<Property>();
  foreach(FieldEvaluator fieldEvaluator in this) {
    result.Add(fieldEvaluator.Property);
  }
  
  return new Properties(typedRuleSet, result);
}}
public List<string> FieldValues { get {
  List<string> fieldValueList = new List<string>();
  foreach(FieldEvaluator fieldEvaluator in this) {
    fieldValueList.Add(fieldEvaluator.FieldValue);
  }
  return fieldValueList;
}}

/// <summary>
/// Assigns one FieldValue to every evaluator inside a single buffer, then sends.
/// </summary>
public void SetFieldValueAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(FieldEvaluator fieldEvaluator in this) {
      fieldEvaluator.FieldValue = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public FieldEvaluators SortByFieldValue() {
      // String.Compare puts evaluators with a null FieldValue ahead of the others.
      return (FieldEvaluators)Sort(delegate(FieldEvaluator fieldEvaluator1, FieldEvaluator fieldEvaluator2)
      { return System.String.Compare(fieldEvaluator1.FieldValue, fieldEvaluator2.FieldValue); });
  }
public List<int> ValueSettingOrders { get {
  List<int> valueSettingOrderList = new List<int>();
  foreach(FieldEvaluator fieldEvaluator in this) {
    valueSettingOrderList.Add(fieldEvaluator.ValueSettingOrder);
  }
  return valueSettingOrderList;
}}

/// <summary>
/// After this call every evaluator shares the same ValueSettingOrder, so ordering by that value can
/// no longer tell them apart.
/// </summary>
public void SetValueSettingOrderAcrossList(int value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(FieldEvaluator fieldEvaluator in this) {
      fieldEvaluator.ValueSettingOrder = value;
    }
    buffer.Send();
  }
}
public List<bool> SetOnlyOncePerTransactions { get {
  List<bool> setOnlyOncePerTransactionList = new List<bool>();
  foreach(FieldEvaluator fieldEvaluator in this) {
    setOnlyOncePerTransactionList.Add(fieldEvaluator.SetOnlyOncePerTransaction);
  }
  return setOnlyOncePerTransactionList;
}}

/// <summary>
/// Buffered like the other setters; Send runs once after all evaluators are updated.
/// </summary>
public void SetSetOnlyOncePerTransactionAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(FieldEvaluator fieldEvaluator in this) {
      fieldEvaluator.SetOnlyOncePerTransaction = value;
    }
    buffer.Send();
  }
}

} // end FieldEvaluators


/// <summary>
/// Typed list of FieldColumn objects, each linking a View to a Property.
/// </summary>
public class FieldColumns: __TypedRuleSetObjectList<FieldColumn> {

  internal FieldColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<FieldColumn> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal FieldColumns(TypedRuleSet typedRuleSet, List<FieldColumn> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Collects each column's View in list order into a new Views wrapper.
/// </summary>
public Views Views { get {
  UniqueLinkedList<View> result = new UniqueLinkedList<View>();
  foreach(FieldColumn fieldColumn in this) {
    result.Add(fieldColumn.View);
  }
  
  return new Views(typedRuleSet, result);
}}
/// <summary>
/// Collects each column's Property into a new Properties wrapper.
/// </summary>
public Properties Properties { get {
  UniqueLinkedList<Property> result = new UniqueLinkedList<Property>();
  foreach(FieldColumn fieldColumn in this) {
    result.Add(fieldColumn.Property);
  }
  
  return new Properties(typedRuleSet, result);
}}
public List<bool> AllowUpdates { get {
  List<bool> allowUpdateList = new List<bool>();
  foreach(FieldColumn fieldColumn in this) {
    allowUpdateList.Add(fieldColumn.AllowUpdate);
  }
  return allowUpdateList;
}}

/// <summary>
/// Writes AllowUpdate on every column, then calls Send once after the loop.
/// </summary>
public void SetAllowUpdateAcrossList(bool value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(FieldColumn fieldColumn in this) {
      fieldColumn.AllowUpdate = value;
    }
    buffer.Send();
  }
}
public List<string> Formulas { get {
  List<string> formulaList = new List<string>();
  foreach(FieldColumn fieldColumn in this) {
    formulaList.Add(fieldColumn.Formula);
  }
  return formulaList;
}}

/// <summary>
/// Every column receives the same formula text, null included.
/// </summary>
public void SetFormulaAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(FieldColumn fieldColumn in this) {
      fieldColumn.Formula = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public FieldColumns SortByFormula() {
      return (FieldColumns)Sort(delegate(FieldColumn fieldColumn1, FieldColumn fieldColumn2)
      { return System.String.Compare(fieldColumn1.Formula, fieldColumn2.Formula); });
  }
/// <summary>
/// Each column's child node of the Column kind named by Structure is wrapped with Column.New;
/// columns without such a child add nothing.
/// </summary>
public Columns Columns { get {
  UniqueLinkedList<Column> result = new UniqueLinkedList<Column>();
  foreach(FieldColumn fieldColumn in this) {
    HeapNode nodeTmp = fieldColumn.Node.Child(typedRuleSet.Structure.Column);
    if(nodeTmp != null) {
      result.Add(Column.New(typedRuleSet, nodeTmp));
    }
  }
  
  return new Columns(typedRuleSet, result);
}}

} // end FieldColumns


/// <summary>
/// Typed list of DsetaClassFiltering objects, with getters for the two linked sides.
/// </summary>
public class DsetaClassFilterings: __TypedRuleSetObjectList<DsetaClassFiltering> {

  internal DsetaClassFilterings(TypedRuleSet typedRuleSet, UniqueLinkedList<DsetaClassFiltering> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal DsetaClassFilterings(TypedRuleSet typedRuleSet, List<DsetaClassFiltering> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Collects each filtering's DsetaClass in enumeration order.
/// </summary>
public DsetaClasses DsetaClasses { get {
  UniqueLinkedList<DsetaClass> result = new UniqueLinkedList<DsetaClass>();
  foreach(DsetaClassFiltering dsetaClassFiltering in this) {
    result.Add(dsetaClassFiltering.DsetaClass);
  }
  
  return new DsetaClasses(typedRuleSet, result);
}}
/// <summary>
/// Collects each filtering's DsetaClassFilter in enumeration order.
/// </summary>
public DsetaClassFilters DsetaClassFilters { get {
  UniqueLinkedList<DsetaClassFilter> result = new UniqueLinkedList<DsetaClassFilter>();
  foreach(DsetaClassFiltering dsetaClassFiltering in this) {
    result.Add(dsetaClassFiltering.DsetaClassFilter);
  }
  
  return new DsetaClassFilters(typedRuleSet, result);
}}

} // end DsetaClassFilterings


/// <summary>
/// Typed list of DataProcessingLocation objects, read-only here apart from sorting.
/// </summary>
public class DataProcessingLocations: __TypedRuleSetObjectList<DataProcessingLocation> {

  internal DataProcessingLocations(TypedRuleSet typedRuleSet, UniqueLinkedList<DataProcessingLocation> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal DataProcessingLocations(TypedRuleSet typedRuleSet, List<DataProcessingLocation> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Returns the rule set's Root regardless of the list's contents, even when the list is empty.
/// </summary>
public Root Root { get {
  return typedRuleSet.Root;
}}
public List<string> Codes { get {
  List<string> codeList = new List<string>();
  foreach(DataProcessingLocation dataProcessingLocation in this) {
    codeList.Add(dataProcessingLocation.Code);
  }
  return codeList;
}}
  // Single Sort
  public DataProcessingLocations SortByCode() {
      return (DataProcessingLocations)Sort(delegate(DataProcessingLocation dataProcessingLocation1, DataProcessingLocation dataProcessingLocation2)
      { return System.String.Compare(dataProcessingLocation1.Code, dataProcessingLocation2.Code); });
  }

} // end DataProcessingLocations


/// <summary>
/// Typed list of CyclicalIncomingEvent objects with nullable start and end dates.
/// </summary>
public class CyclicalIncomingEvents: __TypedRuleSetObjectList<CyclicalIncomingEvent> {

  internal CyclicalIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<CyclicalIncomingEvent> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal CyclicalIncomingEvents(TypedRuleSet typedRuleSet, List<CyclicalIncomingEvent> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Same as the other Root getters: independent of which events are in the list.
/// </summary>
public Root Root { get {
  return typedRuleSet.Root;
}}
public List<string> Names { get {
  List<string> nameList = new List<string>();
  foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
    nameList.Add(cyclicalIncomingEvent.Name);
  }
  return nameList;
}}
  // Single Sort
  public CyclicalIncomingEvents SortByName() {
      return (CyclicalIncomingEvents)Sort(delegate(CyclicalIncomingEvent cyclicalIncomingEvent1, CyclicalIncomingEvent cyclicalIncomingEvent2)
      { return System.String.Compare(cyclicalIncomingEvent1.Name, cyclicalIncomingEvent2.Name); });
  }
/// <summary>
/// Null entries stand for events with no start date and keep their positions.
/// </summary>
public List<System.DateTime?> StartsOns { get {
  List<System.DateTime?> startsOnList = new List<System.DateTime?>();
  foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
    startsOnList.Add(cyclicalIncomingEvent.StartsOn);
  }
  return startsOnList;
}}

/// <summary>
/// Passing null clears StartsOn on every event, all through one buffer and a single Send.
/// </summary>
public void SetStartsOnAcrossList(System.DateTime? value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
      cyclicalIncomingEvent.StartsOn = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public CyclicalIncomingEvents SortByStartsOn() {
      // Nullable DateTime has no String.Compare, so this comparison orders it by hand: nulls
      // first, then ascending dates.
      return (CyclicalIncomingEvents)Sort(delegate(CyclicalIncomingEvent cyclicalIncomingEvent1, CyclicalIncomingEvent cyclicalIncomingEvent2)
      {
        // Lifted equality is true when both values are null or both hold the same date, so either
        // case compares as 0.
        if(cyclicalIncomingEvent1.StartsOn == cyclicalIncomingEvent2.StartsOn) return 0;
        // Reached only when the values differ, so a null first value is the smaller one.
        if (cyclicalIncomingEvent1.StartsOn == null) return -1;
        if (cyclicalIncomingEvent2.StartsOn == null) return 1;
        // Both values are non-null and different here, so the result is never 0: 1 March against 5
        // March gives -1.
        return ((cyclicalIncomingEvent1.StartsOn > cyclicalIncomingEvent2.StartsOn)?(int)1:(int)-1);
      });
  }
public List<System.DateTime?> EndsOns { get {
  List<System.DateTime?> endsOnList = new List<System.DateTime?>();
  foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
    endsOnList.Add(cyclicalIncomingEvent.EndsOn);
  }
  return endsOnList;
}}

public void SetEndsOnAcrossList(System.DateTime? value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
      cyclicalIncomingEvent.EndsOn = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public CyclicalIncomingEvents SortByEndsOn() {
      // Same ordering rules as SortByStartsOn, applied to EndsOn: equal or both null gives 0, null
      // first, then ascending.
      return (CyclicalIncomingEvents)Sort(delegate(CyclicalIncomingEvent cyclicalIncomingEvent1, CyclicalIncomingEvent cyclicalIncomingEvent2)
      {
        if(cyclicalIncomingEvent1.EndsOn == cyclicalIncomingEvent2.EndsOn) return 0;
        if (cyclicalIncomingEvent1.EndsOn == null) return -1;
        if (cyclicalIncomingEvent2.EndsOn == null) return 1;
        return ((cyclicalIncomingEvent1.EndsOn > cyclicalIncomingEvent2.EndsOn)?(int)1:(int)-1);
      });
  }
/// <summary>
/// Descriptions in enumeration order, nulls kept.
/// </summary>
public List<string> Descriptions { get {
  List<string> descriptionList = new List<string>();
  foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
    descriptionList.Add(cyclicalIncomingEvent.Description);
  }
  return descriptionList;
}}

public void SetDescriptionAcrossList(string value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
      cyclicalIncomingEvent.Description = value;
    }
    buffer.Send();
  }
}
  // Single Sort
  public CyclicalIncomingEvents SortByDescription() {
      // Culture-sensitive ordering by Description, with nulls first.
      return (CyclicalIncomingEvents)Sort(delegate(CyclicalIncomingEvent cyclicalIncomingEvent1, CyclicalIncomingEvent cyclicalIncomingEvent2)
      { return System.String.Compare(cyclicalIncomingEvent1.Description, cyclicalIncomingEvent2.Description); });
  }
/// <summary>
/// Events without a child IncomingEvent node are skipped, so the result can be shorter than this
/// list.
/// </summary>
public IncomingEvents IncomingEvents { get {
  UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
  foreach(CyclicalIncomingEvent cyclicalIncomingEvent in this) {
    HeapNode nodeTmp = cyclicalIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
    if(nodeTmp != null) {
      result.Add(IncomingEvent.New(typedRuleSet, nodeTmp));
    }
  }
  
  return new IncomingEvents(typedRuleSet, result);
}}

} // end CyclicalIncomingEvents


/// <summary>
/// Typed list of ApplyingOfInheritance_MandatoryOnly objects; the names are kept as they stand.
/// </summary>
public class ApplyingOfInheritances_MandatoryOnly: __TypedRuleSetObjectList<ApplyingOfInheritance_MandatoryOnly> {

  internal ApplyingOfInheritances_MandatoryOnly(TypedRuleSet typedRuleSet, UniqueLinkedList<ApplyingOfInheritance_MandatoryOnly> enumerator)
    : base(typedRuleSet, enumerator) { }
    
  internal ApplyingOfInheritances_MandatoryOnly(TypedRuleSet typedRuleSet, List<ApplyingOfInheritance_MandatoryOnly> enumerator) : base(typedRuleSet, enumerator) {}
  
/// <summary>
/// Collects each entry's BaseMonoParentKind in enumeration order.
/// </summary>
public BaseMonoParentKinds BaseMonoParentKinds { get {
  UniqueLinkedList<BaseMonoParentKind> result = new UniqueLinkedList<BaseMonoParentKind>();
  foreach(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly in this) {
    result.Add(applyingOfInheritance_MandatoryOnly.BaseMonoParentKind);
  }
  
  return new BaseMonoParentKinds(typedRuleSet, result);
}}
/// <summary>
/// Collects each entry's InheritanceLayer in enumeration order.
/// </summary>
public InheritanceLayers InheritanceLayers { get {
  UniqueLinkedList<InheritanceLayer> result = new UniqueLinkedList<InheritanceLayer>();
  foreach(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly in this) {
    result.Add(applyingOfInheritance_MandatoryOnly.InheritanceLayer);
  }
  
  return new InheritanceLayers(typedRuleSet, result);
}}
public List<int> Ranks { get {
  List<int> rankList = new List<int>();
  foreach(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly in this) {
    rankList.Add(applyingOfInheritance_MandatoryOnly.Rank);
  }
  return rankList;
}}

/// <summary>
/// Sets one rank on every entry inside a single buffer, then sends once after the loop.
/// </summary>
public void SetRankAcrossList(int value) {
  using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
  {
    foreach(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly in this) {
      applyingOfInheritance_MandatoryOnly.Rank = value;
    }
    buffer.Send();
  }
}

} // end ApplyingOfInheritances_MandatoryOnly

}
