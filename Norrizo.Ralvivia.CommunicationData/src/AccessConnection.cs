/*
 * Holds a session identifier and a login as a serializable record, with an optional exception
 * slot. Equality and hashing both use only SessionID.
 */
using System;


namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class AccessConnection
    {
        public Guid SessionID;
        public string AccessLogin;
        public SerializableException CommException;

        /// <summary>
        /// Two connections with the same SessionID are equal even if their AccessLogin or
        /// CommException differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.SessionID == ((AccessConnection)obj).SessionID;
        }

        public override int GetHashCode()
        {
            return SessionID.GetHashCode();
        }

        /// <summary>
        /// Needed for Serialization purpose only. Do not use
        /// </summary>
		public AccessConnection()
		{
		}

        public AccessConnection(Guid sessionId, string accessLogin)
        {
            SessionID = sessionId;
            AccessLogin = accessLogin;
        }
    }
}
