/*
 * Holds a list of modifying columns tied to one TypedRuleSet and derives views of it. Each
 * property walks the list in its current order, reads one member per column, and returns either a
 * plain List of values or a new typed collection built with the same rule set. SortByCreationOrder
 * reorders the list through the base Sort using an integer comparison. Nothing is cached, so every
 * read walks the list again and reflects its contents at that moment.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed list of ModifyingColumn; typedRuleSet comes from the base class and is handed to every
  /// collection this class builds.
  /// </summary>
  public class ModifyingColumns : __TypedRuleSetObjectList<ModifyingColumn>
  {
    /// <summary>
    /// Static, so one field is shared by all instances; SortByCreationOrder stores a new comparison
    /// here on each call before sorting.
    /// </summary>
    static Comparison<ModifyingColumn> comparisonByCreationOrder;
   
    /// <summary>
    /// Both internal overloads pass their source unchanged to the base constructor, so callers in
    /// the assembly may supply either a UniqueLinkedList or a plain List.
    /// </summary>
    internal ModifyingColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<ModifyingColumn> enumerator)
      : base(typedRuleSet, enumerator) {}
    internal ModifyingColumns(TypedRuleSet typedRuleSet, List<ModifyingColumn> enumerator)
      : base(typedRuleSet, enumerator) {}
    
    public ConfiguredViews ConfiguredViews
    {
      get
      { UniqueLinkedList<ConfiguredView> configuredViews = new UniqueLinkedList<ConfiguredView>();
        // The view of each column is added to a UniqueLinkedList in list order, then wrapped with
        // this list's rule set.
        foreach (ModifyingColumn modifyingColumn in this) configuredViews.Add(modifyingColumn.ConfiguredView);
        return new ConfiguredViews(typedRuleSet, configuredViews);
      }
    }
   
    public List<int> CreationOrders
    {
      get
      { List<int> creationOrders = new List<int>();
        foreach (ModifyingColumn modifyingColumn in this) creationOrders.Add(modifyingColumn.CreationOrder);
        return creationOrders;
      }
    }
    
    /// <summary>
    /// The comparison returns 0 for two columns with equal CreationOrder, so
    /// their relative order is not fixed. For example, with orders 3 and 3, neither one is reported as
    /// smaller than the other.
    /// </summary>
    public ModifyingColumns SortByCreationOrder()
    { return (ModifyingColumns)Sort(comparisonByCreationOrder = delegate(ModifyingColumn modifyingColumn1, ModifyingColumn modifyingColumn2)
      { return modifyingColumn1.CreationOrder.CompareTo(modifyingColumn2.CreationOrder); }
      );
    }

    public ConfiguredColumns ModifiedConfiguredColumns
    {
      get
      { UniqueLinkedList<ConfiguredColumn> configuredColumns = new UniqueLinkedList<ConfiguredColumn>();
        foreach (ModifyingColumn modifyingColumn in this)
        { ConfiguredColumn configuredColumn = modifyingColumn.ModifiedConfiguredColumn;
          configuredColumns.Add(configuredColumn);
        }
        return new ConfiguredColumns(typedRuleSet, configuredColumns);
      }
    }
    
    public DisplayedColumns PreviousDisplayedColumns
    {
      get
      { UniqueLinkedList<DisplayedColumn> displayedColumns = new UniqueLinkedList<DisplayedColumn>();
        foreach (ModifyingColumn modifyingColumn in this)
        { DisplayedColumn displayedColumn = modifyingColumn.PreviousDisplayedColumn;
          displayedColumns.Add(displayedColumn);
        }
        return new DisplayedColumns(typedRuleSet, displayedColumns);
      }
    }
    
    public TextAlignments TextAlignments
    {
      get
      { UniqueLinkedList<TextAlignment> textAlignments = new UniqueLinkedList<TextAlignment>();
        foreach (ModifyingColumn modifyingColumn in this)
        { TextAlignment textAlignment = modifyingColumn.TextAlignment;
          textAlignments.Add(textAlignment);
        }
        return new TextAlignments(typedRuleSet, textAlignments);
      }
    }
    
    
    public TextStyles TextStyles
    {
      get
      { UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
        foreach (ModifyingColumn modifyingColumn in this)
        { TextStyle textStyle = modifyingColumn.TextStyle;
          textStyles.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, textStyles);
      }
    }
    
    
    /// <summary>
    /// Same walk as TextAlignments, but it reads the separate UsedForHeaderAndNameTextAlignment
    /// member of each column.
    /// </summary>
    public TextAlignments UsedForHeaderAndNameTextAlignments
    {
      get
      { UniqueLinkedList<TextAlignment> textAlignments = new UniqueLinkedList<TextAlignment>();
        foreach (ModifyingColumn modifyingColumn in this)
        { TextAlignment textAlignment = modifyingColumn.UsedForHeaderAndNameTextAlignment;
          textAlignments.Add(textAlignment);
        }
        return new TextAlignments(typedRuleSet, textAlignments);
      }
    }
    
    
    public TextStyles UsedForHeaderAndNameTextStyles
    {
      get
      { UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
        foreach (ModifyingColumn modifyingColumn in this)
        { TextStyle textStyle = modifyingColumn.UsedForHeaderAndNameTextStyle;
          textStyles.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, textStyles);
      }
    }
  }
}
