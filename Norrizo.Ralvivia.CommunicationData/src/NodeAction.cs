/*
 * Defines the base for actions aimed at a single node, identified by ImpactedNodeGuid inside one
 * NodeSet, together with a kind and a source. An instance is built either directly, with the
 * source set to NotSet, or from its serialized form, in which case the kind is resolved from its
 * code within the given transaction. The protected helpers turn wire lists back into domain
 * objects for derived constructors. NodeGuids reports the nodes the action touches.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// A NodeAction is an element that points to a node (stored in the Index) to make a transformation.
    /// A Transformation that can be stored in a  heapNodes.
    /// A BreadCrumb can be applied to a heapNode
    /// </summary>
    public abstract class NodeAction : Action
    {
        public NodeGuid ImpactedNodeGuid;
        NodeSet nodeSet;

        private Kind impactedKind;
        private ActionSource source;

        public abstract NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction);


        public NodeSet NodeSet
        {
            get { return nodeSet; }
        }

        public ActionSource Source
        {
            get { return source; }
            set { source = value; }
        }

        public Node GetImpactedNode(BaseTransaction transaction)
        {
            // The node is looked up again through the transaction on every call; nothing is cached
            // on the action.
            return ImpactedNodeGuid.GetNode(transaction);
        }

        /// <summary>
        /// The kind stored at construction, which derived types may override, as opposed to
        /// NodeKind below.
        /// </summary>
        public virtual Kind ImpactedKind { get { return impactedKind; } }

        public Kind NodeKind 
        {
            get {
                // Read from the guid itself, so it can disagree with ImpactedKind.
                return ImpactedNodeGuid.Kind;
            }
        }

        public List<INodeValueIndexer> ToLock = new List<INodeValueIndexer>();

        internal NodeAction(NodeSet nodeSet, NodeGuid impactedNodeGuid, Kind impactedKind)
        {
            this.nodeSet = nodeSet;
            this.impactedKind = impactedKind;
            this.ImpactedNodeGuid = impactedNodeGuid;
            this.source = ActionSource.NotSet;
        }

        /// <summary>
        /// ImpactedNodeGuid is not assigned by this constructor and keeps its default here.
        /// </summary>
        protected NodeAction(NodeSet nodeSet, SerializableNodeAction serializableNodeAction, BaseTransaction transaction)
            : base(serializableNodeAction)
        { 
            this.nodeSet = nodeSet;
            this.source = serializableNodeAction.Source;
            if (serializableNodeAction != null)
            {
                // The kind is sent as a code on the wire and is turned back into a Kind object
                // here, within the caller's transaction.
                impactedKind = NodeSet.FindKind(serializableNodeAction.ImpactedKindCode, transaction);
            }
            else
            {
                throw new NullReferenceException("serializableNodeAction is null");
            }
        }

        /// <summary>
        /// Converts each entry against the given kind and keeps the input order. An empty list
        /// gives an empty list, and a null list throws a NullReferenceException from the foreach.
        /// </summary>
        protected List<FieldValue> ToFieldValuesList(Kind kind, List<ComFieldValue> comFieldValueList, BaseTransaction transaction)
        {
            List<FieldValue> fieldValueList = new List<FieldValue>();
            foreach (ComFieldValue comFieldValue in comFieldValueList) fieldValueList.Add(comFieldValue.ToFieldValue(kind, transaction));
            return fieldValueList;
        }

        /// <summary>
        /// Each entry is resolved against this action's nodeSet and the supplied actions list. The
        /// output keeps the input order, with one result per entry.
        /// </summary>
        protected List<StateNodeGuid> ToStateNodeGuidsList(Kind kind, List<ComStateNodeGuid> comStateNodeGuidsList, ActionsList actions, BaseTransaction transaction)
        {
            List<StateNodeGuid> stateNodeGuidsList = new List<StateNodeGuid>();
            foreach (ComStateNodeGuid comStateNodeGuid in comStateNodeGuidsList)
                stateNodeGuidsList.Add(comStateNodeGuid.ToStateNodeGuid(nodeSet, actions, transaction));

            return stateNodeGuidsList;
        }

        #region Properties
        /// <summary>
        /// Builds a new list on each call, so callers may change it without affecting the action.
        /// The base version holds exactly one entry.
        /// </summary>
        public virtual List<NodeGuid> NodeGuids
        {
            get
            {
                List<NodeGuid> nodeGuids = new List<NodeGuid>();
                nodeGuids.Add(ImpactedNodeGuid);
                return nodeGuids;
            }
        }
        #endregion
    }
}
