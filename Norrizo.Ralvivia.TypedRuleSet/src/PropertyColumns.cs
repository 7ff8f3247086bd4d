using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed list of PropertyColumn. Readers return a fresh list on each call, and each setter
	/// writes through one buffer per call.
	/// </summary>
	public class PropertyColumns : __TypedRuleSetObjectList<PropertyColumn> {
		
		#region Constructors

		internal PropertyColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<PropertyColumn> enumerator) : base(typedRuleSet, enumerator) { }
		internal PropertyColumns(TypedRuleSet typedRuleSet, List<PropertyColumn> enumerator) : base(typedRuleSet, enumerator) { }

		#endregion

		#region Properties

		/// <summary>Returns the distinct list of 'View RHS' for a given list.</summary>
		public Views Views {
			get {
				UniqueLinkedList<View> views = new UniqueLinkedList<View>();
				// One View per column is offered to the list, in column order.
				foreach (PropertyColumn propertyColumn in this)
					views.Add(propertyColumn.View);
				return new Views(typedRuleSet, views);
			}
 		}

		/// <summary>Returns the distinct list of 'Property RHS' for a given list.</summary>
		public Properties Properties {
			get {
				UniqueLinkedList<Property> properties = new UniqueLinkedList<Property>();
				foreach (PropertyColumn propertyColumn in this)
					properties.Add(propertyColumn.Property);
				return new Properties(typedRuleSet, properties);
			}
 		}

		/// <summary>Returns the list of 'DSEBoolean AllowUpdate' for a given list.</summary>
		public List<bool> AllowUpdates {
			get {
				List<bool> allowUpdates = new List<bool>();
				foreach (PropertyColumn propertyColumn in this)
					allowUpdates.Add(propertyColumn.AllowUpdate);
				return allowUpdates;
			}
		}
		/// <summary>Sets the 'DSEBoolean AllowUpdate' for a given list.</summary>
		public void SetAllowUpdateAcrossList(bool value)
		{
			// Send runs only after every AllowUpdate setter has returned. An exception leaves it
			// unsent.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (PropertyColumn propertyColumn in this)
					propertyColumn.AllowUpdate = value;
				buffer.Send();
			}
		}

		/// <summary>Returns the list of 'DSEString Formula' for a given list.</summary>
		public List<string> Formulas {
			get {
				List<string> formulas = new List<string>();
				foreach (PropertyColumn propertyColumn in this)
					formulas.Add(propertyColumn.Formula);
				return formulas;
			}
		}
		/// <summary>Sets the 'DSEString Formula' for a given list.</summary>
		public void SetFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (PropertyColumn propertyColumn in this)
					propertyColumn.Formula = value;
				buffer.Send();
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEString Formula'.</summary>
		public PropertyColumns SortByFormula()
		{
			// Formulas compare as culture-sensitive text with null first, so "10" sorts before
			// "9".
			return (PropertyColumns)Sort(new System.Comparison<PropertyColumn>((propertyColumn1, propertyColumn2) => {
				return string.Compare(propertyColumn1.Formula, propertyColumn2.Formula);
			}));
		}

		/// <summary>Returns the distinct list of 'Column.New' on Child of 'Node' for a given list.</summary>
		public Columns Columns {
			get {
				UniqueLinkedList<Column> columns = new UniqueLinkedList<Column>();
				HeapNode child;
				foreach (PropertyColumn propertyColumn in this) {
					// Child returns a single node or null. Columns without a Column child are
					// skipped, so the result can be shorter than this list.
					child = propertyColumn.Node.Child(typedRuleSet.Structure.Column);
					if (child != null) {
						columns.Add(Column.New(typedRuleSet, child));
					}
				}
				return new Columns(typedRuleSet, columns);
			}
 		}
		#endregion
	}
}
