/*
 * Wraps a list of heap evaluators from one TypedRuleSet and projects it. Reference-valued members
 * are gathered into new typed lists bound to the same rule set, and the integer InsertingOrder is
 * gathered into a plain List<int>. One setter writes a single value to every element inside a
 * TypedRuleSetBuffer.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class HeapEvaluators: __TypedRuleSetObjectList<HeapEvaluator>
  {
   internal HeapEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapEvaluator> enumerator):base(typedRuleSet, enumerator)
    {}
   internal HeapEvaluators(TypedRuleSet typedRuleSet, List<HeapEvaluator> enumerator):base(typedRuleSet, enumerator)
    {}
   /// <summary>
   /// Gathers each evaluator's action in enumeration order into a new collection bound to the same
   /// typedRuleSet.
   /// </summary>
   public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {get
      {UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActions= new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
       foreach(HeapEvaluator heapEvaluator in this)
        {insertingUpdatingOutgoingNodeActions.Add(heapEvaluator.InsertingUpdatingOutgoingNodeAction);}
       return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActions);}}
   public Kinds Kinds
    {get
      {UniqueLinkedList<Kind> kinds= new UniqueLinkedList<Kind>();
       foreach(HeapEvaluator heapEvaluator in this)
        {kinds.Add(heapEvaluator.Kind);}
       return new Kinds(typedRuleSet, kinds);}}
   /// <summary>
   /// One int per evaluator, duplicates kept, so the list length always equals the number of
   /// evaluators enumerated.
   /// </summary>
   public List<int> InsertingOrders
    {get
      {List<int> insertingOrders= new List<int>();
       foreach(HeapEvaluator heapEvaluator in this)
        {insertingOrders.Add(heapEvaluator.InsertingOrder);}
       return insertingOrders;}}
   /// <summary>
   /// Assigns value to every evaluator while the buffer is open and calls Send once after the loop.
   /// The using block disposes the buffer even if a setter throws, in which case Send is skipped.
   /// </summary>
   public void SetInsertingOrderAcrossList(int value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapEvaluator heapEvaluator in this)
        {heapEvaluator.InsertingOrder= value;}
       typedRuleSetBuffer.Send();}}
  }
}
