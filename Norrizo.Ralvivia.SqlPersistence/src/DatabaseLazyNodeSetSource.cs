/*
 * Defines the base for lazy node sources that read from a database. Subclasses supply every fetch:
 * by node guids, by kind, by parent and relation, by tree key, and by unique attribute value, each
 * returning FullComNode arrays. They also supply kind lookup by code and guids. The base only
 * holds the shared data access object.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Attribute = Norrizo.Ralvivia.Data.Attribute;

namespace Norrizo.Ralvivia.SqlPersistence
{
    public abstract class DatabaseLazyNodeSetSource : ILazyNodeSetSource
    {
        /// <summary>
        /// Public and set by the constructor, for subclasses to run their queries against.
        /// </summary>
        public GenericDataAccess GenericDataAccess;
        public abstract FullComNode[] FetchNodes(List<NodeGuid> nodesToLoad);
        public abstract FullComNode[] FetchNodes(Kind kind);
        public abstract FullComNode[] FetchNodes(NodeGuid parentNodeGuid, IKindRelation kindRelation);
        public abstract FullComNode[] FetchNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key);
        public abstract FullComNode[] FetchNode(Attribute uniqueInKindAttribute, object value);
        public abstract FullComNode[] FetchNode(NodeGuid parentNodeGuid, IKindRelation parentRelation, Attribute uniqueInParentAttribute, object value);
        public abstract Dictionary<Guid, string> FindKinds(string kindCode, List<Guid> guids);

        /// <summary>
        /// Starts empty and is only reached by subclasses.
        /// </summary>
        protected List<string> InheritanceLayerKindNames = new List<string>();

        public DatabaseLazyNodeSetSource(GenericDataAccess genericDataAccess)
        {
            this.GenericDataAccess = genericDataAccess;
        }
    }
}
