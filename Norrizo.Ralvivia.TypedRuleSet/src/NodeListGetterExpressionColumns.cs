using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed list of NodeListGetterExpressionColumn. Readers return fresh lists, setters write
	/// through one buffer per call, and sorts cast the base Sort result back to this type.
	/// </summary>
	public class NodeListGetterExpressionColumns : __TypedRuleSetObjectList<NodeListGetterExpressionColumn> {
		
		#region Constructors

		internal NodeListGetterExpressionColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<NodeListGetterExpressionColumn> enumerator) : base(typedRuleSet, enumerator) { }
		internal NodeListGetterExpressionColumns(TypedRuleSet typedRuleSet, List<NodeListGetterExpressionColumn> enumerator) : base(typedRuleSet, enumerator) { }

		#endregion

		#region Properties

		/// <summary>Returns the distinct list of 'View RHS' for a given list.</summary>
		public Views Views {
			get {
				UniqueLinkedList<View> views = new UniqueLinkedList<View>();
				// One View per column is offered to the list, in column order.
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					views.Add(nodeListGetterExpressionColumn.View);
				return new Views(typedRuleSet, views);
			}
 		}

		/// <summary>Returns the distinct list of 'Property RHS' for a given list.</summary>
		public Properties Properties {
			get {
				UniqueLinkedList<Property> properties = new UniqueLinkedList<Property>();
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					properties.Add(nodeListGetterExpressionColumn.Property);
				return new Properties(typedRuleSet, properties);
			}
 		}

		/// <summary>Returns the list of 'DSEBoolean ShowIcon' for a given list.</summary>
		public List<bool> ShowIcons {
			get {
				List<bool> showIcons = new List<bool>();
				// This is a fresh copy with one flag per column in list order. Changing it does
				// not change the columns.
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					showIcons.Add(nodeListGetterExpressionColumn.ShowIcon);
				return showIcons;
			}
		}
		/// <summary>Sets the 'DSEBoolean ShowIcon' for a given list.</summary>
		public void SetShowIconAcrossList(bool value)
		{
			// Send is reached only after every ShowIcon setter has returned. If one throws, Send
			// is skipped. An empty list still calls Send.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					nodeListGetterExpressionColumn.ShowIcon = value;
				buffer.Send();
			}
		}

		/// <summary>Returns the list of 'DSEBoolean AllowUpdate' for a given list.</summary>
		public List<bool> AllowUpdates {
			get {
				List<bool> allowUpdates = new List<bool>();
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					allowUpdates.Add(nodeListGetterExpressionColumn.AllowUpdate);
				return allowUpdates;
			}
		}
		/// <summary>Sets the 'DSEBoolean AllowUpdate' for a given list.</summary>
		public void SetAllowUpdateAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					nodeListGetterExpressionColumn.AllowUpdate = value;
				buffer.Send();
			}
		}

		/// <summary>Returns the list of 'DSEString Formula' for a given list.</summary>
		public List<string> Formulas {
			get {
				List<string> formulas = new List<string>();
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					formulas.Add(nodeListGetterExpressionColumn.Formula);
				return formulas;
			}
		}
		/// <summary>Sets the 'DSEString Formula' for a given list.</summary>
		public void SetFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this)
					nodeListGetterExpressionColumn.Formula = value;
				buffer.Send();
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEString Formula'.</summary>
		public NodeListGetterExpressionColumns SortByFormula()
		{
			return (NodeListGetterExpressionColumns)Sort(new System.Comparison<NodeListGetterExpressionColumn>((nodeListGetterExpressionColumn1, nodeListGetterExpressionColumn2) => {
				// Formulas compare as culture-sensitive text with null first, so "10" sorts before
				// "9" and the order can vary between cultures.
				return string.Compare(nodeListGetterExpressionColumn1.Formula, nodeListGetterExpressionColumn2.Formula);
			}));
		}

		/// <summary>Returns the distinct list of 'Column.New' on Child of 'Node' for a given list.</summary>
		public Columns Columns {
			get {
				UniqueLinkedList<Column> columns = new UniqueLinkedList<Column>();
				HeapNode child;
				foreach (NodeListGetterExpressionColumn nodeListGetterExpressionColumn in this) {
					// Child yields one node or null. Columns lacking a Column child are skipped,
					// so the result can be shorter than this list or empty.
					child = nodeListGetterExpressionColumn.Node.Child(typedRuleSet.Structure.Column);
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
