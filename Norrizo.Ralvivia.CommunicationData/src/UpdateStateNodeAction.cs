/*
 * Defines the action that points a state of one node at another node, along with small supporting
 * types. UpdateStateNodeAction caches the node the state pointed at before executing, then sets
 * the new target. ImpactNodeSet compares the two Guids to report whether anything changed, and the
 * serializable form rebuilds the action through the deserialization constructor. KeyNode names a
 * KeyKind's parent by its string identifier, TransactionCommitEventArgs bundles a commit's events
 * with their node set and transaction, and SerializableBeforeEventInvokeAction converts back into
 * a BeforeEventInvokeAction.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Norrizo.Ralvivia.Data;
using Data = Norrizo.Ralvivia.Data;

using Multithreading = Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class UpdateStateNodeAction : UpdateNodeAction
    {
        private StateNodeGuid stateNodeGuid;
        /// <summary>
        /// Updates the value of a state on a node
        /// </summary>
        /// <param name="updatedNode">node on which to modify a state</param>
        /// <param name="stateNodeGuid">new data of the node</param>
        public UpdateStateNodeAction(Node updatedNode, StateNodeGuid stateNodeGuid, Multithreading.BaseTransaction transaction)
            : this(NodeGuid.Get(updatedNode, transaction), stateNodeGuid, transaction)
        {
        }

        /// <summary>
        /// Updates the value of a state
        /// </summary>
        /// <param name="updatedNodeGuid">guid of the node on which to modify a state</param>
        /// <param name="stateNodeGuid">stateNodeGuid</param>
        public UpdateStateNodeAction(NodeGuid updatedNodeGuid, StateNodeGuid stateNodeGuid, Multithreading.BaseTransaction transaction)
            : base(((Property)stateNodeGuid.State).Kind.NodeSet, updatedNodeGuid, updatedNodeGuid.Kind)
        {
            // The base receives the node set of the state's kind, so the state must be a Property
            // or the cast throws before this line runs.
            this.stateNodeGuid = stateNodeGuid;
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        internal UpdateStateNodeAction(NodeSet nodeSet, SerializableUpdateStateNodeAction serializableUpdateStateNodeAction, ActionsList actions, Multithreading.BaseTransaction transaction)
            : base(nodeSet, serializableUpdateStateNodeAction, actions, transaction)
        {
            // NodeSet is already set by the base constructor, which runs first, so the state
            // reference can be resolved against it.
            stateNodeGuid = serializableUpdateStateNodeAction.StateNodeGuid.ToStateNodeGuid(NodeSet, actions, transaction);
        }

        public StateNodeGuid StateNodeGuid
        {
            get { return stateNodeGuid; }
        }

        public State UpdatedState
        {
            get { return this.StateNodeGuid.State; }
        }

        /// <summary>
        /// old value of the state
        /// </summary>
        public NodeGuid OldValue;
        /// <summary>
        /// Marks that the node has been read once, so a null result is not read again. It stays
        /// false while the node does not exist, which lets a later call retry.
        /// </summary>
        private bool oldValueRead;
        /// <summary>
        /// Returns OldValue, reading it from the impacted node when it has not been set yet
        /// </summary>
        private NodeGuid getOldValue(Multithreading.BaseTransaction transaction)
        {
			if (OldValue == null && !oldValueRead)
			{
                // old value not known yet: read it from the impacted node if that node still exists
                if (this.ImpactedNodeGuid.Exists.GetValue(transaction))
                {
                    oldValueRead = true;
                    OldValue = this.ImpactedNodeGuid.GetNode(transaction).GetNodeGuid(this.StateNodeGuid.State, transaction);
                }
			}
			return OldValue;
        }

        /// <inheritdoc/>
        override public List<NodeGuid> NodeGuids
        {
			get
			{
                List<NodeGuid> listNodeGuid = base.NodeGuids;
                // Adds the target node so that it is reported alongside the nodes the base class
                // lists.
                listNodeGuid.Add(StateNodeGuid.NodeGuid);
				return listNodeGuid;
			}
        }

        /// <inheritdoc/>
		public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, Multithreading.BaseTransaction transaction)
		{
			// converted maps old node references to new ones, and when neither the impacted node
			// nor the target is mapped the same instance is returned. For example, with A mapped
			// to A2 and target T unmapped, the result updates A2 to T with the same state and
			// expander flag.
			bool updateNeeded = converted.ContainsKey(ImpactedNodeGuid) || converted.ContainsKey(stateNodeGuid.NodeGuid);
            if (updateNeeded)
            {
                NodeGuid updatedNode = converted.ContainsKey(ImpactedNodeGuid) ? converted[ImpactedNodeGuid] : ImpactedNodeGuid;
                StateNodeGuid sNG = !converted.ContainsKey(stateNodeGuid.NodeGuid) ? stateNodeGuid : new StateNodeGuid(stateNodeGuid.State, converted[stateNodeGuid.NodeGuid], stateNodeGuid.HasBeenSetByExpander);
                // The new action starts without a cached OldValue, so it reads its own when next
                // needed.
                return new UpdateStateNodeAction(updatedNode, sNG, transaction);
            }
            else return this;
		}

        #region Methods

        /// <inheritdoc/>
        protected override Node execute(Multithreading.BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // Must run before SetNode so the old target is cached from the node before it is
            // overwritten; ImpactNodeSet and ToString later see that cached value.
            getOldValue(transaction);
            ImpactedNodeGuid.GetNode(transaction).SetNode(StateNodeGuid.State, StateNodeGuid.NodeGuid, transaction);
            return ImpactedNodeGuid.GetNode(transaction);
        }

        /// <inheritdoc/>
        public override bool ImpactNodeSet(Multithreading.BaseTransaction transaction)
        {
            // Reports a change when the new target's Guid differs from the old one, or when there
            // is no old value to compare with.
            NodeGuid oldValue = getOldValue(transaction);
            // For example, an old target Guid G and a new target Guid G give false, while a
            // different Guid or no old value gives true.
            return oldValue == null || StateNodeGuid.NodeGuid.Guid != oldValue.Guid;
        }


        /// <inheritdoc/>
        public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, Multithreading.BaseTransaction transaction)
        {
            return new SerializableUpdateStateNodeAction(this, knownStringIdentifiers, transaction);
        }

        /// <inheritdoc/>
        public override string ToString(Multithreading.BaseTransaction transaction)
        {
            StringBuilder result = new StringBuilder("UpdateState(");
            result.Append("Node=" + ImpactedNodeGuid.ToString(transaction));
            result.Append(";State=" + ((Property)this.StateNodeGuid.State).ToString(transaction));
            result.Append(";NewValue=" + StateNodeGuid.NodeGuid.ToString(transaction));
            // getOldValue may read and cache the current target, so tracing before execute fixes
            // OldValue to the value at that moment.
            result.Append(";OldValue=" + StringTools.ToTraceValue(getOldValue(transaction)));
            result.Append(")");
            return result.ToString();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Opens its own read transaction over the action's node set and disposes of it once
            // the text is built.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
                return this.ToString(transaction);
        }

        /// <inheritdoc/>
        public override string ToStringShort(Multithreading.BaseTransaction transaction)
        {
            return "UpdateState(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + "." + ((Property)this.StateNodeGuid.State).GetCode(transaction) + ")";
        }
        #endregion
    }

    /// <summary>
    /// A node for a KeyKind.
    /// </summary>
    public class KeyNode
    {
        private KeyNode(KeyKind keyKind)
        {
            KeyKind = keyKind;
        }

        /// <summary>
        /// Creates a KeyNode under the given parent node.
        /// </summary>
        public KeyNode(KeyKind keyKind, Data.Node parentNode, Multithreading.BaseTransaction transaction)
            : this(keyKind)
        {
            // The string identifier is captured once here, and ToString recomputes it from
            // ParentNode only when it is null or empty.
            ParentFdn = parentNode.GetStringIdentifier(null, transaction);
            ParentNode = parentNode;
            ParentGuid = parentNode.Guid;
        }

        public readonly KeyKind KeyKind;
        public readonly NodeAction ParentNodeAction;
        public readonly Data.Node ParentNode;
        public readonly string ParentFdn;
        public readonly Guid ParentGuid;

        public override string ToString()
        {
            // Uses the node set of the key kind's link kind for a short-lived read transaction.
            using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(((Data.Kind)KeyKind.LinkKind).NodeSet))
                return this.ToString(transaction);
        }
        
        public string ToString(Multithreading.BaseTransaction transaction)
        {
            // Falls back from the stored identifier to the parent node, then to the parent
            // action's impacted node, and throws ArgumentException if none is available.
            if (!String.IsNullOrEmpty(ParentFdn))
                return ParentFdn;
            else if (ParentNode != null)
                return ParentNode.GetStringIdentifier(null, transaction);
            else if (ParentNodeAction != null)
                return ParentNodeAction.ImpactedNodeGuid.ToString(transaction);
            else throw new ArgumentException();
        }
    }

    public class TransactionCommitEventArgs : EventArgs
    {
        public readonly Multithreading.BaseTransaction Transaction;
        public readonly NodeSet NodeSet;
        public readonly NodeChangeEvents Events;

        public TransactionCommitEventArgs(NodeChangeEvents events, Multithreading.BaseTransaction transaction)
        {
            this.Events = events;
            // The node set is taken from the events, so a null events argument throws here.
            NodeSet = events.NodeSet;
            Transaction = transaction;
        }
    }

    [Serializable]
    public class SerializableBeforeEventInvokeAction : SerializableEventInvokeAction
    {
        public SerializableBeforeEventInvokeAction()
        {
        }

        internal SerializableBeforeEventInvokeAction(EventInvokeAction beforeEventInvokeAction)
            : base(beforeEventInvokeAction)
        {
        }
        
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, Multithreading.BaseTransaction transaction)
        {
            // Builds the action from this serialized form alone, whatever node set, actions list
            // or transaction is passed in.
            return new BeforeEventInvokeAction(this);
        }
    }

}
