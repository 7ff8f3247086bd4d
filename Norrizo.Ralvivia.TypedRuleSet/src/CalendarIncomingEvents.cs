using System;
using System.Collections.Generic;
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Typed list of CalendarIncomingEvent items. Root does not depend on the items: it returns the
  /// rule set's Root, even for an empty list. Names, DateTimes and Descriptions return one entry
  /// per item in list order, duplicates included. SetDateTimeAcrossList and
  /// SetDescriptionAcrossList assign the same value to every item inside one TypedRuleSetBuffer
  /// scope and send it once, so listeners see a single buffered update. IncomingEvents does not
  /// read a typed property. It looks up the IncomingEvent child of each item's node through the
  /// rule set's structure and skips items that have no such child, so the result can be shorter
  /// than this list. Its entries are built with IncomingEvent.New and collected in a
  /// UniqueLinkedList. Name and Description sorts use string.Compare, where null sorts first.
  /// </summary>
  public class CalendarIncomingEvents : __TypedRuleSetObjectList< CalendarIncomingEvent > {
    
    ///<summary>Reference-Eigenschaft für <see cref="Root"/> der Elemente in <c>this</c>.</summary>
    public Root Root { get { return typedRuleSet.Root; } }
    
    ///<summary>Erstellt eine Liste von <see cref="string"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="Name"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="string"/></returns>
    public List< string > Names { get { List< string > list = new List< string >(); foreach( CalendarIncomingEvent element in this) { list.Add( element.Name); } return list; } }
    
    ///<summary>Sortiert die Liste <c>this</c> aufsteigend bezüglich den Werten die die Getter der Eigenschaft <see cref="Name"/> von Elementen in der Collection retunieren.</summary>
    ///<returns>Liste nach dem sortieren.</returns>
    public CalendarIncomingEvents SortByName() { return (CalendarIncomingEvents) Sort( ( calendarIncomingEvent1, calendarIncomingEvent2) => string.Compare( calendarIncomingEvent1.Name, calendarIncomingEvent2.Name)); }
    
    ///<summary>Erstellt eine Liste von <see cref="DateTime"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="DateTime"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="DateTime"/></returns>
    public List< DateTime > DateTimes { get { List< DateTime > list = new List< DateTime >(); foreach( CalendarIncomingEvent element in this) { list.Add( element.DateTime); } return list; } }
    
    ///<summary>Ändert die Eigenschaft <see cref="DateTime"/> aller Elemente der Liste <c>this</c> auf <paramref name="value"/>.</summary>
    public void SetDateTimeAcrossList( System.DateTime value) { using( var bufferScope = new TypedRuleSetBuffer( typedRuleSet)) { foreach( CalendarIncomingEvent element in this) { element.DateTime = value; } bufferScope.Send(); } }
    
    ///<summary>Sortiert die Liste <c>this</c> aufsteigend bezüglich den Werten die die Getter der Eigenschaft <see cref="DateTime"/> von Elementen in der Collection retunieren.</summary>
    ///<returns>Liste nach dem sortieren.</returns>
    public CalendarIncomingEvents SortByDateTime() { return (CalendarIncomingEvents) Sort( ( calendarIncomingEvent1, calendarIncomingEvent2) => DateTime.Compare( calendarIncomingEvent1.DateTime, calendarIncomingEvent2.DateTime)); }
    
    ///<summary>Erstellt eine Liste von <see cref="string"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="Description"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="string"/></returns>
    public List< string > Descriptions { get { List< string > list = new List< string >(); foreach( CalendarIncomingEvent element in this) { list.Add( element.Description); } return list; } }
    
    ///<summary>Ändert die Eigenschaft <see cref="Description"/> aller Elemente der Liste <c>this</c> auf <paramref name="value"/>.</summary>
    public void SetDescriptionAcrossList( System.String value) { using( var bufferScope = new TypedRuleSetBuffer( typedRuleSet)) { foreach( CalendarIncomingEvent element in this) { element.Description = value; } bufferScope.Send(); } }
    
    ///<summary>Sortiert die Liste <c>this</c> aufsteigend bezüglich den Werten die die Getter der Eigenschaft <see cref="Description"/> von Elementen in der Collection retunieren.</summary>
    ///<returns>Liste nach dem sortieren.</returns>
    public CalendarIncomingEvents SortByDescription() { return (CalendarIncomingEvents) Sort( ( calendarIncomingEvent1, calendarIncomingEvent2) => string.Compare( calendarIncomingEvent1.Description, calendarIncomingEvent2.Description)); }
    
    ///<summary>Erstellt eine von alle die aktuellen Werte der abgefragten Item-Eigenschaft <see cref="IncomingEvent"/> der Elemente in <c>this</c> die vorhanden sind.</summary>
    ///<returns>eine Liste von <see cref="TypedRuleSet.IncomingEvent"/></returns>
    public IncomingEvents IncomingEvents { get { Norrizo.Tools.Common.UniqueLinkedList< IncomingEvent > list = new Norrizo.Tools.Common.UniqueLinkedList< IncomingEvent >(); foreach( CalendarIncomingEvent element in this) { var item = element.Node.Child( typedRuleSet.Structure.IncomingEvent); if( item != null) list.Add( IncomingEvent.New( typedRuleSet, item)); } return new IncomingEvents( typedRuleSet, list); } }
    
    /// <summary>
    /// Wraps an existing unique list; the rule set is passed on so later derived collections and
    /// buffers use it.
    /// </summary>
    internal CalendarIncomingEvents( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList< CalendarIncomingEvent > enumerator) : base( typedRuleSet, enumerator) {}
    /// <summary>
    /// Takes a plain List; its contents are handed to the base unchanged.
    /// </summary>
    internal CalendarIncomingEvents( TypedRuleSet typedRuleSet, List< CalendarIncomingEvent > enumerator) : base( typedRuleSet, enumerator) {}
  }
}
