using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// List of Printing wrappers. The List-returning getters keep one entry per printing in list
  /// order, and each Set...AcrossList writes all items inside a single buffer.
  /// </summary>
  public class Printings : __TypedRuleSetObjectList<Printing>
  {
    internal Printings(TypedRuleSet typedRuleSet, UniqueLinkedList<Printing> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal Printings(TypedRuleSet typedRuleSet, List<Printing> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    /// <summary>
    /// <para>It is related to the "Printing.Kind" property.</para>
    /// <para>Return an evaluator, or type or structure, representing the base kind that is rendered into a word document.</para>
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();

        foreach (Printing printing in this)
        {
          // Each printing's Kind is added without a null check. Printings sharing a kind each add
          // it.
          enumerator.Add(printing.Kind);
        }

        return new Kinds(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// <para>It is related to the "Printing.Name" property.</para>
    /// <para>Return an evaluator or structure that represents a character string representing a specific printed object name.</para>
    /// </summary>
    /// <remarks>
    /// <para>Avoid using the characters following in "Name" property.</para>
    /// <para>The equivalents in the code from the NodeID of any predefined kind are possible when the characters are not mentioned below.</para>
    /// <para>The use of the : ~ char is restricted in NodeID of a Dseta Query.</para>
    /// <para>No direct equivalent unescaped Uri in the code from the NodeID of predefined kind: ? # %</para>
    /// <para>No direct equivalent unescaped Uri in the code from the "Name" of any predefined kind: </para>
    /// </remarks>
    public List<string> Names
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (Printing printing in this)
        {
          // Nulls are kept, so Names[i] always belongs to the i-th printing.
          enumerator.Add(printing.Name);
        }

        return enumerator;
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "Printings" instance named addProductionCounterPrintings.
    /// <code>
    ///   Printings resultAddProductionCounterPrintings = addProductionCounterPrintings.SortByName();
    /// </code>
    /// </example>
    public Printings SortByName()
    {
      return (Printings) Sort((printing1, printing2) =>
      {
        // Current-culture comparison. A null Name sorts before any non-null one, and two nulls
        // compare equal.
        return string.Compare(printing1.Name, printing2.Name);
      });
    }

    /// <summary>
    /// <para>It is related to the "Printing.GeneratedFileSuffix" property.</para>
    /// <para>Return an evaluator or structure that represents a character string representing suffix to be added after the generation.</para>
    /// </summary>
    public List<string> GeneratedFileSuffixes
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (Printing printing in this)
        {
          // One entry per printing, nulls included.
          enumerator.Add(printing.GeneratedFileSuffix);
        }

        return enumerator;
      }
    }

    public void SetGeneratedFileSuffixAcrossList(string value)
    {
      // All suffix writes share one buffer, and Send follows the loop. If any assignment throws,
      // Send is skipped and the buffer is only disposed. An empty list still calls Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (Printing printing in this)
        {
          printing.GeneratedFileSuffix = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "Printings" instance named addProductionCounterPrintings.
    /// <code>
    ///   Printings resultAddProductionCounterPrintings = addProductionCounterPrintings.SortByGeneratedFileSuffix();
    /// </code>
    /// </example>
    public Printings SortByGeneratedFileSuffix()
    {
      return (Printings) Sort((printing1, printing2) =>
      {
        // Current-culture comparison. A null suffix sorts first.
        return string.Compare(printing1.GeneratedFileSuffix, printing2.GeneratedFileSuffix);
      });
    }

    /// <summary>
    /// <para>It is related to the "Printing.FileName" property.</para>
    /// <para>Return an evaluator or structure that represents the printing file name without extension.</para>
    /// </summary>
    public List<string> FileNames
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (Printing printing in this)
        {
          // One entry per printing, nulls included.
          enumerator.Add(printing.FileName);
        }

        return enumerator;
      }
    }

    public void SetFileNameAcrossList(string value)
    {
      // Same single-buffer pattern: every printing gets the same FileName, and the writes go out
      // together through one Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (Printing printing in this)
        {
          printing.FileName = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "Printings" instance named addProductionCounterPrintings.
    /// <code>
    ///   Printings resultAddProductionCounterPrintings = addProductionCounterPrintings.SortByFileName();
    /// </code>
    /// </example>
    public Printings SortByFileName()
    {
      return (Printings) Sort((printing1, printing2) =>
      {
        // Current-culture comparison. A null FileName sorts first.
        return string.Compare(printing1.FileName, printing2.FileName);
      });
    }

    /// <summary>
    /// <para>It is related to the "Printing.FilteringCondition" property.</para>
    /// <para>Return an evaluator or structure that represents a boolean character string or condition used for test per node.</para>
    /// <para>Available code expressions sample: , "/Kind[Name = 'myKindName']", "exists(ChildKind[@CaptionKey != ''])", "true()", "$myProperty"</para>
    /// <para>The value of the myProperty kind is: /Kind[Name = '_DsetaAlphabetic_KindWithoutValidNamespace_']</para>
    /// </summary>
    public List<string> FilteringConditions
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (Printing printing in this)
        {
          // Conditions are returned as stored strings, one per printing, and are not evaluated
          // here.
          enumerator.Add(printing.FilteringCondition);
        }

        return enumerator;
      }
    }

    public void SetFilteringConditionAcrossList(string value)
    {
      // Same single-buffer pattern. The condition string is assigned unchanged to every printing.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (Printing printing in this)
        {
          printing.FilteringCondition = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "Printings" instance named addProductionCounterPrintings.
    /// <code>
    ///   Printings resultAddProductionCounterPrintings = addProductionCounterPrintings.SortByFilteringCondition();
    /// </code>
    /// </example>
    public Printings SortByFilteringCondition()
    {
      return (Printings) Sort((printing1, printing2) =>
      {
        // This sorts on the condition text, not on its result. Null sorts first.
        return string.Compare(printing1.FilteringCondition, printing2.FilteringCondition);
      });
    }

    /// <summary>
    /// <para>It is related to the "Printing.FileVersioning" property.</para>
    /// <para>Return true when the file generated backup by adding spacetime after the name and a number after this spacetime.</para>
    /// </summary>
    public List<bool> FileVersionings
    {
      get
      {
        List<bool> enumerator = new List<bool>();

        foreach (Printing printing in this)
        {
          // One flag per printing, in list order.
          enumerator.Add(printing.FileVersioning);
        }

        return enumerator;
      }
    }

    public void SetFileVersioningAcrossList(bool value)
    {
      // Same single-buffer pattern; Send is reached only if every printing accepted the value.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (Printing printing in this)
        {
          printing.FileVersioning = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
  }
}
