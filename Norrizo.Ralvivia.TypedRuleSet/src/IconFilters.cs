/*
 * Wraps the IconFilter objects of one TypedRuleSet, offering their codes and descriptions, sorted
 * views, a bulk description setter, and the IconFiltering links found under each filter's node.
 */
#region Using directives
using System.Collections.Generic; using System;
using Norrizo.Tools.Common;  using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
#endregion
namespace Norrizo.Ralvivia.TypedRuleSet
{
public class IconFilters : __TypedRuleSetObjectList<IconFilter>
  {
  private static Comparison<IconFilter> iconFilterSorter = (iconFilter1, iconFilter2) => string.Compare(iconFilter1.Code, iconFilter2.Code);
  internal IconFilters(TypedRuleSet typedRuleSet, UniqueLinkedList<IconFilter> enumerator) : base(typedRuleSet, enumerator)
    {
    }
  internal IconFilters(TypedRuleSet typedRuleSet, List<IconFilter> enumerator) : base(typedRuleSet, enumerator)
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
      foreach (var iconFilter in this) outcome.Add(iconFilter.Code);
      return outcome;
      }
    }
  public IconFilters SortByCode()
    {
    return (IconFilters)Sort(IconFilters.iconFilterSorter);
    }
  public List<string> Descriptions
    {
    get
      {
      var outcome = new List<string>();
      foreach (var iconFilter in this) outcome.Add(iconFilter.Description);
      return outcome;
      }
    }
  /// <summary>
  /// Sets every filter's description inside one TypedRuleSetBuffer, so the writes go out through a
  /// single Send; if a setter throws, Send is skipped, though the using block still disposes the
  /// buffer.
  /// </summary>
  public void SetDescriptionAcrossList(string value)
    {
    using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
      foreach (var iconFilter in this) iconFilter.Description = value;
      buffer.Send();
      }
    }
  public IconFilters SortByDescription()
    {
    // Unlike the code sort, this comparison is created anew on each call rather than kept in a
    // static field.
    return (IconFilters)Sort((iconFilter1, iconFilter2) => string.Compare(iconFilter1.Description, iconFilter2.Description));
    }
  public IconFilterings IconFilterings
    {
    get
      {
      var outcome = new UniqueLinkedList<IconFiltering>();
      // Takes the link-node children of each filter node that match the IconFiltering__IconFilter
      // structure entry and wraps each as an IconFiltering, grouped filter by filter.
      foreach (var iconFilter in this)
        foreach (LinkNode linknode in iconFilter.Node.Children(typedRuleSet.Structure.IconFiltering__IconFilter)) outcome.Add(IconFiltering.New(typedRuleSet, linknode));
      return new IconFilterings(typedRuleSet, outcome);
      }
    }
  }
}
