/*
 * Describes the insertion of a link node whose identity rests on an ordered set of key parent
 * nodes, each paired with a key kind of the inserted link kind. An action is built either from
 * live objects, where the key count is checked against the link kind's key kinds, or from its
 * serializable form, where names, versions and guids are resolved through the node set and the
 * actions list. On execute it turns each key pair into a LinkKeyKindNode and creates the LinkNode.
 * It can also rebuild itself with remapped guids, find an existing link node with the same keys,
 * resolve key parents and render itself as text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class InsertLinkNodeAction : InsertNodeAction
    {
        #region data storage
        /// <summary>
        /// Holds one entry per key kind of the inserted link kind when built by the public
        /// constructor; it stays null when the serialized form had no key guids.
        /// </summary>
        public KeyNodeGuid[] KeyNodeGuids;
        #endregion

        #region implementation
        public LinkKind InsertedLinkKind
        {
            get
            {
                // The public constructor hands a LinkKind to the base as the inserted kind, so for
                // actions built that way this cast holds.
                return (LinkKind) InsertedKind;
            }
        }


        public LinkNode GetInsertedLinkNode(BaseTransaction transaction)
        {
            return (LinkNode) GetInsertedNode(transaction);
        }

        public List<KeyNodeGuid> GetKeyNodesGuids()
        {
            List<KeyNodeGuid> keyNodes = new List<KeyNodeGuid>();

            // The keys are added one by one to a new list, so callers can add to or remove from
            // the result without touching KeyNodeGuids.
            foreach (KeyNodeGuid keyNodeGuid in new List<KeyNodeGuid>(KeyNodeGuids))
            {
                keyNodes.Add(keyNodeGuid);
            }
            return keyNodes;
        }
        #endregion

        #region constructors / cloning

        public InsertLinkNodeAction(LinkKind insertedLinkKind
            , NodeGuid insertedNodeGuid
            , KeyNodeGuid[] parentKeyNodeGuids
            , List<FieldValue> fieldValueList
            , List<StateNodeGuid> stateNodeGuidsList
            , BaseTransaction transaction)
            :base(insertedLinkKind
            , insertedNodeGuid
            , fieldValueList
            , stateNodeGuidsList)
        {
            //Check the number of key nodes vs. the counted link kind
            if (!insertedLinkKind.KeyKinds.GetCount(transaction).Equals(parentKeyNodeGuids.Length))
            {
                throw new ArgumentException(parentKeyNodeGuids.Length
                    + " provided key parents where "
                    + insertedLinkKind.KeyKinds.GetCount(transaction)
                    + " were expected."
                    );
            }

            KeyNodeGuids = parentKeyNodeGuids;
        }


        internal InsertLinkNodeAction(NodeSet nodeSet, SerializableInsertLinkNodeAction serializableInsertLinkNodeAction, ActionsList actions, BaseTransaction transaction)
            : base(nodeSet, serializableInsertLinkNodeAction, actions, transaction)
        {
            if (serializableInsertLinkNodeAction.KeyNodeGuids != null)
            {
                // The array keeps the serialized order, so key i here matches serialized key i.
                KeyNodeGuids = new KeyNodeGuid[serializableInsertLinkNodeAction.KeyNodeGuids.Length];
                for (int i = 0; i < serializableInsertLinkNodeAction.KeyNodeGuids.Length; i++)
                {
                    ComKeyNodeGuid comKey = serializableInsertLinkNodeAction.KeyNodeGuids[i];
                    // The parent kind is found by name in the node set, and together with the
                    // version it selects the key kind of the inserted link kind; this relies on
                    // the base constructor having already set the inserted kind.
                    Kind kindParent = nodeSet.FindKind(comKey.ParentKind, transaction);
                    string version = comKey.Version;
                    KeyKind keyKind = this.InsertedLinkKind.KeyKinds[kindParent, version, transaction];
                    // The serialized guid goes through the actions list so it maps to the NodeGuid
                    // that list uses for that node.
                    KeyNodeGuids[i] = new KeyNodeGuid(keyKind, actions.ToNodeGuid(comKey.NodeGuid, nodeSet, transaction));
                }
            }
        }

        public override List<NodeGuid> NodeGuids
        {
            get
            {
                // The base list is extended with every key guid and then every state guid.
                List<NodeGuid> result = base.NodeGuids;
                foreach (KeyNodeGuid keyNodeGuid in KeyNodeGuids)
                {
                    result.Add(keyNodeGuid.NodeGuid);
                }
                foreach (StateNodeGuid stateNodeGuid in StateNodeGuidsList)
                {
                    result.Add(stateNodeGuid.NodeGuid);
                }
                return result;
            }
        }


        /// <summary>
        /// Returns true as soon as any key guid appears as a key in the conversion map.
        /// </summary>
        protected bool keyNodeGuidsListCloneNeeded(Dictionary<NodeGuid, NodeGuid> converted)
        {
            foreach (KeyNodeGuid keyNodeGuid in this.KeyNodeGuids)
            {
                if (converted.ContainsKey(keyNodeGuid.NodeGuid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A new array is built only when some key is remapped; a remapped entry keeps its KeyKind
        /// and takes the converted guid, and all others are reused as they are. Otherwise the same
        /// array instance is returned.
        /// </summary>
        protected KeyNodeGuid[] cloneAndUpdateIfNeededKeyNodeGuids(Dictionary<NodeGuid, NodeGuid> converted)
        {
            if (keyNodeGuidsListCloneNeeded(converted))
            {
                List<KeyNodeGuid> newKeyNodeGuids = new List<KeyNodeGuid>();
                foreach (KeyNodeGuid keyNodeGuid in this.KeyNodeGuids)
                {
                    if (converted.ContainsKey(keyNodeGuid.NodeGuid))
                    {
                        newKeyNodeGuids.Add(new KeyNodeGuid(keyNodeGuid.KeyKind, converted[keyNodeGuid.NodeGuid]));
                    }
                    else
                    {
                        newKeyNodeGuids.Add(keyNodeGuid);
                    }
                }
                return newKeyNodeGuids.ToArray();
            }
            else
            {
                return this.KeyNodeGuids;
            }
        }

        /// <summary>
        /// When neither keys nor states need remapping the same action is returned; otherwise a new
        /// one goes through the public constructor, so the key count check runs again.
        /// ImpactedNodeGuid itself is passed unchanged.
        /// </summary>
        public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
        {
            if (keyNodeGuidsListCloneNeeded(converted)
            || stateNodeGuidsListCloneNeeded(converted))
            {
                return new InsertLinkNodeAction(this.InsertedLinkKind, this.ImpactedNodeGuid, cloneAndUpdateIfNeededKeyNodeGuids(converted)
                    , fieldValueList, cloneAndUpdateIfNeededStateNodeGuidList(converted), transaction);
            }
            else
            {
                return this;
            }
        }


        public override Node GetAlreadyHereNode(BaseTransaction transaction)
        {
            // Key nodes are gathered in KeyNodeGuids order, the order the link kind lookup
            // receives them in.
            Node[] keyNodes = new Node[KeyNodeGuids.Length];
            for (int i = 0; i < KeyNodeGuids.Length; i++)
            {
                // If any key node does not exist in this transaction there can be no matching link
                // node, so null is returned at once.
                if (!KeyNodeGuids[i].NodeGuid.Exists.GetValue(transaction))
                {
                    return null;
                }
                else
                {
                    keyNodes[i] = KeyNodeGuids[i].NodeGuid.GetNode(transaction);
                }
            }
            //find linkNode by the keys
            return InsertedLinkKind.GetNode(transaction, keyNodes);
        }


        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // Each key kind and guid pair becomes one LinkKeyKindNode, in the order
            // GetKeyNodesGuids returns them.
            List<LinkKeyKindNode> keyNodesProperties = new List<LinkKeyKindNode>();
            foreach (KeyNodeGuid keyNodeGuids in this.GetKeyNodesGuids())
            {
                LinkKeyKindNode keyNodeProperty = new LinkKeyKindNode(keyNodeGuids.KeyKind, keyNodeGuids.NodeGuid);
                keyNodesProperties.Add(keyNodeProperty);
            }
            // The new link node takes its Guid from ImpactedNodeGuid.
            Node node = new LinkNode(InsertedLinkKind
                , keyNodesProperties
                , this.ImpactedNodeGuid.Guid, 0, transaction);
            // updateImpactedNode is called with the new node before it is returned.
            updateImpactedNode(node, transaction);
            return node;
        }

        public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableInsertLinkNodeAction(this, knownStringIdentifiers, transaction);
        }
        #endregion
        public override Node GetParentNode(IKindRelation parentRelation, BaseTransaction transaction)
        {
            // For a key kind relation, the first key whose KeyKind is that same object (reference
            // comparison) supplies the parent; if none matches an ArgumentException is thrown.
            // Every other relation goes to the base class.
            if (parentRelation is KeyKind)
            {
                foreach (KeyNodeGuid keyNodeGuid in this.KeyNodeGuids)
                {
                    if (keyNodeGuid.KeyKind == parentRelation)
                    {
                        return keyNodeGuid.GetNode(transaction);
                    }
                }
                throw new ArgumentException("No key node found for the given key kind.", "parentRelation");
                
            }
            else
            {
                return base.GetParentNode(parentRelation, transaction);
            }

        }


        public override string ToString(BaseTransaction transaction)
        {
            try
            {
                // Builds text like "InsertLink(Node='n',Keys = [k1;k2], Values=..., Source=...)",
                // with keys joined by semicolons.
                System.Text.StringBuilder result = new System.Text.StringBuilder("InsertLink(");
                result.Append("Node='" + ImpactedNodeGuid.ToString(transaction) + "'");
                result.Append(",Keys = [");
                for (int i = 0; i < KeyNodeGuids.Length; i++)
                {
                    if (i != 0)
                        result.Append(";");
                    result.Append(KeyNodeGuids[i].NodeGuid.ToString(transaction));
                }
                result.Append("]");
                result.Append(", Values=" + ToPropertyValueString(transaction));
                result.Append(", Source=" + Source + ")");
                return result.ToString();
            }
            catch (Exception)
            {
                // Any exception while formatting makes this overload return null instead of
                // throwing.
                return null;
            }

        }

        public override string ToString()
        {
            // A ReadableUsableTransaction is opened on NodeSet just for formatting and disposed
            // once the text is built.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
            {
                return ToString(transaction);
            }
        }


        public override string ToStringShort(BaseTransaction transaction)
        {
            // The short form names only the impacted node by its string identifier, without keys
            // or values.
            return "InsertLink(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
        }
    }
}
