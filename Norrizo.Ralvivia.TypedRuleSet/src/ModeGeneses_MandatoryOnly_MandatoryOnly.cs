/*
 * Gives list-level access to a group of ModeGenesis_MandatoryOnly_MandatoryOnly objects of one
 * TypedRuleSet. Each of its three getters reads one related object from every element in
 * enumeration order and wraps the collected objects as a typed collection on the same rule set. It
 * has no setters or sorts.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class ModeGeneses_MandatoryOnly_MandatoryOnly : __TypedRuleSetObjectList<ModeGenesis_MandatoryOnly_MandatoryOnly> {
    internal ModeGeneses_MandatoryOnly_MandatoryOnly(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeGenesis_MandatoryOnly_MandatoryOnly> enumerator) : base(typedRuleSet, enumerator) {}
    internal ModeGeneses_MandatoryOnly_MandatoryOnly(TypedRuleSet typedRuleSet, List<ModeGenesis_MandatoryOnly_MandatoryOnly> enumerator) : base(typedRuleSet, enumerator) {}

    public ModeMonoParentKinds ModeMonoParentKinds {
        get {
            var list = new UniqueLinkedList<ModeMonoParentKind>();
            foreach (var element in this) {
                list.Add(element.ModeMonoParentKind);
            }
            return new ModeMonoParentKinds(typedRuleSet, list);
        }
    }

    public ApplyingOfInheritances ApplyingOfInheritances {
        get {
            var list = new UniqueLinkedList<ApplyingOfInheritance>();
            foreach (var element in this) {
                // An empty list gives an empty ApplyingOfInheritances bound to the same rule set.
                list.Add(element.ApplyingOfInheritance);
            }
            return new ApplyingOfInheritances(typedRuleSet, list);
        }
    }

    public ModePrefixes ModePrefixes {
        get {
            var list = new UniqueLinkedList<ModePrefix>();
            ModePrefix modePrefix;
            foreach (var element in this) {
                // The local only carries each ModePrefix from the read to the add.
                modePrefix = element.ModePrefix;
                list.Add(modePrefix);
            }
            return new ModePrefixes(typedRuleSet, list);
        }
    }
}
}
