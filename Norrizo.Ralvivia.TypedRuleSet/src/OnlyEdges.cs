/*
 * Wraps a list of OnlyEdge items tied to one TypedRuleSet; Edges walks them in list order,
 * collects each item's Edge into a UniqueLinkedList and returns it as Edges on the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class OnlyEdges:__TypedRuleSetObjectList<OnlyEdge>
  {
    internal OnlyEdges(TypedRuleSet typedRuleSet,UniqueLinkedList<OnlyEdge> enumerator):base(typedRuleSet,enumerator)
    {
    }
    internal OnlyEdges(TypedRuleSet typedRuleSet,List<OnlyEdge> enumerator):base(typedRuleSet,enumerator)
    {
    }
    public Edges Edges
    {
      get
      {
        UniqueLinkedList<Edge> upper=new UniqueLinkedList<Edge>();
        foreach(OnlyEdge element in this)
        {
          upper.Add(element.Edge);
        }
        return new Edges(typedRuleSet,upper);
      }
    }
  }
}
