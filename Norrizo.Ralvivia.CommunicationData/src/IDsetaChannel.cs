/*
 * Declares the operations a client calls through this channel. It covers listing, creating,
 * connecting and disconnecting roles, and a two-step challenge and proof exchange for login and
 * for password change. It also covers node-set, file and printing-template retrieval, message
 * sending and polling, lazy node loading, and ping, key and version queries.
 */
using System.Collections.Generic;
namespace Norrizo.Ralvivia.CommunicationData

{

    public interface IDsetaChannel
    {
        List<RoleInfo> GetRoles(AccessConnection accessConnection);
        List<ComKind> GetPublicRoles();
        void CreateAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values);
        RoleConnection ConnectRole(RoleInfo roleInfo, AccessConnection accessConnection);
        LoginResponseChunk RetrieveNodeSet(LoginRequest loginRequest);
        /// <summary>
        /// Returns one FileResponseChunk for sizeByte bytes starting at offset fromByte, so a
        /// caller reads a large file by advancing fromByte.
        /// </summary>
        FileResponseChunk RetrieveFile(AccessConnection accessConnection, string filePath, int fromByte, int sizeByte);
        PrintingTemplatesRequest GetPrintingTemplatesRequest(AccessConnection accessConnection);
        void DisconnectRole(RoleConnection roleConnection);
        /// <summary>
        /// The ChallengeRequest call must come before the ClientProof sent to ChallengeResponse,
        /// which returns the ServerProof.
        /// </summary>
        ChallengeResponse ChallengeRequest(ChallengeRequest challengeRequest);
        ServerProof ChallengeResponse(ClientProof clientProof);
        ChallengeResponse ChangePwdChallengeRequest(ChallengeRequest challengeRequest);
        ServerProof ChangePwdChallengeResponse(ClientProof clientProof);
        SerializableException Send(ClientMessage message);
        /// <summary>
        /// Polling takes both the last received and the last handled message ids.
        /// </summary>
        List<ServerMessage> Receive(RoleConnection roleConnection, int lastReceivedMessageId, int lastHandledMessageId);
        ServiceInfos GetServiceInfos();

        bool Ping();

        string RetrieveRsaKey();

        string GetRuleSetVersion();

        SerializableReturnedLazyLoadingArgs GetLazyNodes(SerializableLazyLoadingArgs args);

    }
}
