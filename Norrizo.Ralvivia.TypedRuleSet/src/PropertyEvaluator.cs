/*
 * Wraps a rule-set link node that evaluates a property, exposing its keys and fields and ordering
 * evaluators among themselves. New picks the most specific wrapper class for the node. Key getters
 * fetch key nodes and wrap them, and field setters write under the rule set's role node. CompareTo
 * sorts evaluators by ValueSettingOrder.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class PropertyEvaluator : __TypedRuleSetObject, IComparable
  {
    // Constructors
    protected PropertyEvaluator(TypedRuleSet typedRuleSet, LinkNode propertyEvaluatorLinkNode) : base(typedRuleSet, propertyEvaluatorLinkNode)
    {
    }

    /// <summary>
    /// Returns null for a null node. Field, state and trigger evaluator types are tested before the
    /// general PropertyEvaluator type, so a node matching one of them and the general type gets the
    /// specific wrapper. A node matching none throws ArgumentException.
    /// </summary>
    internal static PropertyEvaluator New(TypedRuleSet typedRuleSet, LinkNode propertyEvaluatorLinkNode)
    {
      if (propertyEvaluatorLinkNode == null)
      {
        return null;
      }
      else if (propertyEvaluatorLinkNode.Is(typedRuleSet.Structure.FieldEvaluator))
      {
        return FieldEvaluator.New(typedRuleSet, propertyEvaluatorLinkNode);
      }
      else if (propertyEvaluatorLinkNode.Is(typedRuleSet.Structure.StateEvaluator))
      {
        return StateEvaluator.New(typedRuleSet, propertyEvaluatorLinkNode);
      }
      else if (propertyEvaluatorLinkNode.Is(typedRuleSet.Structure.TriggerEvaluator))
      {
        return TriggerEvaluator.New(typedRuleSet, propertyEvaluatorLinkNode);
      }
      else if (propertyEvaluatorLinkNode.Is(typedRuleSet.Structure.PropertyEvaluator))
      {
        return new PropertyEvaluator(typedRuleSet, propertyEvaluatorLinkNode);
      }
      else
      {
        throw new ArgumentException("Unexpected type of LinkNode.");
      }
    }

    #region Direct link to LinkNode
    /// <summary>
    /// Get the LinkNode for this instance.
    /// </summary>
    public LinkNode LinkNode
    {
      get
      {
        return (LinkNode)Node;
      }
    }
    #endregion Direct link to LinkNode

    #region Key of PropertyEvaluator
    /// <summary>
    /// Return the value of the InsertingUpdatingOutgoingNodeAction key.
    /// </summary>
    public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
    {
      get
      {
        // The key node is fetched from the link node by the structure's key definition and then
        // wrapped by the typed New factory of the key's class.
        TreeNode result = LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction);
        return InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, result);
      }
    }
    
    /// <summary>
    /// Return the value of the Property key.
    /// </summary>
    public Property Property
    {
      get
      {
        TreeNode result = LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
        return Property.New(typedRuleSet, result);
      }
    }
    #endregion

    #region Non expression field of PropertyEvaluator
    /// <summary>
    /// The order in which evaluators set a value; evaluators are compared by this number, smaller first.
    /// </summary>
    public int ValueSettingOrder
    {
      get
      {
        // The stored value is unboxed straight to int, so a null or non-int value throws instead
        // of yielding a default.
        return (int) LinkNode[typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder];
      }
      set
      {
        // Both setters write through the two-argument indexer with the rule set's role node.
        LinkNode[typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder, 
          typedRuleSet.RoleNode] = 
          value;
      }
    }
    
    /// <summary>
    /// When it is true, the value shall be set only once in a transaction.
    /// </summary>
    public bool SetOnlyOncePerTransaction
    {
      get
      {
        return (bool) LinkNode[typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction, 
          typedRuleSet.RoleNode] = 
          value;
      }
    }
    #endregion

    public int CompareTo(object obj)
    {
      if(obj is PropertyEvaluator)
      {
        // Orders by ValueSettingOrder alone. For example, an evaluator with 2 compared to one with
        // 5 gives a negative result, and two evaluators with equal orders give 0.
        return ValueSettingOrder.CompareTo(((PropertyEvaluator)obj).ValueSettingOrder);
      }
      else
      {
        // Any other object type is rejected with an ArgumentException naming that type.
        throw new ArgumentException("Cannot compare a PropertyEvaluator with a " + obj.GetType().ToString());
      }
    }
  }
}
