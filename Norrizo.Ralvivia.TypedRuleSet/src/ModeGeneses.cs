/*
 * Projects a list of ModeGenesis items in one TypedRuleSet onto three related lists: mono parent
 * kinds, inheritance applications and mode prefixes. Each getter reads one property per item in
 * order, adds it to a UniqueLinkedList and wraps that in the matching typed list with the same
 * typedRuleSet. Nothing here writes to the items.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ModeGeneses : __TypedRuleSetObjectList<ModeGenesis>
  {
    internal ModeGeneses(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeGenesis> enumerator) : base(typedRuleSet, enumerator) { }
    internal ModeGeneses(TypedRuleSet typedRuleSet, List<ModeGenesis> enumerator) : base(typedRuleSet, enumerator) { }

    public ModeMonoParentKinds ModeMonoParentKinds
    {
      get
      {
        UniqueLinkedList<ModeMonoParentKind> result = new UniqueLinkedList<ModeMonoParentKind>();

        foreach (ModeGenesis item in this)
        {
          result.Add(item.ModeMonoParentKind);
        }

        return new ModeMonoParentKinds(typedRuleSet, result);
      }
    }

    public ApplyingOfInheritances ApplyingOfInheritances
    {
      get
      {
        UniqueLinkedList<ApplyingOfInheritance> result = new UniqueLinkedList<ApplyingOfInheritance>();

        foreach (ModeGenesis item in this)
        {
          result.Add(item.ApplyingOfInheritance);
        }

        return new ApplyingOfInheritances(typedRuleSet, result);
      }
    }

    public ModePrefixes ModePrefixes
    {
      get
      {
        UniqueLinkedList<ModePrefix> result = new UniqueLinkedList<ModePrefix>();
        ModePrefix modePrefix;

        foreach (ModeGenesis item in this)
        {
          // The prefix is added without a null check, so whatever the property returns for an item
          // goes straight to Add.
          modePrefix = item.ModePrefix;
          result.Add(modePrefix);
        }

        return new ModePrefixes(this.typedRuleSet, result);
      }
    }
  }
}
