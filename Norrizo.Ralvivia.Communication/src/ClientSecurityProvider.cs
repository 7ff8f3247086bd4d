using System;
using System.Security;
using System.Security.Cryptography;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// This class is used to create a ClientSecurityProvider object,
    /// containing all the information extracted from both client and server.
    /// </summary>
    public class ClientSecurityProvider : SecurityProvider
    {
        /// <summary>
        /// Create a new ClientSecurityProvider, with the server public key
        /// </summary>
        /// <param name="serverPublicKeyModulus"><see cref="ClientSecurityProvider.ServerPublicKeyModulus"/></param>
        /// <param name="serverPublicKeyExponent"><see cref="ClientSecurityProvider.ServerPublicKeyExponent"/></param>
        public ClientSecurityProvider(byte[] serverPublicKeyModulus, byte[] serverPublicKeyExponent)
        {
            // The key is taken as given; nothing is checked here, so a null or empty modulus only
            // fails later when something is encrypted for the server.
            ServerPublicKeyModulus = serverPublicKeyModulus;
            ServerPublicKeyExponent = serverPublicKeyExponent;
        }

        /// <summary>
        /// The key arrives as an RSA XML string holding only the public part.
        /// </summary>
        public ClientSecurityProvider(string serverPublicKey)
        {
            // An empty or null key throws a SecurityException at once instead of leaving the
            // server key fields null.
            loadSettings(serverPublicKey);
        }

        private byte[] _ClientProofSent;
        public Guid SessionId;

        /// <summary>
        /// This byte array represents the Server public key.
        /// </summary>
        public byte[] ServerPublicKeyModulus;
        public byte[] ServerPublicKeyExponent;

        /// <summary>
        /// Last client challenge sent.
        /// </summary>
        public byte[] ClientChallenge;

        /// <summary>
        /// Create a ChallengeRequest
        /// </summary>
        /// <param name="sessionId">The sessionId</param>
        /// <param name="login">The login</param>
        /// <param name="role">The role</param>
        /// <returns>A ChallengeRequest with all the information needed from the client and nothing from the server.</returns>
        public ChallengeRequest CreateChallengeRequest(Guid sessionId, string login, string role)
        {
            // The session id is kept so that the later client proof carries the same id as this
            // request.
            SessionId = sessionId;

            ChallengeRequest request = new ChallengeRequest();
            request.SessionId = SessionId;
            request.Login = login;
            request.Role = role;
            request.UserName = SystemTools.WindowsUserName;
            // The server encrypts its challenge with this public key, which is why
            // CreateClientProof decrypts it with this object's own RSAProvider.
            request.ClientPublicKeyModulus = PublicKeyModulus;
            request.ClientPublicKeyExponent = PublicKeyExponent;

            // For the server
            request.ServerPublicKeyModulus = ServerPublicKeyModulus;
            request.ServerPublicKeyExponent = ServerPublicKeyExponent;

            return request;
        }

        /// <summary>
        /// Create a ClientProof
        /// </summary>
        /// <param name="challengeResponse">The challenge response from the server</param>
        /// <param name="password">The password</param>
        /// <returns>A ClientProof containing all the information from the client and the server.</returns>
        public ClientProof CreateClientProof(ChallengeResponse challengeResponse, string password)
        {
            // Call this only after CreateChallengeRequest; otherwise SessionId stays Guid.Empty.
            ClientProof clientProof = new ClientProof();
            clientProof.SessionId = SessionId;

            // Decrypt server challenge
            byte[] serverChallenge = Decrypt(challengeResponse.ServerChallenge, RSAProvider);
            // Create the client proof to send
            byte[] proofSent = CreateProof(serverChallenge, challengeResponse.StoredSalt, password);            

            // The salt goes back unchanged so the server can match the proof against the same
            // stored hash.
            clientProof.StoredSalt = challengeResponse.StoredSalt;
            clientProof.Proof = proofSent;

            // Create the client challenge to encrypt it with the server public key
            byte[] cliength = SecurityProvider.CreateChallenge();
            // Save it
            ClientChallenge = cliength;            
            // Encrypt it
            byte[] encrypLength = EncryptWithOppositePublicKey(cliength);
            // ClientChallenge keeps the plain challenge; CheckServerProof needs it and throws if
            // this method has not run first.
            clientProof.ClientChallenge = encrypLength;

            return clientProof;
        }

        /// <summary>
        /// Create a ClientProof
        /// </summary>
        /// <param name="challengeResponse">The challenge response from the server</param>
        /// <param name="oldPwd">The old password</param>
        /// <param name="newPwd">The new password</param>
        /// <returns>A ClientProof containing all the information from the client and the server.</returns>
        public ClientProof CreateChangePasswordClientProof(ChallengeResponse challengeResponse, string oldPwd, string newPwd)
        {
            // The old password builds the normal proof, so the server authenticates before it
            // accepts the new one.
            ClientProof clientProof = CreateClientProof(challengeResponse, oldPwd);

            byte[] newPass = SecurityProvider.ConvertTextToBytes(newPwd);
            // The new password is sent only RSA-encrypted with the server key, never as plain
            // text.
            clientProof.ChangePwd = EncryptWithOppositePublicKey(newPass);

            return clientProof;
        }

        /// <summary>
        /// Used by the client to check if the server is authentified
        /// </summary>
        /// <param name="serverProof">The proof sent by the server</param>
        /// <param name="password">The password</param>
        public void CheckServerProof(ServerProof serverProof, string password)
        {
            // Both checks run before decryption, so an obviously non-random salt or proof is
            // rejected early.
            SecurityProvider.CheckRandonness(serverProof.StoredSalt);
            SecurityProvider.CheckRandonness(serverProof.Proof);
            byte[] proof = Decrypt(serverProof.Proof,RSAProvider);

            // Create the hash of passord;
            // First get the passgword bytes
            byte[] pwdBytes = SecurityProvider.ConvertTextToBytes(password);
            // Second get the hashed password with the salt
            byte[] storedHash = SecurityProvider.CreateHashPassword(password,serverProof.StoredSalt);


            // Create the proof waited;
            byte[] hasBytes = new byte[ClientChallenge.Length + storedHash.Length];
            // Copy source array into destination array  
            ClientChallenge.CopyTo(hasBytes, 0);
            // Copy source array into destination array
            storedHash.CopyTo(hasBytes, ClientChallenge.Length);

            // Create the hash
            byte[] result = SecurityProvider.CreateHash(hasBytes);

            // Expected proof is Hash(ClientChallenge followed by Hash(password, salt)), the same
            // layout the client uses for its own proof, only with the client's challenge in place
            // of the server's.
            if (!SecurityProvider.AreBytesArrayEquals(proof,result))
            {
                // Any mismatch ends the login; the caller must treat the server as
                // unauthenticated.
                throw new SecurityException("Server proof error. The server to which you are trying to connect is not authenticated");
            }
        }

        /// <summary>
        /// Proof layout: challenge bytes first, then the salted password hash; for a 32-byte
        /// challenge and a 32-byte hash the hashed input is 64 bytes.
        /// </summary>
        private byte[] CreateProof(byte[] challenge, byte[] salt, string password)
        {
            // First get the passgword bytes
            byte[] pwdBytes = SecurityProvider.ConvertTextToBytes(password);
            // Second get the hashed password with the salt
            byte[] storedHash = SecurityProvider.CreateHashPassword(password,salt);

            // The order matters, since the server rebuilds the same concatenation to compare.
            byte[] hasBytes = new byte[challenge.Length + storedHash.Length];
            // Copy source array into destination array  
            challenge.CopyTo(hasBytes, 0);
            // Copy source array into destination array
            storedHash.CopyTo(hasBytes, challenge.Length);

            // Create the hash
            byte[] proof = SecurityProvider.CreateHash(hasBytes);

            // Save it
            _ClientProofSent = proof;

            // Encrypt it
            byte[] encryptedProof = SecurityProvider.EncryptWithRSAPublicKey(proof, ServerPublicKeyModulus, ServerPublicKeyExponent);

            // Only the encrypted proof leaves this method; the plain proof is kept in
            // _ClientProofSent.
            return encryptedProof;
        }

        /// <summary>
        /// Encrypts the given data with the server public key.
        /// </summary>
        /// <returns>the encrypted data.</returns>
        private byte[] EncryptWithOppositePublicKey(byte[] data)
        {
            // Only the public modulus and exponent are imported, so this RSA object can encrypt
            // but not decrypt.
            RSAParameters r;
            r = new RSAParameters();
            r.Modulus = ServerPublicKeyModulus;
            r.Exponent = ServerPublicKeyExponent;

            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
            RSA.ImportParameters(r);
            // PKCS#1 v1.5 key exchange padding limits data to the key size in bytes minus 11, for
            // example 117 bytes for a 1024-bit key, so a long new password would throw.
            RSAPKCS1KeyExchangeFormatter RsaFormatter = new RSAPKCS1KeyExchangeFormatter(RSA);
            byte[] encryptedData = RsaFormatter.CreateKeyExchange(data);
            return encryptedData;
        }


        private void loadSettings(string serverPublicKey)
        {
            if (!string.IsNullOrEmpty(serverPublicKey))
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(serverPublicKey);
                // Exporting with false keeps only the public parameters even if the XML held a
                // private key.
                RSAParameters rsaparams = rsa.ExportParameters(false);
                ServerPublicKeyModulus = rsaparams.Modulus;
                ServerPublicKeyExponent = rsaparams.Exponent;
            }
            else
            {
                throw new SecurityException("No RSA Key has been set by the dataSupervisor");
            }
        }
        public byte[] CreateEncryptedData(string test)
        {
            byte[] testBytes = SecurityProvider.ConvertTextToBytes(test);
            return SecurityProvider.EncryptWithRSAPublicKey(testBytes, ServerPublicKeyModulus, ServerPublicKeyExponent);
        }
    }
}
