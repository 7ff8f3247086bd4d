/*
 * Gives list-wide views over a collection of OneToOneEvaluator items in one TypedRuleSet.
 * Single-valued fields are projected item by item into a List or into a typed collection sharing
 * the rule set. InsertingOrder can be written to every item in one buffered pass, and attribute
 * evaluators are gathered by walking each item's child link nodes.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
#pragma warning disable 108
	public class OneToOneEvaluators : __TypedRuleSetObjectList<OneToOneEvaluator>
	{
		// generic constructor

		internal OneToOneEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OneToOneEvaluator> enumerator) : base(typedRuleSet, enumerator) {}
		internal OneToOneEvaluators(TypedRuleSet typedRuleSet, List<OneToOneEvaluator> enumerator) : base(typedRuleSet, enumerator) {}

		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> ret = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach (OneToOneEvaluator obj in this)
				{
					ret.Add(obj.InsertingUpdatingOutgoingNodeAction);
				}
				return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, ret);
			}
		}

		public Kinds Kinds
		{
			get
			{
				UniqueLinkedList<Kind> ret = new UniqueLinkedList<Kind>();
				foreach (OneToOneEvaluator obj in this)
				{
					ret.Add(obj.Kind);
				}
				return new Kinds(typedRuleSet, ret);
			}
		}

		public List<int> InsertingOrders
		{
			get
			{
				List<int> ret = new List<int>();
				foreach (OneToOneEvaluator obj in this)
				{
					// One int per item in enumeration order, with duplicates kept.
					ret.Add(obj.InsertingOrder);
				}
				return ret;
			}
		}

		public void SetInsertingOrderAcrossList(int value)
		{
			// Send runs once, after every item has the same order; a throw in the loop leaves Send
			// uncalled while the buffer is still disposed.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OneToOneEvaluator obj in this)
				{
					obj.InsertingOrder = value;
				}
				buffer.Send();
			}
		}

		public OneToOneAttributeEvaluators OneToOneAttributeEvaluators
		{
			get
			{
				UniqueLinkedList<OneToOneAttributeEvaluator> ret = new UniqueLinkedList<OneToOneAttributeEvaluator>();
				foreach (OneToOneEvaluator obj in this)
				{
					// Each item may have any number of child links, so the result can be larger or
					// smaller than this list; every link is wrapped with
					// OneToOneAttributeEvaluator.New.
					foreach (LinkNode linkNode in obj.Node.Children(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator))
					{
						ret.Add(OneToOneAttributeEvaluator.New(typedRuleSet, linkNode));
					}
				}
				return new OneToOneAttributeEvaluators(typedRuleSet, ret);
			}
		}
	}
}
