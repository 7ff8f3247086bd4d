/*
 * Packages the parameters of a server-side lazy load request and the nodes it sends back. Each
 * public LazyLoadingArgs constructor fixes Type to one lookup mode and fills only the fields that
 * mode uses. The constructors that take a value first chain to the private constructor, which
 * records the value's runtime type in ValueDataType. LazyLoadingReturnedArgs turns the loaded
 * nodes into FullComNode objects for the reply.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Norrizo.Ralvivia.Data;
using Attribute = Norrizo.Ralvivia.Data.Attribute;
using Multithreading = Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Represents all the arguments needed to do a lazy fully loading on the server.
    /// </summary>
    public class LazyLoadingArgs
    {
        /// <summary>
        /// Tags which field holds the lookup value; NotSet marks the constructors that take no
        /// value.
        /// </summary>
        public enum DataType
        {
            Int,
            Decimal,
            Double,
            String,
            DateTime,
            NodeGuid,
            NotSet,
        }

        public enum LazyLoadingArgsType
        {
            ByNodes,
            ByKind,
            ByRelation,
            ByKey,
            ByUniqueInKind,
            ByUniqueInParent,
        }

        /// <summary>
        /// Set only by the two ByNodes constructors and null in every other mode.
        /// </summary>
        public readonly List<NodeGuid> NodesToLoad;
        /// <summary>
        /// Used ONLY when we need to load nodes by index
        /// </summary>
        public readonly Kind Kind;
        /// <summary>
        /// Used ONLY in order to lazy load nodes by parent and kindRelation (rather than by nodeGuid)
        /// </summary>
        public readonly NodeGuid ParentNodeGuid;
        /// <summary>
        /// Used ONLY in order to lazy load nodes by parent and kindRelation (rather than by nodeGuid)
        /// </summary>
        public readonly IKindRelation KindRelation;
        /// <summary>
        /// Used ONLY for unique in parent indexing
        /// </summary>
        public readonly object Value;
        public readonly DataType ValueDataType;
        public readonly NodeGuid ValueNodeGuid;
        /// <summary>
        /// Used ONLY for unique in parent indexing
        /// </summary>
        public readonly Attribute Attribute;
        public readonly LazyLoadingArgsType Type;

        /// <summary>
        /// Leaves every field at its default, so Type reads ByNodes and ValueDataType reads Int,
        /// the zero members of their enums.
        /// </summary>
        public LazyLoadingArgs()
        {
        }

        /// <summary>
        /// Classifies value by its exact boxed type. A NodeGuid goes to ValueNodeGuid and leaves
        /// Value null, while the other handled types go to Value. Anything else, including null or
        /// types such as long or float, throws ArgumentException.
        /// </summary>
        private LazyLoadingArgs(object value)
        {
            if (value is int)
            {
                ValueDataType = DataType.Int;
                Value = value;
            }
            else if (value is double)
            {
                ValueDataType = DataType.Double;
                Value = value;
            }
            else if (value is Decimal)
            {
                ValueDataType = DataType.Decimal;
                Value = value;
            }
            else if (value is string)
            {
                ValueDataType = DataType.String;
                Value = value;
            }
            else if (value is DateTime)
            {
                ValueDataType = DataType.DateTime;
                Value = value;
            }
            else if (value is NodeGuid)
            {
                ValueDataType = DataType.NodeGuid;
                ValueNodeGuid = (NodeGuid)value;
            }
            else throw new ArgumentException("Unhandled type of value");
        }


        public LazyLoadingArgs(NodeGuid nodeToLoad)
        {
            Type = LazyLoadingArgsType.ByNodes;
            NodesToLoad = new List<NodeGuid>() { nodeToLoad };
            ValueDataType = DataType.NotSet;
        }

        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list show through NodesToLoad.
        /// </summary>
        public LazyLoadingArgs(List<NodeGuid> nodesToLoad)
        {
            Type = LazyLoadingArgsType.ByNodes;
            NodesToLoad = nodesToLoad;
            ValueDataType = DataType.NotSet;
        }

        public LazyLoadingArgs(Kind kind)
        {
            Type = LazyLoadingArgsType.ByKind;
            this.Kind = kind;
            ValueDataType = DataType.NotSet;
        }

        public LazyLoadingArgs(NodeGuid parentNodeGuid, IKindRelation kindRelation)
        {
            Type = LazyLoadingArgsType.ByRelation;
            this.ParentNodeGuid = parentNodeGuid;
            this.KindRelation = kindRelation;
            ValueDataType = DataType.NotSet;
        }

        /// <summary>
        /// with Tree key kind
        /// </summary>
        public LazyLoadingArgs(TreeKind treeKind, NodeGuid parentNodeGuid, object key): this(key)
        {
            // Runs after this(key) has classified the key, so Type and the parent are set last;
            // the tree kind is stored in the shared Kind field.
            Type = LazyLoadingArgsType.ByKey;
            this.ParentNodeGuid = parentNodeGuid;
            Kind = treeKind;
        }

        /// <summary>
        /// As in the other value constructors, this(value) throws before Type is set when the
        /// value's type is not handled.
        /// </summary>
        public LazyLoadingArgs(Attribute uniqueInKindAttribute, object value): this(value)
        {
            Type = LazyLoadingArgsType.ByUniqueInKind;
            Attribute = uniqueInKindAttribute;
        }
        public LazyLoadingArgs(NodeGuid parentNodeGuid, IKindRelation kindRelation, Attribute uniqueInParentAttribute, object value): this(value)
        {
            Type = LazyLoadingArgsType.ByUniqueInParent;
            this.ParentNodeGuid = parentNodeGuid;
            KindRelation = kindRelation;
            Attribute = uniqueInParentAttribute;
        }

        public override string ToString()
        {
            // Lists the kind of each node that has one, each followed by a comma. For example, two
            // nodes of kinds A and B give "fully loading nodes of kind : 'A, B, '". With no nodes
            // it falls back to object.ToString.
            if (NodesToLoad != null && NodesToLoad.Count != 0)
            {
                StringBuilder strBuilder = new StringBuilder("fully loading nodes of kind : '");
                foreach (NodeGuid nodeG in NodesToLoad)
                {
                    if (nodeG.Kind != null)
                        strBuilder.Append(nodeG.Kind + ", ");
                }
                strBuilder.Append("'");
                return strBuilder.ToString();
            }
            else return base.ToString();
        }
    }

    /// <summary>
    /// Represents all the arguments return by a lazy fully loading on the server.
    /// </summary>
    public class LazyLoadingReturnedArgs
    {
        public readonly List<FullComNode> LoadedNodes;

        public LazyLoadingReturnedArgs()
        {
        }

        /// <summary>
        /// One identifier dictionary is passed to every FullComNode.FromNode call, so it is shared
        /// across the whole batch; a null loadedNodes throws when enumerated.
        /// </summary>
        public LazyLoadingReturnedArgs(List<Node> loadedNodes, Multithreading.BaseTransaction transaction)
        {
            this.LoadedNodes = new List<FullComNode>();
            Dictionary<Guid, string> knownStringIdentifiers = new Dictionary<Guid, string>();
            foreach (Node node in loadedNodes)
                this.LoadedNodes.Add(FullComNode.FromNode(node, knownStringIdentifiers, false, transaction));
        }

        public override string ToString()
        {
            // LoadedNodes is null only after the parameterless constructor, and that case is
            // reported as zero nodes.
            if (LoadedNodes != null)
                return "returned args : " + LoadedNodes.Count + " nodes";
            else return "returned args : 0 nodes";
        }
    }
}
