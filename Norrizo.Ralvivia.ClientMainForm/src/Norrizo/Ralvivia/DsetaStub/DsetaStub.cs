/*
 * Connects a client either to a local rule-set file or to a remote server, and exposes the
 * resulting node set, writable node set and typed rule set. Callers must run ConnectAccess before
 * ConnectRole or BoundRoles, or call Connect to do both and pick a role. In file mode the loaded
 * node set stands in for the server. Calling ConnectRole on a stub that already has a role gives
 * back a connected clone that shares this stub's access proxy. In server mode a closed role
 * connection is passed on through ConnectionClosed and, if enabled, triggers a full reconnect.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.DsetaStub
{
	public class DsetaStub : IDisposable
	{
		protected AccessProxy accessProxy = null;
		protected RoleProxy roleProxy = null;
		protected Role rsRole = null;
		protected TypedRuleSet.TypedRuleSet ruleSet = null;
		protected WritableNodeSet.WritableNodeSet writableNodeSet = null;

		protected NodeSet fileNodeSet = null;

        private bool automaticReconnect;

        public ServerDescription ServerDescription;

        public NodeSet NodeSet
		{
			get
			{
				// In server mode this reads through the role proxy's writer, so it needs a
				// successful ConnectRole first; before that roleProxy is null.
				if (ServerDescription.Protocole == ProxyType.File)
					return fileNodeSet;
				return roleProxy.Writer.NodeSet;
			}
		}

		public WritableNodeSet.WritableNodeSet WritableNodeSet
		{
			get { return writableNodeSet; }
		}
		
        public TypedRuleSet.TypedRuleSet RuleSet
		{
			get { return ruleSet; }
		}
		
        public RoleProxy RoleProxy
		{
			get { return roleProxy; }
		}
		
        public Role RsRole
		{
			get { return rsRole; }
		}

		public List<RoleInfo> BoundRoles
		{
			get
			{
				if (!accessConnected)
					throw new ArgumentException("ConnectAccess first");
				
                // In file mode the roles come from RuleSet, which is only built by ConnectRole, so
                // an access-only file stub has no rule set to enumerate here.
                if (ServerDescription.Protocole == ProxyType.File)
				{				
                    List<RoleInfo> roleInfos = new List<RoleInfo>();
					foreach (Role r in RuleSet.GetAllRoles())
					{
						RoleInfo ri = new RoleInfo(r.Node.GetPKString(), r.Node.Guid, r.Contributor.Node.ToString());
						roleInfos.Add(ri);
					}
					return roleInfos;
				}
				return accessProxy.GetBoundRoles();
			}
		}

		public event ConnectionClosedHandler ConnectionClosed;


		public DsetaStub(string serverDescriptionFileName)
            : this(ServerDescription.Load(serverDescriptionFileName), true) {}

		private bool roleConnected = false;
		private bool accessConnected = false;
        public DsetaStub(ServerDescription serverDescription, bool automaticReconnect)
		{
			ServerDescription = serverDescription;
            this.automaticReconnect = automaticReconnect;
		}

		public void Connect()
		{
			Connect(null);
		}

		public void ConnectAccess(IProgressReporter reporter)
		{
			if (ServerDescription == null)
				throw new NullReferenceException("Given server description for DsetaStub is null");
			
		    if (ServerDescription.Protocole == ProxyType.File)
            {
				if (reporter != null)
					reporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail, "Loading file '" + ServerDescription.URI + "'"));
				
                // The whole file is loaded with full constraints, and a LocalWriter wraps it so
                // edits go straight to this in-memory set rather than through a proxy.
                fileNodeSet = ComNodeSet.Load(ServerDescription.URI, ConstraintsMode.Full);
				LocalWriter localWriter = new LocalWriter(fileNodeSet);
				writableNodeSet = new WritableNodeSet.WritableNodeSet(localWriter);			    
			}
            else
            {
				accessProxy = new AccessProxy(ServerDescription.URI);
				accessProxy.SecureConnectAccess(ServerDescription.AccessLogin, ServerDescription.Password);
			}
			accessConnected = true;
		}

		public DsetaStub ConnectRole(RoleInfo roleInfo, IProgressReporter reporter)
		{
			if (!accessConnected)
				throw new ArgumentException("ConnectAccess first");
			
			// A stub holds one role; once connected, later calls go to the else branch and return
			// a different stub.
			if (!roleConnected)
            {
			    // In file mode writableNodeSet was already created by ConnectAccess, so only
			    // server mode builds it here, over the role proxy's writer.
			    if (ServerDescription.Protocole != ProxyType.File)
                {
			        roleProxy = accessProxy.ConnectRole(roleInfo, reporter, ServerDescription, false);
			        writableNodeSet = new WritableNodeSet.WritableNodeSet(roleProxy.Writer);
			    }
			    // The parser is attached before the rule set is built on this node set.
			    writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			    HeapNode wr = RuleSetTools.GetWRole(roleInfo, writableNodeSet);
			    ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, wr);
			    rsRole = RuleSetTools.GetRsRole(roleInfo, ruleSet);			   
			    // With no server in file mode, the server-side modifier listeners are plugged into
			    // the local rule set instead.
			    if (ServerDescription.Protocole == ProxyType.File)
			    {
	    		    RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Client, ServerMode.Regular, true);
			    }
			    else
			    {
    			    // The handler is subscribed before the receive loop starts, so a connection
    			    // that closes right away is still reported.
    			    roleProxy.ConnectionClosed += new RoleProxy.RoleConnectionClosedDelegate(roleProxy_ConnectionClosed);
    				roleProxy.StartReceiveLoop();
			    }
			    roleConnected = true;
			    
			    return this;

            }
            else
            {
				// The clone has roleConnected false, so the recursive call takes the first branch
				// and connects the clone, leaving this stub unchanged.
				DsetaStub clonedStub = Clone();
				return clonedStub.ConnectRole(roleInfo, reporter);
            }            

		}

        public void Connect(IProgressReporter reporter)
		{
			ConnectAccess(reporter);
			
			RoleInfo roleInfo = null;
            if (ServerDescription.Protocole == ProxyType.File)
				roleInfo = new RoleInfo(ServerDescription.RolePkString, ServerDescription.RoleGuid, ServerDescription.RoleName);
			else
            {
                List<RoleInfo> boundRoles = BoundRoles;
                // With exactly one bound role there is no choice: for example, if the description
                // names role A but the login only has role B, a warning is logged and B is used
                // anyway.
                if (boundRoles.Count == 1)
                {
                    //this RoleInfo is the only one we can connect to...
                    //so, if role info provided is different, then warn user.
                    if (!string.IsNullOrEmpty(ServerDescription.RolePkString) && ServerDescription.RolePkString != boundRoles[0].PkString)
                        Log.Warning("Invalid server description", "The given server description is invalid." + Environment.NewLine +
                        "Provided role pkstring (" + ServerDescription.RolePkString + ") is different from the only one available on server for this login (" + boundRoles[0].PkString + ")");                                           

                    roleInfo = boundRoles[0];
                }
                else
                    //we cannot know what role to bind, so just use the one is the server description
                    roleInfo = new RoleInfo(ServerDescription.RolePkString, ServerDescription.RoleGuid, ServerDescription.RoleName);
            }
			
            ConnectRole(roleInfo, reporter);
		}

        void roleProxy_ConnectionClosed(RoleProxy sourceRoleProxy, ProxyException exception)
		{
			if (ConnectionClosed != null) //just forward event...
				ConnectionClosed(this, sourceRoleProxy, exception);
			
            // Connect runs ConnectAccess again, which creates a new AccessProxy. Because
            // roleConnected was reset, ConnectRole reconnects this same stub instead of cloning
            // it.
            if (automaticReconnect)
			{
				// The handler is detached from the closed proxy so it cannot raise this event a
				// second time.
				sourceRoleProxy.ConnectionClosed -= roleProxy_ConnectionClosed;
				roleConnected = false;
				Connect();
			}
			
		}

		public void Disconnect()
		{
			// The handler is detached first, so disposing the role proxy does not start a reconnect.
			if (roleProxy != null)
			{
				roleProxy.ConnectionClosed -= roleProxy_ConnectionClosed;
				roleProxy.Dispose();
				roleProxy = null;
			}
			// The access side stays connected, so ConnectRole can be called again without another
			// ConnectAccess.
			roleConnected = false;
			
        }
        public override string ToString()
		{
			return "DsetaStub(URI=" + ServerDescription.ShortURI + "access connected=" + accessConnected + ";role connected=" + roleConnected + ";)";
		}

		private DsetaStub Clone()
		{
			// Role state is cleared so the clone's ConnectRole builds its own role proxy, rule set
			// and role. Access state is copied, so no new ConnectAccess is needed.
			DsetaStub clonedStub = new DsetaStub(this.ServerDescription, this.automaticReconnect);
			clonedStub.accessProxy = this.accessProxy;
			clonedStub.roleProxy = null;
			clonedStub.rsRole = null;
			clonedStub.ruleSet = null;

		    // In file mode ConnectRole does not recreate the node sets, so the clone must reuse
		    // the ones loaded by this stub.
		    if (ServerDescription.Protocole == ProxyType.File)
			{
				clonedStub.writableNodeSet = this.writableNodeSet;
				clonedStub.fileNodeSet = this.fileNodeSet;
			}
			clonedStub.roleConnected = false;
			clonedStub.accessConnected = this.accessConnected;

			return clonedStub;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		    if (disposing)
			{
				if (roleProxy != null)
                {
					// As in Disconnect, the handler is removed before disposing, so the close
					// cannot start an automatic reconnect during disposal.
					roleProxy.ConnectionClosed -= roleProxy_ConnectionClosed;
					roleProxy.Dispose();
					roleProxy = null;
				}
				if (accessProxy != null)
                {
					accessProxy.Dispose();
					accessProxy = null;
				}
				if (writableNodeSet != null)
                {
					writableNodeSet.Dispose();
					writableNodeSet = null;
				}
		    }
		}
	}
}
