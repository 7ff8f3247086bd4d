/*
 * Wraps a list of ApplyingOfInheritance_Tree entries tied to one TypedRuleSet and exposes them
 * column by column. The two relation getters gather each entry's linked object into a new typed
 * list that shares the same rule set. Ranks reads one int per entry, and SetRankAcrossList writes
 * a single rank to every entry inside one TypedRuleSetBuffer scope.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

#pragma warning disable

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ApplyingOfInheritances_Tree : __TypedRuleSetObjectList<ApplyingOfInheritance_Tree>
  {
    internal ApplyingOfInheritances_Tree(TypedRuleSet typedRuleSet, UniqueLinkedList<ApplyingOfInheritance_Tree> enumerator) : base(typedRuleSet, enumerator) {  }
    
    internal ApplyingOfInheritances_Tree(TypedRuleSet typedRuleSet, List<ApplyingOfInheritance_Tree> enumerator) : base(typedRuleSet, enumerator) {  }

    public BaseMonoParentKinds BaseMonoParentKinds
    {
      get
      {
        UniqueLinkedList<BaseMonoParentKind> entities = new UniqueLinkedList<BaseMonoParentKind>();

        foreach(ApplyingOfInheritance_Tree entity in this)
        {
          BaseMonoParentKind relation = entity.BaseMonoParentKind;
          entities.Add(relation);
        }

        return new BaseMonoParentKinds(this.typedRuleSet, entities);
      }
    }

    public InheritanceLayers InheritanceLayers
    {
      get
      {
        UniqueLinkedList<InheritanceLayer> entities = new UniqueLinkedList<InheritanceLayer>();

        foreach(ApplyingOfInheritance_Tree entity in this)
        {
          InheritanceLayer relation = entity.InheritanceLayer;
          entities.Add(relation);
        }

        return new InheritanceLayers(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Because this is a plain List, index i holds the Rank of the i-th enumerated entry and
    /// duplicate ranks are kept; an empty list yields an empty result.
    /// </summary>
    public List<int> Ranks
    {
      get
      {
        List<int> entities = new List<int>();

        foreach(ApplyingOfInheritance_Tree entity in this)
        {
          entities.Add(entity.Rank);
        }

        return entities;
      }
    }

    public void SetRankAcrossList(int value)
    {
      // Every Rank assignment happens while the buffer is open, and Send runs once after the loop.
      // If a setter throws, Send is skipped, but the using block still disposes the buffer.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(ApplyingOfInheritance_Tree entity in this)
        {
          entity.Rank = value;
        }

        buffer.Send();
      }
    }
  }
}
