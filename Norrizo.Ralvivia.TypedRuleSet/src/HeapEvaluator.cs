/*
 * Wraps a heap-evaluator link node and manages the evaluators that are its children. Field and
 * state evaluators are both stored as children under the
 * OneToOneAttributeEvaluator__OneToOneEvaluator link key, each keyed by another node. A lookup by
 * key goes through Node.Child, while each collection property scans every child under that key and
 * keeps only those of its own kind. Each insert method creates a child of the matching kind that
 * carries one FieldValue property and returns it wrapped. HeapKind reads the key node of the Kind
 * link and casts the general kind wrapper to HeapKind.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class HeapEvaluator:OneToOneEvaluator
  {
    protected HeapEvaluator(TypedRuleSet typedRuleSet,
                            LinkNode heapEvaluatorLinkNode)
      : base (typedRuleSet, heapEvaluatorLinkNode)
    {
    }
    #region InterfaceManager
    /// <summary>
    /// A null node gives null, a node of the HeapEvaluator kind is wrapped, and any other node
    /// throws ArgumentException.
    /// </summary>
    internal static HeapEvaluator New(TypedRuleSet typedRuleSet,
                                      LinkNode heapEvaluatorLinkNode)
    {
      if( heapEvaluatorLinkNode == null )
      {
        return null;
      }
      else
      {
        if( heapEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapEvaluator) )
        {
          return new HeapEvaluator(typedRuleSet, heapEvaluatorLinkNode);
        }
        throw new System.ArgumentException("Unexpected type of LinkNode.");
      }
    }
    #endregion
    public HeapKind HeapKind
    {
      get
      {
        TreeNode heapKindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.OneToOneEvaluator__Kind);
        Kind kind = _InterfaceManager.KindNew(typedRuleSet, heapKindTreeNode);
        // If KindNew returns null, the cast yields null. If it returns a Kind that is not a
        // HeapKind, the cast throws InvalidCastException.
        return (HeapKind)kind;
      }
    }
    public HeapFieldEvaluator HeapFieldEvaluator(Norrizo.Ralvivia.TypedRuleSet.Field field)
    {
      // Finds the single child under the shared link key whose key is field.Node, so field must
      // not be null. The result is passed to HeapFieldEvaluator.New without the kind filter that
      // the HeapFieldEvaluators property applies.
      LinkNode heapFieldEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator,
                                                       new Node[]{field.Node});
      HeapFieldEvaluator heapFieldEvaluator = Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New(typedRuleSet,
                                                                                  heapFieldEvaluatorLinkNode);
      return heapFieldEvaluator;
    }
    public HeapFieldEvaluators HeapFieldEvaluators
    {
      get
      {
        List<HeapFieldEvaluator> heapFieldEvaluatorList = new List<HeapFieldEvaluator>();
        foreach(LinkNode heapFieldEvaluatorLinkNode in Node.Children(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator))
        {
          // Field and state evaluators share one child list, so this kind check is what separates
          // them. For example, with two field children and one state child, the result holds two.
          if( heapFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapFieldEvaluator) )
          {
            heapFieldEvaluatorList.Add(Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New(typedRuleSet, heapFieldEvaluatorLinkNode));
          }
        }
        return new HeapFieldEvaluators(typedRuleSet, heapFieldEvaluatorList);
      }
    }
    public HeapFieldEvaluator InsertHeapFieldEvaluator(Attribute attribute,
                                                       String fieldValue)
    {
      // Creates a HeapFieldEvaluator child under the shared link key, keyed by attribute.Node,
      // with fieldValue stored as a FieldValue under OneToOneFieldEvaluator__FieldValue. The new
      // link node is then wrapped through HeapFieldEvaluator.New.
      LinkNode heapFieldEvaluatorLinkNode = Node.InsertChild(/*LinkKind*/typedRuleSet.Structure.HeapFieldEvaluator,
                                                             /*LinkKeyKind*/typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator,
                                                             /*KeyNode*/new Node[]{attribute.Node},
                                                             new PropertyObject[]{new FieldValue(this.TypedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue, fieldValue)});
      return Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New(typedRuleSet, heapFieldEvaluatorLinkNode);
    }
    public HeapStateEvaluator HeapStateEvaluator(State state)
    {
      // Works like HeapFieldEvaluator but uses state.Node as the key and hands the child to
      // HeapStateEvaluator.New.
      LinkNode heapStateEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator,
                                                       new Node[]{state.Node});
      HeapStateEvaluator heapStateEvaluator = Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(typedRuleSet,
                                                                                 heapStateEvaluatorLinkNode);
      return heapStateEvaluator;
    }
    public HeapStateEvaluators HeapStateEvaluators
    {
      get
      {
        List<HeapStateEvaluator> heapStateEvaluatorList = new List<HeapStateEvaluator>();
        foreach(LinkNode heapStateEvaluatorLinkNode in Node.Children(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator))
        {
          // This keeps only the state evaluators from the shared child list, the mirror image of
          // the filter in HeapFieldEvaluators.
          if( heapStateEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapStateEvaluator) )
          {
            heapStateEvaluatorList.Add(Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(typedRuleSet, heapStateEvaluatorLinkNode));
          }
        }
        return new HeapStateEvaluators(typedRuleSet, heapStateEvaluatorList);
      }
    }
    public HeapStateEvaluator InsertHeapStateEvaluator(Attribute attribute,
                                                       String stateParentNode)
    {
      // Works like InsertHeapFieldEvaluator except that the child's kind is HeapStateEvaluator and
      // the string is stored under OneToOneStateEvaluator__StateParentNode.
      LinkNode heapStateEvaluatorLinkNode = Node.InsertChild(/*LinkKind*/typedRuleSet.Structure.HeapStateEvaluator,
                                                             /*LinkKeyKind*/typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator,
                                                             /*KeyNode*/new Node[]{attribute.Node},
                                                             new PropertyObject[]{new FieldValue(this.TypedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode, stateParentNode)});
      return Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(typedRuleSet, heapStateEvaluatorLinkNode);
    }
  } // end of class HeapEvaluator
} // end Norrizo.Ralvivia.TypedRuleSet namespace
