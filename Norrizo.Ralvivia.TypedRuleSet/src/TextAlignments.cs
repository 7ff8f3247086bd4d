using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// List of TextAlignment wrappers. It offers reading and sorting by Code, but no bulk setter.
  /// </summary>
  public class TextAlignments : __TypedRuleSetObjectList<TextAlignment>
  {
    internal TextAlignments(TypedRuleSet typedRuleSet, UniqueLinkedList<TextAlignment> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal TextAlignments(TypedRuleSet typedRuleSet, List<TextAlignment> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    public Root Root { get { return typedRuleSet.Root; } }

    /// <summary>
    /// It is related to the "TextAlignment.Code" property.
    /// </summary>
    public List<string> Codes
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (TextAlignment textAlignment in this)
        {
          // One entry per alignment in list order, nulls included, so Codes[i] matches the i-th
          // item.
          enumerator.Add(textAlignment.Code);
        }

        return enumerator;
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "TextAlignments" instance named addProductionCounterTextAlignments.
    /// <code>
    ///   TextAlignments resultAddProductionCounterTextAlignments = addProductionCounterTextAlignments.SortByCode();
    /// </code>
    /// </example>
    public TextAlignments SortByCode()
    {
      return (TextAlignments) Sort((textAlignment1, textAlignment2) =>
      {
        // Current-culture comparison. A null Code sorts before any non-null one.
        return string.Compare(textAlignment1.Code, textAlignment2.Code);
      });
    }
  }
}
