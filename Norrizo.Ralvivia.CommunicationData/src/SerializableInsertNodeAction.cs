/*
 * Holds the wire forms of node insertions. Each form carries the field values, the state node
 * guids and the AllowConvertToUpdate flag. The mono-parent layer adds the parent node guid, and
 * the heap layer is the concrete class that turns back into an InsertHeapNodeAction. Serializing a
 * heap insert runs its constructor through the mono-parent and insert constructors down to
 * SerializableNodeAction, each filling its own fields in turn. Two static New factories choose the
 * concrete wire type from the runtime type of the action.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// This class is used to serialize a client InsertNodeAction
    /// </summary>
    [System.Serializable]
    public abstract class SerializableInsertNodeAction : SerializableNodeAction
    {
        /// <summary>
        /// Holds one entry per field value of the action, in the same order.
        /// </summary>
        public List<ComFieldValue> FieldValueList;
        public List<ComStateNodeGuid> StateNodeGuidsList;    // Identifiant généré par le client pour chaque insert de state node
        /// <summary>
        /// Copied unchanged from the action and handed back when the wire object is turned into an
        /// action.
        /// </summary>
        public bool AllowConvertToUpdate;

        protected SerializableInsertNodeAction(InsertNodeAction insertNodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(insertNodeAction, knownStringIdentifiers, transaction)
        {
            this.FieldValueList = ToComFieldValueList(insertNodeAction.FieldValueList, transaction);
            StateNodeGuidsList = ToComStateNodeGuidsList(insertNodeAction.StateNodeGuidsList, knownStringIdentifiers, transaction);
            this.AllowConvertToUpdate = insertNodeAction.AllowConvertToUpdate;
        }

        /// <summary>
        /// Needed by XmlSerializer to create instances while reading.
        /// </summary>
        public SerializableInsertNodeAction()
        {
        }

        /// <summary>
        /// This constructor is used to convert a InsertNodeAction to a SerializableInsertNodeAction
        /// </summary>
        /// <param name="insertNodeAction">The client InsertNodeAction</param>
        /// <param name="snaByNa">The dictionnary that permits the link between the server and the client index</param>
        protected SerializableInsertNodeAction(InsertNodeAction insertNodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, Dictionary<NodeAction, SerializableNodeAction> snaByNa, BaseTransaction transaction)
            : base(insertNodeAction, knownStringIdentifiers, transaction)
        {
            // Fills the same three members in the same way as the three-argument constructor.
            this.FieldValueList = ToComFieldValueList(insertNodeAction.FieldValueList, transaction);
            StateNodeGuidsList = ToComStateNodeGuidsList(insertNodeAction.StateNodeGuidsList, knownStringIdentifiers, transaction);
            this.AllowConvertToUpdate = insertNodeAction.AllowConvertToUpdate;
        }

        /// <summary>
        /// The type tests run in order (tree, only, link, heap), and the first match decides the
        /// wire type. Every branch either assigns the result or throws, so a null is never
        /// returned. Unknown insert types throw a NotImplementedException.
        /// </summary>
        internal static SerializableNodeAction New(NodeAction NodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            SerializableNodeAction serializableNodeAction = null;
            if (NodeAction is InsertTreeNodeAction)
            {
                serializableNodeAction = new SerializableInsertTreeNodeAction((InsertTreeNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else if (NodeAction is InsertOnlyNodeAction)
            {
                serializableNodeAction = new SerializableInsertOnlyNodeAction((InsertOnlyNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else if (NodeAction is InsertLinkNodeAction)
            {
                serializableNodeAction = new SerializableInsertLinkNodeAction((InsertLinkNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else if (NodeAction is InsertHeapNodeAction)
            {
                serializableNodeAction = new SerializableInsertHeapNodeAction((InsertHeapNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else
            {
                throw new System.NotImplementedException("Unknown insertNodeAction");
            }
            return serializableNodeAction;
        }

    }

    /// <summary>
    /// This class is used to serialize a client MonoParentInsertNodeAction
    /// </summary>
    [System.Serializable]
    public abstract class SerializableInsertMonoParentNodeAction : SerializableInsertNodeAction
    {
        /// <summary>
        /// The single parent of the inserted node, converted with the same identifier dictionary as
        /// the impacted node guid.
        /// </summary>
        public ComNodeGuid ParentNodeGuid;

        /// <summary>
        /// Adds only the parent guid; the field values, state guids and flag come from the base
        /// constructor.
        /// </summary>
        protected SerializableInsertMonoParentNodeAction(InsertMonoParentNodeAction insertMonoParentNodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(insertMonoParentNodeAction, knownStringIdentifiers, transaction)
        {
            this.ParentNodeGuid = ComNodeGuid.FromNodeGuid(insertMonoParentNodeAction.ParentNodeGuid, knownStringIdentifiers, transaction);
        }

        public SerializableInsertMonoParentNodeAction()
        {
        }

        /// <summary>
        /// This constructor is used to convert a InsertMonoParentNodeAction to a SerializableInsertMonoParentNodeAction
        /// </summary>
        /// <param name="insertMonoParentNodeAction">The client InsertMonoParentNodeAction</param>
        /// <param name="snaByNa">The dictionnary that permits the link between the server and the client index</param>
        protected SerializableInsertMonoParentNodeAction(InsertMonoParentNodeAction insertMonoParentNodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, Dictionary<NodeAction, SerializableNodeAction> snaByNa, BaseTransaction transaction)
            : base(insertMonoParentNodeAction, knownStringIdentifiers, transaction)
        {
            // Replaces the code the base chain took from ImpactedKind with the code of
            // InsertedKind. The next three lines convert the lists and the flag again and
            // overwrite what the base chain had already set. The last line sets the parent guid.
            ImpactedKindCode = insertMonoParentNodeAction.InsertedKind.GetCode(transaction);
            this.FieldValueList = ToComFieldValueList(insertMonoParentNodeAction.FieldValueList, transaction);
            StateNodeGuidsList = ToComStateNodeGuidsList(insertMonoParentNodeAction.StateNodeGuidsList, knownStringIdentifiers, transaction);
            this.AllowConvertToUpdate = insertMonoParentNodeAction.AllowConvertToUpdate;
            ParentNodeGuid = ComNodeGuid.FromNodeGuid(insertMonoParentNodeAction.ParentNodeGuid, knownStringIdentifiers, transaction);
        }

        /// <summary>
        /// Checks tree, only and heap, in that order. Any other type throws, and the runtime type
        /// name goes into the message so it can be identified.
        /// </summary>
        internal static SerializableNodeAction New(NodeAction NodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            if (NodeAction is InsertTreeNodeAction)
            {
                return new SerializableInsertTreeNodeAction((InsertTreeNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else if (NodeAction is InsertOnlyNodeAction)
            {
                return new SerializableInsertOnlyNodeAction((InsertOnlyNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else if (NodeAction is InsertHeapNodeAction)
            {
                return new SerializableInsertHeapNodeAction((InsertHeapNodeAction)NodeAction, knownStringIdentifiers, transaction);
            }
            else throw new System.NotImplementedException("Unknown insertNodeAction type : " + NodeAction.GetType().ToString());
        }

    }

    /// <summary>
    /// This class is used to serialize a client InsertHeapNodeAction
    /// </summary>
    [System.Serializable]
    public class SerializableInsertHeapNodeAction : SerializableInsertMonoParentNodeAction
    {
        /// <summary>
        /// Another name for ImpactedKindCode. Because it is internal, XmlSerializer leaves it out
        /// and only the public field goes on the wire.
        /// </summary>
        internal string InsertedHeapKindName
        {
            get { return ImpactedKindCode; }
        }

        public SerializableInsertHeapNodeAction()
        {
        }

        /// <summary>
        /// Adds no fields; everything is filled by the mono-parent and insert constructors it
        /// chains to.
        /// </summary>
        internal SerializableInsertHeapNodeAction(InsertHeapNodeAction insertHeapNodeAction, Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(insertHeapNodeAction, knownStringIdentifiers, transaction)
        {
        }

        /// <summary>
        /// The actions list is passed through so the new action can resolve references to other
        /// actions in the same batch.
        /// </summary>
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            return new InsertHeapNodeAction(nodeSet, this, actions, transaction);
        }

        /// <summary>
        /// For a kind code "Doc" this gives InsertHeapNode(Kind='Doc').
        /// </summary>
        public override string ToString()
        {
            return "InsertHeapNode(Kind='" + InsertedHeapKindName + "')";
        }
    }
}
