using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// List of TreeKeyEvaluator wrappers with projections, a buffered bulk setter for KeyValue and a
  /// culture sort.
  /// </summary>
  public class TreeKeyEvaluators : __TypedRuleSetObjectList<TreeKeyEvaluator>
  {
    internal TreeKeyEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<TreeKeyEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal TreeKeyEvaluators(TypedRuleSet typedRuleSet, List<TreeKeyEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    /// <summary>
    /// <para>It is related to the "TreeKeyEvaluator.UpdatingTreeNodeAction" property.</para>
    /// <para>Return an ordered list of actions applied to a specific tree node from a NodeID path expression.</para>
    /// </summary>
    public UpdatingTreeNodeActions UpdatingTreeNodeActions
    {
      get
      {
        UniqueLinkedList<UpdatingTreeNodeAction> enumerator = new UniqueLinkedList<UpdatingTreeNodeAction>();

        foreach (TreeKeyEvaluator treeKeyEvaluator in this)
        {
          // Each evaluator's action is added without a null check.
          enumerator.Add(treeKeyEvaluator.UpdatingTreeNodeAction);
        }

        return new UpdatingTreeNodeActions(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// <para>It is related to the "TreeKeyEvaluator.KeyValue" property.</para>
    /// <para>Return an evaluator, or type or structure, representing the node ID of the target node in the same storage as the source booking node.</para>
    /// </summary>
    public List<string> KeyValues
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (TreeKeyEvaluator treeKeyEvaluator in this)
        {
          // One entry per evaluator in list order, nulls included, so KeyValues[i] belongs to the
          // i-th evaluator.
          enumerator.Add(treeKeyEvaluator.KeyValue);
        }

        return enumerator;
      }
    }

    public void SetKeyValueAcrossList(string value)
    {
      // One buffer holds all writes, and Send runs only after every evaluator accepted the value.
      // An exception skips Send. An empty list still creates the buffer and calls Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (TreeKeyEvaluator treeKeyEvaluator in this)
        {
          treeKeyEvaluator.KeyValue = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "TreeKeyEvaluators" instance named addProductionCounterTreeKeyEvaluators.
    /// <code>
    ///   TreeKeyEvaluators resultAddProductionCounterTreeKeyEvaluators = addProductionCounterTreeKeyEvaluators.SortByKeyValue();
    /// </code>
    /// </example>
    public TreeKeyEvaluators SortByKeyValue()
    {
      return (TreeKeyEvaluators) Sort((treeKeyEvaluator1, treeKeyEvaluator2) =>
      {
        // Current-culture comparison. A null KeyValue sorts before any non-null one, and two nulls
        // compare equal.
        return string.Compare(treeKeyEvaluator1.KeyValue, treeKeyEvaluator2.KeyValue);
      });
    }
  }
}
