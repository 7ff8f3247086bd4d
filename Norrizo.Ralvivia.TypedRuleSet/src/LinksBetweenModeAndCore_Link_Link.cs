using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed list of LinkBetweenModeAndCore_Link_Link items. Each getter builds a new result on every
  /// call.
  /// </summary>
  public class LinksBetweenModeAndCore_Link_Link : __TypedRuleSetObjectList<LinkBetweenModeAndCore_Link_Link>
  {
    // internal instantiation methods

    internal LinksBetweenModeAndCore_Link_Link(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkBetweenModeAndCore_Link_Link> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal LinksBetweenModeAndCore_Link_Link(TypedRuleSet typedRuleSet, List<LinkBetweenModeAndCore_Link_Link> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    // properties
    
    /// <summary>
    /// ModeKinds is a list of ModeKind objects within the LinksBetweenModeAndCore_Link_Link list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public ModeKinds ModeKinds
    {
      get
      {
        // One ModeKind per link is added, and each call returns a new ModeKinds.
        UniqueLinkedList<ModeKind> items = new UniqueLinkedList<ModeKind>();

        foreach(LinkBetweenModeAndCore_Link_Link item in this)
        {
          items.Add(item.ModeKind);
        }

        return new ModeKinds(typedRuleSet, items);
      }
    }

    /// <summary>
    /// CoreKinds is a list of Kind objects within the LinksBetweenModeAndCore_Link_Link list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public Kinds CoreKinds
    {
      get
      {
        UniqueLinkedList<Kind> items = new UniqueLinkedList<Kind>();

        foreach(LinkBetweenModeAndCore_Link_Link item in this)
        {
          items.Add(item.CoreKind);
        }

        return new Kinds(typedRuleSet, items);
      }
    }

    public List<int> Ranks
    {
      get
      {
        // Positions match the items, so Ranks[i] belongs to the i-th link.
        List<int> results = new List<int>();
        
        foreach(LinkBetweenModeAndCore_Link_Link item in this)
        {
          results.Add(item.Rank);
        }
        
        return results;
      }
    }
    
    public void SetRankAcrossList(int value)
    {
      // Send is called inside the using block, so the batch goes out before disposal. A failing
      // assignment skips Send.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(LinkBetweenModeAndCore_Link_Link item in this)
        {
          item.Rank = value;
        }
        
        buffer.Send();
      }
    }
  }
}
