/*
 * Serializable description of one role session: session ids, role, access, state, lazy loading
 * mode and an exception carried along. Its identity is its SessionID.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class RoleConnection
    {
        public Guid SessionID;
        public Guid AccessSessionID;
        public Guid RoleGuid;
        public string Access;
        public string RoleName;
        public RoleSessionState RoleSessionState;
        public LazyLoadingMode LazyLoadingMode;
        public SerializableException CommException;

        /// <summary>
        /// Equality and the hash both use SessionID alone. Two connections with the same session id
        /// are equal even when role, state or access differ, and they meet as one key in hash sets
        /// and dictionaries.
        /// </summary>
        public override bool Equals(object obj)
        {
            RoleConnection other = obj as RoleConnection;
            return other != null && this.SessionID == other.SessionID;
        }

        public RoleConnection()
        {

        }

        public RoleConnection(Guid sessionId, Guid accessSessionId, Guid roleGuid, string roleName, string access,
                              RoleSessionState sessionState, LazyLoadingMode lazyLoadingMode)
        {
            this.Access = access;
            this.SessionID = sessionId;
            this.AccessSessionID = accessSessionId;
            this.RoleGuid = roleGuid;
            this.RoleName = roleName;
            this.RoleSessionState = sessionState;
            this.LazyLoadingMode = lazyLoadingMode;
        }

        public override int GetHashCode()
        {
            return this.SessionID.GetHashCode();
        }

        public override string ToString()
        {
            return this.RoleName + "(" + this.RoleSessionState.ToString() + ")";
        }
    }
}
