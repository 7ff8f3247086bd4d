/*
 * Wraps a set of BasicColumn items that share one TypedRuleSet and projects them into other lists.
 * Each property walks the items in enumeration order and takes one member from each. Plain values
 * such as CreationOrder go into a List. Related objects go into a UniqueLinkedList, which is
 * wrapped in the matching typed list. The inherited typedRuleSet is passed into every derived list
 * so that each stays bound to the same rule set. SortByCreationOrder hands a comparison delegate
 * to the base Sort, and nothing here writes to the items.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
//AutoCodeStart:Usings;End

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BasicColumns : __TypedRuleSetObjectList<BasicColumn>
	{
		//AutoCodeStart:Painters;End
		//AutoCodeStart:Comparators;End
		
		internal BasicColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<BasicColumn> enumerator) : base(typedRuleSet, enumerator)
		{

		}
		
		/// <summary>
		/// Second entry point, taking a plain List instead of a UniqueLinkedList; both constructors
		/// only forward to the base, which holds the items and the rule set.
		/// </summary>
		internal BasicColumns(TypedRuleSet typedRuleSet, List<BasicColumn> enumerator) : base(typedRuleSet, enumerator)
		{

		}
		
		#region "Properties retrieving ObjectList and ObjectLists"
		
		//AutoCodeStart:PropertyObjectList;End

		public ConfiguredViews ConfiguredViews
		{
			get
			{
				UniqueLinkedList<ConfiguredView> list = new UniqueLinkedList<ConfiguredView>();
				
				foreach(BasicColumn item in this)
				{
					list.Add(item.ConfiguredView);
				}
				
				return new ConfiguredViews(typedRuleSet, list);
			}
		}

		#endregion
		
		#region "Properties retrieving normal types"
		
		//AutoCodeStart:PropertyNative;End
		
		public List<int> CreationOrders
		{
			get
			{
				// Holds one int per item in list order, so index i matches the i-th BasicColumn;
				// an empty list yields an empty result.
				List<int> creationOrder = new List<int>();
				
				foreach(BasicColumn item in this)
				{
					creationOrder.Add(item.CreationOrder);
				}
				
				return creationOrder;
			}
		}
		
		public BasicColumns SortByCreationOrder()
		{
			// Ascending by CreationOrder: with orders 3 and 7, 3.CompareTo(7) is negative, so the
			// column created third comes first. The cast relies on base.Sort returning a
			// BasicColumns.
			return (BasicColumns)base.Sort(delegate(BasicColumn basicColumn1, BasicColumn basicColumn2)
				{ return basicColumn1.CreationOrder.CompareTo(basicColumn2.CreationOrder); });
		}

		#endregion
		
		#region "Properties based on brutal writing"

		public Columns Columns
		{
			get
			{
				UniqueLinkedList<Column> list = new UniqueLinkedList<Column>();
				
				foreach(BasicColumn item in this)
				{
					// The related Column is added exactly as returned, with no null check here,
					// unlike the child-node walk in ChildLinkNodesColumns.Columns.
					Column element = item.Column;
					list.Add(element);
				}
				
				return new Columns(typedRuleSet, list);
			}
		}
		
		public DisplayedColumns PreviousDisplayedColumns
		{
			get
			{
				UniqueLinkedList<DisplayedColumn> list = new UniqueLinkedList<DisplayedColumn>();
				
				foreach(BasicColumn item in this)
				{
					DisplayedColumn element = item.PreviousDisplayedColumn;
					list.Add(element);
				}
				
				return new DisplayedColumns(typedRuleSet, list);
			}
		}
		
		public TextAlignments TextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> list = new UniqueLinkedList<TextAlignment>();
				
				foreach(BasicColumn item in this)
				{
					TextAlignment element = item.TextAlignment;
					list.Add(element);
				}
				
				return new TextAlignments(typedRuleSet, list);
			}
		}
		
		public TextStyles TextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				
				foreach(BasicColumn item in this)
				{
					TextStyle element = item.TextStyle;
					list.Add(element);
				}
				
				return new TextStyles(typedRuleSet, list);
			}
		}
		
		public TextAlignments UsedForHeaderAndNameTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> list = new UniqueLinkedList<TextAlignment>();
				
				foreach(BasicColumn item in this)
				{
					// Reads the header-and-name alignment, a member separate from TextAlignment
					// above, so the two projections are built independently for the same columns.
					TextAlignment element = item.UsedForHeaderAndNameTextAlignment;
					list.Add(element);
				}
				
				return new TextAlignments(typedRuleSet, list);
			}
		}
		
		public TextStyles UsedForHeaderAndNameTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				
				foreach(BasicColumn item in this)
				{
					TextStyle element = item.UsedForHeaderAndNameTextStyle;
					list.Add(element);
				}
				
				return new TextStyles(typedRuleSet, list);
			}
		}

		#endregion
	}
}
