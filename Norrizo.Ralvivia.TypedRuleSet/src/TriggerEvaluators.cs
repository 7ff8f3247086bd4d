/*
 * A typed list of TriggerEvaluator wrappers. It can project one member of every element into a new
 * collection, or set one member on every element at once. The projection getters walk the list in
 * order and build a fresh result on each call. Typed results use UniqueLinkedList, and scalar
 * results use a plain List. Both setters make all their assignments inside one TypedRuleSetBuffer
 * and call Send once, after the loop.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public class TriggerEvaluators : __TypedRuleSetObjectList<TriggerEvaluator>
   {
      internal TriggerEvaluators(TypedRuleSet typedRuleSet,
                               UniqueLinkedList<TriggerEvaluator> enumerator)
         : base(typedRuleSet,
                  enumerator)
      {
      }

      internal TriggerEvaluators(TypedRuleSet typedRuleSet,
                                 List<TriggerEvaluator> enumerator)
         : base(typedRuleSet,
                  enumerator)
      {
      }

      public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
      {
         get {
            // A new collection on each call, filled in the list's order.
            var ret = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
            foreach (var triggerEvaluator in this)
            {
               ret.Add(triggerEvaluator.InsertingUpdatingOutgoingNodeAction);
            }
            return new InsertingUpdatingOutgoingNodeActions(this.typedRuleSet,
                                                            ret);
         }
      }

      public Properties Properties
      {
         get {
            var ret = new UniqueLinkedList<Property>();
            foreach (var triggerEvaluator in this)
            {
               ret.Add(triggerEvaluator.Property);
            }
            return new Properties(this.typedRuleSet,
                                  ret);
         }
      }

      public List<int> ValueSettingOrders
      {
         get {
            // One entry per evaluator in list order, so positions line up with the elements. For
            // example, three evaluators give three ints.
            var ret = new List<int>();
            foreach (var triggerEvaluator in this)
            {
               ret.Add(triggerEvaluator.ValueSettingOrder);
            }
            return ret;
         }
      }

      public void SetValueSettingOrderAcrossList(int value)
      {
         // Send runs only after the loop finishes. If any assignment throws, the buffer is
         // disposed without Send being called.
         using (var isTransaction = new TypedRuleSetBuffer(this.typedRuleSet))
         {
            foreach (var triggerEvaluator in this)
            {
               triggerEvaluator.ValueSettingOrder = value;
            }
            isTransaction.Send();
         }
      }

      public List<bool> SetOnlyOncePerTransactions
      {
         get {
            var ret = new List<bool>();
            foreach (var triggerEvaluator in this)
            {
               ret.Add(triggerEvaluator.SetOnlyOncePerTransaction);
            }
            return ret;
         }
      }

      public void SetSetOnlyOncePerTransactionAcrossList(bool value)
      {
         // Follows the same buffer-then-Send pattern as SetValueSettingOrderAcrossList, here for
         // the boolean flag.
         using (var isTransaction = new TypedRuleSetBuffer(this.typedRuleSet))
         {
            foreach (var triggerEvaluator in this)
            {
               triggerEvaluator.SetOnlyOncePerTransaction = value;
            }
            isTransaction.Send();
         }
      }
   }
}
