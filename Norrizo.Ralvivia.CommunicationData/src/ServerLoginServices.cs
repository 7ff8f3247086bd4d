using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class ChallengeRequest
    {
        public Guid SessionId;
        /// <summary>
        /// null if anonymous connexion 
        /// </summary>
        public string Login;
        public string Role;
        public string UserName;
        public string RemoteIpAdress; //remote : client
        public string RemotePort;
        /// <summary>
        /// crypto info
        /// </summary>
        public byte[] ClientPublicKeyModulus;
        public byte[] ClientPublicKeyExponent;
        public byte[] ServerPublicKeyModulus;
        public byte[] ServerPublicKeyExponent;


        /// <summary>
        /// Anonymity depends only on Login being null; an empty Login still counts as a named
        /// login.
        /// </summary>
        public bool Anonymous
        {
            get { return this.Login == null; }
        }
    }

    [Serializable]
    public class ChallengeResponse
    {
        public Guid SessionId;
        /// <summary>
        /// null if no exception
        /// </summary>
        public SerializableException CommException;
        public byte[] ServerChallenge;
        public byte[] StoredSalt;
    }

    [Serializable]
    public class ClientProof
    {
        public Guid SessionId;
        public byte[] ChangePwd;
        public byte[] StoredSalt;
        public byte[] Proof;
        public byte[] ClientChallenge;
    }

    [Serializable]
    public class ServerProof
    {
        /// <remarks>
        /// null if no exception
        /// </remarks>
        public SerializableException ComException;
        public AccessConnection AccessConnection;
        public byte[] StoredSalt;
        public byte[] Proof;
        /// <remarks>
        /// null if not required
        /// </remarks>
        public byte[] SessionKey;
        /// <remarks>
        /// Describes the account status after authentification.
        /// </remarks>
        public AccessPasswordStatus PasswordStatus;
    }
   
    [Serializable]
    public enum AccessPasswordStatus
    {
        /// <summary>
        /// If password isn't expired
        /// </summary>
        valid,
        /// <summary>
        /// If password is new
        /// </summary>
        newPassword,
        /// <summary>
        /// If password is reset
        /// </summary>
        reset
    }
}
