using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class HeapStateEvaluators : __TypedRuleSetObjectList<HeapStateEvaluator>
	{
		internal HeapStateEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapStateEvaluator> enumerator) : base(typedRuleSet, enumerator){}
		internal HeapStateEvaluators(TypedRuleSet typedRuleSet, List<HeapStateEvaluator> enumerator) : base(typedRuleSet, enumerator){}

		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				// OneToOneEvaluator is added even when it is null.
				UniqueLinkedList<OneToOneEvaluator> ret = new UniqueLinkedList<OneToOneEvaluator>();

				foreach (HeapStateEvaluator item in this)
				ret.Add(item.OneToOneEvaluator);

				return new OneToOneEvaluators(typedRuleSet, ret);
			}
		}

		public Attributes Attributes
		{
			get
			{
				// using System brings System.Attribute into scope. Attribute here binds to a type
				// declared in this namespace if one exists, because members of the enclosing
				// namespace win over using imports.
				UniqueLinkedList<Attribute> ret = new UniqueLinkedList<Attribute>();

				foreach (HeapStateEvaluator item in this)
				ret.Add(item.Attribute);

				return new Attributes(typedRuleSet, ret);
			}
		}

		/// <summary>
		/// Returns the StateParentNodes of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> StateParentNodes
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (HeapStateEvaluator item in this)
				ret.Add(item.StateParentNode);

				return ret;
			}
		}

		public void SetStateParentNodeAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (HeapStateEvaluator item in this)
				item.StateParentNode = value;

				buffer.Send();
			}
		}

		public HeapStateEvaluators SortByStateParentNode()
		{
			// A null StateParentNode orders before any string, and the comparison is
			// culture-sensitive. The cast throws if Sort returns another list type.
			return (HeapStateEvaluators)Sort(delegate(HeapStateEvaluator heapStateEvaluator1, HeapStateEvaluator heapStateEvaluator2)
			{ return string.Compare(heapStateEvaluator1.StateParentNode, heapStateEvaluator2.StateParentNode);});
		}

		/// <summary>
		/// Returns the ValueSettingOrders of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<int> ValueSettingOrders
		{
			get
			{
				List<int> ret = new List<int>();

				foreach (HeapStateEvaluator item in this)
				ret.Add(item.ValueSettingOrder);

				return ret;
			}
		}

		public void SetValueSettingOrderAcrossList(int value)
		{
			// Every evaluator gets the same ValueSettingOrder, so they all tie on it afterwards.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (HeapStateEvaluator item in this)
				item.ValueSettingOrder = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the SetOnlyOncePerTransactions of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> SetOnlyOncePerTransactions
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (HeapStateEvaluator item in this)
				ret.Add(item.SetOnlyOncePerTransaction);

				return ret;
			}
		}

		public void SetSetOnlyOncePerTransactionAcrossList(bool value)
		{
			// One buffer covers the whole loop. A setter that throws skips Send.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (HeapStateEvaluator item in this)
				item.SetOnlyOncePerTransaction = value;

				buffer.Send();
			}
		}
	}
}
