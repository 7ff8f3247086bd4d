/*
 * Represents the acknowledgement of a command, identified by an integer id, and can carry an
 * exception raised on the server. It can be built from an id alone or rebuilt from its
 * serializable form; in the second case a stored exception is turned back into a live Exception
 * through SerializableException.Deserialize. Executing it changes nothing, and serializing it
 * wraps it in a SerializableAckAction.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Action to acknowledge a command
    /// </summary>
    public class AckAction : Action
    {

        #region Properties

        private int commandId;
        private System.Exception serverException;
        /// <summary>
        /// Neither constructor assigns this field, so it stays Guid.Empty unless the
        /// SenderSessionId setter is called.
        /// </summary>
        private System.Guid senderSessionId;

        public System.Guid SenderSessionId
        {
            get { return senderSessionId; }
            set { senderSessionId = value; }
        }

        public System.Exception ServerException
        {
            get { return serverException; }
            set { serverException = value; }
        }

        public int CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
        #endregion

        #region Constructor

        public AckAction(int commandId)
        {
            this.commandId = commandId;
        }

        /// <summary>
        /// The nodeSet argument is not used, and SenderSessionId is not restored from the
        /// serializable form.
        /// </summary>
        public AckAction(NodeSet nodeSet, SerializableAckAction serializableAckAction)
        {
            this.CommandId = serializableAckAction.CommandId;
            // When no exception was serialized, ServerException stays null instead of holding an
            // empty exception.
            if (serializableAckAction.ServerException != null)
            {
                ServerException = SerializableException.Deserialize(serializableAckAction.ServerException);
            }
        }
        #endregion

        /// <summary>
        /// Doesn't do anything.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            return null;
        }

        public override SerializableAction ToSerializableAction(Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableAckAction(this);
        }

        #region Overriden system methods
        public override string ToString(BaseTransaction transaction)
        {
            // For CommandId 7 this gives "Acknowledgement(7)".
            string s = "Acknowledgement(" + CommandId + ")";

            return s;
        }

        public override string ToStringShort(BaseTransaction transaction)
        {
            return this.ToString(transaction);
        }
 
        #endregion
    }
}
