/*
 * Pairs one link kind with a dictionary mapping key-kind relations to allowed parent kinds,
 * keeping the dictionary reference it is given.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    public class AllowedCombination
    {
        public readonly Kind LinkKind;
        public readonly Dictionary<KeyKindRelation, Kind> AllowedParentKinds;

        internal AllowedCombination(Kind linkKind, Dictionary<KeyKindRelation, Kind> allowedKinds)
        {
            LinkKind = linkKind;
            AllowedParentKinds = allowedKinds;
        }
    }
}
