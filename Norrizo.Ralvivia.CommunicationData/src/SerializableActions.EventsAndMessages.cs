/*
 * Defines the wire forms of transaction actions: a rollback with its reason, a server message,
 * three event-invoke steps and an insert-only node insert. Each class copies what it needs from a
 * runtime action in an internal constructor and keeps it in public members for serialization. Its
 * ToAction override builds a runtime action again on the receiving side. The static New picks
 * which event-invoke wire type to build from the runtime type of the action. Parameterless
 * constructors let deserializers create empty instances before the fields are filled.
 */
using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common.LogTools;


namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Carries only the reason text beyond what SerializableTransactionAction holds; the
    /// constructor stores it unchanged, so a null reason stays null.
    /// </summary>
    [Serializable]
    public class SerializableRollbackTransactionAction : SerializableTransactionAction
    {
        /// <summary>
        /// Text sent with a rollback to explain why it happened.
        /// </summary>
        public String Reason;

        public SerializableRollbackTransactionAction(String reason)
        {
            Reason = reason;
        }
    }

    [Serializable]
    [XmlTypeAttribute(Namespace = "http://www.dseta-software.example/dsetaWebService/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SerializableServerMessageAction : SerializableAction
    {
        #region Public Properties
        
        /// <summary>
        /// These are public fields rather than properties, so the XML serializer writes and reads
        /// them directly; ToAction passes all three on to the rebuilt ServerMessageAction.
        /// </summary>
        public string MessageServerTitle;
        public string MessageServerBody;
        public LogLevel LogLevel;
        #endregion

        #region Constructors

        /// <summary>
        /// Marked Obsolete so that code calling it gets a compiler warning, while serializers that
        /// create instances by reflection can still use it; the fields keep their default values
        /// until they are filled.
        /// </summary>
        [Obsolete("Needed for deserialization only")]
        public SerializableServerMessageAction()
        {
        }

        /// <summary>
        /// Internal, so only this assembly builds messages; the values are stored as given, with no
        /// check.
        /// </summary>
        internal SerializableServerMessageAction(string messageServerTitle, string messageServerBody, LogLevel logLevel)
        {

            this.MessageServerTitle = messageServerTitle;
            this.MessageServerBody = messageServerBody;
            this.LogLevel = logLevel;
        }
        #endregion

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // The third argument is passed as null on rebuild; only title, body and level cross
            // the wire.
            return new ServerMessageAction(this.MessageServerTitle, this.MessageServerBody, null, this.LogLevel);
        }
    }

    [Serializable]
    public abstract class SerializableEventInvokeAction : SerializableAction
    {
        #region Properties
        /// <summary>
        /// Both flags are copied from the runtime action when sending. The subclasses add no
        /// fields, so these flags plus what SerializableAction keeps are all that an event-invoke
        /// step carries.
        /// </summary>
        public bool IsUserAction;
        public bool IsExpanderAction;
        #endregion

        #region Constructors
        [Obsolete("Needed for deserialization only")]
        public SerializableEventInvokeAction()
        {
        }

        internal SerializableEventInvokeAction(EventInvokeAction eventInvokeAction)
            : base(eventInvokeAction)
        {
            this.IsUserAction = eventInvokeAction.IsUserAction;
            this.IsExpanderAction = eventInvokeAction.IsExpanderAction;
        }

        /// <summary>
        /// Chooses the wire type from the runtime type; any other event-invoke subclass throws.
        /// </summary>
        internal static SerializableEventInvokeAction New(EventInvokeAction eventInvokeAction)
        {
            // An is test also matches subclasses, so the first matching branch wins. If one of
            // these runtime types derives from another, the derived type must be tested before its
            // base, or it would be sent as the base kind.
            if (eventInvokeAction is BeforeEventInvokeAction)
                return new SerializableBeforeEventInvokeAction((BeforeEventInvokeAction)eventInvokeAction);
            else if (eventInvokeAction is JustAfterEventInvokeAction)
                return new SerializableJustAfterEventInvokeAction((JustAfterEventInvokeAction)eventInvokeAction);
            else if (eventInvokeAction is AfterEventInvokeAction)
                return new SerializableAfterEventInvokeAction((AfterEventInvokeAction)eventInvokeAction);
            else
                throw new NotImplementedException("Unknown eventInvoke Action");
        }
        #endregion
        /// <summary>
        /// Concrete subclasses must override this; the base cannot build an action.
        /// </summary>
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

    [Serializable]
    public class SerializableJustAfterEventInvokeAction : SerializableEventInvokeAction
    {
        #region Constructors
        /// <summary>
        /// Needed for Serialization purpose only. Do not use
        /// </summary>
        [Obsolete("Needed for deserialization only")]
        public SerializableJustAfterEventInvokeAction()
        {
        }

        /// <summary>
        /// Takes the general EventInvokeAction. New calls it with an already cast
        /// JustAfterEventInvokeAction, so the parameter type does not itself limit what may be
        /// passed.
        /// </summary>
        internal SerializableJustAfterEventInvokeAction(EventInvokeAction justAfterEventInvokeAction)
            : base(justAfterEventInvokeAction)
        {
        }
        #endregion
        /// <summary>
        /// Like the after-event, it is built without a reference and linked during the second pass.
        /// </summary>
        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // Ignores nodeSet, actions and transaction, and hands this wire object itself to the
            // runtime constructor.
            return new JustAfterEventInvokeAction(this);
        }
    }
    
    [Serializable]
    public class SerializableInsertOnlyNodeAction : SerializableInsertMonoParentNodeAction
    {
        /// <summary>
        /// Read-only alias of ImpactedKindCode. Having no setter, it is left out by the XML
        /// serializer, so the kind travels only through the base member.
        /// </summary>
        public string InsertedOnlyKindName
        {
            get { return ImpactedKindCode; }
        }
        #region Constructors

        [Obsolete("Used for xml serialisation only")]
        public SerializableInsertOnlyNodeAction()
            : base()
        {
        }

        /// <summary>
        /// The knownStringIdentifiers map and the transaction go straight to the base constructor,
        /// which does all the copying.
        /// </summary>
        internal SerializableInsertOnlyNodeAction(InsertOnlyNodeAction insertOnlyNodeAction,
            System.Collections.Generic.Dictionary<Guid, string> knownStringIdentifiers,
            BaseTransaction transaction)
            : base(insertOnlyNodeAction, knownStringIdentifiers, transaction)
        {

        }
        #endregion

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // Unlike the event-invoke actions, rebuilding this one needs the node set, the action
            // list and the transaction.
            return new InsertOnlyNodeAction(nodeSet, this, actions, transaction);
        }

        #region Overriden system methods
        /// <summary>
        /// String notation of an Insert action.
        /// </summary>
        /// <returns>Example:
        /// <code>
        /// <![CDATA[
        /// InsertOnlyNode(Kind='memo')
        /// ]]>
        /// </code>
        /// </returns>
        public override string ToString()
        {
            // String concatenation turns a null kind into an empty string, giving
            // InsertOnlyNode(Kind='').
            return "InsertOnlyNode(" + "Kind='" + InsertedOnlyKindName + "')";
        }
        #endregion
    }

    [Serializable]
    public class SerializableAfterEventInvokeAction : SerializableEventInvokeAction
    {
        #region Constructors

        [Obsolete("Needed for deserialization only")]
        public SerializableAfterEventInvokeAction()
        {
        }

        internal SerializableAfterEventInvokeAction(EventInvokeAction afterEventInvokeAction)
            : base(afterEventInvokeAction)
        {
        }

        #endregion

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            // Same shape as the just-after case: the three context arguments are not used here.
            return new AfterEventInvokeAction(this);
        }
    }
}
