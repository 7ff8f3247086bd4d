using System;
using System.Text;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.CommunicationData
{
    #region InsertTreeNodeAction

    /// <summary>
    /// A InsertTreeNodeAction is an InsertMonoParentNodeAction that is used to create one TreeNode. A TreeNode is used when we want this inserted Node to be unique in the tree.
    /// Thus, with such a node, you have to set the keyValue. (See the parent InsertNodeAction for more explication) 
    /// </summary>
    public class InsertTreeNodeAction
        : InsertMonoParentNodeAction
    {
        /// <summary>
        /// Is used to set if the key is defaulted
        /// </summary>
        public bool DefaultedKey;
        #region Properties

        /// <summary>
        /// Returns the InsertedTreeKind (the kind corresponding to the inserted Node)
        /// </summary>
        public TreeKind InsertedTreeKind
        {
            get
            {
                // The cast holds because the constructors take a TreeKind or rebuild from a
                // serialized tree action.
                return (TreeKind)InsertedKind;
            }
        }
        /// <summary>
        /// Returns the TreeNode corresponding to the inserted Node
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The corresponding Node</returns>
        public TreeNode GetInsertedTreeNode(BaseTransaction transaction)
        {
            return (TreeNode)GetInsertedNode(transaction);
        }
        /// <summary>
        /// Get the KeyValue of the inserted Node
        /// </summary>
        internal object keyValueObject;
        /// <summary>
        /// Gets the keyValue of the Node
        /// </summary>
        public object KeyValueObject
        {
            get
            {
                return keyValueObject;
            }
            set
            {
                keyValueObject = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of a node not already inserted in a NodeSet (no node present with this nodeguid in DataBase)
        /// </summary>
        /// <param name="insertedTreeKind">The InsertedTreeKind</param>
        /// <param name="insertedNodeGuid">The NodeGuid of the inserted Node</param>
        /// <param name="parentNodeGuid">The NodeGuid of the Parent</param>
        /// <param name="keyValueObject">The Object associated to the key</param>
        /// <param name="fieldValueList">A list of fieldValue To initialize the node</param>
        /// <param name="stateNodeGuidsList">A List of StateNodeGuid to set the States of the created Node</param>
        public InsertTreeNodeAction(TreeKind insertedTreeKind, NodeGuid insertedNodeGuid, NodeGuid parentNodeGuid, object keyValueObject, List<FieldValue> fieldValueList, List<StateNodeGuid> stateNodeGuidsList)
            : base(insertedTreeKind, insertedNodeGuid, parentNodeGuid, fieldValueList, stateNodeGuidsList)
        {
            this.keyValueObject = keyValueObject;
            DefaultedKey = false;
        }
        /// <summary>
        /// Constructor of a serializable Node not already inserted in a NodeSet (no node present with this nodeguid in DataBase)
        /// </summary>
        /// <param name="nodeSet">The NodeSet containing the Inserted Nodes</param>
        /// <param name="serializableInsertTreeNodeAction">the serilizable InsertTreeNodeAction corresponding to the inserted Node</param>
        /// <param name="actions">The node already inserted in dataBase and the corresponding InsertNodeActions</param>
        /// <param name="transaction">The Transaction to use</param>
        internal InsertTreeNodeAction(NodeSet nodeSet, SerializableInsertTreeNodeAction serializableInsertTreeNodeAction, ActionsList actions, BaseTransaction transaction)
            : base(nodeSet, serializableInsertTreeNodeAction, actions, transaction)
        {
            keyValueObject = serializableInsertTreeNodeAction.KeyValueObject;
        }
        #endregion
        /// <summary>
        /// This method is to clone and update the NodeAction if we discover that the referenced Node has changed guid
        /// </summary>
        /// <param name="converted">All the nodeguid changed</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The action updated</returns>
        public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
        {
            // A clone is made when either the parent or any state target was renamed; the field
            // list and key are shared with the original.
            if (converted.ContainsKey(ParentNodeGuid) || stateNodeGuidsListCloneNeeded(converted))
            {
                return new InsertTreeNodeAction(InsertedTreeKind, ImpactedNodeGuid,
                    converted.ContainsKey(ParentNodeGuid) ? converted[ParentNodeGuid] : ParentNodeGuid,
                    keyValueObject, fieldValueList, cloneAndUpdateIfNeededStateNodeGuidList(converted));
            }
            else
            {
                // Returning the same instance means callers cannot rely on getting a separate
                // copy.
                return this;
            }
        }
        /// <summary>
        /// Return the node in DataBase that will already have the same KeyValue that the inserted Node
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The Node already present with the same Key (null otherwise)</returns>
        public override Node GetAlreadyHereNode(BaseTransaction transaction)
        {
            Node parent = GetParentNode(transaction);
            object keyValueObject = KeyValueObject;
            // A node counts as already here when the parent has a child with the same key under
            // the kind's parent relation, whatever its guid; a parent guid that resolves to no
            // node fails here.
            return parent.Child(InsertedTreeKind.GetParentRelation(transaction), keyValueObject, transaction);
        }
        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            // The node takes the action's guid, so other actions that refer to this guid find the
            // created node.
            Node result = new TreeNode(InsertedTreeKind, ParentNodeGuid, KeyValueObject, ImpactedNodeGuid.Guid, 0, transaction);
            updateImpactedNode(result, transaction);
            return result;
        }
        /// <summary>
        /// Transform the InsertTreeNodeAction in a serializable version 
        /// </summary>
        /// <param name="knownStringIdentifiers">A Dictionary associating a string representation of the guids concerned by this InsertNodeAction</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>A serializable version of the nodeAction</returns>
        public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableInsertTreeNodeAction(this, knownStringIdentifiers, transaction);
        }
        /// <summary>
        /// Return the ParentNode from a parentRelation or throws an exception
        /// </summary>
        /// <param name="parentRelation">The KindRelation</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The corrresponding Node</returns>
        public override Node GetParentNode(IKindRelation parentRelation, BaseTransaction transaction)
        {
            // A tree parent relation is answered from ParentNodeGuid; any other relation falls
            // back to the state links.
            if (parentRelation is TreeParentRelation)
            {
                return GetParentNode(transaction);
            }
            else
            {
                return base.GetParentNode(parentRelation, transaction);
            }
        }
        /// <summary>
        /// Describes the InsertTreeNodeAction using a DataBase
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>An human understanding string</returns>
        public override string ToString(BaseTransaction transaction)
        {
            StringBuilder sb = new StringBuilder("InsertTree(");
            sb.Append("Node='" + ImpactedNodeGuid.ToString(transaction) + "'");
            sb.Append(",Parent='" + ParentNodeGuid.ToString(transaction) + "'");
            sb.Append(",Key='" + KeyValueObject + "'");
            sb.Append(",Values=" + ToPropertyValueString(transaction));
            sb.Append(",Source=" + Source);
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// Serialize a InsertTreeNodeAction without any DataBase
        /// </summary>
        /// <returns>An human understanding string</returns>
        public override string ToString()
        {
            // Opens its own read transaction on the NodeSet, so calling this inside a running
            // transaction opens a second one.
            using (ReadableUsableTransaction tr = new ReadableUsableTransaction(NodeSet))
            {
                return ToString(tr);
            }
        }
        /// <summary>
        /// Describes the InsertTreeNodeAction using a DataBase in a partial way
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>A partial description of the Action</returns>
        public override string ToStringShort(BaseTransaction transaction)
        {
            return "InsertTree(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
        }
    }
    #endregion
}
