using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Represents an object designed to overcome lazyloading delays and exceptions. This object loads and caches nodes.
    /// </summary>
    public interface ILazyLoader
    {
        /// <summary>
        /// The generic locking object.
        /// </summary>
        object Locker { get; }
        /// <summary>
        /// Lazyload the given nodesToLoad nodes.
        /// </summary>
        IEnumerable<NodeGuid> LoadNodes(NodeSet nodeSet, List<NodeGuid> nodesToLoad);

        /// <summary>
        /// Lazyload all nodes of given kind.
        /// </summary>
        IEnumerable<NodeGuid> LoadNodes(Kind kind);

        /// <summary>
        /// Lazyload child nodes of given parent node.
        /// </summary>
        IEnumerable<NodeGuid> LoadNodes(NodeGuid parentNodeGuid, IKindRelation relation);

        /// <summary>
        /// Lazyload descendant node of given parent node and key.
        /// </summary>
        NodeGuid LoadNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key);

        /// <summary>
        /// Lazyload node of given attribute.
        /// </summary>
        NodeGuid LoadNode(Attribute uniqueInKindAttribute, object value);

        /// <summary>
        /// Search child nodes linked to parent with version corresspondig to attribute value.
        /// </summary>
        NodeGuid LoadNode(NodeGuid parentNodeGuid, IKindRelation parentRelation, Attribute uniqueInParentAttribute, object value);

        /// <summary>
        /// Looks up kinds by code for the given guids; the result maps each found guid to a string.
        /// </summary>
        Dictionary<Guid, string> FindKinds(string kindCode, List<Guid> guids);
    }
}
