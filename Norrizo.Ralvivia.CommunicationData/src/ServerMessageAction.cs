/*
 * An Action that delivers a server message with a title, a body, a log level and addressee role
 * nodes. Executing it raises the warning-received event on the node set instead of changing any
 * node. Its serializable form carries only the title, body and level.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class ServerMessageAction : Action
    {
        LogLevel logLevel;
        string serverMessageTitle;
        string serverMessageBody;
        /// <summary>
        /// Holds the list instance passed in, not a copy; it is not included in the serializable
        /// action.
        /// </summary>
        List<HeapNode> adressees;

        public string ServerMessageTitle
        {
            get { return this.serverMessageTitle; }
        }
        public string ServerMessageBody
        {
            get { return this.serverMessageBody; }
        }
        public List<HeapNode> Adressees
        {
            get { return this.adressees; }
        }
        public LogLevel LogLevel
        {
            get { return this.logLevel; }
        }

        public ServerMessageAction(string serverMessageTitle, string serverMessageBody, List<HeapNode> adressees, LogLevel logLevel)
        {
            this.serverMessageTitle = serverMessageTitle;
            this.serverMessageBody = serverMessageBody;
            this.adressees = adressees;
            this.logLevel = logLevel;
        }

        public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableServerMessageAction(this.serverMessageTitle, this.serverMessageBody, this.logLevel);
        }

        /// <summary>
        /// Returns null because no node is created or changed; listeners receive this action
        /// wrapped in a ServerMessageArg.
        /// </summary>
        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            events.OnWarningReceivedInvoke(args.NodeSet, new ServerMessageArg(this));
            return null;
        }
        public override string ToString()
        {
            return ToString(null);
        }
        /// <summary>
        /// The transaction is never read, which is why ToString() can pass null.
        /// </summary>
        public override string ToString(BaseTransaction transaction)
        {
            string output = "[Business Logic][" + this.serverMessageTitle + "] " + this.serverMessageBody;
            return output;
        }
        public override string ToStringShort(BaseTransaction transaction)
        {
            return "Message(" + this.serverMessageTitle + ")";
        }
    }
}
