/*
 * Wraps a list of ModeGenesis_OptionalOnly_OptionalOnly items that are bound to one TypedRuleSet,
 * and exposes three projections. Each getter walks the items in order, takes one related object
 * from each, and wraps the collected objects in the matching typed list, bound to the same rule
 * set.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class ModeGeneses_OptionalOnly_OptionalOnly : __TypedRuleSetObjectList<ModeGenesis_OptionalOnly_OptionalOnly>	// Base class list
    {
        /// <summary>
        /// Internal, so only this assembly builds these lists; the rule set passed here is reused
        /// by every projection below.
        /// </summary>
        internal ModeGeneses_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeGenesis_OptionalOnly_OptionalOnly> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal ModeGeneses_OptionalOnly_OptionalOnly(TypedRuleSet typedRuleSet, List<ModeGenesis_OptionalOnly_OptionalOnly> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public ModeMonoParentKinds ModeMonoParentKinds
        {
            get
            {
                // A new UniqueLinkedList is filled on every read, so the returned list reflects
                // the items as they are at that moment.
                UniqueLinkedList<ModeMonoParentKind> items = new UniqueLinkedList<ModeMonoParentKind>();
                foreach (ModeGenesis_OptionalOnly_OptionalOnly container in this) { items.Add(container.ModeMonoParentKind); }
                return new ModeMonoParentKinds(typedRuleSet, items);
            }
        }

        public ApplyingOfInheritances ApplyingOfInheritances
        {
            get
            {
                UniqueLinkedList<ApplyingOfInheritance> items = new UniqueLinkedList<ApplyingOfInheritance>();
                foreach (ModeGenesis_OptionalOnly_OptionalOnly container in this) { items.Add(container.ApplyingOfInheritance); }
                return new ApplyingOfInheritances(typedRuleSet, items);
            }
        }

        public ModePrefixes ModePrefixes
        {
            get
            {
                // Same walk as the other projections; the local only holds each item's ModePrefix
                // before it is added.
                UniqueLinkedList<ModePrefix> items = new UniqueLinkedList<ModePrefix>();
                ModePrefix modePrefix;
                foreach (ModeGenesis_OptionalOnly_OptionalOnly container in this)
                {
                    modePrefix = container.ModePrefix;
                    items.Add(modePrefix);
                }
                return new ModePrefixes(typedRuleSet, items);
            }
        }
    }
}
