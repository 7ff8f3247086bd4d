using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>Icon</c> items
  /// </summary>
  public class Icons : __TypedRuleSetObjectList<Icon>
  {
    
    #region constructors
   
    internal Icons(TypedRuleSet typedRuleSet, UniqueLinkedList<Icon> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal Icons(TypedRuleSet typedRuleSet, List<Icon> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// The typed ruleSet <c>Root</c> of the items
    /// </summary>
    public Root Root {
      get {
        // Root comes from the rule set, so it is the same for any list and is returned even when
        // the list is empty.
        return typedRuleSet.Root;
      }
    }
    
    /// <summary>
    /// List the <c>Code</c> properties values
    /// </summary>
    public List<string> Codes { 
      get {
        List<string> list = new List<string>();
        foreach (Icon item in this) {
          list.Add(item.Code);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Code</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new Icons SortByCode() {
      return (Icons)base.Sort((System.Comparison<Icon>)delegate (Icon icon1, Icon icon2) {
        // string.Compare uses the current culture, and a null code sorts before any non-null one.
        return string.Compare(icon1.Code, icon2.Code);
      });
    }
    
    /// <summary>
    /// List the <c>Image</c> properties values
    /// </summary>
    public List<byte[]> Images { 
      get {
        List<byte[]> list = new List<byte[]>();
        foreach (Icon item in this) {
          // One entry per icon, in enumeration order, so index i matches the i-th icon.
          list.Add(item.Image);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Image</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetImageAcrossList(byte[] value) {
      // All assignments go out in one Send. If a setter throws, Send is skipped and the buffer is
      // still disposed.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (Icon item in this) {
          item.Image = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// An enumerator of iconfiltering items
    /// </summary>
    public IconFilterings IconFilterings {
      get {
        UniqueLinkedList<IconFiltering> setIconFiltering = new UniqueLinkedList<IconFiltering>();
        foreach (Icon item in this) {
          // Every child link node of the filtering kind becomes one item, and an icon with no such
          // child adds nothing.
          foreach (LinkNode iconFilteringNode in item.Node.Children((Norrizo.Ralvivia.WritableNodeSet.KeyKind) typedRuleSet.Structure.IconFiltering__Icon)) {
            setIconFiltering.Add(IconFiltering.New(typedRuleSet, iconFilteringNode));
          }
        }
        return new IconFilterings(typedRuleSet, setIconFiltering);
      }
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
