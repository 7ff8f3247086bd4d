using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.CommunicationData
{
    #region InsertMonoParentNodeAction

    /// <summary>
    /// A InsertMonoParentNodeAction is an InsertNodeAction that is used to create one node with a parent.
    /// Use this Action when the Node have only one parent
    /// </summary>
    public abstract class InsertMonoParentNodeAction
        : InsertNodeAction
    
    {
        /// <summary>
        /// The nodeGuid of the parent
        /// </summary>
        public NodeGuid ParentNodeGuid;
        /// <summary>
        /// When we call GetParentNode we will obtain the parent of the inserted Node (the one we a priori want to be the owner)
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The Node that is declared as a parent for this inserted Node</returns>
        public Node GetParentNode(BaseTransaction transaction)
        {
            // This overload ignores the state links and always follows ParentNodeGuid.
            return ParentNodeGuid.GetNode(transaction);
        }

        #region Constructors
        /// <summary>
        /// Consturctor for a new Node already created (not already in database)
        /// </summary>
        /// <param name="targetKind">The kind of the new Node</param>
        /// <param name="insertedNodeGuid">The NodeGuid of the new Node (could be reference after that by ther actions)</param>
        /// <param name="parentNodeGuid">The NodeGuid of the parent (with the parent relation defined in the childKind)</param>
        /// <param name="fieldValueList">A List of FieldValue that will be set on this new Node</param>
        /// <param name="stateNodeGuidsList">A list of stateNodeguid that will be set on this new node</param>
        public InsertMonoParentNodeAction(Kind targetKind, NodeGuid insertedNodeGuid, NodeGuid parentNodeGuid, List<FieldValue> fieldValueList, List<StateNodeGuid> stateNodeGuidsList)
            : base(targetKind, insertedNodeGuid, fieldValueList, stateNodeGuidsList)
        {
            ParentNodeGuid = parentNodeGuid;
        }
        /// <summary>
        /// Constructor for a serializable representation of this InsertMonoParentNodeAction
        /// </summary>
        /// <param name="nodeSet">The NodeSet containing the inserted Node</param>
        /// <param name="serializableInsertMonoParentNodeAction">The serializable representation of this inserted Node</param>
        /// <param name="actions">The Node already created in the NodeSet and the action that is used to refer to it</param>
        /// <param name="transaction">The transaction to use</param>
        internal InsertMonoParentNodeAction(NodeSet nodeSet, SerializableInsertMonoParentNodeAction serializableInsertMonoParentNodeAction, ActionsList actions,  BaseTransaction transaction)
              : base(nodeSet, serializableInsertMonoParentNodeAction, actions, transaction)
        {
            // The parent guid is resolved after the base constructor, using the same list of
            // actions already read as the inserted node guid.
            ParentNodeGuid = actions.ToNodeGuid(serializableInsertMonoParentNodeAction.ParentNodeGuid, nodeSet, transaction);
        }
        #endregion

        /// <summary>
        /// Return all NodeGuuids of this Action
        /// </summary>
        public override List<NodeGuid> NodeGuids
        {
            get
            {
                // The base list is extended in place; each call adds the parent and state guids
                // again.
                List<NodeGuid> result = base.NodeGuids;
                result.Add(ParentNodeGuid);
                foreach (StateNodeGuid stateNodeGuid in StateNodeGuidsList)
                {
                    result.Add(stateNodeGuid.NodeGuid);
                }
                return result;
            }
        }
    }

    #endregion
}
