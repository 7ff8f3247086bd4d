/*
 * Two serializable exception types report a role session or an access session that cannot be used,
 * and carry the session's id so a catcher can tell which one failed. The role variant also carries
 * the session state and builds its own message text, either from the id and state or from the
 * session's ToString. The access variant instead passes a message key and its arguments to the
 * base class. When serialized, the role variant writes its id and state alongside the base data,
 * while the access variant writes only the base data.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Communication
{
    [Serializable]
    [ComVisible(true)]
    public class InvalidRoleSessionException : ApplicationErrorException
    {
        public Guid SessionId;
        public RoleSessionState SessionState;
        /// <summary>
        /// Kept only in memory: GetObjectData does not write it and the deserialization constructor
        /// does not read it, so it is null after a round trip.
        /// </summary>
        public RoleSession InvalidSession;

        public InvalidRoleSessionException()
        {
        }

        public InvalidRoleSessionException(System.Guid sessionId, RoleSessionState sessionState) : base("Invalid RoleSession(SessionId='" + sessionId + "', State='" + sessionState + "')")
        {
            InvalidSession = null;
            SessionId = sessionId;
            SessionState = sessionState;
        }

        /// <summary>
        /// invalidSession must not be null, because the base call dereferences it before the body
        /// runs.
        /// </summary>
        public InvalidRoleSessionException(RoleSession invalidSession): base("Invalid " + invalidSession.ToString())
        {
            InvalidSession = invalidSession;
            SessionId = invalidSession.SessionID;
            SessionState = invalidSession.SessionState;
        }

        public InvalidRoleSessionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Key names and types must match those written in GetObjectData, or GetValue throws
            // SerializationException.
            this.SessionId = (Guid)info.GetValue("SessionId", typeof(Guid));
            this.SessionState = (RoleSessionState)info.GetValue("SessionState", typeof(RoleSessionState));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("SessionId", SessionId);
            info.AddValue("SessionState", SessionState);
            base.GetObjectData(info, context);
        }
    }

    [Serializable]
    [ComVisible(true)]
    public class InvalidAccessSessionException : ApplicationErrorException
    {
        public Guid SessionId;

        public InvalidAccessSessionException()
        {
        }

        /// <summary>
        /// "InvalidSession" is a message key for the base class, with the session id as its single
        /// argument.
        /// </summary>
        public InvalidAccessSessionException(Guid sessionId) : base("InvalidSession", new object[] { sessionId })
        {
            SessionId = sessionId;
        }

        public InvalidAccessSessionException(Guid sessionId, string messageKey, params object[] args) : base(messageKey, args)
        {
            SessionId = sessionId;
        }

        public InvalidAccessSessionException(Guid sessionId, Exception innerException) : base("InvalidSession", new object[] { sessionId })
        {
            SessionId = sessionId;
        }

        public InvalidAccessSessionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
