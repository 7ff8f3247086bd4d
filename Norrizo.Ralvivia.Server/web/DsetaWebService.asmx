<%@ WebService Language="C#" Class="DsetaWebService" %>
// Web-service side of the channel: every method forwards to the server's Remoting channel
// (RemotingUrl in web.config), so both ways reach the same CommunicationServer.
using System.Configuration;
using System.Web.Services;
using System.Xml.Serialization;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.CommunicationData;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(Name = "DsetaWebServiceSoap", Namespace = "http://tempuri.org/")]
[XmlInclude(typeof(ControlMessage)), XmlInclude(typeof(AckMessage)), XmlInclude(typeof(ActionsMessage))]
[XmlInclude(typeof(SerializableApplicationErrorException)), XmlInclude(typeof(SerializableServerException))]
public class DsetaWebService : WebService
{
    private static readonly IDsetaChannel channel = (IDsetaChannel)new RemotingClient(typeof(IDsetaChannel), ConfigurationManager.AppSettings["RemotingUrl"]).Proxy;

    [WebMethod] public RoleInfo[] GetRoles(AccessConnection accessConnection) { return channel.GetRoles(accessConnection).ToArray(); }
    [WebMethod] public ComKind[] GetPublicRoles() { return channel.GetPublicRoles().ToArray(); }
    [WebMethod] public void CreateAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values) { channel.CreateAccessAndRole(roleCode, login, password, key, values); }
    [WebMethod] public RoleConnection ConnectRole(RoleInfo roleInfo, AccessConnection accessConnection) { return channel.ConnectRole(roleInfo, accessConnection); }
    [WebMethod] public LoginResponseChunk RetrieveNodeSet(LoginRequest loginRequest) { return channel.RetrieveNodeSet(loginRequest); }
    [WebMethod] public FileResponseChunk RetrieveFile(AccessConnection accessConnection, string pathToFile, int fromByte, int sizeByte) { return channel.RetrieveFile(accessConnection, pathToFile, fromByte, sizeByte); }
    [WebMethod] public PrintingTemplatesRequest GetPrintingTemplatesRequest(AccessConnection accessConnection) { return channel.GetPrintingTemplatesRequest(accessConnection); }
    [WebMethod] public void DisconnectRole(RoleConnection roleConnection) { channel.DisconnectRole(roleConnection); }
    [WebMethod] public ChallengeResponse ChallengeRequest(ChallengeRequest challengeRequest) { challengeRequest.RemoteIpAdress = Context.Request.UserHostAddress; return channel.ChallengeRequest(challengeRequest); }
    [WebMethod] public ServerProof ChallengeResponse(ClientProof clientProof) { return channel.ChallengeResponse(clientProof); }
    [WebMethod] public ChallengeResponse ChangePwdChallengeRequest(ChallengeRequest challengeRequest) { return channel.ChangePwdChallengeRequest(challengeRequest); }
    [WebMethod] public ServerProof ChangePwdChallengeResponse(ClientProof clientProof) { return channel.ChangePwdChallengeResponse(clientProof); }
    [WebMethod] public SerializableException Send(ClientMessage clientMessage) { return channel.Send(clientMessage); }
    [WebMethod] public ServerMessage[] Receive(RoleConnection roleConnection, int lastReceivedMessageId, int lastHandledMessageId) { return channel.Receive(roleConnection, lastReceivedMessageId, lastHandledMessageId).ToArray(); }
    [WebMethod] public ServiceInfos GetServiceInfos() { return channel.GetServiceInfos(); }
    [WebMethod] public bool Ping() { return channel.Ping(); }
    [WebMethod] public string RetrieveRsaKey() { return channel.RetrieveRsaKey(); }
    [WebMethod] public string GetRuleSetVersion() { return channel.GetRuleSetVersion(); }
    [WebMethod] public SerializableReturnedLazyLoadingArgs GetLazyNodes(SerializableLazyLoadingArgs args) { return channel.GetLazyNodes(args); }
}
