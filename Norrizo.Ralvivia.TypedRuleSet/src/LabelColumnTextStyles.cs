using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Each getter walks the items in enumeration order. Value getters keep one entry per item, and
	/// related-object getters build a typed list.
	/// </summary>
	public class LabelColumnTextStyles : __TypedRuleSetObjectList<LabelColumnTextStyle>
	{
		internal LabelColumnTextStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<LabelColumnTextStyle> enumerator) : base(typedRuleSet, enumerator){}
		internal LabelColumnTextStyles(TypedRuleSet typedRuleSet, List<LabelColumnTextStyle> enumerator) : base(typedRuleSet, enumerator){}

		public Columns Columns
		{
			get
			{
				UniqueLinkedList<Column> ret = new UniqueLinkedList<Column>();

				// Column is added even when it is null, because nothing here filters it out.
				foreach (LabelColumnTextStyle item in this)
				ret.Add(item.Column);

				return new Columns(typedRuleSet, ret);
			}
		}

		/// <summary>
		/// Returns the EvaluationOrders of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<int> EvaluationOrders
		{
			get
			{
				List<int> ret = new List<int>();

				foreach (LabelColumnTextStyle item in this)
				ret.Add(item.EvaluationOrder);

				return ret;
			}
		}

		/// <summary>
		/// Returns the Conditions of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Conditions
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (LabelColumnTextStyle item in this)
				ret.Add(item.Condition);

				return ret;
			}
		}

		public void SetConditionAcrossList(string value)
		{
			// All assignments run while one buffer is open and go out in a single Send. If a
			// setter throws, Send is skipped and only Dispose runs.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (LabelColumnTextStyle item in this)
				item.Condition = value;

				buffer.Send();
			}
		}

		public LabelColumnTextStyles SortByCondition()
		{
			// string.Compare without options is culture-sensitive and orders null before every
			// string, the empty one included.
			return (LabelColumnTextStyles)Sort(delegate(LabelColumnTextStyle labelColumnTextStyle1, LabelColumnTextStyle labelColumnTextStyle2)
			{ return string.Compare(labelColumnTextStyle1.Condition, labelColumnTextStyle2.Condition);});
		}

		public TextStyles TextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> ret = new UniqueLinkedList<TextStyle>();

				TextStyle item;

				foreach (LabelColumnTextStyle tempItem in this)
				{
					item = tempItem.TextStyle;
					ret.Add(item);
				}

				return new TextStyles(typedRuleSet, ret);
			}
		}
	}
}
