/*
 * Runs the server end of a .NET Remoting TCP endpoint and routes every client call, through the
 * published RemotingDsetaChannel, into the internal channel methods below. A client first proves
 * its password in a two-step challenge exchange that registers an access session. It then connects
 * a role, pulls the node set in chunks and exchanges messages through per-role queues held by
 * SessionsManager. Incoming messages are queued by channelSend and later turned into committed
 * actions by Receive; outgoing actions are queued by Send and drained when the client polls
 * channelReceive. Start must run after construction, and Stop saves state, closes all sessions and
 * then tears down the channel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Remoting.Channels.Tcp;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using System.Runtime.Remoting;
using Norrizo.Ralvivia.CommunicationData;
using System.IO;
using Norrizo.Ralvivia.Communication.Properties;
using System.Diagnostics;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Downloader;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using Field = Norrizo.Ralvivia.Data.Field;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;

namespace Norrizo.Ralvivia.Communication
{
    public class CommunicationServer
    {
        /// <summary>
        /// The object remote clients actually call; created in startRemoting and disconnected first
        /// in StopRemoting.
        /// </summary>
        private RemotingDsetaChannel remotingDsetaChannel;
        /// <summary>
        /// Registered process-wide with ChannelServices in startRemoting; StopRemoting stops
        /// listening on it and unregisters it.
        /// </summary>
        private TcpChannel tcpChannel;
        /// <summary>
        /// Set only by Start, so every channel method and the role-removal handler depend on Start
        /// having run.
        /// </summary>
        private UserManager userManager;
        /// <summary>
        /// Callback that builds one login chunk of the node set for a role; invoked once per
        /// channelRetrieveNodeSet call.
        /// </summary>
        private RetrieveNodeSet retrieveNodeSet;
        /// <summary>
        /// Callback that answers lazy-loading requests, given the nodes already serialized for the
        /// role session.
        /// </summary>
        private GetLazyNodes getLazyNodes;
        private SessionsManager sessionsManager;
        /// <summary>
        /// Created only when the constructor receives a rule set; the challenge methods and the
        /// access-session removal handler all go through it.
        /// </summary>
        private ServerSecurityProvider serverSecurityProvider;
        private int port;
        private string remoteObjName;
        /// <summary>
        /// Stored by Start after the channel is opened and copied into every RoleConnection built
        /// by channelConnectRole.
        /// </summary>
        private LazyLoadingMode clientLazyLoadingMode;

        /// <summary>
        /// Exposed through the ServiceInfos property; channelGetServiceInfos answers from the user
        /// manager, not from this field.
        /// </summary>
        private ServiceInfos serviceInfos = new ServiceInfos();

        /// <summary>
        /// Folder name under the executable's directory; only files below it pass isDownloadable.
        /// </summary>
        private static string downloadableDirectoryName = "Downloadable";

        public ServiceInfos ServiceInfos
        {
            get { return serviceInfos; }
            set { serviceInfos = value; }
        }

        public SessionsManager SessionsManager
        {
            get { return sessionsManager; }
        }

        #region Start / Stop

        /// <summary>
        /// Does no networking; the endpoint opens only in Start. Both removal handlers are attached
        /// before any session can exist, so every later removal from SessionsManager reaches the
        /// security provider or the user manager.
        /// </summary>
        public CommunicationServer(TypedRuleSet.TypedRuleSet ruleSet, int port, string _remoteObjName)
        {
            if (ruleSet != null)
            {
                serverSecurityProvider = new ServerSecurityProvider(ruleSet);
            }
            this.port = port;
            this.remoteObjName = _remoteObjName;

            sessionsManager = new SessionsManager();
            sessionsManager.RoleSessionRemoved += new SessionsManager.RoleSessionRemovedDelegate(sessionsManager_RoleSessionRemoved);
            sessionsManager.AccessSessionRemoved += new SessionsManager.AccessSessionRemovedDelegate(sessionsManager_AccessSessionRemoved);

        }

        /// <summary>
        /// Drops the security provider's session with the same id when an access session leaves the
        /// manager. An ApplicationException is logged at admin level and anything else as a code
        /// error; nothing is rethrown, so the manager's removal always completes.
        /// </summary>
        private void sessionsManager_AccessSessionRemoved(AccessSession removedSession)
        {
            try
            {
                serverSecurityProvider.RemoveSecuritySession(removedSession.SessionId);
            }
            catch (ApplicationException ex)
            {
                Log.AdminInfo(ex);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Undoes the userManager.Connect made in channelRetrieveNodeSet, using the access of the
        /// role's parent access session. Errors are only logged, so removing a session never throws
        /// from here.
        /// </summary>
        private void sessionsManager_RoleSessionRemoved(RoleSession removedRoleSession)
        {
            try
            {
                userManager.Disconnect(removedRoleSession.ParentAccessSession.RsAccess, removedRoleSession.RsRole);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Stores the collaborators the channel methods need, then opens the remoting endpoint. If
        /// startRemoting throws after three failed attempts, clientLazyLoadingMode is left unset.
        /// </summary>
        public void Start(UserManager userManager, RetrieveNodeSet retrieveNodeSet, GetLazyNodes getLazyNodes, LazyLoadingMode clientLazyLoadingMode)
        {
            this.userManager = userManager;
            this.retrieveNodeSet = retrieveNodeSet;
            this.getLazyNodes = getLazyNodes;

            startRemoting();
            this.clientLazyLoadingMode = clientLazyLoadingMode;
        }



        #endregion

        #region Messaging

        /// <summary>
        /// Takes one queued client message and converts it into an ActionsList inside a writable
        /// transaction with SQL checks enabled. It returns null both when no message is waiting and
        /// when conversion fails. On failure the sender also gets an ack carrying the exception, so
        /// the rejected command is reported back to that client.
        /// </summary>
        public ActionsList Receive(NodeSet nodeSet)
        {
            ClientMessage clientMessage = null;
            Guid senderRoleSessionId;
            HeapNode roleNode;
            try
            {
                clientMessage = sessionsManager.DequeueRandomReceivedMessage();
                if (clientMessage == null)
                {
                    return null;
                }
                senderRoleSessionId = clientMessage.RoleConnection.SessionID;
                // The sender's role node is handed to ToActionsList as the acting role for the
                // conversion.
                roleNode = (HeapNode)sessionsManager.RoleSession(senderRoleSessionId).RsRole.Node.Node_;

                using (WritableUsableTransaction transaction = new WritableUsableTransaction(nodeSet, SQLCheckBehaviour.Enabled))
                {                    
                    ActionsList serverComInsertions = clientMessage.SerializableNodeActionList.ToActionsList(nodeSet, roleNode, transaction);
                    // Stamping the sender lets SendAckNodeAction route the acknowledgement back to
                    // the right role session later.
                    serverComInsertions.SessionID = senderRoleSessionId;
                    // Constraints are checked before Commit; if either throws, the using block
                    // disposes the transaction without committing and the catch below acks the
                    // error.
                    transaction.CheckConstraints();
                    transaction.Commit();
                    return serverComInsertions;
                }
            }
            catch (Exception ex)
            {
                if (ex is ApplicationErrorException) { Log.DsetaError("Error while receiving user data", ex); }
                else { Log.CodeError("Error while receiving user data", ex); }
                // These guards keep the error path from throwing again when the failure happened
                // before a usable message was obtained.
                if (clientMessage != null && clientMessage.SerializableNodeActionList != null && clientMessage.RoleConnection != null) 
                {
                    SendAckMessage(clientMessage.SerializableNodeActionList.CommandId, clientMessage.RoleConnection.SessionID, ex);
                }                
                return null;
            }

        }

        /// <summary>
        /// Serializes an actions list for one role session and queues it for the client's next
        /// poll. Both serialization passes share the same serializedItems dictionary and run inside
        /// one read transaction, because deleted nodes are read through the transaction while
        /// building their FullComNode.
        /// </summary>
        public void Send(ActionsList actionsList, RoleSession roleSession, IEnumerable<object> modifiedComNodes, AckAction ackAction)
        {
            SerializableActionsList serializableActionsList = null;
            IndexedCollection<object> actionsNodes = new IndexedCollection<object>();

            using (UsableTransaction transaction = new ReadableUsableTransaction(roleSession.RsRole.TypedRuleSet.WritableNodeSet.NodeSet))
            {
                //Convert to serialisable objects
                Dictionary<Guid, string> serializedItems = new Dictionary<Guid, string>();
                serializableActionsList = actionsList.ToSerializableActionsList(serializedItems, transaction);

                //Serialize visible deleted nodes (so the client can receive the right kind of the deleted node)
                foreach (CommunicationData.Action action in actionsList) 
                {
                    if (action is DeleteNodeAction && ((DeleteNodeAction)action).Source == ActionSource.Broadcast)
                    {
                        FullComNode curDeletedNode = FullComNode.FromNode(((DeleteNodeAction)action).ImpactedNodeGuid.GetNode(transaction), serializedItems, false, transaction);
                        actionsNodes.Add(curDeletedNode);                        
                    }
                }

            }

            // The serialized nodes are recorded against the id of the last message already queued,
            // before the new one is added; channelGetLazyNodes later reads them back as preloaded
            // nodes through GetSerializedNodes.
            roleSession.AddSerializedNodes(modifiedComNodes, roleSession.LastMessageInSendQueueId);
            roleSession.AddSerializedNodes(actionsNodes, roleSession.LastMessageInSendQueueId);

            //Create message to send
            ServerMessage messageToSend = null;
            // With an ack the actions and the acknowledgement travel together in one AckMessage;
            // without one a plain ActionsMessage is built.
            if (ackAction != null)
            {
                SerializableAckAction serializableAckAction = new SerializableAckAction(ackAction);
                messageToSend = new AckMessage(serializableActionsList, serializableAckAction);
            }
            else
            {
                messageToSend = new ActionsMessage(serializableActionsList);
            }

            //Enqueue message
            try
            {
                // The session is looked up again by id, so a session removed in the meantime
                // raises InvalidRoleSessionException and the message is logged instead of queued.
                sessionsManager.RoleSession(roleSession.SessionID).EnqueueMessageToSend(messageToSend);
            }
            catch (MessageToSendTooBigException)
            {                
                // A full send queue disconnects the role; this detail key reaches the client in
                // the ServerDisconnected control message built by channelReceive.
                sessionsManager.RemoveRoleSession(roleSession.SessionID, RoleSessionState.ServerDisconnected, "ServerDisconnectedDetailsTooManyMessagesInQueue");
            }
            catch (InvalidRoleSessionException ex)
            {
                string publicError = "[Communication][RoleSession '" + roleSession.FullName + "'] Send failed";
                Log.DsetaError(publicError, "RoleSession details = " + roleSession.ToString() + "\n" + "Exception = '" + ex.Message + "'");
            }

        }

        /// <summary>
        /// Disconnect all connected/connecting role sessions and their associated access session
        /// </summary>
        public void CloseAllSessions()
        {
            using (Log.AdminInfoIndentor("[Communication] CloseAllSessions()"))
            {
                foreach (RoleSession roleSession in sessionsManager.GetRoleSessions())
                {
                    // Each removal raises RoleSessionRemoved, so the user manager is told about
                    // every disconnected role.
                    sessionsManager.RemoveRoleSession(roleSession.SessionID, RoleSessionState.ServerDisconnected, "ServerDisconnectedCloseAllSessions");
                }
            }
        }

        public void ShowAllSessions()
        {
            sessionsManager.ShowAllSessions();
        }

        public void GetConnectedSessions()
        {
            sessionsManager.GetConnectedSessions();
        }

        #region Send/receive confirmations

        /// <summary>
        /// Meant for lists returned by Receive, whose SessionID was stamped there with the sender's
        /// role session.
        /// </summary>
        public void SendAckNodeAction(ActionsList executedActions, Exception serverException)
        {
            SendAckMessage(executedActions.CommandID, executedActions.SessionID, serverException);
        }

        /// <summary>
        /// Queues an ack with no actions for one command; with serverException null the ack carries
        /// no error. A full queue disconnects the role and an unknown session is only logged, as in
        /// Send.
        /// </summary>
        public void SendAckMessage(int commandId, Guid senderRoleSessionId, Exception serverException)
        {
            try
            {
                RoleSession senderRoleSession = sessionsManager.RoleSession(senderRoleSessionId);
                AckAction ackAction = new AckAction(commandId);
                ackAction.ServerException = serverException;
                SerializableAckAction serializedAckAction = new SerializableAckAction(ackAction);
              
                AckMessage ackMessage = new AckMessage(null, serializedAckAction);
                senderRoleSession.EnqueueMessageToSend(ackMessage);
            }
            catch (MessageToSendTooBigException)
            {
                sessionsManager.RemoveRoleSession(senderRoleSessionId,
                    RoleSessionState.ServerDisconnected, "ServerDisconnectedDetailsTooManyMessagesInQueue");
            }
            catch (InvalidRoleSessionException ex)
            {
                Log.DsetaError("[Communication][RoleSession '" + senderRoleSessionId + "'] Send Ack failed",
                    "Exception = '" + ex + "'");
            }
        }
        

        #endregion
        #endregion

        #region Public methods

        public IndexedCollection<HeapNode> GetConnectedRoles()
        {
            return sessionsManager.GetConnectedRoles();
        }

        public IndexedCollection<HeapNode> GetConnectingRoles()
        {
            return sessionsManager.GetConnectingRoles();
        }

        public Dictionary<HeapNode,IndexedCollection<RoleSession>> GetConnectedAndConnectingRoleSessions()
        {
            return sessionsManager.GetConnectedAndConnectingRoleSessions();         
        }
        
        public RoleSession GetRoleSession(Guid sessionId)
        {
            return sessionsManager.RoleSession(sessionId);
        }

        #endregion

        #region Client functions

        /// <summary>
        /// Only queues the message on its role session; conversion and execution happen later when
        /// Receive drains the queue. Errors are returned rather than thrown, so the remote caller
        /// sees null on success.
        /// </summary>
        internal SerializableException channelSend(ClientMessage message)
        {
            try
            {                
                RoleSession roleSession = sessionsManager.RoleSession(message.RoleConnection.SessionID);
                roleSession.EnqueueReceivedMessage(message);
                return null;
            }
            catch (InvalidRoleSessionException ex)
            {
                Log.DsetaError("channelSend() on invalid role session", ex);
                return SerializableException.New(ex);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return SerializableException.New(ex);
            }
        }

        /// <summary>
        /// Refuses a non-anonymous access whose password is flagged invalid, so such a client gets
        /// no role list. An unknown access session yields null; any other failure is logged and
        /// rethrown to the remote caller.
        /// </summary>
        internal List<RoleInfo> channelGetBoundRoles(AccessConnection accessConnection)
        {
            try
            {
                AccessSession accessSession = sessionsManager.AccessSession(accessConnection.SessionID);
                if (accessSession.RsAccess.InvalidPassword && !accessSession.RsAccess.Anonymous)
                {
                    Log.DsetaError("The access session '" + accessSession.SessionId + "' (login=" + accessSession.Login + ") tried to get bounded roles with an invalid password.");
                    throw new ApplicationErrorException("PasswordValidationBody");
                }
                return userManager.GetBoundRoles(accessSession.RsAccess);
            }
            catch (InvalidAccessSessionException ex)
            {
                Log.CodeDebug(ex);
                return null;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw;
            }
        }

        /// <summary>
        /// Polled by the client; the two message ids are passed to DequeueMessagesToSend, which
        /// decides which queued messages to return. When the session is no longer valid, the answer
        /// is a single ControlMessage explaining why, for example Overwritten becomes
        /// SessionOverwritten with the session's state details.
        /// </summary>
        internal List<ServerMessage> channelReceive(RoleConnection roleConnection, int lastReceivedMessageId, int lastHandledMessageId)
        {
            try
            { 
                RoleSession roleSession = sessionsManager.RoleSession(roleConnection.SessionID);
                return roleSession.DequeueMessagesToSend(lastReceivedMessageId, lastHandledMessageId);                
            }
            catch (InvalidRoleSessionException ex)
            {
                Log.DsetaError("[Communication][RoleSession '" + roleConnection.Access + "." + roleConnection.RoleName + "'] Messages to send fetch failed", "Exception = " + ex.Message);

                ControlMessage controlMessage = new ControlMessage();

                // States not listed here, such as Connecting or Connected, leave Control at its
                // default value.
                switch (ex.SessionState)
                {
                    case RoleSessionState.TimedOut:
                        controlMessage.Control = MessagingControl.SessionTimedOut;
                        break;
                    case RoleSessionState.Overwritten:
                        controlMessage.Control = MessagingControl.SessionOverwritten;
                        controlMessage.Details = ex.InvalidSession.StateDetails;
                        break;
                    case RoleSessionState.Unknown:
                        controlMessage.Control = MessagingControl.SessionUnknown;
                        break;
                    case RoleSessionState.Disconnected:
                        controlMessage.Control = MessagingControl.SessionClosedByUser;
                        break;
                    case RoleSessionState.ServerDisconnected:
                        controlMessage.Control = MessagingControl.SessionClosedByServer;
                        controlMessage.Details = ex.InvalidSession.StateDetails;
                        break;
                }
                List<ServerMessage> result = new List<ServerMessage>();
                result.Add(controlMessage);
                return result;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                // Any other failure returns null instead of a message list.
                return null;
            }

        }

        /// <summary>
        /// Client-initiated disconnect with state Disconnected and empty details; channelReceive
        /// maps that state to SessionClosedByUser.
        /// </summary>
        internal void channelDisconnectRole(RoleConnection roleConnection)
        {
            try
            {
                sessionsManager.RemoveRoleSession(roleConnection.SessionID, RoleSessionState.Disconnected, "");
            }
            catch (InvalidRoleSessionException invalidSessionEx)
            {
                Log.DsetaError(invalidSessionEx);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Does nothing and always returns an empty string.
        /// </summary>
        [Obsolete]
        internal string channelDisconnectAccess(AccessConnection accessConnection)
        {
            return "";
        }

        /// <summary>
        /// Second step after authentication: the access session must be live and, unless anonymous,
        /// have a valid password. The new role session starts Connecting and becomes Connected only
        /// when the last node-set chunk is sent. Errors come back in CommException on an otherwise
        /// empty RoleConnection.
        /// </summary>
        internal RoleConnection channelConnectRole(RoleInfo roleInfo, AccessConnection accessConnection)
        {
            try
            {
                AccessSession accessSession = sessionsManager.AccessSession(accessConnection.SessionID);
                if (accessSession.RsAccess.InvalidPassword && !accessSession.RsAccess.Anonymous)
                {
                    throw new InvalidAccessSessionException(accessSession.SessionId, "PasswordValidationBody");
                }

                RoleSession roleSession = sessionsManager.AddRoleSession(accessSession, roleInfo, RuleSetTools.GetRsRole(roleInfo, userManager.RuleSet));
                return new RoleConnection(roleSession.SessionID, accessConnection.SessionID, roleSession.RsRole.Node.Guid, roleInfo.Name, accessSession.RsAccess.Login, RoleSessionState.Connecting, clientLazyLoadingMode);
            }
            catch (ApplicationErrorException appEx)
            {
                RoleConnection roleConnection = new RoleConnection();
                roleConnection.CommException = new SerializableApplicationErrorException(appEx);
                Log.DsetaError(appEx);
                return roleConnection;
            }
            catch (Exception ex)
            {
                RoleConnection roleConnection = new RoleConnection();
                roleConnection.CommException = new SerializableServerException(ex);
                Log.CodeError(ex);
                return roleConnection;
            }
        }

        /// <summary>
        /// Called repeatedly by the client, one chunk per call, through the retrieveNodeSet
        /// callback. Only the final chunk marks the role Connected and tells the user manager.
        /// Errors are stored in CommException; if the callback itself threw, that is the empty
        /// chunk created on entry.
        /// </summary>
        internal LoginResponseChunk channelRetrieveNodeSet(LoginRequest loginRequest)
        {
            LoginResponseChunk loginResponseChunk = new LoginResponseChunk();
            try
            {
                PerfWatcher watcher = new PerfWatcher();
                RoleSession roleSession = sessionsManager.RoleSession(loginRequest.RoleConn.SessionID);

                loginResponseChunk = retrieveNodeSet(loginRequest, roleSession.RsRole);
                watcher.TraceAndLog("CommunicationServer.channelRetrieveNodeSet().retrieveNodeSet()");

                AccessSession accessSession = sessionsManager.AccessSession(loginRequest.RoleConn.AccessSessionID);
                if (loginResponseChunk.IsLastChunk)
                {                    
                    roleSession.SessionState = RoleSessionState.Connected;
                    userManager.Connect(accessSession.RsAccess, roleSession.RsRole);
                    Log.AdminInfo("[Communication][RoleSession '" + roleSession.FullName + "'] Connected (Nodeset sent)", "Access session " + accessSession.ToString() + " connected as " + roleSession.ToString());
                }
                else
                {
                    // Integer progress: with LastByte 250000 and TotalLength 1000000, 250000 * 100
                    // / 1000000 logs 25.
                    Log.CodeDebug("[Communication][RoleSession '" + roleSession.FullName + "'] NodeSet chunk sent (" + loginResponseChunk.LastByte * 100 / loginResponseChunk.TotalLength + ")");
                }

            }
            catch (ApplicationErrorException ex)    //public errors
            {
                Log.DsetaError(ex);
                loginResponseChunk.CommException = SerializableException.New(ex);
            }
            catch (Exception ex) //internal errors
            {
                Log.CodeError(ex);
                loginResponseChunk.CommException = SerializableException.New(ex);
            }
            return loginResponseChunk;
        }

        /// <summary>
        /// Plain pass-through to the user manager; failures are logged and rethrown to the remote
        /// caller, like the two methods below.
        /// </summary>
        internal string channelRetrieveRsaKey()
        {
            try
            {
                return userManager.RetrieveRsaKey();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw;
            }
        }

        internal string channelGetRuleSetVersion()
        {
            try
            {
                return userManager.GetRuleSetVersion();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw;
            }
        }

        internal ServiceInfos channelGetServiceInfos()
        {
            try
            {
                return userManager.GetServiceInfos();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw;
            }
        }

        /// <summary>
        /// Thread.Name can be set only once in .NET Framework, so the null check names each
        /// remoting worker thread the first time it serves a ping and skips it after. CheckLockers
        /// then runs on the shared node set; success returns true and any error is logged and
        /// rethrown.
        /// </summary>
        internal bool channelPing()
        {
            try
            {
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "CommunicationServer.channelPing() #" + Thread.CurrentThread.ManagedThreadId;
                }
                userManager.RuleSet.WritableNodeSet.NodeSet.CheckLockers();
                Log.DsetaDebug("CommunicationServer.Ping()");
                return true;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw;
            }
        }

        /// <summary>
        /// Serves lazy-loading requests inside a read transaction, passing the nodes Send already
        /// recorded for this role session as preloaded ones. Application errors pass through
        /// unchanged; any other exception is logged and replaced by a generic
        /// ApplicationErrorException, so only that message reaches the client.
        /// </summary>
        internal SerializableReturnedLazyLoadingArgs channelGetLazyNodes(SerializableLazyLoadingArgs serializedArgs)
        {
            try
            {
                RoleSession roleSession = sessionsManager.RoleSession(serializedArgs.RoleSessionId);
                using (UsableTransaction transaction = new ReadableUsableTransaction(userManager.RuleSet.WritableNodeSet.NodeSet))
                {
                    using (Log.CodeDebugIndentor("[Communication][RoleSession '" + roleSession.FullName + "'] Loading nodes, " + serializedArgs.ToStringShort(), serializedArgs.ToString()))
                    {
                        Dictionary<Guid, FullComNode> preloadedSerializedNodes = roleSession.GetSerializedNodes(serializedArgs);
                        SerializableReturnedLazyLoadingArgs result = getLazyNodes(serializedArgs, preloadedSerializedNodes, transaction);
                        Log.CodeDebug(result.ToStringShort(), result.ToString());
                        return result;
                    }
                }
            }
            catch (ApplicationErrorException ex)
            {
                Log.DsetaError(ex);
                throw;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                throw new ApplicationErrorException("Server internal error.");
            }
        }

        /// <summary>
        /// Lists the role kinds marked public in the rule set, each found by code in the node set
        /// and converted to ComKind.
        /// </summary>
        internal List<ComKind> channelGetPublicRoles()
        {
            List<ComKind> result = new List<ComKind>();

            using (UsableTransaction transaction = new ReadableUsableTransaction(userManager.RuleSet.WritableNodeSet.NodeSet))
            {

                foreach (TypedRuleSet.Kind publicKind in userManager.RuleSet.Root.PublicRoleKinds.Kinds)
                {
                    Data.Kind kind = userManager.RuleSet.WritableNodeSet.NodeSet.FindKind(publicKind.Code, transaction);
                    ComKind comKind = ComKind.FromKind(kind, transaction);
                    result.Add(comKind);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Creates an access and a role in one step, for role codes listed in PublicRoleKinds only;
        /// any other code is refused before a transaction opens. Four insertions run as one batch:
        /// the role tree node under the root keyed by key, a role heap node below it, the access
        /// tree node keyed by login, and a link between the access and the role heap node. Nothing
        /// is committed if execution or the constraint check throws.
        /// </summary>
        internal void channelCreateAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values)
        {
            bool isPublicRole = false;
            foreach (TypedRuleSet.Kind publicKind in userManager.RuleSet.Root.PublicRoleKinds.Kinds)
            {
                if (publicKind.Code == roleCode)
                {
                    isPublicRole = true;
                    break;
                }
            }
            if (!isPublicRole)
            {
                throw new ApplicationErrorException("Unknown role kind.");
            }
            using (WritableUsableTransaction transaction = new WritableUsableTransaction(userManager.RuleSet.WritableNodeSet.NodeSet))
            {
                TreeKind roleKind = (TreeKind)userManager.RuleSet.WritableNodeSet.NodeSet.FindKind(roleCode, transaction);

                TreeKind accessKind = (TreeKind)userManager.RuleSet.WritableNodeSet.NodeSet.FindKind(userManager.RuleSet.Global.Kind.Access.Code, transaction);
                Field accessPasswordField = accessKind.Fields[userManager.RuleSet.Global.Property.Access_Password.Code, transaction];
                Field accessInvalidPasswordField = accessKind.Fields[userManager.RuleSet.Global.Property.Access_InvalidPassword.Code, transaction];

                HeapKind roleNodeKind = (HeapKind)userManager.RuleSet.WritableNodeSet.NodeSet.FindKind(userManager.RuleSet.Global.Kind.Role.Code, transaction);

                LinkKind linkKind = (LinkKind)userManager.RuleSet.WritableNodeSet.NodeSet.FindKind(userManager.RuleSet.Global.Kind.LinkBetweenAccessAndRole.Code, transaction);

                List<FieldValue> roleFieldValues = new List<FieldValue>();
                // Each incoming value is converted against the role's kind, so values must name
                // fields of that kind.
                foreach (ComFieldValue fieldValue in values)
                {
                    roleFieldValues.Add(fieldValue.ToFieldValue(roleKind, transaction));
                }

                ActionsList creationActions = new ActionsList(null);

                // Guids are allocated up front because later actions point at earlier nodes: the
                // heap node uses trNodeGuid as parent and the link joins accessGuid and
                // nodeNodeGuid.
                NodeGuid trNodeGuid = NodeGuid.GetNew(roleKind, transaction);
                NodeGuid nodeNodeGuid = NodeGuid.GetNew(roleNodeKind, transaction);
                NodeGuid accessGuid = NodeGuid.GetNew(accessKind, transaction);

                creationActions.Add(new InsertTreeNodeAction(roleKind,
                    trNodeGuid,
                    NodeGuid.Get(userManager.RuleSet.WritableNodeSet.NodeSet.Root, transaction),
                    key,
                    roleFieldValues,
                    new List<StateNodeGuid>())
                    , transaction);

                creationActions.Add(new InsertHeapNodeAction(roleNodeKind,
                    nodeNodeGuid,
                    trNodeGuid,
                    new List<FieldValue>(),
                    new List<StateNodeGuid>())
                    , transaction);

                // Only the hash is stored; InvalidPassword false means setPasswordStatus reports
                // the new access as valid at its first login.
                string passwordHash = SecurityProvider.CreateStoredHashedPassword(password);
                List<FieldValue> accessFieldValues = new List<FieldValue>();
                accessFieldValues.Add(new FieldValue(accessPasswordField, passwordHash));
                accessFieldValues.Add(new FieldValue(accessInvalidPasswordField, false));

                creationActions.Add(new InsertTreeNodeAction(accessKind,
                    accessGuid,
                    NodeGuid.Get(userManager.RuleSet.WritableNodeSet.NodeSet.Root, transaction),
                    login,
                    accessFieldValues,
                    new List<StateNodeGuid>())
                    , transaction);

                // Key kind 0 is bound to the access and key kind 1 to the role heap node, so the
                // link kind's key order must match this.
                creationActions.Add(new InsertLinkNodeAction(linkKind,
                    NodeGuid.GetNew(linkKind, transaction),
                    new KeyNodeGuid[] {
                        new KeyNodeGuid(linkKind.KeyKinds[0, transaction], accessGuid),
                        new KeyNodeGuid(linkKind.KeyKinds[1, transaction], nodeNodeGuid)},
                    new List<FieldValue>(),
                    new List<StateNodeGuid>()
                    , transaction)
                    , transaction);

                // Execution, constraint check and commit all use the same transaction, so the four
                // nodes appear together or not at all.
                userManager.RuleSet.WritableNodeSet.Writer.Execute(creationActions, transaction);

                transaction.CheckConstraints();
                transaction.Commit();
            }
        }


        #endregion

        #region Security

        /// <summary>
        /// First login step. The stored password, or the anonymous one, supplies the salt; a
        /// provisional AccessSession is built, the remote IP is checked when given, and the
        /// security provider creates the challenge. Any failure, including an unknown login, is
        /// returned in CommException rather than thrown.
        /// </summary>
        internal ChallengeResponse channelChallengeRequest(ChallengeRequest challengeRequest, bool newSession)
        {
            try
            {
                byte[] storedPassword;     //known by the server but unknown to the client
                if (challengeRequest.Anonymous)
                {
                    storedPassword = userManager.GetAnonymousPassword();
                }
                else
                {
                    storedPassword = userManager.CheckUserAndGetStoredPassword(challengeRequest.Login);
                }

                // We retrieve salt from stored password
                byte[] salt = SecurityProvider.RetrieveSalt(storedPassword);

               
                AccessSession accessSession;
                if (challengeRequest.Anonymous)
                {
                    accessSession = new AccessSession(challengeRequest, userManager.RuleSet);
                }
                else
                {
                    // The login is upper-cased with invariant culture before lookup, so "alice"
                    // and "Alice" both resolve through "ALICE".
                    accessSession = new AccessSession(challengeRequest, userManager.RuleSet.FindAccessByUpperCaseLogin(challengeRequest.Login.ToUpperInvariant()));
                }

                // The IP check runs only when the request carries an address.
                if (challengeRequest.RemoteIpAdress != null) 
                {                    
                    if (!userManager.CheckIP(accessSession.RsAccess, challengeRequest.RemoteIpAdress))
                    {
                        Log.Warning(string.Format(Resources.ServerUnauthorizedIpTitle, accessSession.RsAccess.ToString()),
                                    string.Format(Resources.ServerUnauthorizedIp, challengeRequest.RemoteIpAdress, accessSession.RsAccess.ToString()));
                        ApplicationErrorException ex = new ApplicationErrorException(Resources.ServerUnauthorizedIp, challengeRequest.RemoteIpAdress, accessSession.RsAccess.ToString());
                        // The suggestion is added only when service information is configured in
                        // the rule set.
                        if (userManager.RuleSet.Root.ServiceInformation != null)
                        {
                            ex.AddSuggestion("ServerUnauthorizedIpSuggestion", RuleSetTools.GetServiceProviderInformations(userManager.RuleSet));
                        }
                        throw ex;
                    }
                }
                                
                ChallengeResponse ChallengeResponse = serverSecurityProvider.CreateChallengeResponse(challengeRequest, newSession, salt, accessSession);
                // For a non-new session the user is checked again after the challenge is built; a
                // failure is attached to the response rather than replacing it.
                if (ChallengeResponse.CommException == null && !newSession)
                {
                    try
                    {
                        userManager.CheckUserAndGetStoredPassword(challengeRequest.Login);
                    }
                    catch (Exception ex)
                    {
                        ChallengeResponse.CommException = SerializableException.New(ex);
                    }
                }

                return ChallengeResponse;
            }
            catch (Exception ex)
            {
                ChallengeResponse challengeResponse = new ChallengeResponse();
                challengeResponse.CommException = SerializableException.New(ex);
                return challengeResponse;
            }
        }

        /// <summary>
        /// Second login step: the access session is taken from the security provider's pending
        /// sessions, the client proof is checked against the stored password, and only then is the
        /// session registered in SessionsManager and an AccessConnection returned. The password
        /// status is set whenever the session was found, even when verification failed.
        /// </summary>
        internal ServerProof channelChallengeResponse(ClientProof clientProof)
        {
            byte[] storedPassword = null; //known by the server but unknown to the client
            AccessSession accessSession = null;
            ServerProof serverProof = new ServerProof();
            try
            {
                accessSession = serverSecurityProvider.AccessSession(clientProof.SessionId);

                // We retrieve client stored password        
                if (accessSession.RsAccess.Anonymous)
                {
                    storedPassword = userManager.GetAnonymousPassword();
                }
                else
                {
                    storedPassword = userManager.CheckUserAndGetStoredPassword(accessSession.RsAccess.Login);
                }
                serverProof = serverSecurityProvider.CheckClientProofAndCreateServerProof(clientProof, storedPassword);
            }
            catch (Exception ex)
            {
                serverProof.ComException = SerializableException.New(ex);
            }

            if (serverProof.ComException == null)
            {
                try
                {
                    sessionsManager.AddAccessSession(accessSession);
                    AccessConnection accessConnection = new AccessConnection(accessSession.SessionId, accessSession.RsAccess.Login);
                    serverProof.AccessConnection = accessConnection;
                }
                catch (Exception ex)
                {
                    serverProof.ComException = SerializableException.New(ex);
                }
            }

            if (accessSession != null)
            {
                setPasswordStatus(accessSession.RsAccess, serverProof);
            }

            return serverProof;
        }

        /// <summary>
        /// Applies only to non-anonymous accesses flagged InvalidPassword: with no LastSessionOut
        /// the result is newPassword, with one it is reset. Every other case, including any
        /// anonymous access, is valid.
        /// </summary>
        private void setPasswordStatus(Norrizo.Ralvivia.TypedRuleSet.Access rsAccess, ServerProof serverProof)
        {
            if (!rsAccess.LastSessionOut.HasValue && rsAccess.InvalidPassword && !rsAccess.Anonymous)
            {
                serverProof.PasswordStatus = AccessPasswordStatus.newPassword;
            }
            else if (rsAccess.LastSessionOut.HasValue && rsAccess.InvalidPassword && !rsAccess.Anonymous)
            {
                serverProof.PasswordStatus = AccessPasswordStatus.reset;
            }
            else
            {
                serverProof.PasswordStatus = AccessPasswordStatus.valid;
            }
        }

        /// <summary>
        /// Same proof check as channelChallengeResponse, but against an access session already
        /// registered in SessionsManager; on success the new password derived from ChangePwd is
        /// stored. Failures before the proof check propagate to the remote caller, while storage
        /// failures go into ComException.
        /// </summary>
        internal ServerProof channelChangePasswordChallengeResponse(ClientProof clientProof)
        {
            AccessSession accessSession = sessionsManager.AccessSession(clientProof.SessionId);

            // We retrieve client stored password        
            byte[] storedPassword = userManager.CheckUserAndGetStoredPassword(accessSession.RsAccess.Login);
            ServerProof serverProof = serverSecurityProvider.CheckClientProofAndCreateServerProof(clientProof, storedPassword);

            if (serverProof.ComException == null)
            {
                try
                {
                    //Refresh stored password with salt
                    byte[] currentStoredPassword = userManager.CheckUserAndGetStoredPassword(accessSession.RsAccess.Login);
                    byte[] newStoredPassword = serverSecurityProvider.GetPassword(clientProof.ChangePwd);
                    userManager.SetPassword(accessSession.RsAccess, newStoredPassword);
                }
                catch (Exception ex)
                {
                    serverProof.ComException = SerializableException.New(ex);
                }
            }
            return serverProof;
        }


        #endregion

        #region Downloadable folder

        /// <summary>
        /// Get full path of the folder holding the running executable
        /// </summary>
        private string getFullPathToWindowService()
        {            
            // MainModule.FileName is the executable's full path, so the folder does not depend on
            // the current directory.
            return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        }
        
        /// <summary>
        /// Get full path "rootfolder/Downloadable"
        /// </summary>
        private string getFullPathToDownloadableFolder()
        {
            string rootfolder = getFullPathToWindowService();
            return Path.Combine(rootfolder, downloadableDirectoryName);
        }
        /// <summary>
        /// Create downloadable folder
        /// </summary>
        private void createDownloadableFolderIfNotExists()
        {
            string downloadableFolderFullPath = getFullPathToDownloadableFolder();
            if (!Directory.Exists(downloadableFolderFullPath)){
                Directory.CreateDirectory(downloadableFolderFullPath);
                Log.AdminInfo("The downloadable folder was created at " + downloadableFolderFullPath);
            }
        }

        /// <summary>
        /// File must be located in downloadable folder
        /// </summary>
        /// <param name="pathToFile"></param>
        private bool isDownloadable(string pathToFile)
        {
            // Both paths are made absolute so segments such as .. collapse before comparing, and
            // the trailing separator stops sibling folders from matching. With the folder
            // C:\svc\Downloadable\, C:\svc\Downloadable\a.txt passes, while
            // C:\svc\Downloadable2\a.txt and C:\svc\Downloadable\..\x fail. A relative pathToFile
            // resolves against the current directory, and the comparison ignores case.
            string downloadableFolderFullPath = Path.GetFullPath(getFullPathToDownloadableFolder());
            if (!downloadableFolderFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                downloadableFolderFullPath += Path.DirectorySeparatorChar;
            }
            string filePathFullPath = new FileInfo(pathToFile).FullName;
            return filePathFullPath.StartsWith(downloadableFolderFullPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only files located in downloadable folder can be downloaded
        /// </summary>
        internal FileResponseChunk channelRetrieveFile(AccessConnection accessConnection, string pathToFile, int fromByte, int sizeByte)
        {     
            // Requires a live access session; an unknown one lands in the catch, which logs and
            // returns null. A refused path returns a chunk with -1 positions and an error message.
            // A successful download is logged once, on its last chunk.
            try
            {                
                AccessSession accessSession = sessionsManager.AccessSession(accessConnection.SessionID);
                
                FileResponseChunk fileResponse;
                if (isDownloadable(pathToFile))
                {
                    // fromByte and sizeByte choose the window, and the client calls again until
                    // IsLastChunk is set.
                    fileResponse = FileResponseChunk.CreateChunk(pathToFile, fromByte, sizeByte);
                }
                else
                {
                    fileResponse = new FileResponseChunk(-1, -1, null, null);
                    fileResponse.CommException = new SerializableException();
                    fileResponse.CommException.Message = "Download this file is not authorize";
                }

                if (fileResponse != null)
                {
                    if (fileResponse.IsLastChunk)
                    {
                        Log.AdminInfo("[Communication][AccessSession '" + accessSession.Login + "'] Retrieved " + pathToFile, "Access session: " + accessSession.ToString());
                    }
                    else
                    {
                        if (fileResponse.CommException != null)
                        {
                            Log.DsetaError("[Communication][AccessSession '" + accessSession.Login + "'] Failed retrieve file " + pathToFile, SerializableException.Deserialize(fileResponse.CommException));
                        }
                    }
                }
                return fileResponse;                        
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
            return null;
        }


        #endregion

        #region Printing templates

        /// <summary>
        /// Get full path "rootfolder/Downloadable/PrintingTemplates"
        /// </summary>
        private string getFullPathToPrintingTemplatesFolder()
        {
            string downloadableFolder = getFullPathToDownloadableFolder();
            return Path.Combine(downloadableFolder, printingTemplatesFolderName);
        }

        /// <summary>
        /// Both names live under the Downloadable folder, so the zip can be fetched through
        /// channelRetrieveFile.
        /// </summary>
        private static readonly string printingTemplatesFolderName = "PrintingTemplates";
        private static readonly string printingTemplatesZipFileName = "PrintingTemplates.zip";

        /// <summary>
        /// Create printing templates folder
        /// </summary>
        private void createPrintingTemplatesFolderIfNotExists()
        {
            string templateFolderFullPath = getFullPathToPrintingTemplatesFolder();
            if (!Directory.Exists(templateFolderFullPath))
            {
                Directory.CreateDirectory(templateFolderFullPath);
                Log.AdminInfo("The printing templates folder was created at " + templateFolderFullPath);
            }
        }

        /// <summary>
        /// Get max modified time in folder and its files
        /// </summary>
        /// <param name="path"></param>
        private DateTime getLastModifiedTime(string path)
        {
            // For a folder, returns the latest of the folder's own write time and the write times
            // of the files directly in it; Directory.GetFiles lists files only, so subfolder
            // contents are not visited. For a path that is not a folder, File.GetLastWriteTime is
            // used, which returns a fixed early date instead of throwing when the file is missing.
            if (Directory.Exists(path))
            {
                DateTime lastModif = Directory.GetLastWriteTime(path);
                foreach (string child in Directory.GetFiles(path))
                {
                    DateTime childModif = getLastModifiedTime(child);
                    if (lastModif < childModif)
                    {
                        lastModif = childModif;
                    }
                }
                return lastModif;
            }
            else
            {
                return File.GetLastWriteTime(path);
            }
        }

        internal PrintingTemplatesRequest channelGetPrintingTemplatesRequest(AccessConnection accessConnection)
        {
            using (Log.CodeDebugIndentor("CommunicationServer.GetPrintingTemplatesRequest(" + accessConnection.AccessLogin + ")"))
            {
                try
                {
                    // Ensures both folders exist, then rebuilds the zip when it is missing or
                    // older than the newest template. For example, a zip written at 10:00 and a
                    // template saved at 10:05 triggers a rezip, while the reverse reuses the
                    // existing file. A zero-length zip is reported with false, anything else with
                    // true; errors are logged and yield null.
                    string templateFolderFullPath = getFullPathToPrintingTemplatesFolder();
                    createDownloadableFolderIfNotExists();
                    createPrintingTemplatesFolderIfNotExists();
                    string zipArchiveFullPath = Path.Combine(getFullPathToDownloadableFolder(), printingTemplatesZipFileName);
                    if (!File.Exists(zipArchiveFullPath))
                    {
                        ZipTools.ZipDirectory(templateFolderFullPath, zipArchiveFullPath);
                    }
                    else
                    {
                        DateTime zipFileModifiedTime = getLastModifiedTime(zipArchiveFullPath);
                        DateTime templateFolderModifiedTime = getLastModifiedTime(templateFolderFullPath);
                        if (zipFileModifiedTime < templateFolderModifiedTime) 
                        {
                            ZipTools.ZipDirectory(templateFolderFullPath, zipArchiveFullPath);
                        }
                    }
                    FileInfo zipFileInfo = new FileInfo(zipArchiveFullPath);
                    Log.CodeDebug("Zip file = '" + zipArchiveFullPath + "' (" + zipFileInfo.Length + " bytes)");
                    if (zipFileInfo.Length == 0)
                    {
                        return new PrintingTemplatesRequest(zipArchiveFullPath, false);
                    }
                    else
                    {
                        return new PrintingTemplatesRequest(zipArchiveFullPath, true);
                    }
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex);
                }
                return null;
            }
        }

        #endregion

        #region Remoting

        /// <summary>
        /// Tries at most three times, retrying only on SocketException after the configured
        /// interval; any other exception propagates at once. Success on the second attempt breaks
        /// with numTry 2, so the final check passes; three failures leave numTry at 4 and throw.
        /// </summary>
        private void startRemoting()
        {
            int numTry = 1;
            while (numTry <= 3)
            {
                try
                {
                    tcpChannel = new TcpChannel(port);
                    // Passing false for ensureSecurity registers the channel without remoting's
                    // own security layer; clients authenticate through the challenge methods
                    // instead.
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(tcpChannel, false);
                    remotingDsetaChannel = new RemotingDsetaChannel(this);
                    // Publishes the object under remoteObjName; the returned ObjRef is not used
                    // further.
                    ObjRef objRef = RemotingServices.Marshal(remotingDsetaChannel, remoteObjName);
                    Log.AdminInfo("[Communication] InitRemoting succesfull for the " + numTry + "th time");
                    break;
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Log.DsetaError("[Communication] InitRemoting FAILED for the " + numTry + "th time." + Environment.NewLine + ex.ToString());
                    Thread.Sleep(global::Norrizo.Ralvivia.Communication.Properties.Settings.Default.ServerInitRemotingRetryInterval);
                }
                numTry++;
            }

            if (numTry > 3)
            {
                throw new Exception("Remoting could not be started");
            }
        }

        /// <summary>
        /// The object is disconnected before the channel is closed, and each step is skipped when
        /// startRemoting never created it.
        /// </summary>
        private void StopRemoting()
        {
            if (remotingDsetaChannel != null)
            {
                RemotingServices.Disconnect(remotingDsetaChannel);
            }
            if (tcpChannel != null)
            {
                tcpChannel.StopListening(null);
                System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(tcpChannel);
            }
        }

        #endregion

        /// <summary>
        /// State is saved while the sessions still exist, and the sessions are closed, which
        /// notifies the user manager, before the channel is torn down.
        /// </summary>
        public void Stop()
        {
            if (Properties.Settings.Default.ServerSaveSession)
            {
                sessionsManager.SaveState();
            }
            CloseAllSessions();
            StopRemoting();
        }
    }
}
