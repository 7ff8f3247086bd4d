using System.Collections.Generic;
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Typed list of BackwardEdge items. Edges reads each item's Edge and collects the results in a
  /// UniqueLinkedList, so two backward edges pointing to the same Edge yield a single entry, in
  /// first-seen order.
  /// </summary>
  public class BackwardEdges : __TypedRuleSetObjectList< BackwardEdge > {
    
    ///<summary>Erstellt eine von alle die aktuellen Werte der abgefragten Item-Eigenschaft <see cref="Edge"/> der Elemente in <c>this</c> die vorhanden sind.</summary>
    ///<returns>eine Liste von <see cref="TypedRuleSet.Edge"/></returns>
    public Edges Edges { get { Norrizo.Tools.Common.UniqueLinkedList< Edge > list = new Norrizo.Tools.Common.UniqueLinkedList< Edge >(); foreach( BackwardEdge element in this) { var item = element.Edge; list.Add( item); } return new Edges( typedRuleSet, list); } }
    
    /// <summary>
    /// Wraps an existing unique list of backward edges for the given rule set.
    /// </summary>
    internal BackwardEdges( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList< BackwardEdge > enumerator) : base( typedRuleSet, enumerator) {}
    /// <summary>
    /// Plain List variant of the constructor above.
    /// </summary>
    internal BackwardEdges( TypedRuleSet typedRuleSet, List< BackwardEdge > enumerator) : base( typedRuleSet, enumerator) {}
  }
}
