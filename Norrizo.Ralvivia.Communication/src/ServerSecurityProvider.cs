using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// Server half of the login challenge answered by <see cref="ClientSecurityProvider"/>: the
    /// server challenge goes to the client encrypted with the client public key, the client proof
    /// and challenge come back encrypted with the server public key, whose private part is the
    /// rule set's RsaPrivateKeyXml. A stored password is its salt followed by the salted hash.
    /// </summary>
    public class ServerSecurityProvider
    {
        private class SecuritySession
        {
            public AccessSession AccessSession;
            public byte[] ServerChallenge;
            public byte[] ClientPublicKeyModulus;
            public byte[] ClientPublicKeyExponent;
        }

        private readonly string rsaPrivateKeyXml;
        private readonly Dictionary<Guid, SecuritySession> sessions = new Dictionary<Guid, SecuritySession>();

        public ServerSecurityProvider(TypedRuleSet.TypedRuleSet ruleSet)
        {
            rsaPrivateKeyXml = ruleSet.RootPrivate().RsaPrivateKeyXml;
        }

        /// <summary>
        /// Creates the server challenge of the session; a known session (password change) keeps
        /// its access session.
        /// </summary>
        public ChallengeResponse CreateChallengeResponse(ChallengeRequest challengeRequest, bool newSession, byte[] salt, AccessSession accessSession)
        {
            SecuritySession session;
            lock (sessions)
            {
                if (newSession || !sessions.TryGetValue(challengeRequest.SessionId, out session))
                {
                    session = new SecuritySession();
                    session.AccessSession = accessSession;
                    sessions[challengeRequest.SessionId] = session;
                }
                session.ServerChallenge = SecurityProvider.CreateChallenge();
                session.ClientPublicKeyModulus = challengeRequest.ClientPublicKeyModulus;
                session.ClientPublicKeyExponent = challengeRequest.ClientPublicKeyExponent;
            }

            ChallengeResponse challengeResponse = new ChallengeResponse();
            challengeResponse.SessionId = challengeRequest.SessionId;
            challengeResponse.StoredSalt = salt;
            challengeResponse.ServerChallenge = SecurityProvider.EncryptWithRSAPublicKey(session.ServerChallenge, session.ClientPublicKeyModulus, session.ClientPublicKeyExponent);
            return challengeResponse;
        }

        public AccessSession AccessSession(Guid sessionId)
        {
            return securitySession(sessionId).AccessSession;
        }

        public void RemoveSecuritySession(Guid sessionId)
        {
            lock (sessions)
            {
                sessions.Remove(sessionId);
            }
        }

        /// <summary>
        /// Checks the client proof against the stored password and proves the server knows it too.
        /// </summary>
        public ServerProof CheckClientProofAndCreateServerProof(ClientProof clientProof, byte[] storedPassword)
        {
            SecuritySession session = securitySession(clientProof.SessionId);
            byte[] salt = SecurityProvider.RetrieveSalt(storedPassword);
            byte[] storedHash = new byte[storedPassword.Length - salt.Length];
            Array.Copy(storedPassword, salt.Length, storedHash, 0, storedHash.Length);

            byte[] proof = decrypt(clientProof.Proof);
            if (!SecurityProvider.AreBytesArrayEquals(proof, SecurityProvider.CreateHash(concat(session.ServerChallenge, storedHash))))
            {
                throw new ApplicationErrorException("WrongLogin", session.AccessSession.RsAccess.Login);
            }

            byte[] clientChallenge = decrypt(clientProof.ClientChallenge);
            ServerProof serverProof = new ServerProof();
            serverProof.StoredSalt = salt;
            serverProof.Proof = SecurityProvider.EncryptWithRSAPublicKey(SecurityProvider.CreateHash(concat(clientChallenge, storedHash)), session.ClientPublicKeyModulus, session.ClientPublicKeyExponent);
            return serverProof;
        }

        /// <summary>
        /// Stored form of the new password the client sent encrypted.
        /// </summary>
        public byte[] GetPassword(byte[] encryptedPassword)
        {
            string password = Encoding.UTF8.GetString(decrypt(encryptedPassword));
            return SecurityProvider.Base64Decode(SecurityProvider.CreateStoredHashedPassword(password));
        }

        private SecuritySession securitySession(Guid sessionId)
        {
            lock (sessions)
            {
                SecuritySession session;
                if (!sessions.TryGetValue(sessionId, out session))
                {
                    throw new InvalidAccessSessionException(sessionId, "Unknown security session");
                }
                return session;
            }
        }

        private byte[] decrypt(byte[] data)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(rsaPrivateKeyXml);
                return rsa.Decrypt(data, false);
            }
        }

        private static byte[] concat(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            first.CopyTo(result, 0);
            second.CopyTo(result, first.Length);
            return result;
        }
    }
}
