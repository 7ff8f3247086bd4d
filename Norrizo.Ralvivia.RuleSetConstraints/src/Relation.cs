namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// A constraint that a node of ChildKind may have a parent of ParentKind; the base form is
    /// always constrained.
    /// </summary>
    public class Relation
    {
        public readonly Kind ParentKind;
        public readonly Kind ChildKind;

        internal Relation(Kind parentKind, Kind childKind)
        {
            ParentKind = parentKind;
            ChildKind = childKind;
        }

        internal virtual bool IsConstrained { get { return true; } }

        /// <summary>
        /// The relation of the node set's data kinds that this relation stands for. A plain
        /// relation, used only to compare kinds, stands for none.
        /// </summary>
        internal virtual Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, Multithreading.BaseTransaction transaction)
        {
            return null;
        }

        /// <summary>
        /// Produces the shared text form, child first, for example 'A --&gt; B' for child A and
        /// parent B.
        /// </summary>
        protected static string ToStringBase(Kind parentKind, Kind childKind)
        {
            return '\'' + childKind.Name + " --> " + parentKind.Name + '\'';
        }
    }
}
