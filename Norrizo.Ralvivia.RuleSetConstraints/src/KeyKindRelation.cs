using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// Relation from a heap kind (parent) to a link kind (child), qualified by a version string;
    /// the version is part of its lookup name.
    /// </summary>
    public class KeyKindRelation : Relation
    {
        internal KeyKindRelation(Kind linkKind, Kind parenthoodKind, string version)
            : base(parenthoodKind, linkKind)
        {
            Version = version;
        }

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="linkKind">Kind of the link.</param>
        /// <param name="parenthoodKind">Kind of the parent.</param>
        /// <param name="version">The version.</param>
        public static KeyKindRelation Find(Kind linkKind, Kind parenthoodKind, string version)
        {
            // The name must match ToString() exactly, with the parenthood kind as parent, or the
            // lookup misses; the cast fails if the name resolves to another relation type.
            return (KeyKindRelation)linkKind.FindRelation(ToString(parenthoodKind, linkKind, version));
        }

        private static string ToString(Kind parentKind, Kind childKind, string version)
        {
            // The version goes in brackets, so two versions of the same kind pair get distinct
            // names.
            return "KeyKind relation " + ToStringBase(parentKind, childKind) + " [" + version + "]";
        }

        /// <summary>
        /// The version
        /// </summary>
        public readonly string Version;

        internal override Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, BaseTransaction transaction)
        {
            // Kinds are re-resolved by name in the stored node set under the given transaction, so
            // this rule-set object never hands out its own kinds as data kinds.
            var trueLinkKind = nodeSet.FindKind(ChildKind.Name, transaction);
            var trueHeapKind = nodeSet.FindKind(ParentKind.Name, transaction);
            // The stored relation is indexed by heap kind and version on the link kind; the cast
            // assumes the child name resolves to a LinkKind.
            return ((Data.LinkKind)trueLinkKind).KeyKinds[trueHeapKind, Version, transaction];
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ToString(ParentKind, ChildKind, Version);
        }
    }
}
