/*
 * Wraps a list of content-column text style entries and offers views across the whole list. It
 * gathers each entry's linked column and text style into typed collections and reads each entry's
 * evaluation order and condition into plain lists. It can also write one condition to every entry
 * in a single buffered batch, or sort the entries by condition. Every collection built here shares
 * this list's typedRuleSet.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region ContentColumnTextStyles

	public class ContentColumnTextStyles : __TypedRuleSetObjectList<ContentColumnTextStyle>
	{
		internal ContentColumnTextStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<ContentColumnTextStyle> enumerator) : base(typedRuleSet, enumerator) {}
		internal ContentColumnTextStyles(TypedRuleSet typedRuleSet, System.Collections.Generic.List<ContentColumnTextStyle> enumerator) : base(typedRuleSet, enumerator) {}

		#region AssociatedEntities
		// Associated entities can be reached from the list of objects

		public Columns Columns
		{
			get {
				var tmp = new UniqueLinkedList<Column>();
				// Adds each entry's Column as returned, in enumeration order, with no null check.
				foreach (var node in this) tmp.Add(node.Column);
				return new Columns(typedRuleSet, tmp);
			}
		}
		#endregion AssociatedEntities

		#region EvaluationOrder

		public System.Collections.Generic.List<int> EvaluationOrders
		{
			get {
				var list = new System.Collections.Generic.List<int>();
				// Holds one value per entry in enumeration order, so EvaluationOrders[i] belongs
				// to the i-th entry, and repeated values are kept.
				foreach (var node in this) list.Add(node.EvaluationOrder);
				return list;
			}
		}
		#endregion

		#region Condition

		public System.Collections.Generic.List<string> Conditions
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Condition);
				return list;
			}
		}
		public void SetConditionAcrossList(string value)
		{
			// The buffer wraps every setter call, and Send runs once, after all entries are set.
			// If a setter throws, Send is skipped and the buffer is only disposed. An empty list
			// still creates and sends a buffer.
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Condition = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// string.Compare puts a null condition before any non-null one and treats two nulls as
		/// equal; the result of Sort is cast back to this list type.
		/// </summary>
		public ContentColumnTextStyles SortByCondition() { return (ContentColumnTextStyles)Sort(delegate(ContentColumnTextStyle contentColumnTextStyle1, ContentColumnTextStyle contentColumnTextStyle2) { return string.Compare(contentColumnTextStyle1.Condition, contentColumnTextStyle2.Condition); }); }
		#endregion
		#region TextStyles

		public TextStyles TextStyles
		{
			get {
				// Each entry's TextStyle is added as returned, with no null check.
				var tmp = new UniqueLinkedList<TextStyle>();
				TextStyle node;
				foreach (var item in this)
				{
					node = item.TextStyle;
					tmp.Add(node);
				}
				return new TextStyles(typedRuleSet, tmp);
			}
		}
		#endregion
	}
	#endregion
}
