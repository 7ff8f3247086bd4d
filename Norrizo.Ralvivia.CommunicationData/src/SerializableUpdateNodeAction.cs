/*
 * Holds the wire forms of node updates. The base class adds no fields beyond the node-level ones,
 * and its New factory picks one of four subclasses from the runtime type of the action. The
 * field-update subclass carries the new field value and the old value, and rebuilds an
 * UpdateFieldNodeAction through ToAction. The XmlInclude attributes register the state, field and
 * tree-key subclasses for XmlSerializer.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Implementation of the SerializableUpdateNodeAction
    /// </summary>
    [XmlType(Namespace="http://localhost/ralviviaWebService/")]
    [DesignerCategory("code")]
    [System.Serializable]
    [XmlInclude(typeof(SerializableUpdateStateNodeAction))]
    [XmlInclude(typeof(SerializableUpdateFieldNodeAction))]
    [XmlInclude(typeof(SerializableUpdateTreeKeyNodeAction))]
    public class SerializableUpdateNodeAction : SerializableNodeAction
    {
        /// <summary>
        /// Needed by XmlSerializer to create instances while reading.
        /// </summary>
        public SerializableUpdateNodeAction()
        {
        }
        /// <summary>
        /// Fills only the inherited kind code, node guid, source and client index.
        /// </summary>
        public SerializableUpdateNodeAction(UpdateNodeAction updateNodeAction, System.Collections.Generic.Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(updateNodeAction,
                   knownStringIdentifiers,
                   transaction)
        {
        }

        /// <summary>
        /// Reached from SerializableAction.New for any UpdateNodeAction. The checks run in order
        /// (field, state, tree key, trigger), and an update type outside these four throws an
        /// ArgumentException rather than a NotImplementedException.
        /// </summary>
        public static SerializableUpdateNodeAction New(NodeAction nodeAction, System.Collections.Generic.Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            if (nodeAction is UpdateFieldNodeAction) return new SerializableUpdateFieldNodeAction((UpdateFieldNodeAction)nodeAction,
                                                                                                  knownStringIdentifiers,
                                                                                                  transaction);
            else if (nodeAction is UpdateStateNodeAction) return new SerializableUpdateStateNodeAction((UpdateStateNodeAction)nodeAction,
                                                                                                       knownStringIdentifiers,
                                                                                                       transaction);
            else if (nodeAction is UpdateTreeKeyNodeAction) return new SerializableUpdateTreeKeyNodeAction((UpdateTreeKeyNodeAction)nodeAction,
                                                                                                            knownStringIdentifiers,
                                                                                                            transaction);
            else if (nodeAction is UpdateTriggerNodeAction) return new SerializableUpdateTriggerNodeAction((UpdateTriggerNodeAction)nodeAction, knownStringIdentifiers, transaction);
            else throw new System.ArgumentException("Unexpected nodeAction");
        }
        /// <summary>
        /// For this type the call throws; turning a wire object back into an action goes through a
        /// subclass override such as the field one below.
        /// </summary>
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }

    /// <summary>
    /// This class is used to serialize a client UpdateFieldNodeAction
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "http://localhost/ralviviaWebService/")]
    [DesignerCategory("code")]
    public class SerializableUpdateFieldNodeAction : SerializableUpdateNodeAction
    {
        /// <summary>
        /// Built from the field and the new value of the action's FieldValue.
        /// </summary>
        public ComFieldValue ComFieldValue;
        /// <summary>
        /// Copied as-is from the action; being typed object, its runtime type decides how it is
        /// written.
        /// </summary>
        public object OldValue;

        public SerializableUpdateFieldNodeAction() { }
        public SerializableUpdateFieldNodeAction(UpdateFieldNodeAction updateFieldNodeAction, System.Collections.Generic.Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base((UpdateNodeAction)updateFieldNodeAction,
                   knownStringIdentifiers,
                   transaction)
        {
            ComFieldValue = new ComFieldValue(updateFieldNodeAction.FieldValue.Field, updateFieldNodeAction.FieldValue.Value, transaction);
            this.OldValue = updateFieldNodeAction.OldValue;
        }

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // The actions list is passed through so references to other actions in the batch can
            // be resolved.
            return new UpdateFieldNodeAction(nodeSet, this, actions, transaction);
        }

        public override string ToString()
        {
            // Produces UpdateFieldNode(Node='...',Update='...'), with each part filled by the
            // ToString of the node guid and the field value. An object still empty after the
            // parameterless constructor throws a NullReferenceException here.
            return "UpdateFieldNode(Node='" + ImpactedNodeGuid.ToString() + "',Update='" + ComFieldValue.ToString() + "')";
        }
    }
}
