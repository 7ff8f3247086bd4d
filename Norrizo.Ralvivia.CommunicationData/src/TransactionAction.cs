/*
 * Base for transaction-level actions; serializing, executing and describing all throw unless a
 * subclass overrides them. CommitTransactionAction overrides serializing and describing but still
 * throws when executed. It serializes to a new SerializableCommitTransactionAction built without
 * arguments, so IsResponse and CommandId are not passed to it.
 */
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using System;
using System.Collections.Generic;


namespace Norrizo.Ralvivia.CommunicationData
{
    public abstract class TransactionAction : Action
    {
        public override SerializableAction ToSerializableAction(Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string ToString(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

    public class CommitTransactionAction : TransactionAction
    {
        public bool IsResponse;
        /// <summary>
        /// Declared as long, unlike the int CommandId used by AckAction.
        /// </summary>
        public long CommandId;

        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override SerializableAction ToSerializableAction(Dictionary<System.Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableCommitTransactionAction();
        }

        public override string ToString(BaseTransaction transaction)
        {
            // IsResponse true and CommandId 12 give "Commit(IsResponse=True,CommandId=12)".
            string s = "Commit(" + "IsResponse=" + this.IsResponse + ",CommandId=" + this.CommandId + ")";
            return s;
        }

        public override string ToStringShort(BaseTransaction transaction)
        {
            return this.ToString(transaction);
        }

        #region Constructors
        public CommitTransactionAction()
        {
        }

        #endregion
    }
}
