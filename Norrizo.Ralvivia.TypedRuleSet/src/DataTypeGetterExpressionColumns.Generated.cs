/*
 * Wraps a list of data-type getter expression column entries. It gathers each entry's view,
 * property and child column into typed collections, reads each entry's AllowUpdate and Formula
 * into plain lists, and writes one value to every entry in a buffered batch. It can also sort the
 * entries by formula. Columns works differently from Views and Properties: it walks the underlying
 * node tree instead of a typed property, so entries with no column child are left out.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region DataTypeGetterExpressionColumns

	public class DataTypeGetterExpressionColumns : __TypedRuleSetObjectList<DataTypeGetterExpressionColumn>
	{
		internal DataTypeGetterExpressionColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<DataTypeGetterExpressionColumn> enumerator) : base(typedRuleSet, enumerator) {}
		internal DataTypeGetterExpressionColumns(TypedRuleSet typedRuleSet, System.Collections.Generic.List<DataTypeGetterExpressionColumn> enumerator) : base(typedRuleSet, enumerator) {}

		#region AssociatedEntities
		// Associated entities can be reached from the list of objects

		public Views Views
		{
			get {
				var tmp = new UniqueLinkedList<View>();
				// Adds whatever View each entry returns, with no null check, unlike Columns below.
				foreach (var node in this) tmp.Add(node.View);
				return new Views(typedRuleSet, tmp);
			}
		}
		public Properties Properties
		{
			get {
				var tmp = new UniqueLinkedList<Property>();
				foreach (var node in this) tmp.Add(node.Property);
				return new Properties(typedRuleSet, tmp);
			}
		}
		#endregion AssociatedEntities

		#region AllowUpdate

		public System.Collections.Generic.List<bool> AllowUpdates
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.AllowUpdate);
				return list;
			}
		}
		public void SetAllowUpdateAcrossList(bool value)
		{
			// Send runs once, after the whole loop. An exception from a setter leaves the loop
			// before Send, and the buffer is then only disposed.
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.AllowUpdate = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region Formula

		public System.Collections.Generic.List<string> Formulas
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Formula);
				return list;
			}
		}
		public void SetFormulaAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Formula = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Null formulas sort first, and string.Compare is culture-sensitive, so the order can
		/// depend on the current culture.
		/// </summary>
		public DataTypeGetterExpressionColumns SortByFormula() { return (DataTypeGetterExpressionColumns)Sort(delegate(DataTypeGetterExpressionColumn dataTypeGetterExpressionColumn1, DataTypeGetterExpressionColumn dataTypeGetterExpressionColumn2) { return string.Compare(dataTypeGetterExpressionColumn1.Formula, dataTypeGetterExpressionColumn2.Formula); }); }
		#endregion
		#region Columns

		public Columns Columns
		{
			get {
				var tmp = new UniqueLinkedList<Column>();
				HeapNode node;
				foreach (var entity in this)
				{
					// Looks up each entry's child node keyed by the rule set's Structure.Column.
					// Both sides of the null test are cast to Node, so the comparison is made as
					// Node. Entries with no such child add nothing, so for three entries where one
					// lacks a column child, Columns holds two.
					node = entity.Node.Child(typedRuleSet.Structure.Column);
					if ((Node)node != (Node)null) tmp.Add(Column.New(typedRuleSet, node));
				}
				return new Columns(typedRuleSet, tmp);
			}
		}
		#endregion
	}
	#endregion
}
