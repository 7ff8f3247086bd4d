/*
 * Pairs a State with the NodeGuid of its node value and a flag telling whether the expander set
 * it. Every constructor ends in the three-argument one, and the overloads that take a Node or no
 * node resolve the guid through the transaction. State and NodeGuid are fixed after construction,
 * but the flag stays writable.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class StateNodeGuid
    {
        public readonly State State;
        public readonly NodeGuid NodeGuid;
        public bool HasBeenSetByExpander;

        public Node GetNode(BaseTransaction transaction)
        {
            return this.NodeGuid.GetNode(transaction);
        }


        /// <summary>
        /// A null value becomes an empty-guid NodeGuid of the state's kind instead of failing, and
        /// the flag defaults to false.
        /// </summary>
        public StateNodeGuid(State state, Node value, BaseTransaction transaction)
            : this(state, getNodeGuid(state, value, transaction), false)
        {
        }

        public StateNodeGuid(State state, NodeGuid nodeGuid)
            : this(state, nodeGuid, false)
        {
        }

        /// <summary>
        /// Unlike the overload above, this one passes node straight to NodeGuid.Get with no null
        /// check.
        /// </summary>
        public StateNodeGuid(State state, Node node, bool hasBeenSetByExpander, BaseTransaction transaction)
            : this(state, NodeGuid.Get(node, transaction), hasBeenSetByExpander)
        {
        }

        /// <summary>
        /// Builds the empty-guid placeholder for a state that has no node value.
        /// </summary>
        public StateNodeGuid(State state, bool hasBeenSetByExpander, BaseTransaction transaction)
            : this(state, NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction), hasBeenSetByExpander)
        {
        }

        public StateNodeGuid(State state, NodeGuid nodeGuid, bool hasBeenSetByExpander)
        {
            State = state;
            NodeGuid = nodeGuid;
            HasBeenSetByExpander = hasBeenSetByExpander;
        }


        private static NodeGuid getNodeGuid(State state, Node value, BaseTransaction transaction)
        {
            if (value != null)
            {
                return NodeGuid.Get(value, transaction);
            }
            else
            {
                return NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction);
            }
        }

        public override string ToString()
        {
            // Opens its own readable transaction on the node set reached through the state's kind,
            // which requires State to be a Property.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(((Property)this.State).Kind.NodeSet))
                return ToString(transaction);
        }
        public string ToString(BaseTransaction transaction)
        {
            return "<State='" + State.ToString(transaction) + "',NodeGuid='" + NodeGuid.ToString(transaction) + "',SetByExpander='" + HasBeenSetByExpander + "'>";
        }
    }
}
