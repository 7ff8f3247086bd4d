/*
 * Exposes the evaluator children of an inserting or updating outgoing node action. All of them are
 * kept under one link key, OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction, on the action's
 * Node. Single lookups pick the child whose key is the given kind's node and wrap it with the
 * matching factory. The OneToOneEvaluators getter wraps every child under that link, while the
 * OnlyEvaluators and HeapEvaluators getters keep only children whose type matches, so a child can
 * appear in more than one collection. The insert adds a OneToOneEvaluator-typed child keyed by the
 * kind node.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class InsertingUpdatingOutgoingNodeAction : OutgoingNodeAction
    {
		
		/// <summary>
		/// Looks up the child under the evaluator link whose key node is kind.Node and hands that
		/// link, whatever type it has, to the OneToOneEvaluator factory.
		/// </summary>
		public OneToOneEvaluator OneToOneEvaluator(Kind kind)
		{
            LinkNode oneToOneEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction, kind.Node);
      		OneToOneEvaluator oneToOneEvaluator = head::OneToOneEvaluator.New(typedRuleSet, oneToOneEvaluatorLinkNode);
      		return oneToOneEvaluator;
		}
		
		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
      			List<OneToOneEvaluator> _OneToOneEvaluators = new List<OneToOneEvaluator>();
	  			// No type filter is applied here, so children of every type stored under the link
	  			// are wrapped.
	  			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction))
					_OneToOneEvaluators.Add(head::OneToOneEvaluator.New(typedRuleSet, linkNode));
      			return new OneToOneEvaluators(typedRuleSet, _OneToOneEvaluators);
			}
		}
		
		public OneToOneEvaluator InsertOneToOneEvaluator(Kind kind)
		{
            // Creates a OneToOneEvaluator-typed child under the same link, keyed by kind.Node, so
            // a later OneToOneEvaluator(kind) call finds it through that key.
            LinkNode oneToOneEvaluatorLinkNode = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction, new Node[] { kind.Node });
      		return head::OneToOneEvaluator.New(typedRuleSet, oneToOneEvaluatorLinkNode);
		}		

		public OnlyEvaluator OnlyEvaluator(OnlyKind onlyKind)
		{
            // Uses the same link as OneToOneEvaluator, so only the key node separates the lookups,
            // and the factory receives the link whatever its type.
            LinkNode onlyEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction, onlyKind.Node);
      		OnlyEvaluator onlyEvaluator = head::OnlyEvaluator.New(typedRuleSet, onlyEvaluatorLinkNode);
      		return onlyEvaluator;
		}	

		public OnlyEvaluators OnlyEvaluators
		{
			get
			{
      			List<OnlyEvaluator> _OnlyEvaluators = new List<OnlyEvaluator>();
            	
                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction))
                {
                    // Children of other evaluator types under the shared link are skipped, and
                    // with no match the collection wraps an empty list.
                    if (linkNode.Is(typedRuleSet.Structure.OnlyEvaluator))
                        _OnlyEvaluators.Add(head::OnlyEvaluator.New(typedRuleSet, linkNode));
                }
      			return new OnlyEvaluators(typedRuleSet, _OnlyEvaluators);
			}
		}		
		
		public HeapEvaluator HeapEvaluator(HeapKind heapKind)
		{
            LinkNode heapEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction, heapKind.Node);
      		HeapEvaluator heapEvaluator = head::HeapEvaluator.New(typedRuleSet, heapEvaluatorLinkNode);
      		return heapEvaluator;
		}	

		public HeapEvaluators HeapEvaluators
		{
			get
			{
      			List<HeapEvaluator> _HeapEvaluators = new List<HeapEvaluator>();
            	
                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction))
                {
                    if (linkNode.Is(typedRuleSet.Structure.HeapEvaluator))
                        _HeapEvaluators.Add(head::HeapEvaluator.New(typedRuleSet, linkNode));
                }
      			return new HeapEvaluators(typedRuleSet, _HeapEvaluators);
			}
		}		
	}
}
