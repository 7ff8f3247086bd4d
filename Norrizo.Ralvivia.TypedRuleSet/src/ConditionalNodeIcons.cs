using System;
using System.Collections.Generic;
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Typed list of ConditionalNodeIcon items. Each plural property walks the items in list order
  /// and builds a new list, so later changes to this list do not affect a list already returned.
  /// Properties that return plain lists keep one entry per item, including duplicates and repeated
  /// values. Properties that return typed collections, such as Kinds and Icons, gather values into
  /// a UniqueLinkedList, so a value shared by several items appears once, in the order it was first
  /// met. Each SetXAcrossList method assigns the value inside one TypedRuleSetBuffer scope and
  /// calls Send before the scope is disposed. All items then change as one buffered update rather
  /// than one update per item. On an empty list, nothing is assigned and the buffer is still sent.
  /// The same byte array is passed to every item's ImageCopy setter. String sorts use
  /// string.Compare, which orders null before any string.
  /// </summary>
  public class ConditionalNodeIcons : __TypedRuleSetObjectList< ConditionalNodeIcon > {
    
    ///<summary>Erstellt eine von allen <see cref="Kind"/> die in Element in <c>this</c> vorhanden sind.</summary>
    ///<returns>eine Liste von <see cref="Kind"/>.</returns>
    public Kinds Kinds { get { Norrizo.Tools.Common.UniqueLinkedList< Kind > list = new Norrizo.Tools.Common.UniqueLinkedList< Kind >(); foreach( ConditionalNodeIcon element in this) { list.Add( element.Kind); } return new Kinds( typedRuleSet, list); } }
    
    ///<summary>Erstellt eine Liste von <see cref="int"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="EvaluationOrder"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="int"/></returns>
    public List< int > EvaluationOrders { get { List< int > list = new List< int >(); foreach( ConditionalNodeIcon element in this) { list.Add( element.EvaluationOrder); } return list; } }
    
    ///<summary>Erstellt eine Liste von <see cref="string"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="Condition"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="string"/></returns>
    public List< string > Conditions { get { List< string > list = new List< string >(); foreach( ConditionalNodeIcon element in this) { list.Add( element.Condition); } return list; } }
    
    ///<summary>Ändert die Eigenschaft <see cref="Condition"/> aller Elemente der Liste <c>this</c> auf <paramref name="value"/>.</summary>
    public void SetConditionAcrossList( System.String value) { using( var bufferScope = new TypedRuleSetBuffer( typedRuleSet)) { foreach( ConditionalNodeIcon element in this) { element.Condition = value; } bufferScope.Send(); } }
    
    ///<summary>Sortiert die Liste <c>this</c> aufsteigend bezüglich den Werten die die Getter der Eigenschaft <see cref="Condition"/> von Elementen in der Collection retunieren.</summary>
    ///<returns>Liste nach dem sortieren.</returns>
    public ConditionalNodeIcons SortByCondition() { return (ConditionalNodeIcons) Sort( ( conditionalNodeIcon1, conditionalNodeIcon2) => string.Compare( conditionalNodeIcon1.Condition, conditionalNodeIcon2.Condition)); }
    
    ///<summary>Erstellt eine Liste von <see cref="string"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="Description"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="string"/></returns>
    public List< string > Descriptions { get { List< string > list = new List< string >(); foreach( ConditionalNodeIcon element in this) { list.Add( element.Description); } return list; } }
    
    ///<summary>Ändert die Eigenschaft <see cref="Description"/> aller Elemente der Liste <c>this</c> auf <paramref name="value"/>.</summary>
    public void SetDescriptionAcrossList( System.String value) { using( var bufferScope = new TypedRuleSetBuffer( typedRuleSet)) { foreach( ConditionalNodeIcon element in this) { element.Description = value; } bufferScope.Send(); } }
    
    ///<summary>Sortiert die Liste <c>this</c> aufsteigend bezüglich den Werten die die Getter der Eigenschaft <see cref="Description"/> von Elementen in der Collection retunieren.</summary>
    ///<returns>Liste nach dem sortieren.</returns>
    public ConditionalNodeIcons SortByDescription() { return (ConditionalNodeIcons) Sort( ( conditionalNodeIcon1, conditionalNodeIcon2) => string.Compare( conditionalNodeIcon1.Description, conditionalNodeIcon2.Description)); }
    
    ///<summary>Erstellt eine Liste von <see cref="byte[]"/>, wobei die Elemente die aktuellen Werte der abgefragten Eigenschaft <see cref="ImageCopy"/> der Liste <c>this</c> enthält.</summary>
    ///<returns>eine Liste von <see cref="Byte[]"/></returns>
    public List< Byte[]> ImageCopies { get { List< Byte[]> list = new List< Byte[]>(); foreach( ConditionalNodeIcon element in this) { list.Add( element.ImageCopy); } return list; } }
    
    ///<summary>Ändert die Eigenschaft <see cref="ImageCopy"/> aller Elemente der Liste <c>this</c> auf <paramref name="value"/>.</summary>
    public void SetImageCopyAcrossList( byte[] value) { using( var bufferScope = new TypedRuleSetBuffer( typedRuleSet)) { foreach( ConditionalNodeIcon element in this) { element.ImageCopy = value; } bufferScope.Send(); } }
    
    ///<summary>Erstellt eine von alle die aktuellen Werte der abgefragten Item-Eigenschaft <see cref="Icon"/> der Elemente in <c>this</c> die vorhanden sind.</summary>
    ///<returns>eine Liste von <see cref="TypedRuleSet.Icon"/></returns>
    public Icons Icons { get { Norrizo.Tools.Common.UniqueLinkedList< Icon > list = new Norrizo.Tools.Common.UniqueLinkedList< Icon >(); foreach( ConditionalNodeIcon element in this) { var item = element.Icon; list.Add( item); } return new Icons( typedRuleSet, list); } }
    
    /// <summary>
    /// Wraps an existing unique list of items; the rule set is kept so derived collections and
    /// buffered updates stay within the same rule set.
    /// </summary>
    internal ConditionalNodeIcons( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList< ConditionalNodeIcon > enumerator) : base( typedRuleSet, enumerator) {}
    /// <summary>
    /// Same as the other constructor, but takes a plain List, so the items are not passed through a
    /// UniqueLinkedList here.
    /// </summary>
    internal ConditionalNodeIcons( TypedRuleSet typedRuleSet, List< ConditionalNodeIcon > enumerator) : base( typedRuleSet, enumerator) {}
  }
}
