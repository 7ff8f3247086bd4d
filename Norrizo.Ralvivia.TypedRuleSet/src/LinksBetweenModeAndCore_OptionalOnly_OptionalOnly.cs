using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed list of LinkBetweenModeAndCore_OptionalOnly_OptionalOnly items. Its getters rebuild
  /// their result on every call.
  /// </summary>
  public class LinksBetweenModeAndCore_OptionalOnly_OptionalOnly : __TypedRuleSetObjectList<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly>
  {
    // internal instantiation methods

    internal LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    
    internal LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    // properties
    
    /// <summary>
    /// ModeKinds is a list of ModeKind objects within the LinksBetweenModeAndCore_OptionalOnly_OptionalOnly list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public ModeKinds ModeKinds
    {
      get
      {
        UniqueLinkedList<ModeKind> items = new UniqueLinkedList<ModeKind>();

        foreach(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly item in this)
        {
          items.Add(item.ModeKind);
        }

        return new ModeKinds(typedRuleSet, items);
      }
    }

    /// <summary>
    /// CoreKinds is a list of Kind objects within the LinksBetweenModeAndCore_OptionalOnly_OptionalOnly list. It cannot contain any null elements, but the
    /// list is not sequenced and therefore does not contain elements with duplicate indices.
    /// </summary>
    public Kinds CoreKinds
    {
      get
      {
        // Collects the core-side Kind of each link, not the ModeKind. An empty list gives an empty
        // Kinds.
        UniqueLinkedList<Kind> items = new UniqueLinkedList<Kind>();

        foreach(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly item in this)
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
        // One Rank per item in enumeration order, so duplicate ranks and positions are preserved.
        List<int> results = new List<int>();
        
        foreach(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly item in this)
        {
          results.Add(item.Rank);
        }
        
        return results;
      }
    }
    
    public void SetRankAcrossList(int value)
    {
      // Every Rank change goes through one buffer. Send is reached only if all assignments
      // succeed; otherwise the exception skips it and the buffer is only disposed. An empty list
      // still creates the buffer and calls Send.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly item in this)
        {
          item.Rank = value;
        }
        
        buffer.Send();
      }
    }
  }
}
