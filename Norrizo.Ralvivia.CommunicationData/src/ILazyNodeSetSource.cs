/*
 * Interface that returns FullComNode arrays on demand. Nodes can be requested by guid list, by
 * kind, by parent and relation, by tree key, or by a unique attribute value within a kind or a
 * parent.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    public interface ILazyNodeSetSource
    {
        FullComNode[] FetchNodes(List<NodeGuid> nodesToLoad);
        FullComNode[] FetchNodes(Kind kind);
        FullComNode[] FetchNodes(NodeGuid parentNodeGuid, IKindRelation relation);
        FullComNode[] FetchNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key);
        FullComNode[] FetchNode(Norrizo.Ralvivia.Data.Attribute uniqueInKindAttribute, object value);
        FullComNode[] FetchNode(NodeGuid parentNodeGuid, IKindRelation parentRelation, 
          Norrizo.Ralvivia.Data.Attribute uniqueInParentAttribute, object value);

        /// <summary>
        /// Maps each requested Guid of the given kind code to a string.
        /// </summary>
        Dictionary<Guid, string> FindKinds(string kindCode, List<Guid> guids);

    }
}
