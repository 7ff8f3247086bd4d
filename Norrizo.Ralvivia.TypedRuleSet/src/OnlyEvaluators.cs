using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Represents a sequence of OnlyEvaluator nodes.
  /// </summary>
  public class OnlyEvaluators : __TypedRuleSetObjectList<OnlyEvaluator>
  {
    internal OnlyEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OnlyEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal OnlyEvaluators(TypedRuleSet typedRuleSet, List<OnlyEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    /// <summary>
    /// It is related to the "OnlyEvaluator.InsertingUpdatingOutgoingNodeAction" property.
    /// </summary>
    public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {
      get
      {
        UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> enumerator = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();

        foreach (OnlyEvaluator onlyEvaluator in this)
        {
          // Each evaluator's action is added without a null check. Evaluators sharing an action
          // each add it.
          enumerator.Add(onlyEvaluator.InsertingUpdatingOutgoingNodeAction);
        }

        return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "OnlyEvaluator.Kind" property.
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();

        foreach (OnlyEvaluator onlyEvaluator in this)
        {
          // Each evaluator's Kind is added without a null check.
          enumerator.Add(onlyEvaluator.Kind);
        }

        return new Kinds(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// <para>It is related to the "OnlyEvaluator.InsertingOrder" property.</para>
    /// <para>Return a integer representing the balance weight for the instance.</para>
    /// </summary>
    public List<int> InsertingOrders
    {
      get
      {
        List<int> enumerator = new List<int>();

        foreach (OnlyEvaluator onlyEvaluator in this)
        {
          // One value per evaluator in list order, so InsertingOrders[i] belongs to the i-th
          // evaluator.
          enumerator.Add(onlyEvaluator.InsertingOrder);
        }

        return enumerator;
      }
    }

    public void SetInsertingOrderAcrossList(int value)
    {
      // Every evaluator gets the same InsertingOrder inside one buffer, and Send follows the loop.
      // An exception skips Send. An empty list still calls Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyEvaluator onlyEvaluator in this)
        {
          onlyEvaluator.InsertingOrder = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
  }
}
