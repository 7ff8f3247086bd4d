using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// Single-parent relation; the child kind is the only kind and the parenthood kind is its
    /// parent.
    /// </summary>
    public class OnlyParenthoodRelation : Relation
    {
        internal OnlyParenthoodRelation(Kind onlyKind, Kind parenthoodKind)
            : base(parenthoodKind, onlyKind)
        {
        }

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="onlyKind">Kind of the only.</param>
        /// <param name="parenthoodKind">Kind of the parent.</param>
        public static OnlyParenthoodRelation Find(Kind onlyKind, Kind parenthoodKind)
        {
            // The lookup name must be built with the parent first to match ToString().
            return (OnlyParenthoodRelation)onlyKind.FindRelation(ToString(parenthoodKind, onlyKind));
        }

        private static string ToString(Kind parentKind, Kind childKind)
        {
            return "OnlyParenthood relation " + Relation.ToStringBase(parentKind, childKind);
        }

        /// <summary>
        /// Only the child kind is resolved, since an only kind has exactly one parent relation to
        /// return.
        /// </summary>
        internal override Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, BaseTransaction transaction)
        {
            var trueOnlyKind = nodeSet.FindKind(ChildKind.Name, transaction);
            // The cast assumes the child name resolves to an OnlyKind.
            return ((Data.OnlyKind)trueOnlyKind).GetParentRelation(transaction);
        }


        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ToString(ParentKind, ChildKind);
        }
    }
}
