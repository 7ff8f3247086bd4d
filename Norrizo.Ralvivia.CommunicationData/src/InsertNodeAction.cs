using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using al = Norrizo.Ralvivia.Data.Attribute;
namespace Norrizo.Ralvivia.CommunicationData
{
    #region InsertNodeAction

    /// <summary>
    /// A InsertNodeAction is an action that is used to create one node. Two initialization values are mandatorily needed : a kind and a nodeGuid, the kind gives the type of the node to create and the nodeGuid is used to refer to it, this guid is the ImpactedNodeGuid.
    /// To initialize the created node, you can use a list of FieldValue that will be used to set Field and NodeSet features. 
    /// If you want that your created node is related to other nodes through States, you can use a StateNodeGuid's list.
    /// </summary>
    public abstract class InsertNodeAction
        : NodeAction
    {           
        /// <summary>
        /// A list of Field value to initialize the new Node (For Field and NodeSet features)
        /// </summary>
        protected List<FieldValue> fieldValueList;

        /// <summary>
        /// A list of stateNodeGuid used to related the new Node with others Nodes
        /// </summary>
        protected List<StateNodeGuid> stateNodeGuidsList;
        #region Properties
        /// <summary>
        /// A List of features that will be initialized with default behaviour
        /// </summary>
        public List<al> Defaulted;
        /// <summary>
        /// This public bool is used to know if the Action is converted in UpdateFieldNodeAction (in function on the graph).
        /// The main application is the case when insertNodeAction try to insert the master Node in a nodeSet State overhead. So if this node is already in this NodeSet State,
        /// then a updateFieldNodeAction is more suitable.
        /// </summary>
        public bool AllowConvertToUpdate;
        /// <summary>
        /// Returns the node already present in DataBase that corresponds to this InsertNodeAction
        /// </summary>
        /// <param name="transaction">The BaseTransaction used</param>
        /// <returns>Returns the node already in dataBase, null otherwise</returns>
        public abstract Node GetAlreadyHereNode(BaseTransaction transaction);
        /// <summary>
        /// Returns true if the Node is already in dataBase, false otherwise (this Node should also have the same Guid)
        /// </summary>
        /// <param name="transaction">The BaseTransaction used</param>
        /// <returns>Returns true if the node is already in dataBase, false otherwise</returns>
        public bool IsAlreadyHere(BaseTransaction transaction)
        {
            // Any override of GetAlreadyHereNode that can return a node makes this true, so the
            // cost of the lookup is paid on every call.
            return GetAlreadyHereNode(transaction) != null;
        }
        /// <summary>
        /// Returns the kind of the inserted Node.
        /// </summary>
        public Kind InsertedKind
        {
            get
            {
                return ImpactedKind;
            }
        }
        /// <summary>
        /// Gets the inserted node.
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The inserted Node</returns>
        public Node GetInsertedNode(BaseTransaction transaction)
        {
            return GetImpactedNode(transaction);
        }
        /// <summary>
        /// Returns the stateNodeGuidsList
        /// </summary>
        public List<StateNodeGuid> StateNodeGuidsList
        {
            get
            {
                return stateNodeGuidsList;
            }
        }
        /// <summary>
        /// Returns the fieldValueList
        /// </summary>
        public List<FieldValue> FieldValueList
        {
            get
            {
                return fieldValueList;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a new Node already created (not already in database)
        /// </summary>
        /// <param name="targetKind">The Kind of the Node</param>
        /// <param name="insertedNodeGuid">The NodeGuid of the Node</param>
        /// <param name="fieldValueList">A list of Fields that will be set</param>
        /// <param name="stateNodeGuidsList">A list of States that will be set</param>
        public InsertNodeAction(Kind targetKind, NodeGuid insertedNodeGuid, List<FieldValue> fieldValueList, List<StateNodeGuid> stateNodeGuidsList)
            : base(targetKind.NodeSet, insertedNodeGuid, targetKind)
        {
            // The lists are stored by reference, not copied, so a caller that changes them
            // afterwards changes what this action will set.
            this.fieldValueList = fieldValueList;
            this.stateNodeGuidsList = stateNodeGuidsList;
            // Conversion to updates is off by default and must be enabled per action.
            AllowConvertToUpdate = false;
            Defaulted = new List<al>();
        }
        /// <summary>
        /// Constructor for a new Node already created (not already in database)
        /// </summary>
        /// <param name="nodeSet">The NodeSet containing the Node</param>
        /// <param name="insertedNode">The new Node</param>
        /// <param name="fieldValueList">A List of Fields that will be set</param>
        /// <param name="stateNodeGuidsList">A List of States that will be set</param>
        /// <param name="transaction">The transaction to use</param>
        public InsertNodeAction(NodeSet nodeSet, Node insertedNode, List<FieldValue> fieldValueList, List<StateNodeGuid> stateNodeGuidsList, BaseTransaction transaction)
            : base(nodeSet, NodeGuid.Get(insertedNode, transaction), insertedNode.GetKind(transaction))
        {
            this.fieldValueList = fieldValueList;
            this.stateNodeGuidsList = stateNodeGuidsList;
            AllowConvertToUpdate = false;
            Defaulted = new List<al>();
        }
        /// <summary>
        /// Constructor for a Serializable Version of this InsertNodeActions
        /// </summary>
        /// <param name="nodeSet">The NodeSet containing the inserted Node</param>
        /// <param name="serializableInsertNodeAction">The serializableInsertNodeAction used to construct the inserted Node</param>
        /// <param name="actions">The Nodes already inserted in this NodeSet and the guids used to refer to them</param>
        /// <param name="transaction">The transaction to use</param>
        internal InsertNodeAction(NodeSet nodeSet, SerializableInsertNodeAction serializableInsertNodeAction, ActionsList actions, BaseTransaction transaction)
            : base(nodeSet, serializableInsertNodeAction, transaction)
        {
            // The serialized guid is resolved through the actions already read, so an insert can
            // refer to a node created by an earlier action in the same list.
            ImpactedNodeGuid = actions.ToNodeGuid(serializableInsertNodeAction.ImpactedNodeGuid, nodeSet, transaction);
            // InsertedKind is read from the base constructor's work, so these conversions depend
            // on the base having set the kind first.
            fieldValueList = ToFieldValuesList(InsertedKind, serializableInsertNodeAction.FieldValueList, transaction);
            stateNodeGuidsList = ToStateNodeGuidsList(InsertedKind, serializableInsertNodeAction.StateNodeGuidsList, actions, transaction);
            // Only this constructor carries the flag over from the serialized form; the other two
            // always start with it false.
            AllowConvertToUpdate=serializableInsertNodeAction.AllowConvertToUpdate;
            Defaulted = new List<al>();
        }
        /// <summary>
        /// Instantiates a list of UpdateNodeAction equivalent to an insertAction (in case AllowConvertToUpdate is true and the insertedNode is already present in the nodeSet)
        /// </summary>
        /// <param name="insertNodeAction">The insert Action</param>
        /// <param name="existingNode">The node present in the NodeSet</param>
        /// <param name="transaction">The transaction to use</param>
        public static List<Action> ConvertInsertToUpdates(InsertNodeAction insertNodeAction, Node existingNode, BaseTransaction transaction)
        {
            // The existing node must be of exactly the inserted kind; a different kind throws
            // rather than producing updates on incompatible fields.
            if (existingNode.GetKind(transaction) != insertNodeAction.ImpactedKind)
                throw new ArgumentException("Cannot convert " + insertNodeAction.ToString(transaction) + " to updates because the existing node " + existingNode.ToString(transaction) + ". Its Kind is not compatible.");

            // Each field value and each state link becomes one separate update action, all aimed
            // at the existing node's guid in this NodeSet rather than at the insert's own guid.
            List<Action> result = new List<Action>();
            foreach (FieldValue fieldValue in insertNodeAction.FieldValueList)
            {
                // A rank field with no value is left out, so conversion never writes a null rank
                // over the existing node's rank.
                if (fieldValue.Field is RankField && fieldValue.Value == null)
                {
                }
                else
                {
                    result.Add(new UpdateFieldNodeAction(insertNodeAction.NodeSet.GetNodeGuid(existingNode.Guid, transaction), fieldValue, transaction));
                }
            }
            // States are always converted, even when the linked guid resolves to no node.
            foreach (StateNodeGuid stateNodeGuid in insertNodeAction.StateNodeGuidsList)
            {
                result.Add(new UpdateStateNodeAction(insertNodeAction.NodeSet.GetNodeGuid(existingNode.Guid, transaction), stateNodeGuid, transaction));
            }
            return result;
        }
        #endregion
        #region UsefulMethode
        /// <summary>
        /// Return true if the inserNodeAction references a Node that have changed of NodeGuid
        /// </summary>
        /// <param name="converted">A dictionnary of nodeGuid that have changed</param>
        /// <returns>true if the inserNodeAction references a Node that have changed of NodeGuid, false otherwise</returns>
        protected bool stateNodeGuidsListCloneNeeded(Dictionary<NodeGuid, NodeGuid> converted)
        {
            // Only state links are checked here; the parent guid of a mono-parent action is
            // checked by the caller.
            foreach (StateNodeGuid stateNodeGuid in stateNodeGuidsList)
            {
                if (converted.ContainsKey(stateNodeGuid.NodeGuid))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Clones and updates the StateNodeGuidslist
        /// </summary>
        /// <param name="converted">A dictionnary of nodeGuid that have changed</param>
        /// <returns>The new updated stateNodeGuid list</returns>
        protected List<StateNodeGuid> cloneAndUpdateIfNeededStateNodeGuidList(Dictionary<NodeGuid, NodeGuid> converted)
        {
            // When nothing was renamed the same list instance is returned, so the original action
            // and its clone may share it.
            if (stateNodeGuidsListCloneNeeded(converted))
            {
                List<StateNodeGuid> result = new List<StateNodeGuid>();
                foreach (StateNodeGuid stateNodeGuid in stateNodeGuidsList)
                {
                    if (converted.ContainsKey(stateNodeGuid.NodeGuid))
                    {
                        // A new StateNodeGuid is built with the same state and expander flag, so
                        // only the target guid changes.
                        result.Add(new StateNodeGuid(stateNodeGuid.State, converted[stateNodeGuid.NodeGuid], stateNodeGuid.HasBeenSetByExpander));
                    }
                    else
                    {
                        result.Add(stateNodeGuid);
                    }
                }
                return result;
            }
            else
            {
                return stateNodeGuidsList;
            }
        }
        /// <summary>
        /// From a node we create a fieldValueList 
        /// </summary>
        /// <param name="node">The Node of reference</param>
        /// <param name="set">The set of Field (Example = (Field)node.Kind.Fields[transaction]</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns></returns>
        protected List<FieldValue> BuildFieldValues(Node node, IEnumerable<al> set, BaseTransaction transaction)
        {
            List<FieldValue> result = new List<FieldValue>();
            foreach (al attribut in set)
            {
                // Non-field attributes in the set are skipped without error.
                if (attribut is Field)
                {
                    result.Add(new FieldValue((Field)attribut, node.GetValue((Field)attribut, transaction)));
                };
            }
            return result;
        }
        /// <summary>
        /// From a node we create a stateNodeGuidList 
        /// </summary>
        /// <param name="node">The Node of reference</param>
        /// <param name="set">The set of State (Example = (State)node.Kind.States[transaction]</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns></returns>
        protected List<StateNodeGuid> BuildStateNodeGuids(Node node, IEnumerable<al> set, BaseTransaction transaction)
        {
            List<StateNodeGuid> result = new List<StateNodeGuid>();
            foreach (al attribut in set)
            {
                // Non-state attributes in the set are skipped without error.
                if (attribut is State)
                {
                    result.Add(new StateNodeGuid((State)attribut, node.GetNode((State)attribut, transaction), transaction));
                }
            }
            return result;
        }
        /// <summary>
        /// Updates the imapcted Node
        /// </summary>
        /// <param name="insertedNode">the inserted node</param>
        /// <param name="transaction">The transaction to use</param>
        protected void updateImpactedNode(Node insertedNode, BaseTransaction transaction)
        {
            // The guid is bound to the new node before any value is set, so state links that refer
            // to this node can resolve during the loop below.
            ImpactedNodeGuid.Update(insertedNode, transaction);
            setFieldAndStateValues(insertedNode, transaction);
        }
        private void setFieldAndStateValues(Node insertedNode, BaseTransaction transaction)
        {
            // Fields
            foreach (FieldValue fieldValue in FieldValueList)
            {
                // Field values are applied in list order, so a duplicate field ends up with the
                // last value.
                insertedNode.SetValue(fieldValue.Field, fieldValue.Value, transaction);
            }
            // StateNodeGuidl
            foreach (StateNodeGuid stateNodeGuid in StateNodeGuidsList)
            {
                // States are set after all fields, in list order; a repeated state keeps the last
                // guid.
                insertedNode.SetNode(stateNodeGuid.State, stateNodeGuid.NodeGuid, transaction);
            }
        }
        /// <summary>
        /// Builds a string to display the field and state of a Node
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>A string</returns>
        protected string ToPropertyValueString(BaseTransaction transaction)
        {
            // Output looks like "<Code=v, State=guid>"; empty lists give "<>".
            StringBuilder sb = new StringBuilder("<");
            bool first = true;
            foreach (FieldValue fieldValue in FieldValueList)
            {
                if (!first)
                    sb.Append(", ");
                sb.Append(fieldValue.Field.GetCode(transaction) + "=" + Tools.Common.StringTools.ToTraceValue(fieldValue.Value));
                first = false;
            }
            foreach (StateNodeGuid stateValue in StateNodeGuidsList)
            {
                if (!first)
                    sb.Append(", ");
                sb.Append(stateValue.State.GetCode(transaction) + "=" + stateValue.NodeGuid.ToString(transaction));
                first = false;
            }
            sb.Append(">");
            return sb.ToString();
        }
        #endregion

        #region Equivalent InsertNodeAction
        /// <summary>
        /// This Method is to Build the equivalent insertNodeAction of existing Node in a NodeSet
        /// </summary>
        /// <param name="insertedNode">The corresponding existing node in the NodeSet</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>An insertNodeAction corresponding to the Node imput</returns>
        public static InsertNodeAction FromNode(Node insertedNode, BaseTransaction transaction)
        {
            // 1 Initialize FieldList
            List<FieldValue> fieldValueList = new List<FieldValue>();
            // Every field of the kind is copied, including those with null values, so the
            // resulting insert overwrites all fields.
            foreach (Field field in insertedNode.GetKind(transaction).Fields[transaction])
            {
                fieldValueList.Add(new FieldValue(field, insertedNode.GetValue(field, transaction)));
            }

            // 2 Initialize stateNodeGuidList
            List<StateNodeGuid> stateNodeGuidsList = new List<StateNodeGuid>();
            foreach (State state in insertedNode.GetKind(transaction).States[transaction])
            {
                stateNodeGuidsList.Add(new StateNodeGuid(state, insertedNode.GetNode(state, transaction), transaction));
            }
            // 3 Instantiate the corresponding InsertNodeAction
            if (insertedNode is TreeNode)
            {
                TreeNode treeNode = (TreeNode)insertedNode;
                // The tree case is tested before the others, so a node that matches several node
                // types is treated as a tree node.
                return new InsertTreeNodeAction(treeNode.GetTreeKind(transaction), NodeGuid.Get(treeNode.Guid, treeNode.GetKind(transaction), transaction),
                    treeNode.GetParentNodeGuid(transaction), treeNode.GetKey(transaction), fieldValueList, stateNodeGuidsList);
            }
            else if (insertedNode is OnlyNode)
            {
                OnlyNode onlyNode = (OnlyNode)insertedNode;
                return new InsertOnlyNodeAction(onlyNode.GetOnlyKind(transaction), NodeGuid.Get(onlyNode.Guid, onlyNode.GetKind(transaction), transaction),
                    onlyNode.GetParentNodeGuid(transaction), fieldValueList, stateNodeGuidsList);
            }
            else if (insertedNode is LinkNode)
            {
                LinkNode linkNode = (LinkNode)insertedNode;
                int keyKindsCount = linkNode.GetLinkKind(transaction).KeyKinds.GetCount(transaction);
                KeyNodeGuid[] keyNodeGuids = new KeyNodeGuid[keyKindsCount];
                // Key guids are paired with parents by position, so the order of the link kind's
                // keys must match the order of GetParents.
                for (int i = 0; i < keyKindsCount; i++)
                {
                    keyNodeGuids[i] = new KeyNodeGuid(linkNode.GetLinkKind(transaction).KeyKinds[i, transaction], NodeGuid.Get(linkNode.GetParents(transaction)[i], transaction));
                }
                return new InsertLinkNodeAction(linkNode.GetLinkKind(transaction), NodeGuid.Get(linkNode.Guid, linkNode.GetKind(transaction), transaction), keyNodeGuids, fieldValueList, stateNodeGuidsList, transaction);
            }
            else if (insertedNode is HeapNode)
            {
                HeapNode heapNode = (HeapNode)insertedNode;
                return new InsertHeapNodeAction(heapNode.GetHeapKind(transaction), NodeGuid.Get(heapNode.Guid, heapNode.GetKind(transaction), transaction),
                                    heapNode.GetContributorNodeGuid(transaction), fieldValueList, stateNodeGuidsList);
            }
            else
                throw new ArgumentException();
            
        }
        #endregion
        /// <summary>
        /// Return the ParentNode from a parentRelation or throws an exception
        /// </summary>
        /// <param name="parentRelation">The KindRelation</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The corrresponding Node</returns>
        public virtual Node GetParentNode(IKindRelation parentRelation, BaseTransaction transaction)
        {
            // Only State relations are resolved here; subclasses handle their own parent relation
            // types before calling this method.
            if (parentRelation is State)
            {
                foreach (StateNodeGuid stateNodeGuid in stateNodeGuidsList)
                {
                    if (stateNodeGuid.State == parentRelation)
                    {
                        return stateNodeGuid.NodeGuid.GetNode(transaction);
                    }
                }
                // Null means no state link for this relation was given, not that the relation is
                // unknown.
                return null;
            }
            else
            {
                throw new ArgumentException("Given unhandled parentRelation '" + parentRelation + "'");
            }
        }
        /// <summary>
        /// Returns true if the inserted Node have a child with a parent of kind = 'kind'
        /// </summary>
        /// <param name="kind">The kind of the child</param>
        /// <returns>true if the inserted Node has a child of this kind, false otherwise</returns>        
        public bool HasChildNodeAction(Kind kind)
        {
            // Only insert actions are counted; other actions that refer to this node are ignored.
            foreach (NodeAction nodeAction in ReferencedByActions)
            {
                if (nodeAction is InsertNodeAction)
                {
                    InsertNodeAction insertNodeAction= (InsertNodeAction)nodeAction;
                    if (insertNodeAction.InsertedKind == kind)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">Indication of disposing status.</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }
    }

    #endregion
}
