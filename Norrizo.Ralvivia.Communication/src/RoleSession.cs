/*
 * Holds the per-role server side of a client connection. It keeps a queue of incoming client
 * messages waiting to be handled, a queue of outgoing server messages numbered in order, and sets
 * of serialized nodes grouped by message id. Senders call EnqueueMessageToSend, and the client's
 * poll calls DequeueMessagesToSend. That call drops messages the client reports as handled,
 * discards their node sets and returns a copy of the rest, so unacknowledged messages go out again
 * on the next poll. GetSerializedNodes answers lazy-loading lookups from the node sets still held.
 * Queue changes run inside a Lock on the MasterLock of the SessionsManager, reached through the
 * parent AccessSession, and each poll restarts the clock that TimedOut reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// A RoleSession is created when a user/role connects via the RALVIVIA web client
    /// This object contains queues of :
    ///   - messages received from the client
    ///   - messages that have to be sent
    /// </summary>
    [Serializable]
    public class RoleSession
    {
        readonly private Guid sessionId;
        private RoleSessionState sessionState;
        /// <summary>
        /// Set at construction and again on every poll in DequeueMessagesToSend; TimedOut measures
        /// elapsed time from this value.
        /// </summary>
        private DateTime lastTimeOutReset;
        private DateTime creationDate;
        /// <summary>
        /// DateTime.MinValue until the session state is assigned one of the four closed states,
        /// then the time of the latest such assignment.
        /// </summary>
        private DateTime closedDate;
        private TimeSpan sessionTimeOut;
        /// <summary>
        /// False until the first poll, so the "Client polling started" admin log is written once
        /// per session.
        /// </summary>
        private bool clientPollingStarted;
        private string stateDetails;
        private LoginResponse loginResponseAction;

        /// <summary>
        /// User/Role
        /// </summary>
        private Norrizo.Ralvivia.TypedRuleSet.Role rsRole;
        private AccessSession parentAccessSession;
        /// <summary>
        /// Role name
        /// </summary>
        private string name;
        /// <summary>
        /// LoginName.RoleName
        /// </summary>
        private string fullName;

        /// <summary>
        /// Queue of messages already received, ready for interpretation
        /// </summary>
        Queue<ClientMessage> receivedMessages = new Queue<ClientMessage>();
        /// <summary>
        /// Queue of messages to send, read for serialization
        /// </summary>
        Queue<ServerMessage> messagesToSend = new Queue<ServerMessage>();

        /// <summary>
        /// Serialized nodes keyed first by the message id given to AddSerializedNodes, then by node
        /// Guid. A bucket is removed once the client reports handling a later message, and both
        /// GetSerializedNodes methods search every remaining bucket.
        /// </summary>
        ThreadSafeDictionary<int, ThreadSafeDictionary<Guid, FullComNode>> serializedModifiedNodes = new ThreadSafeDictionary<int, ThreadSafeDictionary<Guid, FullComNode>>();
        
        /// <summary>
        /// Last message Id allocated
        /// </summary>
        private int lastMessageInSendQueueId = 0;

        /// <summary>
        /// Last message Id sent
        /// </summary>
        private int lastSentMessageId = 0;
        /// <summary>
        /// The lastSentMessageId for which a lost/crossed warning was already written; 0 means no
        /// mismatch is currently reported, which limits the warning to once per mismatch instead of
        /// once per poll.
        /// </summary>
        private int lastLostMessageLogged = 0;

        public int LastMessageInSendQueueId { get { return lastMessageInSendQueueId; } }
        public Guid SessionID { get { return sessionId; } }

        public RoleSessionState SessionState
        {
            get { return sessionState; }
            // Every assignment of a closed state (ServerDisconnected, Disconnected, TimedOut,
            // Overwritten) restamps closedDate, so closing twice keeps the later time; any other
            // state leaves closedDate unchanged.
            set
            {
                sessionState = value;
                if (sessionState == RoleSessionState.ServerDisconnected ||
                    sessionState == RoleSessionState.Disconnected ||
                    sessionState == RoleSessionState.TimedOut ||
                    sessionState == RoleSessionState.Overwritten)
                {
                    closedDate = DateTime.Now;
                }
            }
        }

        public string Name { get { return name; } }
        public string FullName { get { return fullName; } }
        public string StateDetails
        {
            get { return stateDetails; }
            set { stateDetails = value; }
        }
        /// <summary>
        /// Link to the user connection between the web client and the server
        /// </summary>
        public AccessSession ParentAccessSession { get { return parentAccessSession; } }

        public Norrizo.Ralvivia.TypedRuleSet.Role RsRole
        {
            get { return rsRole; }
        }

        public bool TimedOut
        {
            // Compares the time since the last poll with sessionTimeOut: with a 30 second timeout
            // and a last poll 31 seconds ago this returns true. Reading it does not change
            // SessionState.
            get
            {
                TimeSpan durration = DateTime.Now.Subtract(lastTimeOutReset);
                return durration > this.sessionTimeOut;
            }
        }

        /// <summary>
        /// Every locked section in this class uses this manager's MasterLock, so role sessions
        /// sharing a manager share the same lock object.
        /// </summary>
        public SessionsManager SessionsManager { get { return this.ParentAccessSession.SessionsManager; } }

        /// <summary>
        /// Are there messages in the received queue
        /// </summary>
        public bool ReceivedQueueIsEmpty { get { return receivedMessages.Count == 0; } }
        public int ReceivedQueueCount { get { return receivedMessages.Count; } }

        public DateTime CreationDate { get { return creationDate; } }
        public DateTime ClosedDate { get { return closedDate; } }
        /// <summary>
        /// Uses the same four states that stamp closedDate in the SessionState setter.
        /// </summary>
        public bool IsClosed { get { return (SessionState == RoleSessionState.TimedOut ||
            SessionState == RoleSessionState.Overwritten ||
            SessionState == RoleSessionState.Disconnected ||
            SessionState == RoleSessionState.ServerDisconnected); } }

        /// <summary>
        /// When the client asks for login the web site, this action is stored here
        /// </summary>
        public LoginResponse LoginResponseAction
        {
            get { return loginResponseAction; }
            set { loginResponseAction = value; }
        }

        /// <summary>
        /// Constructor generates a new guid and the RoleSession is set as Initialized
        /// </summary>
        /// <param name="sessionTimeOut">Time to check the session activity</param>
        /// <param name="name">Role name</param>
        /// <param name="parentAccessSession"></param>
        public RoleSession(TimeSpan sessionTimeOut, string name, Role rsRole, AccessSession parentAccessSession)
        {
            //generate new guid for the session
            this.sessionId = Guid.NewGuid();
            //wait for the client to reset the last poll time
            SessionState = RoleSessionState.Connecting;

            // sessionTimeOut is the idle time allowed since the last poll before TimedOut reports
            // true.
            this.sessionTimeOut = sessionTimeOut;
            // Starting the clock at creation gives the client one full sessionTimeOut to make its
            // first poll.
            this.lastTimeOutReset = DateTime.Now;
            this.creationDate = DateTime.Now;
            this.closedDate = DateTime.MinValue;
            this.clientPollingStarted = false;

            //role
            this.name = name;
            // The parent must not be null here: login "a" with role "b" gives "a.b", the name used
            // in every log line of this class.
            this.fullName = parentAccessSession.Login + "." + name;
            this.rsRole = rsRole;

            // The session registers itself with this parent right after the assignment, before
            // loginResponseAction is cleared, so the parent holds it from construction on.
            this.parentAccessSession = parentAccessSession;
            //Add link between user/role and user( a user can have multiple opened sessions for each role)
            this.parentAccessSession.AddRoleSession(this);
            loginResponseAction = null;
        }

        /// <summary>
        /// Enqueue message to send to the client
        /// </summary>
        /// <param name="message">Message to send</param>
        public void EnqueueMessageToSend(ServerMessage message)
        {
            // In any other state, such as Connecting or a closed state, the message is dropped
            // without an id, a log line or an exception.
            if (SessionState == RoleSessionState.Connected || SessionState == RoleSessionState.StandBy)
            {
                // Size counts serializable actions. An ActionsMessage counts its list length. An
                // AckMessage counts its list length, or 0 when that list is null. Any other
                // message type counts 0.
                int numberOfActions = message is ActionsMessage
                                          ? (message as ActionsMessage).SerializableNodeActionList.
                                                serializableActions.Length
                                          : message is AckMessage
                                                ? ((message as AckMessage).SerializableNodeActionList == null
                                                       ? 0
                                                       : (message as AckMessage).SerializableNodeActionList.
                                                             serializableActions.Length)
                                                : 0;

                string messageDetails = "";
                // The details string is built before the lock is taken, so message.ToString() runs
                // outside it, and it is built only for an oversized message.
                if (numberOfActions > Properties.Settings.Default.SendingQueueMessageMaxSize)
                {
                    messageDetails = message.ToString();
                }
                
                using(new Lock(this.SessionsManager.MasterLock))
                {
                    //check if the size is ok
                    if (numberOfActions > Properties.Settings.Default.SendingQueueMessageMaxSize)
                    {
                        Log.Warning("[Communication][RoleSession '" + FullName + "'] Message #" + message.MessageId + " to send too big",
                            "list size = " + numberOfActions + System.Environment.NewLine +
                            "Message details = " + messageDetails);
                        // The throw comes before the counter is incremented, so a rejected message
                        // uses no id and leaves the queue unchanged.
                        throw new MessageToSendTooBigException();
                    }

                    // Ids are allocated under the lock in enqueue order, so the queue stays sorted
                    // by MessageId: with the counter at 4 this message gets 5.
                    // DequeueMessagesToSend relies on that order to stop at the first unhandled
                    // message.
                    lastMessageInSendQueueId++;
                    message.MessageId = lastMessageInSendQueueId;
                    messagesToSend.Enqueue(message);
                }

                // Logged after the lock is released; for an AckMessage the command id of its ack
                // action is appended.
                Log.CodeDebug("[Communication][RoleSession '" + FullName +
                    "'] Message #" + message.MessageId + " to send enqueued" +
                    (message is AckMessage ? "[ACK#" + (message as AckMessage).SerializableAckAction.CommandId.ToString() + "]" : ""), "Message details = " + message.ToString());
            }
        }

        /// <summary>
        /// Enqueue messages that need to be handled
        /// </summary>
        /// <param name="clientMessage">Client message</param>
        public void EnqueueReceivedMessage(ClientMessage clientMessage)
        {
            // Accepted in any session state, while DequeueReceivedMessage hands messages out only
            // when the state is Connected.
            using(new Lock(this.SessionsManager.MasterLock))
            {
                receivedMessages.Enqueue(clientMessage);
            }

            Log.CodeDebug("[Communication][RoleSession '" + FullName +
                "'] Message #" + clientMessage.CommandId + " received enqueued", "Message details = " + clientMessage.ToString());
        }

        /// <summary>
        /// Returns the list of messages to send
        /// </summary>
        /// <returns>List to messages</returns>
        public List<ServerMessage> DequeueMessagesToSend(int lastReceivedMessageId, int lastHandledMessageId)
        {
            //the client polled, reset the time out
            lastTimeOutReset = DateTime.Now;
            
           // Only the first poll of the session writes this admin log.
           if(!this.clientPollingStarted)
           {
               Log.AdminInfo("[Communication][RoleSession '" + FullName + "'] Client polling started", "Details = " + ToString());
               this.clientPollingStarted = true;
           }

            using (new Lock(this.SessionsManager.MasterLock))
            {
                // lastSentMessageId is the highest id the previous poll returned. Example: that
                // poll returned up to 7 and the client reports 6, so the warning is logged and
                // lastLostMessageLogged becomes 7. Later polls with the same mismatch stay silent
                // until the highest id changes. Before anything has been returned it is 0, so no
                // warning occurs.
                if (lastReceivedMessageId != lastSentMessageId && lastSentMessageId != 0)
                {
                    if (lastLostMessageLogged != lastSentMessageId)
                    {
                        Log.Warning("[Communication][RoleSession '" + FullName + "'] Messages lost/cross", "Details = " + this.ToString() +
                            "\n - Last Sent MessageId = " + lastSentMessageId +
                            "\n - Last Received MessageId = " + lastReceivedMessageId);

                        lastLostMessageLogged = lastSentMessageId;
                    }
                }
                else
                {
                    // A matching id clears the marker, so a later mismatch on the same id is
                    // reported again.
                    lastLostMessageLogged = 0;
                }

                bool foundIt = false;
                // Removes acknowledged messages from the head only: with queued ids 5, 6, 7 and
                // lastHandledMessageId 6, messages 5 and 6 are removed and the loop stops at 7.
                // Because ids rise in queue order, no handled message is left behind an unhandled
                // one.
                while (!foundIt && messagesToSend.Count != 0)
                {
                    ServerMessage message = messagesToSend.Peek();
                    if (message.MessageId <= lastHandledMessageId)
                    {
                        Log.CodeDebug("[Communication][RoleSession '" + FullName + "'] Messages #" + message.MessageId + " to send removed", 
                            "Messages details = " + message.ToString());
                        // After each removal, removeSerializedModifiedNodes is called with
                        // lastHandledMessageId. It discards node buckets with ids below that value
                        // (5 and lower in the example) and keeps the bucket of the handled id
                        // itself.
                        messagesToSend.Dequeue();

                        //remove the serialized nodes
                        removeSerializedModifiedNodes(lastHandledMessageId);
                    }
                    else
                    {
                        foundIt = true;
                    }
                }

                //transfer the messages to the output list
                List<ServerMessage> messagesToSendList = new List<ServerMessage>(this.messagesToSend);

                //update last messageId sent
                lastSentMessageId = this.lastMessageInSendQueueId;

                // The returned list is a copy, so its messages stay queued and are returned on
                // every poll until the client reports them handled. lastSentMessageId now equals
                // the highest id ever queued, even when the list is empty.
                if (messagesToSendList.Count != 0)
                {
                    // Builds one debug line that lists the returned ids, for example "7,8",
                    // followed by all their details in braces.
                    StringBuilder messageDetails = new StringBuilder();
                    string ids = "";

                    messageDetails.Append("{");
                    foreach (ServerMessage message in messagesToSendList)
                    {
                        messageDetails.Append(message.ToString() + ";");
                        if (!string.IsNullOrEmpty(ids))
                        {
                            ids += ",";
                        }
                        ids += message.MessageId;
                    }
                    messageDetails.Append("}");

                    Log.CodeDebug("[Communication][RoleSession '" + FullName + "'] Messages #" + ids+ " to send dequeued", "Messages details = " + messageDetails);
                }

                return messagesToSendList;
            }
        }

        /// <summary>
        /// Dequeue a received messages
        /// </summary>
        /// <returns>Message to handle or null</returns>
        public ClientMessage DequeueReceivedMessage()
        {
            // Only a Connected session hands out received messages; StandBy and every other state
            // return null and leave the queue as it is.
            if (SessionState == RoleSessionState.Connected)
            {
                using(new Lock(this.SessionsManager.MasterLock))
                {
                    // Null is returned for an empty queue as well, so callers cannot tell an empty
                    // queue from a session that is not Connected by the result alone.
                    if (receivedMessages.Count > 0)
                    {
                        ClientMessage message = receivedMessages.Dequeue();

                        Log.CodeDebug("[Communication][RoleSession '" + FullName +
                            "'] Message #" + message.CommandId + " received dequeued", "Message details = " + message.ToString());

                        return message;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }
        }

        public override string ToString()
        {
            string rsSummary = "";
            rsSummary += "RoleSession{" +
                "Name='" + Name +
                "';Parent='" + this.ParentAccessSession.Login +
                "';State='" + SessionState;

            // For an Overwritten session, StateDetails is printed as whatever took the session
            // over.
            if (SessionState == RoleSessionState.Overwritten)
            {
                rsSummary += "(stolen by " + StateDetails + ")";
            }

            rsSummary += "';Creation='" + CreationDate;

            // The closed date is printed only for closed sessions, so open ones never show
            // DateTime.MinValue.
            if (IsClosed)
                rsSummary += "';Closed='" + ClosedDate;

            rsSummary += "';Id='" + SessionID +
                "'}";

            return rsSummary;
        }

        /// <summary>
        /// Archive serialized nodes to a node that need to be send on the next RoleSession.DequeueMessagesToSend
        /// </summary>
        /// <param name="comNodes"></param>
        public void AddSerializedNodes(IEnumerable<object> comNodes, int nextMessageId)
        {
            // Creates the bucket for nextMessageId on first use. Later calls with the same id add
            // to it, and a node Guid already in that bucket is replaced by the newer node.
            if (!serializedModifiedNodes.ContainsKey(nextMessageId))
            {
                serializedModifiedNodes[nextMessageId] = new ThreadSafeDictionary<Guid, FullComNode>();
            }
            // The foreach casts each element to FullComNode, so any other element type throws
            // InvalidCastException. A null element throws ArgumentNullException after the earlier
            // nodes of the sequence have already been stored.
            foreach (FullComNode comNode in comNodes)
            {
                if (comNode == null) throw new ArgumentNullException("Missing comNode in role session : "+this.ToString());

                serializedModifiedNodes[nextMessageId][comNode.Guid] = comNode;
            }
        }

        /// <summary>
        /// Removing serialized nodes for messages older than lastReceivedMessageId
        /// </summary>
        /// <param name="lastReceivedMessageId"></param>
        private void removeSerializedModifiedNodes(int lastReceivedMessageId)
        {
            // Keeps buckets whose id is equal to or above the argument: with 6, buckets 5 and
            // lower are removed and bucket 6 stays.
            foreach (int messageId in serializedModifiedNodes.Keys)
            {
                if(messageId < lastReceivedMessageId)
                {
                    // Builds a comma-separated list of the removed bucket's node Guids for the
                    // debug log.
                    string comNodesId = "";
                    foreach(Guid comNodeGuid in serializedModifiedNodes[messageId].Keys)
                    {
                        if (!string.IsNullOrEmpty(comNodesId))
                        {
                            comNodesId += ",";
                        }
                        comNodesId += comNodeGuid;
                    }
                    Log.CodeDebug("[Communication][RoleSession '" + FullName + "'] Deleting Message #" + messageId + " comNodes", "Deleted com nodes are = " + comNodesId);
                    serializedModifiedNodes.Remove(messageId);
                }
            }
        }

        /// <summary>
        /// Answers a lazy-loading request from the held buckets, choosing how nodes are matched by
        /// serializedArgs.Type.
        /// </summary>
        internal Dictionary<Guid, FullComNode> GetSerializedNodes(SerializableLazyLoadingArgs serializedArgs)
        {
            // Results are keyed by node Guid, so a node held in several buckets appears once, with
            // the entry from the bucket enumerated last; a type not handled below returns this
            // empty dictionary.
            Dictionary<Guid, FullComNode> resultList = new Dictionary<Guid, FullComNode>();

            switch (serializedArgs.Type)
            {
                case LazyLoadingArgs.LazyLoadingArgsType.ByNodes:
                    // Every bucket is checked for each requested Guid, and the loop reads a
                    // snapshot list of the buckets rather than the live collection.
                    ComNodeGuid[] nodesToLoad = serializedArgs.comNodeGuids;
                    for(int i=0; i < nodesToLoad.Length; i++)
                    {
                        ComNodeGuid nodeToLoad = nodesToLoad[i];

                        foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in new List<ThreadSafeDictionary<Guid, FullComNode>>(serializedModifiedNodes.Values))
                        {
                            if (messageNodes.ContainsKey(nodeToLoad.Guid))
                            {
                                resultList[nodeToLoad.Guid] = messageNodes[nodeToLoad.Guid];
                            }
                        }
                    }
                    break;
                case LazyLoadingArgs.LazyLoadingArgsType.ByKind:
                    // Collects every node, across all buckets, whose KindCode equals the requested
                    // kind code.
                    foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in this.serializedModifiedNodes.Values)
                    {
                        foreach (FullComNode fullComNode in messageNodes.Values)
                        {
                            if (fullComNode.KindCode == serializedArgs.KindCode)
                            {
                                resultList[fullComNode.Guid] = messageNodes[fullComNode.Guid];
                            }
                        }
                    }
                    break;
                case LazyLoadingArgs.LazyLoadingArgsType.ByRelation:
                    // This case and the ByKey, ByUniqueInKind and ByUniqueInParent cases below all
                    // select nodes whose KindCode equals the kind code of
                    // serializedArgs.KindRelation.
                    foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in this.serializedModifiedNodes.Values)
                    {
                        foreach (FullComNode fullComNode in messageNodes.Values)
                        {
                            if (fullComNode.KindCode == serializedArgs.KindRelation.KindCode)
                            {
                                resultList[fullComNode.Guid] = messageNodes[fullComNode.Guid];
                            }
                        }
                    }
                    break;
                case LazyLoadingArgs.LazyLoadingArgsType.ByKey:
                    foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in this.serializedModifiedNodes.Values)
                    {
                        foreach (FullComNode fullComNode in messageNodes.Values)
                        {
                            if (fullComNode.KindCode == serializedArgs.KindRelation.KindCode)
                            {
                                resultList[fullComNode.Guid] = messageNodes[fullComNode.Guid];
                            }
                        }
                    }
                    break;
                case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInKind:
                    foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in this.serializedModifiedNodes.Values)
                    {
                        foreach (FullComNode fullComNode in messageNodes.Values)
                        {
                            if (fullComNode.KindCode == serializedArgs.KindRelation.KindCode)
                            {
                                resultList[fullComNode.Guid] = messageNodes[fullComNode.Guid];
                            }
                        }
                    }
                    break;
                case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInParent:
                    foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in this.serializedModifiedNodes.Values)
                    {
                        foreach (FullComNode fullComNode in messageNodes.Values)
                        {
                            if (fullComNode.KindCode == serializedArgs.KindRelation.KindCode)
                            {
                                resultList[fullComNode.Guid] = messageNodes[fullComNode.Guid];
                            }
                        }
                    }
                    break;
            }

            return resultList;
        }

        /// <summary>
        /// Splits the requested nodes into those found in the held buckets, which are returned, and
        /// the rest, which are handed back through remainingNodes.
        /// </summary>
        public List<FullComNode> GetSerializedNodes(List<Node> nodesToLoad, Dictionary<Guid, FullComNode> nodesInQueueAlreadyKnown, out List<Node> remainingNodes)
        {
            List<FullComNode> resultList = new List<FullComNode>();
            remainingNodes = new List<Node>();

            //Loop all nodes that we need to find
            foreach (Node nodeToLoad in nodesToLoad)
            {
                bool foundIt = false;
                //loop messages to get their nodes
                foreach (ThreadSafeDictionary<Guid, FullComNode> messageNodes in new List<ThreadSafeDictionary<Guid, FullComNode>>(serializedModifiedNodes.Values))
                {
                    // A node whose Guid is in nodesInQueueAlreadyKnown never matches, so it is not
                    // returned and lands in remainingNodes. A node held in several buckets is
                    // added once per bucket.
                    if (!nodesInQueueAlreadyKnown.ContainsKey(nodeToLoad.Guid) && messageNodes.ContainsKey(nodeToLoad.Guid))
                    {
                        resultList.Add(messageNodes[nodeToLoad.Guid]);
                        foundIt = true;
                    }
                }

                if (!foundIt)
                {
                    remainingNodes.Add(nodeToLoad);
                }
            }

            return resultList;
        }
    }
}
