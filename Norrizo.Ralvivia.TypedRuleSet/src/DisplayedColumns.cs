/*
 * Wraps a sequence of DisplayedColumn items for a TypedRuleSet and reads one property across all
 * of them at a time. Reference-valued properties are gathered into a UniqueLinkedList. Each is
 * then wrapped in its matching typed list with the same typedRuleSet, so a result can be projected
 * again. CreationOrder is the only scalar: it comes back as a plain List<int> and is the only
 * field with a sort. No AcrossList setters exist here, so this class only reads the items.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using System.Runtime.CompilerServices;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// 
	/// ***** Node representing the displayed columns' list *****
	/// 
	/// To start an iteration:
	///   foreach (DisplayedColumn displayedColumn in <DisplayedColumns>)
	///       <iteration code>
	/// 
	/// For each field <x> of DisplayedColumn:
	/// 	Getter on all items:
	/// 		<DisplayedColumns>.xxxs
	/// 	Sort on the field:
	/// 		<DisplayedColumns>.SortByxxx()
	/// </summary>
	public class DisplayedColumns :
		__TypedRuleSetObjectList<DisplayedColumn>
	{
		/// <summary>
		/// Internal, so these lists are built only inside this assembly; every getter below that
		/// returns a typed list uses this UniqueLinkedList overload.
		/// </summary>
		internal DisplayedColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<DisplayedColumn> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// Overload for a plain List; no getter in this class calls it.
		/// </summary>
		internal DisplayedColumns(TypedRuleSet typedRuleSet, List<DisplayedColumn> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// DisplayedColumn.ConfiguredView
		/// </summary>
		public ConfiguredViews ConfiguredViews
		{
			get
			{
				// A fresh list is built on each read, so results never share state and each read
				// walks the items again.
				UniqueLinkedList<ConfiguredView> configuredViews= new UniqueLinkedList<ConfiguredView>();
				foreach (DisplayedColumn displayedColumn in this)
				{
					// One entry is added per item in enumeration order; whatever UniqueLinkedList
					// does with repeated entries carries over to the returned ConfiguredViews.
					configuredViews.Add(displayedColumn.ConfiguredView);
				}
				return new ConfiguredViews(typedRuleSet, configuredViews);
			}
		}
		/// <summary>
		/// DisplayedColumn.CreationOrder
		/// </summary>
		public List<int> CreationOrders
		{
			get
			{
				// Plain List<int> with one value per item, duplicates kept; an empty collection
				// gives an empty list, and editing the result does not touch the items.
				List<int> creationOrders = new List<int>();
				foreach (DisplayedColumn displayedColumn in this)
				{
					creationOrders.Add(displayedColumn.CreationOrder);
				}
				return creationOrders;
			}
		}
		/// <summary>
		/// DisplayedColumn.CreationOrder
		/// </summary>
		public DisplayedColumns SortByCreationOrder()
		{
			// The cast relies on the base Sort handing back an instance of this class.
			return (DisplayedColumns)Sort(delegate(DisplayedColumn displayedColumn1, DisplayedColumn displayedColumn2)
			{
				// int.CompareTo gives ascending order: orders 3 and 5 yield a negative result, so
				// the column created at 3 sorts first, and equal orders yield 0.
				return displayedColumn1.CreationOrder.CompareTo(displayedColumn2.CreationOrder);
			});
		}

		/// <summary>
		/// DisplayedColumn.PreviousDisplayedColumn
		/// </summary>
		public DisplayedColumns PreviousDisplayedColumns
		{
			get
			{
				UniqueLinkedList<DisplayedColumn> previousDisplayedColumns= new UniqueLinkedList<DisplayedColumn>();
				DisplayedColumn previousDisplayedColumn;
				foreach (DisplayedColumn displayedColumn in this)
				{
					// Each column's predecessor is collected as it is, so the result is itself a
					// DisplayedColumns that can be asked for PreviousDisplayedColumns to walk one
					// more step back.
					previousDisplayedColumn = displayedColumn.PreviousDisplayedColumn;
					previousDisplayedColumns.Add(previousDisplayedColumn);
				}
				return new DisplayedColumns(typedRuleSet, previousDisplayedColumns);
			}
		}

		/// <summary>
		/// DisplayedColumn.TextAlignment
		/// </summary>
		public TextAlignments TextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> textAlignments= new UniqueLinkedList<TextAlignment>();
				TextAlignment textAlignment;
				foreach (DisplayedColumn displayedColumn in this)
				{
					textAlignment = displayedColumn.TextAlignment;
					textAlignments.Add(textAlignment);
				}
				return new TextAlignments(typedRuleSet, textAlignments);
			}
		}

		/// <summary>
		/// DisplayedColumn.TextStyle
		/// </summary>
		public TextStyles TextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> textStyles= new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (DisplayedColumn displayedColumn in this)
				{
					textStyle = displayedColumn.TextStyle;
					textStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, textStyles);
			}
		}

		/// <summary>
		/// DisplayedColumn.UsedForHeaderAndNameTextAlignment
		/// </summary>
		public TextAlignments UsedForHeaderAndNameTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> usedForHeaderAndNameTextAlignments= new UniqueLinkedList<TextAlignment>();
				TextAlignment usedForHeaderAndNameTextAlignment;
				foreach (DisplayedColumn displayedColumn in this)
				{
					// The header-and-name alignment is read separately from TextAlignment, so the
					// two getters can return different lists for the same columns.
					usedForHeaderAndNameTextAlignment = displayedColumn.UsedForHeaderAndNameTextAlignment;
					usedForHeaderAndNameTextAlignments.Add(usedForHeaderAndNameTextAlignment);
				}
				return new TextAlignments(typedRuleSet, usedForHeaderAndNameTextAlignments);
			}
		}

		/// <summary>
		/// DisplayedColumn.UsedForHeaderAndNameTextStyle
		/// </summary>
		public TextStyles UsedForHeaderAndNameTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> usedForHeaderAndNameTextStyles= new UniqueLinkedList<TextStyle>();
				TextStyle usedForHeaderAndNameTextStyle;
				foreach (DisplayedColumn displayedColumn in this)
				{
					usedForHeaderAndNameTextStyle = displayedColumn.UsedForHeaderAndNameTextStyle;
					usedForHeaderAndNameTextStyles.Add(usedForHeaderAndNameTextStyle);
				}
				return new TextStyles(typedRuleSet, usedForHeaderAndNameTextStyles);
			}
		}
	}
}
