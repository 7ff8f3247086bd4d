namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System.Collections.Generic;
  using Norrizo.Tools.Common;

  #region __DoubleFieldEditorsBase class
  /// <summary>
  /// Represents a read-only list of <see cref="DoubleFieldEditor"/> objects that can be enumerated.
  /// </summary>
  /// <seealso cref="DoubleFieldEditor"/>
  public class DoubleFieldEditors : __TypedRuleSetObjectList<DoubleFieldEditor>
  {
    /// <summary>
    /// Internal, so these lists are built only inside this assembly. Both overloads hand the owning
    /// typedRuleSet to the base list.
    /// </summary>
    internal DoubleFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<DoubleFieldEditor> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    internal DoubleFieldEditors(TypedRuleSet typedRuleSet, List<DoubleFieldEditor> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    // Behaviors

    /// <summary>
    /// Gets the <see cref="Root">Root</see> object that owns the TypedRuleSets.
    /// </summary>
    public Root Root
    {
      get
      {
        // Read from typedRuleSet, not from any item, so it is available even when the list is
        // empty.
        return typedRuleSet.Root;
      }
    }

    #region Code
    /// <summary>
    ///  Returns a list of the <see cref="Node.Code"/> values of the <see cref="TypedRuleSet.DoubleFieldEditor">DoubleFieldEditors</see> in the list order.
    ///  The resulting list is parallel to the list.
    /// </summary>
    public List<string> Codes
    {
      get
      {
        // A plain List with one entry per item in enumeration order. Null codes are kept, so index
        // i matches item i.
        List<string> codes = new List<string>();
        foreach (DoubleFieldEditor doubleFieldEditor in this)
          codes.Add(doubleFieldEditor.Code);
        return codes;
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.DoubleFieldEditor">DoubleFieldEditor</see> list ordered in the ascending <see cref="Node.Code"/> values of its items.
    /// </summary>
    public DoubleFieldEditors SortByCode()
    {
      // The cast throws InvalidCastException unless base.Sort returns a DoubleFieldEditors
      // instance.
      return (DoubleFieldEditors)base.Sort(delegate(DoubleFieldEditor doubleFieldEditor1, DoubleFieldEditor doubleFieldEditor2) {
        // Culture-sensitive comparison under the current culture. A null Code sorts before any
        // non-null Code.
        return string.Compare(doubleFieldEditor1.Code, doubleFieldEditor2.Code);
      });
    }
    #endregion
  }
  #endregion
}
