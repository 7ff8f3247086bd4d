using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Kind class Parent Relation description. Examples: ForeignKey, Parenthood, Rank. Represents an object allowing parent child navigation through nodes.
    /// </summary>
    public interface IKindRelation : IKindFeature
    {
        /// <summary>
        /// Returns the kind on the parent side of this relation.
        /// </summary>
        Kind GetParentKind(BaseTransaction transaction);

        /// <summary>
        /// Returns the parent of given child. Null if none.
        /// </summary>
        Node GetParent(Node child, BaseTransaction transaction);

        /// <summary>
        /// Returns the parent's NodeGuid of a given child. Null if none.
        /// </summary>
        NodeGuid GetParentNodeGuid(Node child, BaseTransaction transaction);

        /// <summary>
        /// Returns children matching parent, or all children if parent is null. Null if none.
        /// </summary>
        /// <param name="parent">Parent, or null to return all.</param>
        /// <returns>Matching children list.</returns>
        List<Node> GetChildren(Node parent, BaseTransaction transaction);

        /// <summary>
        /// Returns children matching parent, or all children if parent is null. Null if none.
        /// <remarks>For RelationP2M relations, for any given parent, children are ordered with the RankKind nodes linked
        /// to children.</remarks>
        /// </summary>
        /// <param name="parent">Parent, or null to return all.</param>
        /// <returns>Matching children list.</returns>
        List<Node> GetChildrenSorted(Node parent, BaseTransaction transaction);

        /// <summary>
        /// Returns children matching parent NodeGuid. Null if none.
        /// </summary>
        List<NodeGuid> GetChildrenNodeGuids(Node parent, BaseTransaction transaction);

        /// <summary>
        /// Text form of the relation, resolved within the given transaction.
        /// </summary>
        string ToString(BaseTransaction transaction);

        /// <summary>
        /// Returns the relation's version text as seen by the given transaction. Callers should
        /// expect the result to vary per transaction, just like the other lookups on this contract.
        /// </summary>
        string GetVersion(BaseTransaction transaction);
    }
}
