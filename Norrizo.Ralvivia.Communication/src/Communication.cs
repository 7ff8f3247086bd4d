using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.Communication
{
	#region RemotingDsetaChannel

	/// <summary>
	/// Canal utilisé par le client pour communiquer avec des serveurs distants.
	/// </summary>
	public class RemotingDsetaChannel : MarshalByRefObject, IDsetaChannel
	{
		/// <summary>
		/// This is null when the parameterless constructor is used. Only Ping checks for null;
		/// every other call would throw on it.
		/// </summary>
		private CommunicationServer commServer;

		#region RemotingDsetaChannel : Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		public RemotingDsetaChannel()
		{}

		/// <summary>
		/// Constructeur.
		/// </summary>
		public RemotingDsetaChannel(CommunicationServer commServer) 
		{
			this.commServer = commServer;
		}

		#endregion

		#region MarshalByRefObject : Implémentation

		/// <summary>
		/// Lease time zero means an infinite lease: the server publishes one channel for all its
		/// clients (CommunicationServer.startRemoting), which must stay reachable however long they
		/// stay idle, until CommunicationServer.StopRemoting disconnects it. The Initial check is
		/// needed because lease properties can only be set before the lease is activated.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			// Une durée de bail à 0 rend le bail infini : le canal publié
			// n'expire jamais et reste joignable jusqu'à sa déconnexion
			// par CommunicationServer.StopRemoting
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			if(lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
				lease.InitialLeaseTime = TimeSpan.Zero;
			return lease;
		}

		#endregion

		#region RemotingDsetaChannel : Implémentation de IDsetaChannel

		/// <summary>
		/// Test la validité de la connexion au serveur.
		/// </summary>
		/// <returns>la validité de la connexion.</returns>
		public bool Ping()
		{
			try
			{
                // Il peut arriver après la déconnection via un ping tardif que le serveur Dseta soit déjà déconnecté
                // Ce n'est pas un problème d'où la gestion à nulle
                if (commServer != null)
                {
                    return commServer.channelPing();
                }
                // When the server reference is null, this returns true without contacting
                // anything.
                return true;
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				// Exceptions are logged and then rethrown, so the caller still sees the failure.
				// This holds for every channel method except DisconnectRole.
				throw;
			}
		}

		/// <summary>
		/// Retourne les 
		/// informations du serveur
		/// </summary>
		public ServiceInfos GetServiceInfos()
		{
			try
			{
				return commServer.channelGetServiceInfos();
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

		/// <summary>
		/// Permet de récupérer la clé RSA du serveur
		/// </summary>
		public string RetrieveRsaKey()
		{
			try
			{
				return commServer.channelRetrieveRsaKey();
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

		/// <summary>
		/// Retourne la version de la base
		/// </summary>
		public string GetRuleSetVersion()
		{
			try
			{
				return commServer.channelGetRuleSetVersion();
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

		/// <summary>
		/// Retourne les RoleInfos associés à la connection
		/// </summary>
		public List<RoleInfo> GetRoles(AccessConnection accessConnection)
		{
			try
			{
				return commServer.channelGetBoundRoles(accessConnection);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}
		
		/// <summary>
		/// Déconnecte l'utilisateur.
		/// </summary>
		/// <param name="roleConnection">la connexion</param>
		public void DisconnectRole(RoleConnection roleConnection)
		{
			try
			{
                // A failed disconnect is only logged and never propagates, so callers tearing down
                // a session are not interrupted by a server that is already gone.
                commServer.channelDisconnectRole(roleConnection);
			}
			catch(Exception e)
			{
                Log.CodeError(e);
			}
		}

        public RoleConnection ConnectRole(RoleInfo roleInfo, AccessConnection _accessConnection)
		{
			try
			{
                return commServer.channelConnectRole(roleInfo, _accessConnection);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
        }

        /// <summary>
        /// Retourne les roles Public défini dans le schéma en cours
        /// </summary>
        public List<ComKind> GetPublicRoles()
        {
            try
            {
                return commServer.channelGetPublicRoles();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        /// <summary>
        /// Create a new AccessAndRole
        /// </summary>
        public void CreateAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values)
        {
            try
            {
                commServer.channelCreateAccessAndRole(roleCode, login, password, key, values);
            }
            catch(Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

		/// <summary>
		/// Initialise l'authentification.
		/// </summary>
		/// <param name="challengeRequest">la requête Challenge</param>
		/// <returns>la réponse</returns>
		public ChallengeResponse ChallengeRequest(ChallengeRequest challengeRequest)
		{
			try
			{
                // The thread is named only if it has no name yet, because a managed thread's name
                // can be set only once and a second assignment throws. The managed thread id makes
                // the name unique in logs.
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "RemotingDsetaChannel.ChallengeRequest #" + Thread.CurrentThread.ManagedThreadId;
                }
                // The flag separates a login challenge from a password-change challenge, which
                // goes through the same server call with false.
                return commServer.channelChallengeRequest(challengeRequest, true);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

		/// <summary>
		/// Finalise l'authentification.
		/// </summary>
		/// <param name="clientProof">le token renvoyé par le client</param>
		/// <returns>la réponse</returns>
		public ServerProof ChallengeResponse(ClientProof clientProof)
		{
			try
			{
                return commServer.channelChallengeResponse(clientProof);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

        /// <summary>
        /// Initialise le changement de mot de passe.
        /// </summary>
        /// <param name="challengeRequest">la requête Challenge</param>
        /// <returns>la réponse</returns>
        public ChallengeResponse ChangePwdChallengeRequest(ChallengeRequest challengeRequest)
        {
            try
            {
                // This is the same challenge entry point as the login but with the flag set to
                // false, which marks it as a password change.
                return commServer.channelChallengeRequest(challengeRequest, false);
            }
            catch(Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        /// <summary>
        /// Finalise le chagement de mot de passa.
        /// </summary>
        /// <param name="clientProof">le token renvoyé par le client</param>
        /// <returns>la réponse</returns>
        public ServerProof ChangePwdChallengeResponse(ClientProof clientProof)
        {
            try
            {
                return commServer.channelChangePasswordChallengeResponse(clientProof);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

		/// <summary>
		/// Envoi un message au serveur.
		/// </summary>
		/// <param name="clientMessage">le message</param>
		/// <returns>l'exception soulevée par le serveur ou null.</returns>
		public SerializableException Send(ClientMessage clientMessage)
		{
			try
			{
				// A server-side failure comes back as a returned value rather than an exception.
				// Only transport or channel errors reach the catch block.
				return commServer.channelSend(clientMessage);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

        /// <summary>
        /// Retrieve all pending messages from this connection
        /// </summary>
		public List<ServerMessage> Receive(RoleConnection roleConnection, int lastReceivedMessageId, int lastHandledMessageId)
		{
			try
			{
                // The two ids tell the server which messages the client has already received and
                // already handled, so it can decide what is still pending.
                return commServer.channelReceive(roleConnection, lastReceivedMessageId, lastHandledMessageId);
			}
			catch(Exception e)
			{
				Log.CodeError(e);
				throw;
			}
		}

		/// <summary>
		/// Récupère la nodeSet.
		/// </summary>
		/// <param name="loginRequest">le token de login</param>
		/// <returns>la réponse</returns>
		public LoginResponseChunk RetrieveNodeSet(LoginRequest loginRequest)
		{
			try
			{
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "RemotingDsetaChannel.RetrieveNodeSet #" + Thread.CurrentThread.ManagedThreadId;
                }
                return commServer.channelRetrieveNodeSet(loginRequest);
			}
			catch(Exception e)
			{
                Log.CodeError(e);
				throw;
			}
		}

        /// <summary>
        /// Récupère le fichier associé à la connexion
        /// </summary>
        public FileResponseChunk RetrieveFile(AccessConnection accessConnection, string pathToFile, int fromByte, int sizeByte)
        {
            try
            {
                // The file is fetched in chunks, from fromByte for sizeByte bytes. A large file
                // therefore needs repeated calls that advance fromByte.
                return commServer.channelRetrieveFile(accessConnection, pathToFile, fromByte, sizeByte);
            }
            catch(Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        /// <summary>
        /// Retourne le requête pour récupérer l'ensemble
        /// des templates d'impression
        /// </summary>
        public PrintingTemplatesRequest GetPrintingTemplatesRequest(AccessConnection accessConnection)
        {
            try
            {
                return commServer.channelGetPrintingTemplatesRequest(accessConnection);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        /// <summary>
        /// Get the lazy nodes actual values within server
        /// </summary>
        public SerializableReturnedLazyLoadingArgs GetLazyNodes(SerializableLazyLoadingArgs args)
        {
            try
            {
                return commServer.channelGetLazyNodes(args);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
		
        #endregion
	}

	#endregion

    #region NodeChangeRequestEventArgs

    /// <summary>
	/// Arg of NodeSetChangeRequest event.
	/// </summary>
	public class NodeChangeRequestEventArgs : EventArgs
	{
		public readonly NodeChangeRequest NodeSetChangeRequest;
		/// <summary>
		/// Handled and Result are meant to be set by an event handler and read back by whoever
		/// raised the event.
		/// </summary>
		public bool Handled = false;
		public string Result = null;
		public NodeChangeRequestEventArgs(NodeChangeRequest nodeSetChangeRequest)
		{
			NodeSetChangeRequest = nodeSetChangeRequest;
		}
    }

    #endregion

    #region LocalConnection

    /// <summary>
    /// Represents a standalone connection to the Dseta software.
    /// </summary>
    public class LocalConnection : ActiveConnection
    {
        private LocalServer localServer = null;

        #region LocalConnection : Etat

        /// <summary>
        /// Get the TypedRuleSet
        /// </summary>
        public override TypedRuleSet.TypedRuleSet RuleSet
        {
            get { return localServer.RuleSet; }
        }

        /// <summary>
        /// Get the LocalServer
        /// </summary>
        public LocalServer LocalServer
        {
            get { return localServer; }
        }

        #endregion

        #region ActiveConnection : Constructeurs

        /// <summary>
        /// Constructs a LocalConnection
        /// </summary>
        /// <param name="localServer">the dsetaServer</param>
        public LocalConnection(LocalServer localServer, bool useThemeSize, GuiSize customSize)
            : base(useThemeSize, customSize)
        {
            this.localServer = localServer;
            // Registration here is what lets OnClosing and Dispose count the remaining users of
            // the shared server; every constructed connection, clones included, must go through
            // this constructor.
            this.localServer.Connections.Add(this);
        }

        #endregion

        #region LocalConnection : Implementation

        /// <summary>
        /// Clone this connection.
        /// </summary>
        public override ActiveConnection Clone()
        {
            // A clone shares the same local server rather than copying it, and adds itself to that
            // server's connection list.
            return new LocalConnection(localServer, UseThemeSize, CustomSize);
        }

        /// <summary>
        /// Retrieves the roleItems available.
        /// </summary>
        /// <return>the list of roles available.</return>
        public override List<RoleInfo> GetRoleItems()
        {
            List<RoleInfo> result = new List<RoleInfo>();

            // A baptizer set on this connection takes precedence; otherwise the server's root
            // initializer or a new KindBaptizer built for this rule set is used.
            NodeLabelBaptizer nodeLabelBaptizer = (NodeLabelBaptizer != null) ? NodeLabelBaptizer : LocalServer.RuleSetListeners.RootInitializer.NodeLabelBaptizer;
            IKindBaptizer kindBaptizer = (KindBaptizer != null) ? KindBaptizer : new KindBaptizer(RuleSet);
            // All roles are read inside a single read transaction, so the list reflects one
            // consistent state of the node set.
            using (ReadableUsableTransaction tr = new ReadableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
            {
                foreach (Role role in RuleSet.GetAllRoles())
                {
                    RoleInfo roleInfo = RuleSetTools.CreateRoleInfo(role,
                                                                    LocalServer.RuleSetListeners.RootInitializer.IconProcessor,
                                                                    nodeLabelBaptizer,
                                                                    kindBaptizer,
                                                                    tr);
                    result.Add(roleInfo);
                }
                return result;
            }
        }

        /// <summary>
        /// Connect as a user having the roleItem specified
        /// </summary>
        /// <param name="roleInfo">the user role item wanted.</param>
        /// <param name="progressReporter">the reporter to inform progress</param>
        /// <return>The typedRuleSet</return>
        public override TypedRuleSet.TypedRuleSet Connect(RoleInfo roleInfo,
                                                          IProgressReporter progressReporter,
                                                          ServerDescription serverDescription)
        {
            using (ReadableUsableTransaction tr = new ReadableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
            {
                // The role is resolved against the local node set inside the transaction before
                // Init runs, since Init uses the same transaction.
                Role = roleInfo.GetDRole(RuleSet.WritableNodeSet.NodeSet, tr); 
                Init(serverDescription.DefaultWindowIcon, tr);

                this.ServerDescription  = serverDescription;
                this.ConnectionDate     = DateTime.Now;
                // The connected flag is set only after the role, initialization and description
                // are in place. An exception thrown earlier leaves the connection not connected.
                this.connected          = true;

                return RuleSet;
            }
        }

        /// <summary>
        /// Call the OnClosing of the server
        /// </summary>
        public override void OnClosing(System.ComponentModel.CancelEventArgs args)
        {
            // Only the last open connection forwards the closing request to the shared local
            // server, so closing one window among several cannot cancel or shut down the server
            // for the others.
            if (localServer.IsLastConnection(this)) localServer.OnClosing(args);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Each connection deregisters itself from the shared local server, and the connection that
        /// empties the list disposes the server. This keeps the server alive as long as any
        /// connection, including clones, still uses it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The server may already be disposed by another path, so its connection list is
                // not touched in that case.
                if (!localServer.Disposed)
                {
                    localServer.Connections.Remove(this);
                    if (localServer.Connections.Count == 0)
                    {
                        localServer.Dispose();
                    }
                }
            }
        } 

        #endregion
    }
    #endregion

    #region PluginConnectArgs

    public class PluginConnectArgs
    {
        public readonly ActiveConnection Connection;
        public readonly ServerDescription ServerDescription;
        public PluginConnectArgs(ActiveConnection connection, ServerDescription serverDescription)
        {
            Connection = connection;
            this.ServerDescription = serverDescription;
        }
    } 
    #endregion
}
