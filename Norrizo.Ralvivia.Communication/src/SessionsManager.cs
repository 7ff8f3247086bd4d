/*
 * Keeps a registry of access sessions and their child role sessions, each keyed by Guid, and hands
 * out copies and lookups of them. Creating an access session first evicts every role session held
 * by an existing access session with the same login. Removing the last role session of an access
 * session also removes that access session. Removed role sessions move to an invalidated table, so
 * later lookups throw with their final state; that table and old empty access sessions are pruned
 * whenever a role session is created. Dictionary work runs inside Lock scopes on MasterLock, while
 * the removal events and the HeapNode mapping run after the scope ends.
 */
using System.Text;
using System.Collections.Generic;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;

using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.Communication
{
  public class SessionsManager
  {
    #region Fields
    /// <summary>
    /// Public so callers can use the same lock; every dictionary change in this class happens
    /// inside a Lock scope on it.
    /// </summary>
    public readonly object MasterLock = new object();
    private const string dirSessionPath = @"c:\temp";

    /// <summary>
    /// Timeout given to each new RoleSession; it is read from settings per instance, while the two
    /// lifetimes below are static and shared by all managers.
    /// </summary>
    private readonly System.TimeSpan sessionTimeOut = Communication.Properties.Settings.Default.DefaultSessionTimeOut;
    private static System.TimeSpan closedRoleSessionLifetime = Communication.Properties.Settings.Default.ClosedRoleSessionLifetime;
    private static System.TimeSpan emptyAccessSessionLifeTime = Communication.Properties.Settings.Default.EmptyAccessSessionLifeTime;
    /// <summary>
    /// Shared by all instances; Next is only called inside the MasterLock scope in
    /// DequeueRandomReceivedMessage.
    /// </summary>
    private static System.Random randomGenerator = new System.Random();

    /// <summary>
    /// Live role sessions keyed by SessionID; entries leave here only through RemoveRoleSession.
    /// </summary>
    private Dictionary<System.Guid, RoleSession> roleSessions;
    private Dictionary<System.Guid, AccessSession> accessSessions;
    /// <summary>
    /// Role sessions already removed, kept until cleanClosedRoleSessions drops them, so lookups can
    /// report their final state instead of Unknown.
    /// </summary>
    private Dictionary<System.Guid, RoleSession> invalidatedRoleSessions;
    #endregion

    #region Public attributes
    /// <summary>
    /// Raised once per removed role session, after the lock scope, so handlers may call back into
    /// this manager.
    /// </summary>
    public event RoleSessionRemovedDelegate RoleSessionRemoved;
    public event AccessSessionRemovedDelegate AccessSessionRemoved;

    /// <summary>
    /// Sum of received queue lengths over live role sessions; queues of 3, 0 and 2 give 5.
    /// </summary>
    public int ReceiveQueuesTotalSize
    {
      get
      {
        int totalSize = 0;

        foreach(RoleSession roleSession in roleSessions.Values)
        {
          totalSize += roleSession.ReceivedQueueCount;
        }

        return totalSize;
      }
    }
    #endregion

    #region Delegates
    public delegate void AccessSessionRemovedDelegate(AccessSession removedSession);
    public delegate void RoleSessionRemovedDelegate(RoleSession removedSession);
    #endregion

    #region Constructors
    public SessionsManager()
    {
      this.accessSessions = new Dictionary<System.Guid, AccessSession>();
      this.roleSessions = new Dictionary<System.Guid, RoleSession>();
      this.invalidatedRoleSessions = new Dictionary<System.Guid, RoleSession>();

      // Runs loadState only when the ServerSaveSession setting is true.
      if(Communication.Properties.Settings.Default.ServerSaveSession)
      {
        this.loadState();
      }
    }
    #endregion

    #region Access/Role session access
    public List<RoleSession> GetRoleSessions()
    {
      using(new Lock(this.MasterLock))
      {
        // Returns a copy so the caller can iterate after the lock scope ends without seeing later
        // changes.
        return new List<RoleSession>(this.roleSessions.Values);
      }
    }

    public List<AccessSession> GetAccessSessions()
    {
      using(new Lock(this.MasterLock))
      {
        return new List<AccessSession>(this.accessSessions.Values);
      }
    }

    /// <summary>
    /// Unknown ids throw InvalidAccessSessionException instead of returning null.
    /// </summary>
    public AccessSession AccessSession(System.Guid sessionId)
    {
      using(new Lock(this.MasterLock))
      {
        if(this.accessSessions.ContainsKey(sessionId))
        {
          return this.accessSessions[sessionId];
        }
        else
        {
          throw new InvalidAccessSessionException(sessionId);
        }
      }
    }

    /// <summary>
    /// Three outcomes: a live session is returned, an invalidated one throws with its stored state,
    /// and any other id throws with state Unknown.
    /// </summary>
    public RoleSession RoleSession(System.Guid sessionId)
    {
      using(new Lock(this.MasterLock))
      {
        if(this.roleSessions.ContainsKey(sessionId))
        {
          return this.roleSessions[sessionId];
        }
        else if(this.invalidatedRoleSessions.ContainsKey(sessionId))
        {
          throw new InvalidRoleSessionException(this.invalidatedRoleSessions[sessionId]);
        }
        else
        {
          throw new InvalidRoleSessionException(sessionId, RoleSessionState.Unknown);
        }
      }
    }

    /// <summary>
    /// Matches with ==, so this is reference equality unless Role overloads that operator.
    /// </summary>
    public List<RoleSession> GetRoleSessions(Role role)
    {
      List<RoleSession> foundSessions = new List<RoleSession>();

      using(new Lock(this.MasterLock))
      {
        foreach(RoleSession roleSession in this.roleSessions.Values)
        {
          if(roleSession.RsRole == role)
          {
            foundSessions.Add(roleSession);
          }
        }
      }

      return foundSessions;
    }
    #endregion

    #region Creation
    /// <summary>
    /// Dictionary.Add throws if the new SessionID is already present; after adding, expired
    /// invalidated sessions and old empty access sessions are pruned.
    /// </summary>
    public RoleSession AddRoleSession(AccessSession accessSession, RoleInfo roleInfo, Role rsRole)
    {
      RoleSession addedRoleSession;

      using(new Lock(this.MasterLock))
      {
        addedRoleSession = new RoleSession(this.sessionTimeOut, roleInfo.Name, rsRole, accessSession);
        this.roleSessions.Add(addedRoleSession.SessionID, addedRoleSession);
        Log.AdminInfo("[Communication][RoleSession '" + addedRoleSession.FullName + "'] Created", "Details = " + addedRoleSession.ToString());

        // Maintenance
        cleanClosedRoleSessions();

        return addedRoleSession;
      }
    }

    /// <summary>
    /// The back-reference is set and same-login sessions are evicted before the lock scope, because
    /// eviction goes through RemoveRoleSession, which takes the lock itself.
    /// </summary>
    public void AddAccessSession(AccessSession accessSession)
    {
      accessSession.SessionsManager = this;

      // Evicting every child of the old access session makes RemoveRoleSession remove that access
      // session too; an old access session with no children is left in place.
      overwriteExistingSessionIfAny(accessSession.RsAccess, accessSession.UserName);

      using(new Lock(this.MasterLock))
      {
        // A duplicate SessionId throws a plain System.Exception after the eviction has already
        // happened.
        if(this.accessSessions.ContainsKey(accessSession.SessionId))
        {
          throw new System.Exception("Guid already used.");
        }
        else
        {
          this.accessSessions.Add(accessSession.SessionId, accessSession);
        }
      }

      Log.AdminInfo("[Communication][AccessSession '" + accessSession.Login + "'] Created", "Details = " + accessSession.ToString());
    }

    /// <summary>
    /// stealingUser becomes the StateDetails of each evicted role session, with state Overwritten.
    /// </summary>
    private void overwriteExistingSessionIfAny(Access rsAccess, string stealingUser)
    {
      AccessSession existingAccessSession = findAccessSession(rsAccess.Login);

      if(existingAccessSession != null)
      {
        List<RoleSession> children;

        using(new Lock(this.MasterLock))
        {
          // Copied because each RemoveRoleSession call below takes sessions out of
          // ChildrenRoleSessions.
          children = new List<RoleSession>(existingAccessSession.ChildrenRoleSessions);
        }

        foreach(RoleSession child in children)
        {
          RemoveRoleSession(child.SessionID, RoleSessionState.Overwritten, stealingUser);
        }
      }
    }
    #endregion

    #region Removal
    /// <summary>
    /// Fails with ApplicationErrorException while the session still has role sessions, and with
    /// InvalidAccessSessionException for an unknown id.
    /// </summary>
    public void RemoveAccessSession(System.Guid sessionId, string reason)
    {
      AccessSession removedSession;

      using(new Lock(this.MasterLock))
      {
        if(this.accessSessions.ContainsKey(sessionId))
        {
          removedSession = this.accessSessions[sessionId];

          if(removedSession.ChildrenRoleSessions.Count != 0)
          {
            throw new Data.ApplicationErrorException("CannotCloseAccessSessionWithOpenRoleSessions");
          }

          this.accessSessions.Remove(sessionId);
        }
        else
        {
          throw new InvalidAccessSessionException(sessionId);
        }
      }

      // LastSessionOut and the log entry are written after the lock scope; a removed session is
      // never added back here.
      removedSession.RsAccess.LastSessionOut = System.DateTime.Now;
      Log.AdminInfo("[Communication][AccessSession '" + removedSession.Login + "'] Removed (" + reason + ")", "Details = " + removedSession.ToString());

      // Notify a listener
      if(removedSession != null && this.AccessSessionRemoved != null)
      {
        this.AccessSessionRemoved(removedSession);
      }
    }

    /// <summary>
    /// Moves the session from the live table to the invalidated one, records state and details,
    /// then raises RoleSessionRemoved outside the lock. When the parent has no children left, the
    /// parent is removed too, with the state name as reason. Example: a parent with two children
    /// keeps running after the first removal; the second removal leaves a count of 0, so the parent
    /// is removed with reason "TimedOut" if that was the state.
    /// </summary>
    public void RemoveRoleSession(System.Guid sessionId, RoleSessionState state, string details)
    {
      RoleSession removedSession;
      AccessSession removedSessionParentAccessSession;
      bool flagRemoveAccessSession = false;

      using(new Lock(this.MasterLock))
      {
        if(this.roleSessions.ContainsKey(sessionId))
        {
          removedSession = this.roleSessions[sessionId];
          removedSessionParentAccessSession = removedSession.ParentAccessSession;
          // Detaching from the parent comes first, so the child count checked below already
          // excludes this session.
          removedSessionParentAccessSession.RemoveRoleSession(removedSession);

          // Invalidate role session
          this.roleSessions.Remove(sessionId);
          removedSession.SessionState = state;
          removedSession.StateDetails = details;
          // Add throws if this SessionID is already in the invalidated table.
          this.invalidatedRoleSessions.Add(removedSession.SessionID, removedSession);
          Log.AdminInfo("[Communication][RoleSession '" + removedSession.FullName + "'] Invalidated (" + removedSession.SessionState + ")", "Details = " + removedSession.ToString());

          if(removedSessionParentAccessSession.ChildrenRoleSessions.Count == 0)
          {
            flagRemoveAccessSession = true;
          }
        }
        else if(this.invalidatedRoleSessions.ContainsKey(sessionId))
        {
          // Removing a session twice throws with the state stored by the first removal.
          throw new InvalidRoleSessionException(this.invalidatedRoleSessions[sessionId]);
        }
        else
        {
          throw new InvalidRoleSessionException(sessionId, RoleSessionState.Unknown);
        }
      }

      // Notify a listener
      if(removedSession != null && this.RoleSessionRemoved != null)
      {
        this.RoleSessionRemoved(removedSession);
      }

      // Remove parent access session if needed
      if(flagRemoveAccessSession && removedSessionParentAccessSession != null)
      {
        RemoveAccessSession(removedSessionParentAccessSession.SessionId, state.ToString());
      }
    }

    // Removes too long-living invalid role sessions
    private void cleanClosedRoleSessions()
    {
      // Both loops iterate over copied key or value lists, because removing from a Dictionary
      // while enumerating it throws InvalidOperationException.
      using(new Lock(this.MasterLock))
      {
        // Removes invalid role sessions which are too old
        foreach(System.Guid sessionId in new List<System.Guid>(this.invalidatedRoleSessions.Keys))
        {
          // With a lifetime of 5 minutes, a session closed 6 minutes ago is dropped; after that,
          // lookups of its id report Unknown.
          if((System.DateTime.Now - this.invalidatedRoleSessions[sessionId].ClosedDate) > SessionsManager.closedRoleSessionLifetime)
          {
            Log.AdminInfo("[Communication][Invalid role session '" + this.invalidatedRoleSessions[sessionId].FullName + "'] removed", "Details = " + this.invalidatedRoleSessions[sessionId].ToString());
            this.invalidatedRoleSessions.Remove(sessionId);
          }
        }

        // Removes access sessions with no role session
        foreach(AccessSession accessSession in new List<AccessSession>(this.accessSessions.Values))
        {
          // Age is measured from CreationDate, not from when the last child left. With a 10-minute
          // lifetime, an access session created 12 minutes ago with no children is dropped. This
          // path neither sets LastSessionOut nor raises AccessSessionRemoved.
          if(accessSession.ChildrenRoleSessions.Count == 0 && (System.DateTime.Now - accessSession.CreationDate) > SessionsManager.emptyAccessSessionLifeTime)
          {
            Log.AdminInfo("[Communication][Empty access session '" + this.accessSessions[accessSession.SessionId].Login + "'] removed", "Details = " + this.accessSessions[accessSession.SessionId].ToString());
            this.accessSessions.Remove(accessSession.SessionId);
          }
        }
      }
    }
    #endregion

    #region Messaging
    /// <summary>
    /// First removes Connected sessions whose TimedOut flag is set, using RemoveRoleSession, which
    /// takes the lock itself. It then picks one session uniformly among those with non-empty queues
    /// and dequeues from it, or returns null when every queue is empty. Example: three non-empty
    /// queues make Next(3) return 0, 1 or 2.
    /// </summary>
    public ClientMessage DequeueRandomReceivedMessage()
    {
      foreach(RoleSession roleSession in this.getTimedOutRoleSessions())
      {
        RemoveRoleSession(roleSession.SessionID, RoleSessionState.TimedOut, "");
      }

      using(new Lock(this.MasterLock))
      {
        List<RoleSession> roleSessionsList = new List<RoleSession>();

        foreach(RoleSession roleSession in roleSessions.Values)
        {
          if(!roleSession.ReceivedQueueIsEmpty)
          {
            roleSessionsList.Add(roleSession);
          }
        }
        if(roleSessionsList.Count == 0)
        {
          return null;
        }
        int iRandom = randomGenerator.Next(roleSessionsList.Count);

        return roleSessionsList[iRandom].DequeueReceivedMessage();
      }
    }
    #endregion

    #region Analysis
    /// <summary>
    /// The Connected sessions are collected under the lock, and their role nodes are cast to
    /// HeapNode after the scope ends.
    /// </summary>
    public IndexedCollection<HeapNode> GetConnectedRoles()
    {
      IndexedCollection<RoleSession> connectedRolesSessions = new IndexedCollection<RoleSession>();

      using(new Lock(this.MasterLock))
      {
        foreach(RoleSession roleSession in roleSessions.Values)
        {
          if(roleSession.SessionState == RoleSessionState.Connected)
          {
            connectedRolesSessions.Add(roleSession);
          }
        }
      }

      IndexedCollection<HeapNode> connectedRolesNodes = new IndexedCollection<HeapNode>();

      foreach(RoleSession roleSession in connectedRolesSessions)
      {
        connectedRolesNodes.Add((HeapNode)roleSession.RsRole.Node.Node_);
      }

      return connectedRolesNodes;
    }

    /// <summary>
    /// Same as GetConnectedRoles, but for sessions in the Connecting state.
    /// </summary>
    public IndexedCollection<HeapNode> GetConnectingRoles()
    {
      IndexedCollection<RoleSession> connectingRolesSessions = new IndexedCollection<RoleSession>();

      using(new Lock(this.MasterLock))
      {
        foreach(RoleSession roleSession in roleSessions.Values)
        {
          if(roleSession.SessionState == RoleSessionState.Connecting)
          {
            connectingRolesSessions.Add(roleSession);
          }
        }
      }

      IndexedCollection<HeapNode> connectingRolesNodes = new IndexedCollection<HeapNode>();

      foreach(RoleSession roleSession in connectingRolesSessions)
      {
        connectingRolesNodes.Add((HeapNode)roleSession.RsRole.Node.Node_);
      }

      return connectingRolesNodes;
    }

    /// <summary>
    /// Groups Connected and Connecting sessions by their role's HeapNode, so two sessions on one
    /// role node share one collection entry.
    /// </summary>
    public Dictionary<HeapNode, IndexedCollection<RoleSession>> GetConnectedAndConnectingRoleSessions()
    {
      IndexedCollection<RoleSession> connectedRolesSessions = new IndexedCollection<RoleSession>();

      using(new Lock(this.MasterLock))
      {
        foreach(RoleSession roleSession in roleSessions.Values)
        {
          if(roleSession.SessionState == RoleSessionState.Connected || roleSession.SessionState == RoleSessionState.Connecting)
          {
            connectedRolesSessions.Add(roleSession);
          }
        }
      }

      Dictionary<HeapNode, IndexedCollection<RoleSession>> connectedRolesSessionsByRole = new Dictionary<HeapNode, IndexedCollection<RoleSession>>();

      HeapNode node;
      foreach(RoleSession roleSession in connectedRolesSessions)
      {
        node = (HeapNode)roleSession.RsRole.Node.Node_;

        if(!connectedRolesSessionsByRole.ContainsKey(node))
        {
          connectedRolesSessionsByRole.Add(node, new IndexedCollection<RoleSession>());
        }

        connectedRolesSessionsByRole[node].Add(roleSession);
      }

      return connectedRolesSessionsByRole;
    }
    #endregion

    #region Private attributes
    /// <summary>
    /// Only Connected sessions count, so Connecting sessions are never timed out by
    /// DequeueRandomReceivedMessage.
    /// </summary>
    private List<RoleSession> getTimedOutRoleSessions()
    {
      List<RoleSession> timedOutRoleSessions = new List<RoleSession>();

      using(new Lock(this.MasterLock))
      {
        foreach(RoleSession roleSession in this.roleSessions.Values)
        {
          if(roleSession.TimedOut && roleSession.SessionState == RoleSessionState.Connected)
          {
            timedOutRoleSessions.Add(roleSession);
          }
        }
      }

      return timedOutRoleSessions;
    }

    /// <summary>
    /// Case-insensitive match that upper-cases the argument and compares it with
    /// RsAccess.UpperCaseLogin; it returns the first match or null. A null login throws on ToUpper.
    /// </summary>
    private AccessSession findAccessSession(string accessLogin)
    {
      string upperCaseAccessLogin = accessLogin.ToUpper();

      using(new Lock(this.MasterLock))
      {
        foreach(AccessSession accessSession in this.accessSessions.Values)
        {
          if(accessSession.RsAccess.UpperCaseLogin == upperCaseAccessLogin)
          {
            return accessSession;
          }
        }
      }

      return null;
    }
    #endregion

    #region Persistency
    private void loadState()
    {
    }

    public void SaveState()
    {
    }
    #endregion

    /// <summary>
    /// Titles used by GetConnectedSessions when writing to the debug log.
    /// </summary>
    public static string ConnectedSessionsTitle = "Connected_Sessions";
    public static string ConnectedSessionsError = "Connected_Sessions_Error";

    /// <summary>
    /// Writes an indented log tree of access sessions with their role sessions, then the
    /// invalidated sessions; any exception is caught and logged as a code error.
    /// </summary>
    public void ShowAllSessions()
    {
      using(Log.AdminInfoIndentor("[SessionsManager] Show all sessions"))
      {
        try
        {
          // List of all access sessions
          List<AccessSession> accessSessionsList = this.GetAccessSessions();

          // All valid sessions
          using(Log.AdminInfoIndentor(accessSessionsList.Count + " valid access sessions"))
          {
            foreach(AccessSession accessSession in accessSessionsList)
            {
              using(Log.AdminInfoIndentor("Access " + accessSession.Login, accessSession.ToString()))
              {
                // Copies the children before walking them, so removals during logging do not break
                // the loop.
                foreach(RoleSession roleSession in new List<RoleSession>(accessSession.ChildrenRoleSessions))
                {
                  Log.AdminInfo("Role " + roleSession.Name, roleSession.ToString());
                }
              }
            }
          }

          // All invalid sessions
          using(Log.AdminInfoIndentor(this.invalidatedRoleSessions.Count + " invalid role sessions"))
          {
            foreach(RoleSession roleSession in this.invalidatedRoleSessions.Values)
            {
              Log.AdminInfo("Role " + roleSession.FullName, roleSession.ToString() + " in " + roleSession.ParentAccessSession.ToString());
            }
          }
        }
        catch(System.Exception ex)
        {
          Log.CodeError("Show all sessions failed." + System.Environment.NewLine + ex.ToString());
        }
      }
    }

    /// <summary>
    /// Returns nothing. It writes one line per Connected or Connecting role session, as FullName
    /// followed by the parent UserName in brackets, to the debug log, and logs only the exception
    /// message on failure.
    /// </summary>
    public void GetConnectedSessions()
    {
      StringBuilder sb = new StringBuilder("");

      try
      {
        // All valid sessions
        List<AccessSession> accessSessionsList = this.GetAccessSessions();

        foreach(AccessSession accessSession in accessSessionsList)
        {
          foreach(RoleSession roleSession in new List<RoleSession>(accessSession.ChildrenRoleSessions))
          {
            if(roleSession.SessionState == RoleSessionState.Connected || roleSession.SessionState == RoleSessionState.Connecting)
            {
              sb.Append(roleSession.FullName + " [" + roleSession.ParentAccessSession.UserName + "]" + System.Environment.NewLine);
            }
          }
        }

        Log.CodeDebug(ConnectedSessionsTitle, sb.ToString());
      }
      catch(System.Exception ex)
      {
        Log.CodeDebug(ConnectedSessionsError, ex.Message);
      }
    }

    /// <summary>
    /// Builds a single text summary: the access sessions with their nested role sessions, then the
    /// invalidated role sessions with their parent access sessions. The counts come from the
    /// copying getters.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("[SessionsManager] ");

      // List of all access sessions
      List<AccessSession> accessSessionsList = this.GetAccessSessions();

      if(accessSessionsList.Count == 0)
      {
        sb.Append("No valid sessions found");
      }
      else
      {
        sb.Append("Valid sessions (" + accessSessionsList.Count + " access sessions, " + this.GetRoleSessions().Count + " role sessions)\n{");

        foreach(AccessSession accessSession in accessSessionsList)
        {
          sb.Append(" " + accessSession.ToString());
          sb.Append(" {");

          foreach(RoleSession roleSession in accessSession.ChildrenRoleSessions)
          {
            sb.Append(" - " + roleSession.ToString() + "\r\n");
          }

          sb.Append(" }");
        }
      }

      sb.Append("}");

      if(this.invalidatedRoleSessions.Count == 0)
      {
        sb.Append("No invalid sessions found");
      }
      else
      {
        sb.Append("Invalid sessions (" + this.invalidatedRoleSessions.Count + " role sessions)\n{");

        foreach(RoleSession roleSession in this.invalidatedRoleSessions.Values)
        {
          sb.Append(" - " + roleSession.ToString() + " in " + roleSession.ParentAccessSession.ToString() + " \r\n");
        }
      }

      return sb.ToString();
    }
  }
}
