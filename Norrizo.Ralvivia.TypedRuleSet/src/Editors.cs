/*
 * Wraps the Editor objects of one TypedRuleSet, exposing the set's Root, each editor's Code in
 * list order, and a code-ordered view built by the base Sort with a shared comparison.
 */
#region Using directives
using System.Collections.Generic; using System;
using Norrizo.Tools.Common;  using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
#endregion
namespace Norrizo.Ralvivia.TypedRuleSet
{
public class Editors : __TypedRuleSetObjectList<Editor>
  {
  /// <summary>
  /// Uses string.Compare, which is culture-sensitive and places a null code before any non-null
  /// one.
  /// </summary>
  private static Comparison<Editor> editorSorter = (editor1, editor2) => string.Compare(editor1.Code, editor2.Code);
  internal Editors(TypedRuleSet typedRuleSet, UniqueLinkedList<Editor> enumerator) : base(typedRuleSet, enumerator)
    {
    }
  internal Editors(TypedRuleSet typedRuleSet, List<Editor> enumerator) : base(typedRuleSet, enumerator)
    {
    }
  public Root Root
    {
    get { return typedRuleSet.Root; }
    }
  public List<string> Codes
    {
    get
      {
      var outcome = new List<string>();
      foreach (var editor in this) outcome.Add(editor.Code);
      return outcome;
      }
    }
  public Editors SortByCode()
    {
    return (Editors)Sort(Editors.editorSorter);
    }
  }
}
