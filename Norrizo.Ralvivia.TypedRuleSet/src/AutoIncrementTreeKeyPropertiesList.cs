/*
 * Wraps a list of AutoIncrementTreeKeyProperties bound to one TypedRuleSet and exposes their base
 * kinds, their KeyLastValue fields in bulk, and a sort by that value. The bulk setter writes one
 * value to every item inside a TypedRuleSetBuffer and sends once after the loop.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using StringList = System.Collections.Generic.List<string>;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>TypedRuleSetObjects of class AutoIncrementTreeKeyProperties.</summary>
	public class AutoIncrementTreeKeyPropertiesList : __TypedRuleSetObjectList<AutoIncrementTreeKeyProperties>
	{
		internal AutoIncrementTreeKeyPropertiesList(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<AutoIncrementTreeKeyProperties> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		internal AutoIncrementTreeKeyPropertiesList(TypedRuleSet typedRuleSet, List<AutoIncrementTreeKeyProperties> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		public BaseAutoIncrementTreeKinds BaseAutoIncrementTreeKinds
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<BaseAutoIncrementTreeKind> result = new Norrizo.Tools.Common.UniqueLinkedList<BaseAutoIncrementTreeKind>();
				foreach(AutoIncrementTreeKeyProperties ring in this)
				{
					// Each item's kind is added without a null check, one entry per item in
					// enumeration order.
					result.Add(ring.BaseAutoIncrementTreeKind);
				}
				return new BaseAutoIncrementTreeKinds(typedRuleSet, result);
			}
		}
		public List<int> KeyLastValues
		{
			get
			{
				List<int> result = new List<int>();
				foreach(AutoIncrementTreeKeyProperties ring in this)
				{
					// Gives one int per item, in the same order as the items, so an empty
					// collection yields an empty list.
					result.Add(ring.KeyLastValue);
				}
				return result;
			}
		}
		
		public void SetKeyLastValueAcrossList(
			int value)
		{
			// All assignments happen before Send. If one throws, Send is skipped and the using
			// block only disposes the buffer.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(AutoIncrementTreeKeyProperties ring in this)
				{
					// Every item gets the identical last value. For example, setting 10 on a list
					// of four makes KeyLastValues [10, 10, 10, 10].
					ring.KeyLastValue = value;
				}
				buffer.Send();
			}
		}
		public AutoIncrementTreeKeyPropertiesList SortByKeyLastValue()
		{
			return (AutoIncrementTreeKeyPropertiesList) base.Sort(delegate(AutoIncrementTreeKeyProperties autoIncrementTreeKeyProperties1, AutoIncrementTreeKeyProperties autoIncrementTreeKeyProperties2)
				{
					// int.CompareTo sorts in ascending order, so last values 7, 2, 9 become 2, 7,
					// 9. The cast requires base.Sort to return this list type.
					return autoIncrementTreeKeyProperties1.KeyLastValue.CompareTo(autoIncrementTreeKeyProperties2.KeyLastValue);
				});
		}
	}
}
