using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    #region Action Classes
    /// <summary>
    /// Action to register a deletion
    /// </summary>
    public class DeleteNodeAction : NodeAction
    {
        #region Properties
        /// <summary>
        /// Gets the deleted node
        /// </summary>
        public Node GetDeletedNode(BaseTransaction transaction)
        {
            return GetImpactedNode(transaction);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an action to perform upon delete
        /// </summary>
        /// <param name="deletedNode"></param>
        /// <param name="nodeSet"></param>
        public DeleteNodeAction(NodeSet nodeSet, Node deletedNode, BaseTransaction transaction)
            : base(nodeSet, NodeGuid.Get(deletedNode, transaction), deletedNode.GetKind(transaction))
        {
        }

        /// <summary>
        /// Creates an action to perform upon delete
        /// </summary>
        /// <param name="deletedNodeGuid"></param>
        /// <param name="nodeSet"></param>
        public DeleteNodeAction(NodeSet nodeSet, NodeGuid deletedNodeGuid)
            : base(nodeSet, deletedNodeGuid, deletedNodeGuid.Kind)
        {
        }

        /// <summary>
        /// Rebuilds a delete received from the wire; the base constructor reads the shared fields,
        /// then the impacted guid is resolved through the list being rebuilt so guids of nodes
        /// created earlier in the same list map to their local identity.
        /// </summary>
        internal DeleteNodeAction(NodeSet nodeSet, SerializableDeleteNodeAction serializableDeleteNodeAction, ActionsList actions, BaseTransaction transaction)
            : base(nodeSet, serializableDeleteNodeAction, transaction)
        {
            this.ImpactedNodeGuid = actions.ToNodeGuid(serializableDeleteNodeAction.ImpactedNodeGuid, nodeSet, transaction);
        }
        #endregion

        /// <summary>
        /// Clone the node action and if the impacted node needs to be changed, returns the clone with the bew impactedNodeGuid
        /// </summary>
        /// <param name="converted"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
        {
            // Returns a new action rather than mutating this one, so the original stays valid for
            // any other list that still holds it; when no mapping exists the same instance is
            // shared.
            if (converted.ContainsKey(this.ImpactedNodeGuid))
            {
                return new DeleteNodeAction(this.NodeSet, converted[this.ImpactedNodeGuid]);
            }

            return this;
        }

        /// <summary>
        /// The main method that will be called and control the main action of an action
        /// </summary>
        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // The node is resolved by guid at execution time, not at construction, so the action
            // can be built before the node exists locally.
            Node deletedNode = ImpactedNodeGuid.GetNode(transaction);
            NodeSet.Delete(deletedNode, transaction);
            return deletedNode;
        }


        /// <summary>
        /// Return false if the deleted node is not registered in the NodeSet
        /// or if the node is already deleted
        /// 
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override bool ImpactNodeSet(BaseTransaction transaction)
        {
            // A delete only counts when the node is known to this node set and not already
            // deleted; a second delete of the same node therefore reports no impact.
            if (!this.NodeSet.ContainsNode(this.ImpactedNodeGuid.Guid, transaction))
                return false;
            else if (this.GetDeletedNode(transaction).GetIsDeleted(transaction))
                return false;
            else
                return true;
        }

         /// <summary>
        /// Tansforms the action to a serializable action that can be transformed into xml
        /// </summary>
        /// <param name="nodeSet"></param>
        /// <returns></returns>
        public override SerializableAction ToSerializableAction(Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableDeleteNodeAction(this, knownStringIdentifiers, transaction);
        }

        #region Overriden system methods
        /// <summary>
        /// Opens its own readable transaction because the parameterless overload has none, and
        /// disposes it once the text is built.
        /// </summary>
        public override string ToString()
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
                return ToString(transaction);
        }
        #endregion

        public override string ToString(BaseTransaction transaction)
        {
            StringBuilder sb = new StringBuilder("Delete(");
            sb.Append("Node=" + ImpactedNodeGuid.ToString(transaction));
            sb.Append(",Source=" + Source);
            sb.Append(")");
            return sb.ToString();
        }

        public override string ToStringShort(BaseTransaction transaction)
        {
            // Uses the string identifier instead of the full guid text to keep log lines short.
            return "Delete(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
        }

        /// <summary>
        /// Creates an action that will delete the node when called
        /// </summary>
        /// <param name="deletedNode"></param>
        /// <returns></returns>
        /// 
        public static DeleteNodeAction FromNode(NodeSet nodeSet, Node deletedNode, BaseTransaction transaction)
        {
            return new DeleteNodeAction(nodeSet, deletedNode, transaction);
        }
        #endregion
    }
}
