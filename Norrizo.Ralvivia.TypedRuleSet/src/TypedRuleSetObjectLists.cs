/*
 * Five typed list classes wrap collections of rule-set objects, each extending
 * __TypedRuleSetObjectList for one element type and holding the owning TypedRuleSet. Their members
 * follow a few patterns. Field getters copy one field of every element into a fresh List in
 * enumeration order. Set-across methods assign one value to every element inside a
 * TypedRuleSetBuffer and call Send after the loop. Sort methods hand a comparison delegate to the
 * base Sort and cast the result back to the list type. Navigation getters gather related objects,
 * either from element properties or by walking the underlying nodes, into a UniqueLinkedList
 * wrapped in the matching typed list.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Norrizo.Tools.Common;

namespace
Norrizo.Ralvivia.TypedRuleSet
{
/// <summary>
/// List of SqlServiceInfo
/// </summary>
public
class SqlServiceInfos
 : __TypedRuleSetObjectList
<SqlServiceInfo
>
{
/// <summary>
/// Both constructors pass the owning TypedRuleSet and the element source straight to the base
/// class, which every member here enumerates with foreach. They are internal, so only code in this
/// assembly can create these lists.
/// </summary>
internal 
SqlServiceInfos(TypedRuleSet typedRuleSet, UniqueLinkedList
<SqlServiceInfo
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// Takes a plain List instead of a UniqueLinkedList, so a caller holding either collection type can
/// wrap it without converting first.
/// </summary>
internal 
SqlServiceInfos(TypedRuleSet typedRuleSet, List
<SqlServiceInfo
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// IEnumerable of __TypedRuleSetObject, not compromised by data type.
/// </summary>
public 
IEnumerable
<__TypedRuleSetObject
> Contributors
{get
{
// Uses yield return, so nothing runs until the caller enumerates. Each enumeration reads every
// element's Contributor at that moment, and an empty list yields nothing.
foreach (SqlServiceInfo o in this)            yield return o.Contributor;}}

/// <summary>
/// List of Name.
/// </summary>
public 
List
<string
> Names
{get
{
// A new List is built on every call, so the caller can change the result without touching the
// elements. For an empty list the result is an empty List, not null.
List
<string
> o=new List
<string
>();
// Adds one entry per element in enumeration order, null Names included, so index i of the result
// matches the i-th element of this list.
foreach (SqlServiceInfo item in this)            o.Add(item.Name);            return o;}}

/// <summary>
/// Sets Name across the list.
/// </summary>
public 
void SetNameAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Every setter runs inside one TypedRuleSetBuffer, and Send is called only after the whole loop.
// If a setter throws, Send is skipped, but the using block still disposes the buffer. On an empty
// list Send is still called with nothing assigned.
foreach (SqlServiceInfo item in this)            item.Name = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Name.
/// </summary>
public 
SqlServiceInfos SortByName()
{return (SqlServiceInfos)Sort(delegate(
SqlServiceInfo sqlServiceInfo1, SqlServiceInfo sqlServiceInfo2){return string.Compare(sqlServiceInfo1.Name, sqlServiceInfo2.Name);
});}

/// <summary>
/// List of Server.
/// </summary>
public 
List
<string
> Servers
{get
{
// SortByName above passes string.Compare to the base Sort. string.Compare is culture-sensitive and
// ranks null below any string: Compare(null, "a") is negative and Compare("b", "a") positive. The
// result is cast to SqlServiceInfos, so the cast needs Sort to return an instance of this type, or
// it throws InvalidCastException.
List
<string
> o=new List
<string
>();
// Same projection as Names: one Server per element, in list order, in a new List on each call.
foreach (SqlServiceInfo item in this)            o.Add(item.Server);            return o;}}

/// <summary>
/// Sets Server across the list.
/// </summary>
public 
void SetServerAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// All elements end up with the same Server. The buffer wraps the whole loop, not each assignment,
// and Send follows the last assignment.
foreach (SqlServiceInfo item in this)            item.Server = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Server.
/// </summary>
public 
SqlServiceInfos SortByServer()
{return (SqlServiceInfos)Sort(delegate(
SqlServiceInfo sqlServiceInfo1, SqlServiceInfo sqlServiceInfo2){return string.Compare(sqlServiceInfo1.Server, sqlServiceInfo2.Server);
});}

/// <summary>
/// List of Database.
/// </summary>
public 
List
<string
> Databases
{get
{
List
<string
> o=new List
<string
>();
// Database values are copied as they are, nulls included, so the result always has as many entries
// as the list has elements.
foreach (SqlServiceInfo item in this)            o.Add(item.Database);            return o;}}

/// <summary>
/// Sets Database across the list.
/// </summary>
public 
void SetDatabaseAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (SqlServiceInfo item in this)            item.Database = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Database.
/// </summary>
public 
SqlServiceInfos SortByDatabase()
{return (SqlServiceInfos)Sort(delegate(
SqlServiceInfo sqlServiceInfo1, SqlServiceInfo sqlServiceInfo2){return string.Compare(sqlServiceInfo1.Database, sqlServiceInfo2.Database);
});}

/// <summary>
/// List of Login.
/// </summary>
public 
List
<string
> Logins
{get
{
List
<string
> o=new List
<string
>();
// Same projection for Login; SortByLogin below uses the same string.Compare rule as the other
// string sorts.
foreach (SqlServiceInfo item in this)            o.Add(item.Login);            return o;}}

/// <summary>
/// Sets Login across the list.
/// </summary>
public 
void SetLoginAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (SqlServiceInfo item in this)            item.Login = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Login.
/// </summary>
public 
SqlServiceInfos SortByLogin()
{return (SqlServiceInfos)Sort(delegate(
SqlServiceInfo sqlServiceInfo1, SqlServiceInfo sqlServiceInfo2){return string.Compare(sqlServiceInfo1.Login, sqlServiceInfo2.Login);
});}

/// <summary>
/// List of Password.
/// </summary>
public 
List
<string
> Passwords
{get
{
List
<string
> o=new List
<string
>();
foreach (SqlServiceInfo item in this)            o.Add(item.Password);            return o;}}

/// <summary>
/// Sets Password across the list.
/// </summary>
public 
void SetPasswordAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Same buffered pattern as the other setters: one buffer, every element assigned, then a single
// Send.
foreach (SqlServiceInfo item in this)            item.Password = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Password.
/// </summary>
public 
SqlServiceInfos SortByPassword()
{return (SqlServiceInfos)Sort(delegate(
SqlServiceInfo sqlServiceInfo1, SqlServiceInfo sqlServiceInfo2){return string.Compare(sqlServiceInfo1.Password, sqlServiceInfo2.Password);
});}

/// <summary>
/// List of SqlService.
/// </summary>
public 
SqlServices SqlServices
{get
{
// Collects each element's SqlService in list order and wraps the collection with the same
// TypedRuleSet, so the result supports the same typed-list members as this one.
UniqueLinkedList
<SqlService
> o=new UniqueLinkedList
<SqlService
>();
SqlService sqlService;
// Each value is added as the SqlService property returns it, with no null check here, unlike the
// Columns getter further down.
foreach (SqlServiceInfo item in this)
{sqlService=item.SqlService;            o.Add(sqlService);}            return new SqlServices(typedRuleSet, o);}}

/// <summary>
/// List of SqlFunctionInfo.
/// </summary>
public 
SqlFunctionInfos SqlFunctionInfos
{
// Unlike SqlServices, this getter reads no property of the elements; it walks their nodes in the
// rule set directly.
get
{
UniqueLinkedList
<SqlFunctionInfo
> uniqueLinkedList=new UniqueLinkedList
<SqlFunctionInfo
>();
LinkNode child;
// For each SqlServiceInfo, enumerates the LinkNode children of its Node under the
// SqlFunctionInfo__SqlServiceInfo entry of typedRuleSet.Structure and wraps each child through
// SqlFunctionInfo.New. The nested loops flatten all children into one collection: elements with 2
// and 3 such children lead to 5 Add calls, grouped by element in list order. An element with no
// such children adds nothing.
foreach (SqlServiceInfo sqlServiceInfo in this)
foreach (LinkNode item in sqlServiceInfo.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
{child=item;            uniqueLinkedList.Add(SqlFunctionInfo.New(typedRuleSet, child));}            return new SqlFunctionInfos(typedRuleSet, uniqueLinkedList);}}}

/// <summary>
/// List of SqlCallProcedure
/// </summary>
public
class SqlCallsProcedure
 : __TypedRuleSetObjectList
<SqlCallProcedure
>
{
/// <summary>
/// Same pair of constructors as the other lists; both forward the TypedRuleSet and element source
/// to the base class.
/// </summary>
internal 
SqlCallsProcedure(TypedRuleSet typedRuleSet, UniqueLinkedList
<SqlCallProcedure
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

internal 
SqlCallsProcedure(TypedRuleSet typedRuleSet, List
<SqlCallProcedure
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// List of IncomingEvent.
/// </summary>
public 
IncomingEvents IncomingEvents
{get
{
UniqueLinkedList
<IncomingEvent
> o=new UniqueLinkedList
<IncomingEvent
>();
// Gathers each element's IncomingEvent into an IncomingEvents list bound to the same TypedRuleSet,
// in list order.
foreach (SqlCallProcedure item in this)            o.Add(item.IncomingEvent);            return new IncomingEvents(typedRuleSet, o);}}

/// <summary>
/// List of EvaluationOrder.
/// </summary>
public 
List
<int
> EvaluationOrders
{get
{
// EvaluationOrder is an int, and SortByEvaluationOrder below compares with int.CompareTo, so the
// order is numeric: 10 ranks after 9. A string comparison would put "10" before "9".
List
<int
> o=new List
<int
>();
foreach (SqlCallProcedure item in this)            o.Add(item.EvaluationOrder);            return o;}}

/// <summary>
/// Sorts by EvaluationOrder.
/// </summary>
public 
SqlCallsProcedure SortByEvaluationOrder()
{return (SqlCallsProcedure)Sort(delegate(
SqlCallProcedure sqlCallProcedure1, SqlCallProcedure sqlCallProcedure2){return sqlCallProcedure1.EvaluationOrder.CompareTo(sqlCallProcedure2.EvaluationOrder);
});}

/// <summary>
/// List of SqlServiceInfo.
/// </summary>
public 
List
<string
> SqlServiceInfoes
{get
{
// This collects the string each element's SqlServiceInfo property returns, not SqlServiceInfo
// objects; the setter and sort that follow also treat it as text.
List
<string
> o=new List
<string
>();
foreach (SqlCallProcedure item in this)            o.Add(item.SqlServiceInfo);            return o;}}

/// <summary>
/// Sets SqlServiceInfo across the list.
/// </summary>
public 
void SetSqlServiceInfoAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Writes the same SqlServiceInfo string to every element under one buffer, then calls Send once.
foreach (SqlCallProcedure item in this)            item.SqlServiceInfo = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by SqlServiceInfo.
/// </summary>
public 
SqlCallsProcedure SortBySqlServiceInfo()
{return (SqlCallsProcedure)Sort(delegate(
SqlCallProcedure sqlCallProcedure1, SqlCallProcedure sqlCallProcedure2){return string.Compare(sqlCallProcedure1.SqlServiceInfo, sqlCallProcedure2.SqlServiceInfo);
});}

/// <summary>
/// List of Condition.
/// </summary>
public 
List
<string
> Conditions
{get
{
List
<string
> o=new List
<string
>();
// One Condition per element, nulls included, in list order.
foreach (SqlCallProcedure item in this)            o.Add(item.Condition);            return o;}}

/// <summary>
/// Sets Condition across the list.
/// </summary>
public 
void SetConditionAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (SqlCallProcedure item in this)            item.Condition = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Condition.
/// </summary>
public 
SqlCallsProcedure SortByCondition()
{return (SqlCallsProcedure)Sort(delegate(
SqlCallProcedure sqlCallProcedure1, SqlCallProcedure sqlCallProcedure2){return string.Compare(sqlCallProcedure1.Condition, sqlCallProcedure2.Condition);
});}

/// <summary>
/// List of BreaksIfConditionIsTrue.
/// </summary>
public 
List
<bool
> BreaksIfConditionIsTrues
{get
{
// Boolean fields get a projection and a set-across method, but no sort method is defined for them.
List
<bool
> o=new List
<bool
>();
foreach (SqlCallProcedure item in this)            o.Add(item.BreaksIfConditionIsTrue);            return o;}}

/// <summary>
/// Sets BreaksIfConditionIsTrue across the list.
/// </summary>
public 
void SetBreaksIfConditionIsTrueAcrossList(bool value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// After this call every element reports the given BreaksIfConditionIsTrue value. Send runs once,
// after the last assignment.
foreach (SqlCallProcedure item in this)            item.BreaksIfConditionIsTrue = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// List of Description.
/// </summary>
public 
List
<string
> Descriptions
{get
{
List
<string
> o=new List
<string
>();
foreach (SqlCallProcedure item in this)            o.Add(item.Description);            return o;}}

/// <summary>
/// Sets Description across the list.
/// </summary>
public 
void SetDescriptionAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Same buffered assignment for Description; an empty list still reaches Send.
foreach (SqlCallProcedure item in this)            item.Description = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by Description.
/// </summary>
public 
SqlCallsProcedure SortByDescription()
{return (SqlCallsProcedure)Sort(delegate(
SqlCallProcedure sqlCallProcedure1, SqlCallProcedure sqlCallProcedure2){return string.Compare(sqlCallProcedure1.Description, sqlCallProcedure2.Description);
});}

/// <summary>
/// List of ExternalFunction.
/// </summary>
public 
ExternalFunctions ExternalFunctions
{get
{
UniqueLinkedList
<ExternalFunction
> o=new UniqueLinkedList
<ExternalFunction
>();
ExternalFunction externalFunction;
// Each element's ExternalFunction is added as returned, in list order, and the collection is
// wrapped as ExternalFunctions over the same TypedRuleSet.
foreach (SqlCallProcedure item in this)
{externalFunction=item.ExternalFunction;            o.Add(externalFunction);}            return new ExternalFunctions(typedRuleSet, o);}}

/// <summary>
/// List of DataProcessingLocation.
/// </summary>
public 
DataProcessingLocations DataProcessingLocations
{get
{
UniqueLinkedList
<DataProcessingLocation
> o=new UniqueLinkedList
<DataProcessingLocation
>();
DataProcessingLocation dataProcessingLocation;
// Same gathering for DataProcessingLocation, wrapped as DataProcessingLocations.
foreach (SqlCallProcedure item in this)
{dataProcessingLocation=item.DataProcessingLocation;            o.Add(dataProcessingLocation);}            return new DataProcessingLocations(typedRuleSet, o);}}}

/// <summary>
/// List of OnlyParentNodeColumn
/// </summary>
public
class OnlyParentNodeColumns
 : __TypedRuleSetObjectList
<OnlyParentNodeColumn
>
{
/// <summary>
/// Constructors forward the TypedRuleSet and the UniqueLinkedList or List source to the base class,
/// as in the other lists.
/// </summary>
internal 
OnlyParentNodeColumns(TypedRuleSet typedRuleSet, UniqueLinkedList
<OnlyParentNodeColumn
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

internal 
OnlyParentNodeColumns(TypedRuleSet typedRuleSet, List
<OnlyParentNodeColumn
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// List of OnlyView.
/// </summary>
public 
OnlyViews OnlyViews
{get
{
UniqueLinkedList
<OnlyView
> o=new UniqueLinkedList
<OnlyView
>();
// Collects each element's OnlyView into an OnlyViews list over the same TypedRuleSet.
foreach (OnlyParentNodeColumn item in this)            o.Add(item.OnlyView);            return new OnlyViews(typedRuleSet, o);}}

/// <summary>
/// List of DefaultValue.
/// </summary>
public 
List
<string
> DefaultValues
{get
{
List
<string
> o=new List
<string
>();
// One DefaultValue per element, in list order; SortByDefaultValue below orders with
// string.Compare, nulls ranking below any string.
foreach (OnlyParentNodeColumn item in this)            o.Add(item.DefaultValue);            return o;}}

/// <summary>
/// Sets DefaultValue across the list.
/// </summary>
public 
void SetDefaultValueAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (OnlyParentNodeColumn item in this)            item.DefaultValue = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by DefaultValue.
/// </summary>
public 
OnlyParentNodeColumns SortByDefaultValue()
{return (OnlyParentNodeColumns)Sort(delegate(
OnlyParentNodeColumn onlyParentNodeColumn1, OnlyParentNodeColumn onlyParentNodeColumn2){return string.Compare(onlyParentNodeColumn1.DefaultValue, onlyParentNodeColumn2.DefaultValue);
});}

/// <summary>
/// List of FilteringCondition.
/// </summary>
public 
List
<string
> FilteringConditions
{get
{
List
<string
> o=new List
<string
>();
foreach (OnlyParentNodeColumn item in this)            o.Add(item.FilteringCondition);            return o;}}

/// <summary>
/// Sets FilteringCondition across the list.
/// </summary>
public 
void SetFilteringConditionAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Assigns one FilteringCondition to every element inside a single buffer, followed by one Send.
foreach (OnlyParentNodeColumn item in this)            item.FilteringCondition = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by FilteringCondition.
/// </summary>
public 
OnlyParentNodeColumns SortByFilteringCondition()
{return (OnlyParentNodeColumns)Sort(delegate(
OnlyParentNodeColumn onlyParentNodeColumn1, OnlyParentNodeColumn onlyParentNodeColumn2){return string.Compare(onlyParentNodeColumn1.FilteringCondition, onlyParentNodeColumn2.FilteringCondition);
});}

/// <summary>
/// List of SelectableNodes.
/// </summary>
public 
List
<string
> SelectableNodeses
{get
{
List
<string
> o=new List
<string
>();
// One SelectableNodes string per element, kept in enumeration order.
foreach (OnlyParentNodeColumn item in this)            o.Add(item.SelectableNodes);            return o;}}

/// <summary>
/// Sets SelectableNodes across the list.
/// </summary>
public 
void SetSelectableNodesAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (OnlyParentNodeColumn item in this)            item.SelectableNodes = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by SelectableNodes.
/// </summary>
public 
OnlyParentNodeColumns SortBySelectableNodes()
{return (OnlyParentNodeColumns)Sort(delegate(
OnlyParentNodeColumn onlyParentNodeColumn1, OnlyParentNodeColumn onlyParentNodeColumn2){return string.Compare(onlyParentNodeColumn1.SelectableNodes, onlyParentNodeColumn2.SelectableNodes);
});}

/// <summary>
/// List of ShowIconInDataGrid.
/// </summary>
public 
List
<bool
> ShowIconInDataGrids
{get
{
List
<bool
> o=new List
<bool
>();
// ShowIconInDataGrid is a bool, so it has a projection and a set-across method but no sort.
foreach (OnlyParentNodeColumn item in this)            o.Add(item.ShowIconInDataGrid);            return o;}}

/// <summary>
/// Sets ShowIconInDataGrid across the list.
/// </summary>
public 
void SetShowIconInDataGridAcrossList(bool value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
foreach (OnlyParentNodeColumn item in this)            item.ShowIconInDataGrid = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// List of AlternativeNodeLabel.
/// </summary>
public 
List
<string
> AlternativeNodeLabels
{get
{
List
<string
> o=new List
<string
>();
foreach (OnlyParentNodeColumn item in this)            o.Add(item.AlternativeNodeLabel);            return o;}}

/// <summary>
/// Sets AlternativeNodeLabel across the list.
/// </summary>
public 
void SetAlternativeNodeLabelAcrossList(string value)
{ using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
{
// Same buffered pattern for AlternativeNodeLabel: all elements get the value, then Send is called
// once.
foreach (OnlyParentNodeColumn item in this)            item.AlternativeNodeLabel = value;            typedRuleSetBuffer.Send();}}

/// <summary>
/// Sorts by AlternativeNodeLabel.
/// </summary>
public 
OnlyParentNodeColumns SortByAlternativeNodeLabel()
{return (OnlyParentNodeColumns)Sort(delegate(
OnlyParentNodeColumn onlyParentNodeColumn1, OnlyParentNodeColumn onlyParentNodeColumn2){return string.Compare(onlyParentNodeColumn1.AlternativeNodeLabel, onlyParentNodeColumn2.AlternativeNodeLabel);
});}

/// <summary>
/// List of WrappingWayVertex.
/// </summary>
public 
WayVertices WrappingWayVertices
{get
{
UniqueLinkedList
<WayVertex
> uniqueLinkedList=new UniqueLinkedList
<WayVertex
>();
WayVertex wayVertex;
// Reads each element's WrappingWayVertex and wraps the collection as WayVertices, so the result
// type differs from the member name.
foreach (OnlyParentNodeColumn onlyParentNodeColumn in this)
{wayVertex=onlyParentNodeColumn.WrappingWayVertex;            uniqueLinkedList.Add(wayVertex);}            return new WayVertices(typedRuleSet, uniqueLinkedList);}}

/// <summary>
/// List of ComboBoxBehavior.
/// </summary>
public 
ComboBoxBehaviors ComboBoxBehaviors
{get
{
UniqueLinkedList
<ComboBoxBehavior
> o=new UniqueLinkedList
<ComboBoxBehavior
>();
ComboBoxBehavior comboBoxBehavior;
// Gathers each element's ComboBoxBehavior into a ComboBoxBehaviors list over the same
// TypedRuleSet.
foreach (OnlyParentNodeColumn item in this)
{comboBoxBehavior=item.ComboBoxBehavior;            o.Add(comboBoxBehavior);}            return new ComboBoxBehaviors(typedRuleSet, o);}}

/// <summary>
/// List of DataTypeGetter.
/// </summary>
public 
DataTypeGetters SortByDataTypeGetters
{get
{
UniqueLinkedList
<DataTypeGetter
> o=new UniqueLinkedList
<DataTypeGetter
>();
DataTypeGetter dataTypeGetter;
// This getter reorders nothing: it reads each element's SortByDataTypeGetter and collects the
// values into a DataTypeGetters list in list order.
foreach (OnlyParentNodeColumn item in this)
{dataTypeGetter=item.SortByDataTypeGetter;            o.Add(dataTypeGetter);}            return new DataTypeGetters(typedRuleSet, o);}}

/// <summary>
/// List of Column.
/// </summary>
public 
Columns Columns
{get
{
UniqueLinkedList
<Column
> uniqueLinkedList=new UniqueLinkedList
<Column
>();
// Holds the Column child of the current element; it is reassigned on each pass of the loop.
HeapNode node;
// Looks up the child under typedRuleSet.Structure.Column and adds it only when the lookup is not
// null. Elements without a Column child are skipped, so the result can be shorter than this list:
// three elements, one without a child, give two Columns. Both sides of the test are cast to Node,
// so the comparison uses whatever equality Node defines, not HeapNode's.
foreach (OnlyParentNodeColumn onlyParentNodeColumn in this)
{node=onlyParentNodeColumn.Node.Child(typedRuleSet.Structure.Column);            if ((Node)node!=(Node)null)
uniqueLinkedList.Add(Column.New(typedRuleSet, node));}            return new Columns(typedRuleSet, uniqueLinkedList);}}}

/// <summary>
/// List of IntFieldEditor
/// </summary>
public
class IntFieldEditors
 : __TypedRuleSetObjectList
<IntFieldEditor
>
{
/// <summary>
/// Same constructor pair as the other lists, forwarding the TypedRuleSet and the element source to
/// the base class.
/// </summary>
internal 
IntFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList
<IntFieldEditor
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

internal 
IntFieldEditors(TypedRuleSet typedRuleSet, List
<IntFieldEditor
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// Root of the rule set.
/// </summary>
public 
Root Root
{get
{
// Root comes from the TypedRuleSet, not from the elements, so every list over the same rule set
// returns the same Root, empty lists included.
return typedRuleSet.Root;}}

/// <summary>
/// List of Code.
/// </summary>
public 
List
<string
> Codes
{get
{
List
<string
> o=new List
<string
>();
// Codes has a sort but no set-across method, so this list only reads Code.
foreach (IntFieldEditor item in this)            o.Add(item.Code);            return o;}}

/// <summary>
/// Sorts by Code.
/// </summary>
public 
IntFieldEditors SortByCode()
{return (IntFieldEditors)Sort(delegate(
IntFieldEditor intFieldEditor1, IntFieldEditor intFieldEditor2){return string.Compare(intFieldEditor1.Code, intFieldEditor2.Code);
});}}

/// <summary>
/// List of IconFiltering
/// </summary>
public
class IconFilterings
 : __TypedRuleSetObjectList
<IconFiltering
>
{
/// <summary>
/// Constructors forward the TypedRuleSet and the element source to the base class, as in the other
/// lists.
/// </summary>
internal 
IconFilterings(TypedRuleSet typedRuleSet, UniqueLinkedList
<IconFiltering
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

internal 
IconFilterings(TypedRuleSet typedRuleSet, List
<IconFiltering
> enumerator)
 : base(typedRuleSet, enumerator)
{
}

/// <summary>
/// List of Icon.
/// </summary>
public 
Icons Icons
{get
{
UniqueLinkedList
<Icon
> o=new UniqueLinkedList
<Icon
>();
// Collects each element's Icon into an Icons list over the same TypedRuleSet, in list order.
foreach (IconFiltering item in this)            o.Add(item.Icon);            return new Icons(typedRuleSet, o);}}

/// <summary>
/// List of IconFilter.
/// </summary>
public 
IconFilters IconFilters
{get
{
UniqueLinkedList
<IconFilter
> o=new UniqueLinkedList
<IconFilter
>();
// Same gathering for IconFilter, wrapped as IconFilters; an empty list gives an empty IconFilters.
foreach (IconFiltering item in this)            o.Add(item.IconFilter);            return new IconFilters(typedRuleSet, o);}}}
}
