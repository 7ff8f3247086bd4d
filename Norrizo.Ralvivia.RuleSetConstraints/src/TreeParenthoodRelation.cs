using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// Tree parenthood relation; the child kind is the tree kind and the parenthood kind is its
    /// parent.
    /// </summary>
    public class TreeParenthoodRelation : Relation
    {
        internal TreeParenthoodRelation(Kind treeKind, Kind parenthoodKind)
            : base(parenthoodKind, treeKind)
        {
        }

        /// <summary>
        /// Finds the specified object.
        /// </summary>
        /// <param name="treeKind">Kind of the tree.</param>
        /// <param name="parenthoodKind">Kind of the parent.</param>
        public static TreeParenthoodRelation Find(Kind treeKind, Kind parenthoodKind)
        {
            // The lookup name must be built with the parent first to match ToString().
            return (TreeParenthoodRelation)treeKind.FindRelation(ToString(parenthoodKind, treeKind));
        }

        private static string ToString(Kind parentKind, Kind childKind)
        {
            return "Tree Parenthood relation " + Relation.ToStringBase(parentKind, childKind);
        }

        /// <summary>
        /// Only the child kind is resolved, since a tree kind has a single parent relation to
        /// return.
        /// </summary>
        internal override Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, BaseTransaction transaction)
        {
            var trueTreeKind = nodeSet.FindKind(ChildKind.Name, transaction);
            // The cast assumes the child name resolves to a TreeKind.
            return ((Data.TreeKind)trueTreeKind).GetParentRelation( transaction);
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
