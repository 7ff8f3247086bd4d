/*
 * Tracks one client's login session. It binds a session id taken from a ChallengeRequest to a
 * rule-set Access, and stamps that Access with the connection time, IP and port. It also keeps the
 * RoleSession objects opened under the session. Callers either supply the Access directly or let
 * the second constructor pick a free anonymous one. RoleSessions are added and removed only
 * through the internal methods, so the list holds the roles currently open.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.TypedRuleSet;

#endregion

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>
	/// Represents an Access SessionModifier, plus the associated Session identifier
	/// plus the modifier session.
	/// </summary>
	public class AccessSession
	{

		#region Accessors
		/// <summary>
		/// Accessor : ChildrenSessions
		/// </summary>
		public List<RoleSession> ChildrenRoleSessions
		{
			// Returns the list object itself, so code holding this reference sees and makes
			// changes to the same list.
			get { return this.childrenRoleSessions; }
		}
		/// <summary>
		/// Returns the sessionCreationTime setted by the constructor
		/// </summary>
		public Nullable<DateTime> CreationDate
		{
			get
			{
				// Both constructors set LastSessionIn on the Access to the construction time, so
				// this reads that stamp back from the shared Access object rather than from a
				// field of its own.
				return new Nullable<DateTime>(this.rsAccess.LastSessionIn.Value);
			}
		}
		/// <summary>
		/// Gets the session id.
		/// </summary>
		/// <value>The session id.</value>
		public Guid SessionId
		{
			get { return this.sessionId; }
		}
		public SessionsManager SessionsManager
		{
			get { return sessionsManager; }
			set { sessionsManager = value; }
		}
		public TypedRuleSet.Access RsAccess
		{
			get { return rsAccess; }
		}
		public string Login
		{
			get { return login; }
		}

		public string UserName
		{
			get { return userName; }
		}

		#endregion

		private SessionsManager sessionsManager;
		// Session Id for this modifier session.
		private readonly Guid sessionId;
		private TypedRuleSet.Access rsAccess;
		private string userName;
		private string login;

		private List<RoleSession> childrenRoleSessions;

		#region Constructor

		/// <summary>
		/// Creates an AccessSession for the given <paramref name="rsAccess"/>,
		/// referenced by the session id of <paramref name="challengeRequest"/>.
		/// </summary>
		public AccessSession(ChallengeRequest challengeRequest, TypedRuleSet.Access rsAccess)
		{
			this.sessionsManager = null;
			this.sessionId = challengeRequest.SessionId;

			this.rsAccess = rsAccess;
			// Writes onto the Access passed in, so the connection time, IP and port become visible
			// to everything else holding that same Access.
			this.rsAccess.LastSessionIn = new Nullable<DateTime>(DateTime.Now);
			this.rsAccess.LastUsedIP = challengeRequest.RemoteIpAdress;
			if(!String.IsNullOrEmpty(challengeRequest.RemotePort))
			{
				// A port that is not a valid integer makes Convert.ToInt32 throw and aborts
				// construction; an absent or empty port is stored as null, which ToString then
				// omits.
				this.rsAccess.LastUsedPort = Convert.ToInt32(challengeRequest.RemotePort);
			}
			else
			{
				this.rsAccess.LastUsedPort = null;
			}
			this.userName = challengeRequest.UserName;
			this.login = this.rsAccess.Login;

			this.childrenRoleSessions = new List<RoleSession>();
		}
		public AccessSession(ChallengeRequest challengeRequest, TypedRuleSet.TypedRuleSet ruleSet)
		{
			this.sessionsManager = null;
			this.sessionId = challengeRequest.SessionId;

			// Anonymous lookup.
			foreach (TypedRuleSet.Access acs in ruleSet.Root.Accesses)
				if (acs.Anonymous && !acs.Logged)
				{
					// Takes the first Access that is anonymous and not already logged; with two
					// anonymous accesses where the first is logged, the second is chosen.
					rsAccess = acs;
					break;
				}
			// When no free anonymous Access exists, construction fails with an application error
			// carrying a suggestion key, before any Access is modified.
			if (rsAccess == null)
			{
				ApplicationErrorException exception = new ApplicationErrorException(@"ConnectionAnonymousUnavailableException");
				exception.AddSuggestion(@"ConnectionAnonymousUnavailableSuggestion");
				throw exception;
			}

			this.rsAccess.LastSessionIn = new Nullable<DateTime>(DateTime.Now);
			this.rsAccess.LastUsedIP = challengeRequest.RemoteIpAdress;
			if (!String.IsNullOrEmpty(challengeRequest.RemotePort))
			{
				this.rsAccess.LastUsedPort = Convert.ToInt32(challengeRequest.RemotePort);
			}
			else
			{
				this.rsAccess.LastUsedPort = null;
			}
			this.userName = challengeRequest.UserName;
			this.login = this.rsAccess.Login;

			this.childrenRoleSessions = new List<RoleSession>();
		}

		#endregion

		internal void AddRoleSession(RoleSession roleSession)
		{
			this.childrenRoleSessions.Add(roleSession);
		}
		internal void RemoveRoleSession(RoleSession roleSession)
		{
			this.childrenRoleSessions.Remove(roleSession);
		}

		public override string ToString()
		{
			return
						"AccessSession{" +
						"Name='" + Login + "';" +
						"User Name ='" + UserName + "';" +
						"Creation Date ='" + CreationDate + "';" +
						"Connected Roles Count=" + this.childrenRoleSessions.Count + "';" +
						"IP=" + rsAccess.LastUsedIP +
						(rsAccess.LastUsedPort == null ? "" : (":" + rsAccess.LastUsedPort)) + "';" +
						"Id=" + SessionId + "'}";
		}
	}
}
