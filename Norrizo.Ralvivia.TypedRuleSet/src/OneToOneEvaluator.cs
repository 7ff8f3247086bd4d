/*
 * Wraps a one-to-one evaluator link node, giving typed access to its keys, its inserting order and
 * its per-attribute evaluator children. A static factory picks the most specific wrapper for a
 * link node, reads go straight through the node's indexers and key nodes, and writes pass the rule
 * set's role node. Evaluators sort by InsertingOrder through IComparable. Attribute evaluators are
 * found, listed or inserted as children linked back through one role and keyed by an attribute's
 * node.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class OneToOneEvaluator:__TypedRuleSetObject, IComparable
  {    
    public LinkNode LinkNode {get {return (LinkNode)Node;}}
    protected OneToOneEvaluator(TypedRuleSet typedRuleSet, LinkNode oneToOneEvaluatorLinkNode):base(typedRuleSet, oneToOneEvaluatorLinkNode){}

    internal static new OneToOneEvaluator New(TypedRuleSet typedRuleSet, LinkNode oneToOneEvaluatorLinkNode)
    {
      if (oneToOneEvaluatorLinkNode==null) return null;
      // The specific kinds are tested before OneToOneEvaluator itself, so a plain wrapper is built
      // only for a node that matches neither OnlyEvaluator nor HeapEvaluator but does match
      // OneToOneEvaluator.
      if (oneToOneEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyEvaluator)) return OnlyEvaluator.New(typedRuleSet, oneToOneEvaluatorLinkNode);
      if (oneToOneEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapEvaluator)) return HeapEvaluator.New(typedRuleSet, oneToOneEvaluatorLinkNode);
      if (oneToOneEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneEvaluator)) return new OneToOneEvaluator(typedRuleSet, oneToOneEvaluatorLinkNode);
      throw new ArgumentException("Unexpected type of LinkNode.");
    }
            

    public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction); InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction=InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, res); return insertingUpdatingOutgoingNodeAction;}}
    public Kind Kind{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.OneToOneEvaluator__Kind); Kind kind=_InterfaceManager.KindNew(typedRuleSet, res); return kind;}}
    /// <summary>
    /// The stored value is unboxed straight to int, so a missing or non-int value throws on read
    /// instead of giving a default.
    /// </summary>
    public int InsertingOrder{get{return (int)LinkNode[typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder];}set{LinkNode[typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder, typedRuleSet.RoleNode]=value;}}
    public void GeneratePropertyEvaluatorsClick(params string[] parameters)
    {
      LinkNode.Click(typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators, parameters,typedRuleSet.RoleNode);
    }
    /// <summary>
    /// Orders evaluators by InsertingOrder; for example, orders 2 and 5 give a negative result. Any
    /// other argument type throws ArgumentException, and a null argument fails at obj.GetType().
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is OneToOneEvaluator) return this.InsertingOrder.CompareTo((obj as OneToOneEvaluator).InsertingOrder);
      throw new ArgumentException("Cannot compare a OneToOneEvaluator with a " +obj.GetType().ToString());
    }


    public OneToOneAttributeEvaluator OneToOneAttributeEvaluator(Attribute attribute)
    {
      // Finds the child linked through the evaluator role whose key is the given attribute's node,
      // then wraps it through the attribute evaluator factory.
      LinkNode res=Node.Child(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator, attribute.Node);
      OneToOneAttributeEvaluator oneToOneAttributeEvaluator=global::Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(typedRuleSet, res);
      return oneToOneAttributeEvaluator;
    }
    public OneToOneAttributeEvaluators OneToOneAttributeEvaluators
    {
      get
      {
        List<OneToOneAttributeEvaluator> res=new List<OneToOneAttributeEvaluator>();
        // Each child is wrapped in enumeration order and the list is handed to the collection
        // wrapper.
        foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator))
        {
          res.Add(global::Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(typedRuleSet, linkNode));
        }
        return new OneToOneAttributeEvaluators(typedRuleSet, res);
      }
    }
    public OneToOneAttributeEvaluator InsertOneToOneAttributeEvaluator(Attribute attribute)
    {
      // Creates the child with the attribute's node as its only key node and with no property
      // values.
      LinkNode res=Node.InsertChild(typedRuleSet.Structure.OneToOneAttributeEvaluator, typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator, new Node[]{attribute.Node},new PropertyObject[]{});
      OneToOneAttributeEvaluator oneToOneAttributeEvaluator=global::Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(typedRuleSet, res);
      return oneToOneAttributeEvaluator;
    }
  }

}
