using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// This object is used to serialize the StateNodeGuid. It is quite the same but the representation of Field are modified to be serializable.
    /// </summary>
    [Serializable]
    public class ComStateNodeGuid
    {
        public string StateKind;
        public string Kind;
        public string Version;
        public ComNodeGuid NodeGuid;
        public bool HasBeenSetByExpander;
        /// <summary>
        /// Ctor for the XmlSerializer
        /// </summary>
        internal ComStateNodeGuid()
        {
        }
        /// <summary>
        /// This constructor is to create COM version of the StateNodeGuid to have something like a information message
        /// </summary>
        /// <param name="stateNodeGuid">The Original StateNodeGuid</param>
        /// <param name="transaction">The transaction to use</param>
        internal ComStateNodeGuid(StateNodeGuid stateNodeGuid, BaseTransaction transaction)
            : this(stateNodeGuid, null, transaction)
        {
        }
        /// <summary>
        /// This constructor is to create COM version of the StateNodeGuid to have something like a information message
        /// </summary>
        /// <param name="stateNodeGuid">The Original StateNodeGuid</param>
        /// <param name="knownStringIdentifiers">A Dictionary Associating the guid to strings representation</param>
        /// <param name="transaction">The transaction to use</param>
        internal ComStateNodeGuid(StateNodeGuid stateNodeGuid, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            // Guids found in knownStringIdentifiers are written by their string form; null means
            // no such mapping is used.
            NodeGuid = new ComNodeGuid(stateNodeGuid.NodeGuid, knownStringIdentifiers, transaction);
            StateKind = stateNodeGuid.State.GetStateKind(transaction).GetCode(transaction);
            Kind = stateNodeGuid.State.Kind.GetCode(transaction);
            Version = stateNodeGuid.State.GetVersion(transaction);
            HasBeenSetByExpander = stateNodeGuid.HasBeenSetByExpander;
        }
        /// <summary>
        /// This method is to convert the COM version of the StateNodeGuid to the original version of it
        /// </summary>
        /// <param name="nodeSet">The NodeSet concerned</param>
        /// <param name="actions">The referenced node already imported with the associated and corresponding NodeGuid</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns></returns>
        public StateNodeGuid ToStateNodeGuid(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // Transform NodeGuid (Already imported and associated).
            NodeGuid nodeGuid = actions.ToNodeGuid(NodeGuid, nodeSet, transaction);
            // Transform Key
            State key = nodeSet.FindKind(Kind, transaction).States[nodeSet.FindKind(StateKind, transaction), Version, transaction];
            // The expander flag is not passed back here, so the restored StateNodeGuid loses
            // HasBeenSetByExpander.
            return new StateNodeGuid(key, nodeGuid);
        }
        /// <summary>
        ///Write the COM version of the StateNodeGuid in an easy managed String 
        /// </summary>
        /// <returns>the COM version of the StateNodeGuid in an easy managed String</returns>
        public override string ToString()
        {
            return "<State='" + Kind + "."  + StateKind + "(" + Version + ")" + "; Value='" + NodeGuid.ToString()+"'>";
        }
    }
}
