/*
 * Wraps a list of BaseDateTimeTreeKind items that belong to one TypedRuleSet and offers bulk
 * reads, bulk writes and sorts over them. Read properties walk the items in enumeration order.
 * Plain values come back as a List with one entry per item. Related objects and child nodes come
 * back as a new typed collection built on the same inherited typedRuleSet. Each Set...AcrossList
 * method writes one value into every item inside a TypedRuleSetBuffer and calls Send after the
 * loop, and each SortBy... method passes a comparison to the inherited Sort. Every getter rebuilds
 * its result on each call, and no result is cached in a field.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Tools.Common;
  using Norrizo.Ralvivia.WritableNodeSet;
  using System.Collections.Generic;

  /// <summary>
  /// Typed collection whose members all act on the whole set of items at once. Each getter returns
  /// a fresh object, so editing a returned List changes neither the items nor later results.
  /// </summary>
  public class BaseDateTimeTreeKinds : __TypedRuleSetObjectList<BaseDateTimeTreeKind>
  {
    /// <summary>
    /// Internal constructor that takes items already gathered in a UniqueLinkedList, as the
    /// relation getters below do for other types. The rule set and the items go straight to the
    /// base list.
    /// </summary>
    internal BaseDateTimeTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseDateTimeTreeKind> enumerator) : base(typedRuleSet, enumerator) { }
    /// <summary>
    /// Overload for callers holding a plain List. It forwards to the matching base constructor and
    /// applies no conversion or filtering here.
    /// </summary>
    internal BaseDateTimeTreeKinds(TypedRuleSet typedRuleSet, List<BaseDateTimeTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

    /// <summary>
    /// Reads the Config of every item and wraps them in a Configs collection tied to the same
    /// typedRuleSet. An empty list gives an empty Configs, not null.
    /// </summary>
    public Configs Configs
    {
      get
      {
        // Items are gathered in a UniqueLinkedList because that is the input type the Configs
        // constructor is called with here. Whatever that list does with repeated Config objects
        // applies to the result.
        UniqueLinkedList<Config> l_elements = new UniqueLinkedList<Config>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.Config);
        }
        // Passing the inherited typedRuleSet keeps the new collection in the same rule set as this
        // one.
        return new Configs(typedRuleSet, l_elements);
      }
    }

    /// <summary>
    /// One Code per item, in enumeration order. A null Code is added as null, and equal codes are
    /// kept, so the count always equals the number of items.
    /// </summary>
    public List<string> Codes
    {
      get
      {
        // A List<string> is used, so repeated codes are kept side by side. Index i matches the
        // i-th item enumerated.
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.Code);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Orders the items by Code using string.Compare, which is culture-sensitive and places a null
    /// Code before any non-null one.
    /// </summary>
    public BaseDateTimeTreeKinds SortByCode()
    {
      // The anonymous delegate is the comparison passed to Sort. The cast assumes Sort returns a
      // BaseDateTimeTreeKinds instance; any other type makes the cast throw InvalidCastException.
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.Code, baseDateTimeTreeKind2.Code); });
    }

    /// <summary>
    /// The KeyMinValue of each item, one DateTime per item in enumeration order. Because DateTime
    /// is a value type, each entry is a copy taken at call time.
    /// </summary>
    public List<System.DateTime> KeyMinValues
    {
      get
      {
        List<System.DateTime> l_elements = new List<System.DateTime>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyMinValue);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Assigns the same KeyMinValue to every item as one buffered batch. On an empty list the
    /// buffer is still created and Send is still called, with nothing assigned.
    /// </summary>
    public void SetKeyMinValueAcrossList(System.DateTime value)
    {
      // The buffer wraps the whole loop so the per-item assignments are grouped before Send. The
      // using block disposes the buffer whether or not the loop finishes.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyMinValue = value;
        }
        // Send runs only after every assignment has succeeded. If a setter throws partway, Send is
        // skipped, the buffer is only disposed, and earlier items may already hold the new value.
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by KeyMinValue, earliest first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyMinValue()
    {
      // The ternary gives 1 when the first value is later, -1 when earlier, and 0 when equal.
      // DateTime comparison uses ticks alone and ignores Kind, so a Utc and a Local value with
      // equal ticks compare as 0. For example, with minimum values at tick counts 100 and 200, the
      // first item gets -1 and sorts first.
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return baseDateTimeTreeKind1.KeyMinValue > baseDateTimeTreeKind2.KeyMinValue ? 1 : (baseDateTimeTreeKind1.KeyMinValue < baseDateTimeTreeKind2.KeyMinValue ? -1 : 0); });
    }

    /// <summary>
    /// The KeyMaxValue of each item, one copy per item in enumeration order. It is built the same
    /// way as KeyMinValues.
    /// </summary>
    public List<System.DateTime> KeyMaxValues
    {
      get
      {
        List<System.DateTime> l_elements = new List<System.DateTime>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyMaxValue);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one KeyMaxValue into every item inside a single TypedRuleSetBuffer. Send runs only
    /// once the loop completes without throwing.
    /// </summary>
    public void SetKeyMaxValueAcrossList(System.DateTime value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyMaxValue = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by KeyMaxValue, earliest first. Two items with the same tick count compare
    /// as 0, so the comparison gives them no order of their own.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyMaxValue()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return baseDateTimeTreeKind1.KeyMaxValue > baseDateTimeTreeKind2.KeyMaxValue ? 1 : (baseDateTimeTreeKind1.KeyMaxValue < baseDateTimeTreeKind2.KeyMaxValue ? -1 : 0); });
    }

    /// <summary>
    /// One TimeZoneInvariant flag per item. The plural name only follows the pattern of the other
    /// lists.
    /// </summary>
    public List<bool> TimeZoneInvariants
    {
      get
      {
        List<bool> l_elements = new List<bool>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.TimeZoneInvariant);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets TimeZoneInvariant on every item in one buffered batch. No SortBy method exists for this
    /// or the other bool properties.
    /// </summary>
    public void SetTimeZoneInvariantAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.TimeZoneInvariant = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// The KeyFormat string of each item, in enumeration order, nulls included.
    /// </summary>
    public List<string> KeyFormats
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyFormat);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets the same KeyFormat string on every item. A null value is passed to each setter as it
    /// is, and this method applies no check.
    /// </summary>
    public void SetKeyFormatAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyFormat = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by KeyFormat with culture-sensitive string.Compare. Null formats come
    /// first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyFormat()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.KeyFormat, baseDateTimeTreeKind2.KeyFormat); });
    }

    /// <summary>
    /// The KeyCode of each item as a list of strings, one entry per item.
    /// </summary>
    public List<string> KeyCodes
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyCode);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one KeyCode into all items in a single TypedRuleSetBuffer. Any check on repeated key
    /// codes belongs to the item setter, because this loop has none.
    /// </summary>
    public void SetKeyCodeAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyCode = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by KeyCode. string.Compare compares case- and culture-aware, not ordinally,
    /// so the order can differ from a byte-wise sort.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyCode()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.KeyCode, baseDateTimeTreeKind2.KeyCode); });
    }

    /// <summary>
    /// The KeyName of each item in enumeration order.
    /// </summary>
    public List<string> KeyNames
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyName);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Applies one KeyName to every item. Send runs once, after the last assignment.
    /// </summary>
    public void SetKeyNameAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyName = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by KeyName with string.Compare, null first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyName()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.KeyName, baseDateTimeTreeKind2.KeyName); });
    }

    /// <summary>
    /// The KeyHeader text of each item, one per item.
    /// </summary>
    public List<string> KeyHeaders
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyHeader);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets KeyHeader on all items as one buffered batch. An exception inside the loop leaves Send
    /// uncalled.
    /// </summary>
    public void SetKeyHeaderAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyHeader = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by KeyHeader, null first, using culture-sensitive comparison.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyHeader()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.KeyHeader, baseDateTimeTreeKind2.KeyHeader); });
    }

    /// <summary>
    /// The KeyDescription of each item in enumeration order.
    /// </summary>
    public List<string> KeyDescriptions
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.KeyDescription);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one KeyDescription into every item inside the buffer, then sends.
    /// </summary>
    public void SetKeyDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.KeyDescription = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by KeyDescription with string.Compare.
    /// </summary>
    public BaseDateTimeTreeKinds SortByKeyDescription()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.KeyDescription, baseDateTimeTreeKind2.KeyDescription); });
    }

    /// <summary>
    /// One CanBeFrozen flag per item. The list length equals the item count.
    /// </summary>
    public List<bool> CanBeFrozens
    {
      get
      {
        List<bool> l_elements = new List<bool>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.CanBeFrozen);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets CanBeFrozen on every item. It follows the same buffer-then-Send pattern as the other
    /// bulk setters.
    /// </summary>
    public void SetCanBeFrozenAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.CanBeFrozen = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// One AreTypedConstantsGenerated flag per item, in enumeration order.
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds
    {
      get
      {
        List<bool> l_elements = new List<bool>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.AreTypedConstantsGenerated);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Applies one AreTypedConstantsGenerated value to all items in one buffered batch.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.AreTypedConstantsGenerated = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// The Name of each item, with nulls and repeated names kept.
    /// </summary>
    public List<string> Names
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.Name);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Gives every item the same Name. Afterwards all items share it, and this loop applies no
    /// uniqueness check.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.Name = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by Name, culture-sensitive, null first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByName()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.Name, baseDateTimeTreeKind2.Name); });
    }

    /// <summary>
    /// The NodeNameFormula string of each item, as stored.
    /// </summary>
    public List<string> NodeNameFormulas
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.NodeNameFormula);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one NodeNameFormula into every item. The string is assigned as given, and this loop
    /// does not parse or check it.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.NodeNameFormula = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by NodeNameFormula text with string.Compare.
    /// </summary>
    public BaseDateTimeTreeKinds SortByNodeNameFormula()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.NodeNameFormula, baseDateTimeTreeKind2.NodeNameFormula); });
    }

    /// <summary>
    /// The Header of each item in enumeration order.
    /// </summary>
    public List<string> Headers
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.Header);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets Header on all items inside one TypedRuleSetBuffer and sends once at the end.
    /// </summary>
    public void SetHeaderAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.Header = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by Header, null first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByHeader()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.Header, baseDateTimeTreeKind2.Header); });
    }

    /// <summary>
    /// The Description of each item, one per item.
    /// </summary>
    public List<string> Descriptions
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.Description);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one Description into every item. On an empty list only the buffer setup and Send run.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.Description = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by Description using culture-sensitive string.Compare.
    /// </summary>
    public BaseDateTimeTreeKinds SortByDescription()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.Description, baseDateTimeTreeKind2.Description); });
    }

    /// <summary>
    /// The NodeLabelFormula string of each item.
    /// </summary>
    public List<string> NodeLabelFormulas
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.NodeLabelFormula);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Assigns one NodeLabelFormula to all items, buffered and sent after the loop.
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.NodeLabelFormula = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by NodeLabelFormula text.
    /// </summary>
    public BaseDateTimeTreeKinds SortByNodeLabelFormula()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.NodeLabelFormula, baseDateTimeTreeKind2.NodeLabelFormula); });
    }

    /// <summary>
    /// The NodeTooltip of each item in enumeration order.
    /// </summary>
    public List<string> NodeTooltips
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.NodeTooltip);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets NodeTooltip on every item in one buffered batch.
    /// </summary>
    public void SetNodeTooltipAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.NodeTooltip = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by NodeTooltip, null tooltips first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByNodeTooltip()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.NodeTooltip, baseDateTimeTreeKind2.NodeTooltip); });
    }

    /// <summary>
    /// The GroupingNodeCode of each item, nulls included.
    /// </summary>
    public List<string> GroupingNodeCodes
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.GroupingNodeCode);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Writes one GroupingNodeCode into every item inside the buffer. Send follows only if no
    /// setter threw.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.GroupingNodeCode = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders the items by GroupingNodeCode with string.Compare.
    /// </summary>
    public BaseDateTimeTreeKinds SortByGroupingNodeCode()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.GroupingNodeCode, baseDateTimeTreeKind2.GroupingNodeCode); });
    }

    /// <summary>
    /// The GroupingNodeLabel of each item in enumeration order.
    /// </summary>
    public List<string> GroupingNodeLabels
    {
      get
      {
        List<string> l_elements = new List<string>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.GroupingNodeLabel);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Applies one GroupingNodeLabel to all items as one buffered batch.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.GroupingNodeLabel = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by GroupingNodeLabel, culture-sensitive, null first.
    /// </summary>
    public BaseDateTimeTreeKinds SortByGroupingNodeLabel()
    {
      return (BaseDateTimeTreeKinds)Sort(delegate(BaseDateTimeTreeKind baseDateTimeTreeKind1, BaseDateTimeTreeKind baseDateTimeTreeKind2) { return string.Compare(baseDateTimeTreeKind1.GroupingNodeLabel, baseDateTimeTreeKind2.GroupingNodeLabel); });
    }

    /// <summary>
    /// One IsReferenceData flag per item.
    /// </summary>
    public List<bool> IsReferenceDatas
    {
      get
      {
        List<bool> l_elements = new List<bool>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_elements.Add(l_baseDateTimeTreeKind.IsReferenceData);
        }
        return l_elements;

      }
    }

    /// <summary>
    /// Sets IsReferenceData on every item, then sends the buffer once.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          l_baseDateTimeTreeKind.IsReferenceData = value;
        }
        buffer.Send();
      }
    }

    #region Relations

    /// <summary>
    /// Collects the single DateTimeTreeKindAccuracy each item refers to and wraps them in a
    /// DateTimeTreeKindAccuracies collection. Each item contributes at most one entry, and the
    /// list's own Add decides how repeated or null references are handled.
    /// </summary>
    public DateTimeTreeKindAccuracies DateTimeTreeKindAccuracies
    {
      get {
        // The relations below all build a UniqueLinkedList first, because that is what each target
        // collection's constructor receives here.
        UniqueLinkedList<DateTimeTreeKindAccuracy> l_dateTimeTreeKindAccuracies = new UniqueLinkedList<DateTimeTreeKindAccuracy>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          DateTimeTreeKindAccuracy l_dateTimeTreeKindAccuracy = l_baseDateTimeTreeKind.DateTimeTreeKindAccuracy;
          l_dateTimeTreeKindAccuracies.Add(l_dateTimeTreeKindAccuracy);
        }
        return new DateTimeTreeKindAccuracies(typedRuleSet, l_dateTimeTreeKindAccuracies);
      }
    }
    
    /// <summary>
    /// Gathers each item's NodeKeyTextStyle into a TextStyles collection on the same rule set.
    /// </summary>
    public TextStyles NodeKeyTextStyles
    {
      get {
        UniqueLinkedList<TextStyle> l_textStyles = new UniqueLinkedList<TextStyle>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          TextStyle l_textStyle = l_baseDateTimeTreeKind.NodeKeyTextStyle;
          l_textStyles.Add(l_textStyle);
        }
        return new TextStyles(typedRuleSet, l_textStyles);
      }
    }
    
    /// <summary>
    /// Gathers each item's NodeKeyTextAlignment into a TextAlignments collection.
    /// </summary>
    public TextAlignments NodeKeyTextAlignments
    {
      get {
        UniqueLinkedList<TextAlignment> l_textAlignments = new UniqueLinkedList<TextAlignment>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          TextAlignment l_textAlignment = l_baseDateTimeTreeKind.NodeKeyTextAlignment;
          l_textAlignments.Add(l_textAlignment);
        }
        return new TextAlignments(typedRuleSet, l_textAlignments);
      }
    }
    
    /// <summary>
    /// Gathers the LazyLoading setting that each item refers to into a LazyLoadings collection.
    /// </summary>
    public LazyLoadings LazyLoadings
    {
      get {
        UniqueLinkedList<LazyLoading> l_lazyLoadings = new UniqueLinkedList<LazyLoading>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          LazyLoading l_lazyLoading = l_baseDateTimeTreeKind.LazyLoading;
          l_lazyLoadings.Add(l_lazyLoading);
        }
        return new LazyLoadings(typedRuleSet, l_lazyLoadings);
      }
    }
    
    /// <summary>
    /// Collects the MigrationBehaviour of each item into a MigrationBehaviours collection.
    /// </summary>
    public MigrationBehaviours MigrationBehaviours
    {
      get {
        UniqueLinkedList<MigrationBehaviour> l_migrationBehaviours = new UniqueLinkedList<MigrationBehaviour>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          MigrationBehaviour l_migrationBehaviour = l_baseDateTimeTreeKind.MigrationBehaviour;
          l_migrationBehaviours.Add(l_migrationBehaviour);
        }
        return new MigrationBehaviours(typedRuleSet, l_migrationBehaviours);
      }
    }
    
    /// <summary>
    /// Collects each item's NodeIcon into an Icons collection. GroupingNodeIcons below returns the
    /// same collection type, built from a different property.
    /// </summary>
    public Icons NodeIcons
    {
      get {
        UniqueLinkedList<Icon> l_nodeIcons = new UniqueLinkedList<Icon>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          Icon l_nodeIcon = l_baseDateTimeTreeKind.NodeIcon;
          l_nodeIcons.Add(l_nodeIcon);
        }
        return new Icons(typedRuleSet, l_nodeIcons);
      }
    }
    
    /// <summary>
    /// Collects each item's NodeLabelTextStyle. The result type matches NodeKeyTextStyles and
    /// GroupingNodeLabelTextStyles, so only the property read tells them apart.
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      get {
        UniqueLinkedList<TextStyle> l_textStyles = new UniqueLinkedList<TextStyle>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          TextStyle l_textStyle = l_baseDateTimeTreeKind.NodeLabelTextStyle;
          l_textStyles.Add(l_textStyle);
        }
        return new TextStyles(typedRuleSet, l_textStyles);
      }
    }
    
    /// <summary>
    /// Collects each item's GroupingNodeIcon into an Icons collection.
    /// </summary>
    public Icons GroupingNodeIcons
    {
      get {
        UniqueLinkedList<Icon> l_groupingNodeIcons = new UniqueLinkedList<Icon>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          Icon l_groupingNodeIcon = l_baseDateTimeTreeKind.GroupingNodeIcon;
          l_groupingNodeIcons.Add(l_groupingNodeIcon);
        }
        return new Icons(typedRuleSet, l_groupingNodeIcons);
      }
    }
    
    /// <summary>
    /// Collects each item's GroupingNodeLabelTextStyle into a TextStyles collection.
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles
    {
      get {
        UniqueLinkedList<TextStyle> l_textStyles = new UniqueLinkedList<TextStyle>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          TextStyle l_textStyle = l_baseDateTimeTreeKind.GroupingNodeLabelTextStyle;
          l_textStyles.Add(l_textStyle);
        }
        return new TextStyles(typedRuleSet, l_textStyles);
      }
    }
    
    /// <summary>
    /// Collects the StorageMode each item refers to into a StorageModes collection.
    /// </summary>
    public StorageModes StorageModes
    {
      get {
        UniqueLinkedList<StorageMode> l_storageModes = new UniqueLinkedList<StorageMode>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          StorageMode l_storageMode = l_baseDateTimeTreeKind.StorageMode;
          l_storageModes.Add(l_storageMode);
        }
        return new StorageModes(typedRuleSet, l_storageModes);
      }
    }
    
    /// <summary>
    /// Collects each item's ParentKind into a Kinds collection, one lookup per item and no walk
    /// further up.
    /// </summary>
    public Kinds ParentKinds
    {
      get {
        UniqueLinkedList<Kind> l_parentKinds = new UniqueLinkedList<Kind>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          Kind l_parentKind = l_baseDateTimeTreeKind.ParentKind;
          l_parentKinds.Add(l_parentKind);
        }
        return new Kinds(typedRuleSet, l_parentKinds);
      }
    }
    
    /// <summary>
    /// Reads the optional KeyUpdatingIncomingEvent child node of each item and wraps the existing
    /// ones. Items without such a child add nothing, so the result can be shorter than this list.
    /// </summary>
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
    {
      get {
        UniqueLinkedList<KeyUpdatingIncomingEvent> l_keyUpdatingIncomingEvents = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          // The node is looked up by the structure entry from typedRuleSet.Structure, not by a
          // property on the item. A cast of null to OnlyNode stays null, so the check below still
          // works. A non-null child of another node type makes the cast throw.
          OnlyNode l_keyUpdatingIncomingEventNode = (OnlyNode)l_baseDateTimeTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
          // The null check skips items that have no such child, so New is never called with a null
          // node.
          if(l_keyUpdatingIncomingEventNode != null)
            l_keyUpdatingIncomingEvents.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, l_keyUpdatingIncomingEventNode));
        }
        return new KeyUpdatingIncomingEvents(typedRuleSet, l_keyUpdatingIncomingEvents);
      }
    }
    
    /// <summary>
    /// Walks every child node of the TreeWayVertex structure under each item and wraps each one
    /// through TreeWayVertex.New. An item may add zero, one or many entries.
    /// </summary>
    public TreeWayVertices TreeWayVertices
    {
      get {
        UniqueLinkedList<TreeWayVertex> l_TreeWayVertices = new UniqueLinkedList<TreeWayVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          // Children is enumerated afresh for each item, so the result reflects the node tree at
          // call time.
          foreach (TreeNode l_TreeWayVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex))
          {
            l_TreeWayVertices.Add(TreeWayVertex.New(typedRuleSet, l_TreeWayVertexNode));
          }
        }
        return new TreeWayVertices(typedRuleSet, l_TreeWayVertices);
      }
    }

    /// <summary>
    /// Same walk for TreeGuiVertex children, wrapping each node with TreeGuiVertex.New.
    /// </summary>
    public TreeGuiVertices TreeGuiVertices
    {
      get {
        UniqueLinkedList<TreeGuiVertex> l_TreeGuiVertices = new UniqueLinkedList<TreeGuiVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_TreeGuiVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
          {
            l_TreeGuiVertices.Add(TreeGuiVertex.New(typedRuleSet, l_TreeGuiVertexNode));
          }
        }
        return new TreeGuiVertices(typedRuleSet, l_TreeGuiVertices);
      }
    }

    /// <summary>
    /// Walks TreeVertex children, but builds each object through _InterfaceManager.VertexNew
    /// instead of a type-specific New. The result is cast to TreeVertex.
    /// </summary>
    public TreeVertices TreeVertices
    {
      get {
        UniqueLinkedList<TreeVertex> l_TreeVertices = new UniqueLinkedList<TreeVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_TreeVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex))
          {
            // The cast throws InvalidCastException if VertexNew returns an object that is not a
            // TreeVertex for this node.
            l_TreeVertices.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, l_TreeVertexNode));
          }
        }
        return new TreeVertices(typedRuleSet, l_TreeVertices);
      }
    }

    /// <summary>
    /// Walks MonoParentWayVertex children of each item and builds each through
    /// _InterfaceManager.VertexNew, cast to MonoParentWayVertex.
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices
    {
      get {
        UniqueLinkedList<MonoParentWayVertex> l_MonoParentWayVertices = new UniqueLinkedList<MonoParentWayVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_MonoParentWayVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
          {
            l_MonoParentWayVertices.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, l_MonoParentWayVertexNode));
          }
        }
        return new MonoParentWayVertices(typedRuleSet, l_MonoParentWayVertices);
      }
    }

    /// <summary>
    /// Same pattern for MonoParentGuiVertex children, cast to MonoParentGuiVertex.
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get {
        UniqueLinkedList<MonoParentGuiVertex> l_MonoParentGuiVertices = new UniqueLinkedList<MonoParentGuiVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_MonoParentGuiVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
          {
            l_MonoParentGuiVertices.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, l_MonoParentGuiVertexNode));
          }
        }
        return new MonoParentGuiVertices(typedRuleSet, l_MonoParentGuiVertices);
      }
    }

    /// <summary>
    /// Same pattern for MonoParentVertex children, cast to MonoParentVertex.
    /// </summary>
    public MonoParentVertices MonoParentVertices
    {
      get {
        UniqueLinkedList<MonoParentVertex> l_MonoParentVertices = new UniqueLinkedList<MonoParentVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_MonoParentVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
          {
            l_MonoParentVertices.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, l_MonoParentVertexNode));
          }
        }
        return new MonoParentVertices(typedRuleSet, l_MonoParentVertices);
      }
    }

    /// <summary>
    /// Reads the optional DsetaClass child of each item and wraps it only when present. Unlike the
    /// event getters, the child is held as a HeapNode with no cast.
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      get {
        UniqueLinkedList<DsetaClass> l_dsetaClasses = new UniqueLinkedList<DsetaClass>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          // A missing child yields null, and the check below then skips that item.
          HeapNode l_dsetaClassNode = l_baseDateTimeTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
          if(l_dsetaClassNode != null)
            l_dsetaClasses.Add(DsetaClass.New(typedRuleSet, l_dsetaClassNode));
        }
        return new DsetaClasses(typedRuleSet, l_dsetaClasses);
      }
    }

    /// <summary>
    /// Collects every ConditionalNodeIcon child node across all items, in item order and then child
    /// order.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get {
        UniqueLinkedList<ConditionalNodeIcon> l_ConditionalNodeIcons = new UniqueLinkedList<ConditionalNodeIcon>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_ConditionalNodeIconNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
          {
            l_ConditionalNodeIcons.Add(ConditionalNodeIcon.New(typedRuleSet, l_ConditionalNodeIconNode));
          }
        }
        return new ConditionalNodeIcons(typedRuleSet, l_ConditionalNodeIcons);
      }
    }

    /// <summary>
    /// Collects every ConditionalNodeLabelStyle child node across all items, wrapping each with
    /// ConditionalNodeLabelStyle.New.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get {
        UniqueLinkedList<ConditionalNodeLabelStyle> l_ConditionalNodeLabelStyles = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_ConditionalNodeLabelStyleNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
          {
            l_ConditionalNodeLabelStyles.Add(ConditionalNodeLabelStyle.New(typedRuleSet, l_ConditionalNodeLabelStyleNode));
          }
        }
        return new ConditionalNodeLabelStyles(typedRuleSet, l_ConditionalNodeLabelStyles);
      }
    }

    /// <summary>
    /// Walks children of the general Vertex structure entry under each item.
    /// </summary>
    public Vertices Vertices
    {
      get {
        UniqueLinkedList<Vertex> l_Vertices = new UniqueLinkedList<Vertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_VertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.Vertex))
          {
            // No cast is applied here, because the Vertex list takes what VertexNew returns as it
            // is.
            l_Vertices.Add(_InterfaceManager.VertexNew(typedRuleSet, l_VertexNode));
          }
        }
        return new Vertices(typedRuleSet, l_Vertices);
      }
    }

    /// <summary>
    /// Walks WayVertex children and casts each VertexNew result to WayVertex.
    /// </summary>
    public WayVertices WayVertices
    {
      get {
        UniqueLinkedList<WayVertex> l_WayVertices = new UniqueLinkedList<WayVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_WayVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.WayVertex))
          {
            l_WayVertices.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, l_WayVertexNode));
          }
        }
        return new WayVertices(typedRuleSet, l_WayVertices);
      }
    }

    /// <summary>
    /// Walks GuiVertex children and casts each VertexNew result to GuiVertex.
    /// </summary>
    public GuiVertices GuiVertices
    {
      get {
        UniqueLinkedList<GuiVertex> l_GuiVertices = new UniqueLinkedList<GuiVertex>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_GuiVertexNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex))
          {
            l_GuiVertices.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, l_GuiVertexNode));
          }
        }
        return new GuiVertices(typedRuleSet, l_GuiVertices);
      }
    }

    /// <summary>
    /// Reads the optional InsertingIncomingEvent child of each item and adds a wrapper only when
    /// the child exists.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get {
        UniqueLinkedList<InsertingIncomingEvent> l_insertingIncomingEvents = new UniqueLinkedList<InsertingIncomingEvent>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          // The OnlyNode cast passes null through, so items without this child reach the null
          // check instead of throwing.
          OnlyNode l_insertingIncomingEventNode = (OnlyNode)l_baseDateTimeTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if(l_insertingIncomingEventNode != null)
            l_insertingIncomingEvents.Add(InsertingIncomingEvent.New(typedRuleSet, l_insertingIncomingEventNode));
        }
        return new InsertingIncomingEvents(typedRuleSet, l_insertingIncomingEvents);
      }
    }
    
    /// <summary>
    /// Reads the optional DeletingIncomingEvent child of each item. It uses the same
    /// cast-then-null-check pattern as the other incoming events.
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get {
        UniqueLinkedList<DeletingIncomingEvent> l_deletingIncomingEvents = new UniqueLinkedList<DeletingIncomingEvent>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          OnlyNode l_deletingIncomingEventNode = (OnlyNode)l_baseDateTimeTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if(l_deletingIncomingEventNode != null)
            l_deletingIncomingEvents.Add(DeletingIncomingEvent.New(typedRuleSet, l_deletingIncomingEventNode));
        }
        return new DeletingIncomingEvents(typedRuleSet, l_deletingIncomingEvents);
      }
    }
    
    /// <summary>
    /// Reads the optional UpdatingIncomingEvent child of each item, skipping items that lack one.
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get {
        UniqueLinkedList<UpdatingIncomingEvent> l_updatingIncomingEvents = new UniqueLinkedList<UpdatingIncomingEvent>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          OnlyNode l_updatingIncomingEventNode = (OnlyNode)l_baseDateTimeTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if(l_updatingIncomingEventNode != null)
            l_updatingIncomingEvents.Add(UpdatingIncomingEvent.New(typedRuleSet, l_updatingIncomingEventNode));
        }
        return new UpdatingIncomingEvents(typedRuleSet, l_updatingIncomingEvents);
      }
    }

    /// <summary>
    /// Collects every Printing child node under each item, wrapping each with Printing.New, in item
    /// order and then child order.
    /// </summary>
    public Printings Printings
    {
      get {
        UniqueLinkedList<Printing> l_Printings = new UniqueLinkedList<Printing>();
        foreach(BaseDateTimeTreeKind l_baseDateTimeTreeKind in this)
        {
          foreach (TreeNode l_PrintingNode in l_baseDateTimeTreeKind.Node.Children(typedRuleSet.Structure.Printing))
          {
            l_Printings.Add(Printing.New(typedRuleSet, l_PrintingNode));
          }
        }
        // The returned Printings collection is built new on each call and holds wrappers created
        // during this call.
        return new Printings(typedRuleSet, l_Printings);
      }
    }
    #endregion

  }
}
