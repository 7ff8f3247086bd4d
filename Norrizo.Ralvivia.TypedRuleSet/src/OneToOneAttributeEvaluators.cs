/*
 * Wraps a list of one-to-one attribute evaluators from a typed rule set. Getters project each
 * member's evaluator, attribute, value-setting order or once-per-transaction flag into a new
 * collection in iteration order. The two Set methods write one value to every member inside a
 * TypedRuleSetBuffer.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class OneToOneAttributeEvaluators : __TypedRuleSetObjectList<OneToOneAttributeEvaluator>
	{
		internal OneToOneAttributeEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OneToOneAttributeEvaluator> enumerator) : base(typedRuleSet, enumerator) {}
		internal OneToOneAttributeEvaluators(TypedRuleSet typedRuleSet, List<OneToOneAttributeEvaluator> enumerator) : base(typedRuleSet, enumerator) {}

		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				// The projected evaluators go into a new wrapper bound to the same rule set as
				// this list.
				UniqueLinkedList<OneToOneEvaluator> list = new UniqueLinkedList<OneToOneEvaluator>();

				foreach (OneToOneAttributeEvaluator x in this)
				{
					list.Add(x.OneToOneEvaluator);
				}

				return new OneToOneEvaluators(typedRuleSet, list);
			}
		}

		public Attributes Attributes
		{
			get
			{
				UniqueLinkedList<Attribute> list = new UniqueLinkedList<Attribute>();

				foreach (OneToOneAttributeEvaluator x in this)
				{
					list.Add(x.Attribute);
				}

				return new Attributes(typedRuleSet, list);
			}
		}

		/// <summary>
		/// Holds one entry per member, so index i matches the i-th evaluator in iteration order.
		/// </summary>
		public List<int> ValueSettingOrders
		{
			get
			{
				List<int> list = new List<int>();

				foreach (OneToOneAttributeEvaluator x in this)
				{
					list.Add(x.ValueSettingOrder);
				}

				return list;
			}
		}

		public void SetValueSettingOrderAcrossList(int value)
		{
			// Send runs only after every member is assigned; if an assignment throws, Send is
			// skipped and the buffer is still disposed.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OneToOneAttributeEvaluator x in this)
				{
					x.ValueSettingOrder = value;
				}
				buffer.Send();
			}
		}

		public List<bool> SetOnlyOncePerTransactions
		{
			get
			{
				List<bool> list = new List<bool>();

				foreach (OneToOneAttributeEvaluator x in this)
				{
					list.Add(x.SetOnlyOncePerTransaction);
				}

				return list;
			}
		}

		/// <summary>
		/// Uses the same buffered pattern as SetValueSettingOrderAcrossList.
		/// </summary>
		public void SetSetOnlyOncePerTransactionAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OneToOneAttributeEvaluator x in this)
				{
					x.SetOnlyOncePerTransaction = value;
				}
				buffer.Send();
			}
		}
	}
}
