/*
 * Ties a child-to-parent kind relation to a version string and resolves it to the node set's data
 * relation by kind names within a transaction. Find locates a relation by the text ToString
 * builds.
 */
namespace Norrizo.Ralvivia.RuleSetConstraints
{
    public class StateRelation : Relation
    {
        public readonly string Version;
        private readonly bool isConstrained;

        /// <summary>
        /// Takes the child first, while the base constructor takes the parent first.
        /// </summary>
        internal StateRelation(Kind childKind, Kind parenthoodKind, string version, bool isConstrained)
            : base(parenthoodKind, childKind)
        {
            Version = version;
            this.isConstrained = isConstrained;
        }

        public static StateRelation Find(Kind childKind, Kind parenthoodKind, string version)
        {
            return (StateRelation)childKind.FindRelation(ToString(parenthoodKind, childKind, version));
        }

        private static string ToString(Kind parentKind, Kind childKind, string version)
        {
            // For parent A, child B and version v this gives State relation 'B --> A' [v].
            return "State relation " + ToStringBase(parentKind, childKind) + " [" + version + ']';
        }

        internal override bool IsConstrained { get { return isConstrained; } }

        internal override Data.IKindRelation FindDataRelation(Data.NodeSet nodeSet, Multithreading.BaseTransaction transaction)
        {
            Data.Kind child = nodeSet.FindKind(ChildKind.Name, transaction);
            Data.Kind parent = nodeSet.FindKind(ParentKind.Name, transaction);
            // Takes the child's state for this parent and version.
            return child.States[parent, Version, transaction];
        }

        public override string ToString()
        {
            return ToString(ParentKind, ChildKind, Version);
        }
    }
}
