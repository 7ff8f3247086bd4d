/*
 * Wraps the ChildLinkNodesColumn items of one TypedRuleSet and offers bulk reads, bulk writes and
 * sorts over them. Getters walk the items in order and take one member from each. Strings and
 * flags go into a plain List, while related objects such as View, KeyKind, WayVertex and
 * DataTypeGetter go into a UniqueLinkedList wrapped in the matching typed list. Each
 * SetXAcrossList method assigns the same value to every item inside a TypedRuleSetBuffer, then
 * calls Send on that buffer once after the loop. Columns differs from the other getters by reading
 * a child node of each item straight from the node structure.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
//AutoCodeStart:Usings;End

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ChildLinkNodesColumns : __TypedRuleSetObjectList<ChildLinkNodesColumn>
	{
		//AutoCodeStart:Painters;End
		//AutoCodeStart:Comparators;End
		
		internal ChildLinkNodesColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<ChildLinkNodesColumn> enumerator) : base(typedRuleSet, enumerator)
		{

		}
		
		internal ChildLinkNodesColumns(TypedRuleSet typedRuleSet, List<ChildLinkNodesColumn> enumerator) : base(typedRuleSet, enumerator)
		{

		}
		
		#region "Properties retrieving ObjectList and ObjectLists"
		
		//AutoCodeStart:PropertyObjectList;End

		public Views Views
		{
			get
			{
				UniqueLinkedList<View> list = new UniqueLinkedList<View>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					// Each item's View is gathered in list order, and the rule set is handed on so
					// the resulting Views stays bound to it.
					list.Add(item.View);
				}
				
				return new Views(typedRuleSet, list);
			}
		}

		//AutoCodeStart:PropertyObjectList;End

		public KeyKinds KeyKinds
		{
			get
			{
				UniqueLinkedList<KeyKind> list = new UniqueLinkedList<KeyKind>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					list.Add(item.KeyKind);
				}
				
				return new KeyKinds(typedRuleSet, list);
			}
		}

		#endregion
		
		#region "Properties retrieving normal types"

		//AutoCodeStart:PropertyNative;End
		
		public List<string> AlternativeNodeLabels
		{
			get
			{
				// Index i holds the label of the i-th item; a null label is added as it comes, so
				// the count always equals the item count.
				List<string> alternativeNodeLabel = new List<string>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					alternativeNodeLabel.Add(item.AlternativeNodeLabel);
				}
				
				return alternativeNodeLabel;
			}
		}
		
		public void SetAlternativeNodeLabelAcrossList(string value)
		{
			// The buffer is opened before any setter runs. If a setter throws, Send is skipped,
			// but the using block still disposes the buffer.
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.AlternativeNodeLabel = value;
				}

				// Called once after every item is set; on an empty list it is still called even
				// though no item changed.
				buffer.Send();
			}
		}
		
		public ChildLinkNodesColumns SortByAlternativeNodeLabel()
		{
			// String.Compare is culture-sensitive and ranks a null label before any text, so items
			// without a label sort first.
			return (ChildLinkNodesColumns)base.Sort(delegate(ChildLinkNodesColumn childLinkNodesColumn1, ChildLinkNodesColumn childLinkNodesColumn2)
				{ return String.Compare(childLinkNodesColumn1.AlternativeNodeLabel, childLinkNodesColumn2.AlternativeNodeLabel); });
		}

		//AutoCodeStart:PropertyNative;End
		
		public List<string> DefaultValues
		{
			get
			{
				List<string> defaultValue = new List<string>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					defaultValue.Add(item.DefaultValue);
				}
				
				return defaultValue;
			}
		}
		
		public void SetDefaultValueAcrossList(string value)
		{
			// Same bulk pattern as SetAlternativeNodeLabelAcrossList: every item receives the same
			// value, followed by a single Send.
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.DefaultValue = value;
				}

				buffer.Send();
			}
		}
		
		public ChildLinkNodesColumns SortByDefaultValue()
		{
			return (ChildLinkNodesColumns)base.Sort(delegate(ChildLinkNodesColumn childLinkNodesColumn1, ChildLinkNodesColumn childLinkNodesColumn2)
				{ return String.Compare(childLinkNodesColumn1.DefaultValue, childLinkNodesColumn2.DefaultValue); });
		}

		//AutoCodeStart:PropertyNative;End
		
		public List<bool> TextFilteringEnableds
		{
			get
			{
				List<bool> textFilteringEnabled = new List<bool>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					textFilteringEnabled.Add(item.TextFilteringEnabled);
				}
				
				return textFilteringEnabled;
			}
		}
		
		public void SetTextFilteringEnabledAcrossList(bool value)
		{
			// Every item gets the same flag inside one buffer; passing false clears text filtering
			// on all items together.
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.TextFilteringEnabled = value;
				}

				buffer.Send();
			}
		}

		//AutoCodeStart:PropertyNative;End
		
		public List<string> FilteringConditions
		{
			get
			{
				List<string> filteringCondition = new List<string>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					filteringCondition.Add(item.FilteringCondition);
				}
				
				return filteringCondition;
			}
		}
		
		public void SetFilteringConditionAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.FilteringCondition = value;
				}

				buffer.Send();
			}
		}
		
		public ChildLinkNodesColumns SortByFilteringCondition()
		{
			return (ChildLinkNodesColumns)base.Sort(delegate(ChildLinkNodesColumn childLinkNodesColumn1, ChildLinkNodesColumn childLinkNodesColumn2)
				{ return String.Compare(childLinkNodesColumn1.FilteringCondition, childLinkNodesColumn2.FilteringCondition); });
		}

		//AutoCodeStart:PropertyNative;End
		
		public List<string> SelectableNodeses
		{
			get
			{
				List<string> selectableNodes = new List<string>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					selectableNodes.Add(item.SelectableNodes);
				}
				
				return selectableNodes;
			}
		}
		
		public void SetSelectableNodesAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.SelectableNodes = value;
				}

				buffer.Send();
			}
		}
		
		public ChildLinkNodesColumns SortBySelectableNodes()
		{
			return (ChildLinkNodesColumns)base.Sort(delegate(ChildLinkNodesColumn childLinkNodesColumn1, ChildLinkNodesColumn childLinkNodesColumn2)
				{ return String.Compare(childLinkNodesColumn1.SelectableNodes, childLinkNodesColumn2.SelectableNodes); });
		}

		//AutoCodeStart:PropertyNative;End
		
		public List<bool> ShowIconInDataGrids
		{
			get
			{
				List<bool> showIconInDataGrid = new List<bool>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					showIconInDataGrid.Add(item.ShowIconInDataGrid);
				}
				
				return showIconInDataGrid;
			}
		}
		
		public void SetShowIconInDataGridAcrossList(bool value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ChildLinkNodesColumn item in this)
				{
					item.ShowIconInDataGrid = value;
				}

				buffer.Send();
			}
		}

		#endregion

		#region "Properties retrieving NodeTyped and NodeTypeds"

		//AutoCodeStart:PropertyNodeTyped;End

		public KeyKinds SecondKeyKinds
		{
			get
			{
				UniqueLinkedList<KeyKind> list = new UniqueLinkedList<KeyKind>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					// SecondKeyKind is a member separate from KeyKind and is gathered the same way
					// into its own KeyKinds list.
					KeyKind element = item.SecondKeyKind;
					list.Add(element);
				}
				
				return new KeyKinds(typedRuleSet, list);
			}
		}

		//AutoCodeStart:PropertyNodeTyped;End

		public WayVertices WrappingWayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					WayVertex element = item.WrappingWayVertex;
					list.Add(element);
				}
				
				return new WayVertices(typedRuleSet, list);
			}
		}

		#endregion

		#region "Properties retrieving ObjectList sorted by NodeTyped"

		/// <summary>
		/// Despite its prefix, this property only projects: it gathers each item's
		/// SortByDataTypeGetter and reorders nothing.
		/// </summary>
		public DataTypeGetters SortByDataTypeGetters
		{
			get
			{
				UniqueLinkedList<DataTypeGetter> list = new UniqueLinkedList<DataTypeGetter>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					DataTypeGetter element = item.SortByDataTypeGetter;
					list.Add(element);
				}
				
				return new DataTypeGetters(typedRuleSet, list);
			}
		}

		#endregion

		#region "Properties based on brutal writing"

		public Columns Columns
		{
			get
			{
				UniqueLinkedList<Column> list = new UniqueLinkedList<Column>();
				
				foreach(ChildLinkNodesColumn item in this)
				{
					// Looks up the item's child node for the Column entry of the rule set's
					// structure, instead of going through a typed property of the item.
					HeapNode node = item.Node.Child(typedRuleSet.Structure.Column);
					// Both sides are cast to Node so the null test is made as Node. Items without
					// that child are skipped, so with three items and one missing child, only two
					// Columns come back.
					if((Node)node != (Node)null)
						list.Add(Column.New(typedRuleSet, node));
				}
				
				return new Columns(typedRuleSet, list);
			}
		}

		#endregion
	}
}
