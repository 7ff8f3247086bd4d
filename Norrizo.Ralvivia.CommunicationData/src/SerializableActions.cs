/*
 * Provides the XML wire forms of actions. The XmlInclude list lets XmlSerializer read and write
 * the derived types wherever a field is typed as this base. Serialization runs through the static
 * New factories, which choose a concrete subclass from the runtime type of the action. Each
 * constructor in the chain fills its own layer: the client index here, and the kind code, node
 * guid and source in SerializableNodeAction. ToAction turns a wire object back into a live action
 * within a NodeSet and transaction.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// This class is used to perform the Inheritance between NodeAction classes.
    /// It's necessary because the XmlSerializer cannot be used with inheritance.
    /// The XmlInclude attributes are used to define the kind of serializable node actions.
    /// </summary>
    [XmlInclude(typeof(SerializableServerMessageAction))]
    [XmlInclude(typeof(SerializableJustAfterEventInvokeAction))]
    [XmlInclude(typeof(SerializableNodeAction))]
    [XmlInclude(typeof(SerializableInsertNodeAction))]
    [XmlInclude(typeof(SerializableInsertMonoParentNodeAction))]
    [XmlInclude(typeof(SerializableInsertTreeNodeAction))]
    [XmlInclude(typeof(SerializableInsertLinkNodeAction))]
    [XmlInclude(typeof(SerializableInsertOnlyNodeAction))]
    [XmlInclude(typeof(SerializableInsertHeapNodeAction))]
    [XmlInclude(typeof(SerializableUpdateNodeAction))]
    [XmlInclude(typeof(SerializableUpdateStateNodeAction))]
    [XmlInclude(typeof(SerializableUpdateFieldNodeAction))]
    [XmlInclude(typeof(SerializableUpdateTreeKeyNodeAction))]
    [XmlInclude(typeof(SerializableUpdateTriggerNodeAction))]
    [XmlInclude(typeof(SerializableDeleteNodeAction))]
    [XmlInclude(typeof(SerializableBeforeEventInvokeAction))]
    [XmlInclude(typeof(SerializableAfterEventInvokeAction))]
    [XmlInclude(typeof(SerializableAckAction))]
    [XmlType(Namespace="http://localhost/ralviviaWebService/")]
    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Serializable]
    public abstract class SerializableAction
    {
        /// <summary>
        /// Copied from Action.Index, which is -1 when no index was ever assigned.
        /// </summary>
        public int ClientIndex;
        /// <summary>
        /// Neither constructor here assigns it, so a newly built object holds 0.
        /// </summary>
        public int ReferencedActionIndex;

        public abstract Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor on the types it creates.
        /// </summary>
        public SerializableAction()
        {
        }
        protected SerializableAction(Action action)
        {
            ClientIndex = action.Index;
        }

        /// <summary>
        /// Dispatches on the runtime type. Insert and update actions go to their family factories,
        /// which pick the exact subclass, while delete actions are built directly. Any other
        /// action, including non-node actions, throws a NotImplementedException.
        /// </summary>
        public static SerializableAction New(Action action, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            if (action is InsertNodeAction) return SerializableInsertNodeAction.New((NodeAction)action, knownStringIdentifiers, transaction);
            else if (action is UpdateNodeAction) return SerializableUpdateNodeAction.New((NodeAction)action, knownStringIdentifiers, transaction);
            else if (action is DeleteNodeAction) return new SerializableDeleteNodeAction((DeleteNodeAction)action, knownStringIdentifiers, transaction);
            else throw new System.NotImplementedException("Unexpected node action type.");
        }
    }

    [System.Serializable]
    public abstract class SerializableNodeAction : SerializableAction
    {
        public string ImpactedKindCode;   // Permet de faire les controles au niveau kind
        public ComNodeGuid ImpactedNodeGuid;
        public ActionSource Source;

        public SerializableNodeAction()
        {
        }
        protected SerializableNodeAction(NodeAction nodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(nodeAction)
        {
            // Only insert, update and delete actions get a kind code; any other node action leaves
            // ImpactedKindCode null.
            if (nodeAction is InsertNodeAction || nodeAction is UpdateNodeAction || nodeAction is DeleteNodeAction)
            {
                ImpactedKindCode = nodeAction.ImpactedKind.GetCode(transaction);
            }
            // The same knownStringIdentifiers dictionary is passed down to every conversion in one
            // serialization call.
            this.ImpactedNodeGuid = ComNodeGuid.FromNodeGuid(nodeAction.ImpactedNodeGuid, knownStringIdentifiers, transaction);
            this.Source = nodeAction.Source;
        }

        /// <summary>
        /// Keeps the input order. The transaction is passed so each value can be converted in
        /// context, and a null list throws from the foreach.
        /// </summary>
        protected List<ComFieldValue> ToComFieldValueList(List<FieldValue> fieldValueList, BaseTransaction transaction)
        {
            List<ComFieldValue> comFieldValues = new List<ComFieldValue>();
            foreach (FieldValue fieldValue in fieldValueList) comFieldValues.Add(new ComFieldValue(fieldValue, transaction));
            return comFieldValues;
        }

        /// <summary>
        /// Produces one wire guid per entry, in input order, sharing the same
        /// knownStringIdentifiers.
        /// </summary>
        protected List<ComStateNodeGuid> ToComStateNodeGuidsList(List<StateNodeGuid> stateNodeGuidsList, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            List<ComStateNodeGuid> comStateNodeGuidsList = new List<ComStateNodeGuid>();
            foreach (StateNodeGuid stateNodeGuid in stateNodeGuidsList)
                comStateNodeGuidsList.Add(new ComStateNodeGuid(stateNodeGuid, knownStringIdentifiers, transaction));

            return comStateNodeGuidsList;
        }

        /// <summary>
        /// Same dispatch as SerializableAction.New, but typed to return a SerializableNodeAction.
        /// </summary>
        public static SerializableNodeAction New(NodeAction nodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            if (nodeAction is InsertNodeAction) return SerializableInsertNodeAction.New(nodeAction, knownStringIdentifiers, transaction);
            else if (nodeAction is UpdateNodeAction) return SerializableUpdateNodeAction.New(nodeAction, knownStringIdentifiers, transaction);
            else if (nodeAction is DeleteNodeAction) return new SerializableDeleteNodeAction((DeleteNodeAction)nodeAction, knownStringIdentifiers, transaction);
            else throw new System.NotImplementedException("Unexpected node action type.");
        }

    }
}
