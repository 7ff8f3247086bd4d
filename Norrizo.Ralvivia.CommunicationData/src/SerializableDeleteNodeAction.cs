using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Represents a delete node action in its serializable, not Ralvivia2, form
    /// </summary>
    [Serializable]
    public class SerializableDeleteNodeAction : SerializableNodeAction
    {
        /// <summary>
        /// Constructor available for serialization purpose
        /// </summary>
        public SerializableDeleteNodeAction()
        {
        }

        /// <summary>
        /// The known string identifiers and the transaction are handed to the base class. No
        /// delete-specific state is stored, so the base fields fully describe the action.
        /// </summary>
        internal SerializableDeleteNodeAction(DeleteNodeAction deleteNode, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(deleteNode, knownStringIdentifiers, transaction)
        {
        }

        /// <summary>
        /// Convert this to a new DeleteNodeAction
        /// </summary>
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // The new DeleteNodeAction is rebuilt against the given nodeset and actions list. The
            // impacted node is resolved from this serializable form.
            return new DeleteNodeAction(nodeSet, this, actions, transaction);
        }

        /// <summary>
        /// Return a string representing all members for debugging purpose.
        /// </summary>
        public override string ToString()
        {
            // Only the impacted node's guid is shown, since a delete carries no other data of its
            // own.
            return "DeleteNode(Node='" + this.ImpactedNodeGuid.ToString() + "')";
        }
    }
}
