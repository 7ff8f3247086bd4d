/*
 * Implements the channel to the server as calls on a generated web service proxy, whose URL is
 * fixed at construction. Most methods forward one call, log any exception and rethrow it, so
 * callers still see the failure. The file, node set and printing template calls lift the proxy
 * timeout to infinite for the duration of the call, then restore the previous value. Disconnecting
 * is fire-and-forget: it starts an asynchronous call, and its outcome is only logged by a
 * completion handler. Send, Receive and Ping forward without logging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Norrizo.Ralvivia.Communication.refDsetaWebService;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using AccessConnection=Norrizo.Ralvivia.CommunicationData.AccessConnection;

namespace Norrizo.Ralvivia.Communication
{
    public class ErrorArg
    {
        public Exception exception;

        public ErrorArg(Exception ex)
        {
            exception = ex;
        }
    }

    public class WebServiceDsetaChannel : IDsetaChannel
    {
        private readonly string webServiceUrl;
        /// <summary>
        /// One proxy serves every call. Timeout is a property of this shared instance, so the
        /// temporary changes below apply to the whole instance while a call runs.
        /// </summary>
        private readonly DsetaWebService dsetaWebService;

        public WebServiceDsetaChannel(string _webServiceUrl)
        {
            webServiceUrl = _webServiceUrl;
            dsetaWebService = new DsetaWebService();
            dsetaWebService.Url = webServiceUrl;
            // Subscribed once here, so each DisconnectRoleAsync started later reports its outcome
            // to the handler below.
            dsetaWebService.DisconnectRoleCompleted +=
                dsetaWebService_DisconnectRoleCompleted;
        }

        public List<RoleInfo> GetRoles(AccessConnection accessConnection)
        {
            try
            {
                var roles = dsetaWebService.GetRoles(accessConnection);
                // A null array from the service becomes an empty list, so callers never receive
                // null.
                if (roles != null)
                {
                    return new List<RoleInfo>(roles);
                }
                return new List<RoleInfo>();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging.
                throw;
            }
        }

        public RoleConnection ConnectRole(RoleInfo roleInfo, AccessConnection accessConnection)
        {
            try
            {
                return dsetaWebService.ConnectRole(roleInfo, accessConnection);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        public LoginResponseChunk RetrieveNodeSet(LoginRequest loginRequest)
        {
            int timeout = dsetaWebService.Timeout;
            // The old timeout is saved first. -1 is infinite for a web service proxy, and the
            // finally block restores the saved value even when the call fails.
            dsetaWebService.Timeout = -1;
            try
            {
                return dsetaWebService.RetrieveNodeSet(loginRequest);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
            finally
            {
                dsetaWebService.Timeout = timeout;
            }
        }

        /// <summary>
        /// fromByte and sizeByte select the byte range returned in one FileResponseChunk.
        /// </summary>
        public FileResponseChunk RetrieveFile(AccessConnection accessConnection, string pathToFile, int fromByte, int sizeByte)
        {
            int timeout = dsetaWebService.Timeout;
            dsetaWebService.Timeout = -1;
            try
            {
                return dsetaWebService.RetrieveFile(accessConnection, pathToFile, fromByte, sizeByte);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
            finally
            {
                dsetaWebService.Timeout = timeout;
            }
        }

        public PrintingTemplatesRequest GetPrintingTemplatesRequest(AccessConnection accessConnection)
        {
            int timeout = dsetaWebService.Timeout;
            dsetaWebService.Timeout = -1;
            try
            {
                return dsetaWebService.GetPrintingTemplatesRequest(accessConnection);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
            finally
            {
                dsetaWebService.Timeout = timeout;
            }
        }

        /// <summary>
        /// Returns as soon as the call is started. A failure while starting it is logged and
        /// swallowed, unlike the other methods, which rethrow.
        /// </summary>
        public void DisconnectRole(RoleConnection roleConnection)
        {
            try
            {
                dsetaWebService.DisconnectRoleAsync(roleConnection);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
        }

        /// <summary>
        /// Errors from the finished asynchronous call arrive in e.Error. The outer catch keeps a
        /// failure while logging from escaping the completion callback.
        /// </summary>
        private void dsetaWebService_DisconnectRoleCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Log.CodeError(e.Error);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Returns a ChallengeResponse. The client proof is then sent through ChallengeResponse,
        /// which returns a ServerProof. The ChangePwd pair below follows the same shape.
        /// </summary>
        public ChallengeResponse ChallengeRequest(ChallengeRequest challengeRequest)
        {
            try
            {
                return dsetaWebService.ChallengeRequest(challengeRequest);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        public ServerProof ChallengeResponse(ClientProof clientProof)
        {
            try
            {
                return dsetaWebService.ChallengeResponse(clientProof);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
        
         public ChallengeResponse ChangePwdChallengeRequest(ChallengeRequest challengeRequest)
        {
            try
            {
                return dsetaWebService.ChangePwdChallengeRequest(challengeRequest);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        public ServerProof ChangePwdChallengeResponse(ClientProof clientProof)
        {
            try
            {
                return dsetaWebService.ChangePwdChallengeResponse(clientProof);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        /// <summary>
        /// No try/catch here, so a proxy exception propagates to the caller without being logged.
        /// </summary>
        public SerializableException Send(ClientMessage clientMessage)
        {
            return dsetaWebService.Send(clientMessage);
        }
        public List<ServerMessage> Receive(RoleConnection roleConnection, int lastReceivedMessageId, int lastHandledMessageId)
        {
            // The List constructor throws ArgumentNullException if the service returns a null
            // array. Exceptions from the proxy propagate unlogged.
            return new List<ServerMessage>(dsetaWebService.Receive(roleConnection, lastReceivedMessageId, lastHandledMessageId));
        }
        public ServiceInfos GetServiceInfos()
        {
            try
            {
                return dsetaWebService.GetServiceInfos();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
        public bool Ping()
        {
            // Not wrapped, so a transport failure surfaces as an exception rather than as a false
            // result.
            return dsetaWebService.Ping();
        }

        public string RetrieveRsaKey()
        {
            try
            {
                return dsetaWebService.RetrieveRsaKey();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
        
        public string GetRuleSetVersion()
        {
            try
            {
                return dsetaWebService.GetRuleSetVersion();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }

        public List<ComKind> GetPublicRoles()
        {
            try
            {
                // As in Receive, a null array from the service makes the List constructor throw,
                // and that exception is logged and rethrown.
                return new List<ComKind>(dsetaWebService.GetPublicRoles());
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }


        public void CreateAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values)
        {
            try
            {
                dsetaWebService.CreateAccessAndRole(roleCode, login, password, key, values);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
        
        public SerializableReturnedLazyLoadingArgs GetLazyNodes(SerializableLazyLoadingArgs args)
        {
            try
            {
                // Forwards the lazy loading arguments unchanged, under the default timeout.
                return dsetaWebService.GetLazyNodes(args);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                throw;
            }
        }
  }
}
