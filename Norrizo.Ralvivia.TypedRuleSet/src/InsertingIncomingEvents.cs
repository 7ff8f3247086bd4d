/*
 * Projects a list of inserting incoming events of one TypedRuleSet into typed lists of their kinds
 * and of their IncomingEvent child nodes.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class InsertingIncomingEvents: __TypedRuleSetObjectList<InsertingIncomingEvent>
  {
   internal InsertingIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<InsertingIncomingEvent> enumerator):base(typedRuleSet, enumerator)
    {}
   internal InsertingIncomingEvents(TypedRuleSet typedRuleSet, List<InsertingIncomingEvent> enumerator):base(typedRuleSet, enumerator)
    {}
   public Kinds Kinds
    {get
      {UniqueLinkedList<Kind> kinds= new UniqueLinkedList<Kind>();
       foreach(InsertingIncomingEvent insertingIncomingEvent in this)
        {kinds.Add(insertingIncomingEvent.Kind);}
       return new Kinds(typedRuleSet, kinds);}}
   /// <summary>
   /// Takes at most one IncomingEvent child per element from the node tree. Elements whose Child
   /// call returns null are skipped, so three events with one such child yield a single-element
   /// collection.
   /// </summary>
   public IncomingEvents IncomingEvents
    {get
      {UniqueLinkedList<IncomingEvent> incomingEvents= new UniqueLinkedList<IncomingEvent>();
       foreach(InsertingIncomingEvent insertingIncomingEvent in this)
        {HeapNode node= insertingIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
         if(node!= null)
          {incomingEvents.Add(IncomingEvent.New(typedRuleSet, node));}}
       return new IncomingEvents(typedRuleSet, incomingEvents);}}
  }
}
