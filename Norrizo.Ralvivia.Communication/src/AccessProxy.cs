/*
 * Opens a channel to a server and runs every setup step inside the constructor: it builds the
 * channel, pings the server, fetches an RSA key for the client security provider, checks rule set
 * compatibility, and caches service infos and public roles. The URL picks the channel: a web
 * service channel, or a remoting channel. Callers then authenticate with a two-step challenge
 * exchange, which stores the AccessConnection that role listing, role connection, downloads and
 * password changes send back to the server. One of the two connect methods must succeed first,
 * because those calls, AccessLogin and SessionId all read that connection. Dispose releases the
 * remoting client and the role proxies and clears both lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Net.Sockets;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetInitializer;
using System.Security.Permissions;
using Norrizo.Ralvivia.Internationalization.Properties;


namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// This class is used to manage the connection
    /// and the different services provided by the <see cref="AccessServiceBase"/> class
    /// </summary>
    public class AccessProxy : IDisposable
    {
        #region Fields

        /// <summary>
        /// Chunk size in bytes asked for by each call in RetrieveFile's download loop: 128 * 1024 =
        /// 131072. The field is static and writable, so a change affects every instance.
        /// </summary>
        public static int DefaultChunkSize = 128 * 1024;

        /// <summary>
        /// Assigned only when the URL selects remoting, and null for web service channels; Dispose
        /// releases it when set.
        /// </summary>
        private RemotingClient remotingClient;
        /// <summary>
        /// Every server call goes through this channel, which initChannel sets during construction
        /// before any other step runs.
        /// </summary>
        private IDsetaChannel dsetaChannel;
        /// <summary>
        /// Null until AnonymousConnectAccess or SecureConnectAccess completes. Any member that
        /// reads it before then throws NullReferenceException.
        /// </summary>
        private AccessConnection accessConnection;
        private Form ownerForm;
        private StatusStrip ownerStatusStrip;

        /// <summary>
        /// This path is managed by the code of application
        /// </summary>
        private string referenceDataFolder;
        /// <summary>
        /// Kept only for ToString; the channel is built from the constructor argument directly.
        /// </summary>
        private string url;
        private ServiceInfos serviceInfos;
        private List<ComKind> publicRoles;
        /// <summary>
        /// Built by initSecurity from the server's RSA key. The connect methods and the password
        /// change use it to create challenges and proofs and to check the server's proof.
        /// </summary>
        private ClientSecurityProvider clientSecurityProvider;

        /// <summary>
        /// Collection of Role connected
        /// </summary>
        public List<RoleProxy> RoleProxies;
        /// <summary>
        /// Collection of Role connecting
        /// </summary>
        private List<RoleInfo> rolesConnecting;

        #endregion

        #region Properties

        public IDsetaChannel DsetaChannel
        {
            get { return dsetaChannel; }
        }

        public string AccessLogin
        {
            get { return accessConnection.AccessLogin; }
        }

        internal AccessConnection AccessConnection
        {
            get { return accessConnection; }
        }

        internal Form OwnerForm
        {
            get { return ownerForm; }
        }

        internal StatusStrip OwnerStatusStrip
        {
            get { return ownerStatusStrip; }
        }

        internal string ReferenceDataFolder
        {
            get { return referenceDataFolder; }
        }

        public ServiceInfos ServiceInfos
        {
            get { return serviceInfos; }
        }

        public List<ComKind> PublicRoles
        {
            get { return publicRoles; }
        }

        public Guid SessionId
        {
            get { return accessConnection.SessionID; }
        }

        /// <summary>
        /// True after Dispose, because both lists are then null, or when no role is connected or
        /// connecting. A role that is still inside ConnectRole keeps this false.
        /// </summary>
        public bool IsEmpty
        {
            get 
            {
                if (RoleProxies == null || rolesConnecting == null)
                    return true;
                if (RoleProxies.Count == 0 && rolesConnecting.Count == 0)
                    return true;
                return false;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The channel must be built first, because initSecurity, checkRuleSetVersion,
        /// getServiceInfos and getPublicRoles all call dsetaChannel. Any failure in these steps
        /// propagates out of the constructor.
        /// </summary>
        public AccessProxy(string url,
                                    Form ownerForm, StatusStrip ownerStatusStrip,
                                    string referenceDataFolder)
        {
            this.url = url;
            this.ownerForm = ownerForm;
            this.ownerStatusStrip = ownerStatusStrip;
            this.referenceDataFolder = referenceDataFolder;
            // Creates the reference folder up front, because GetRuleSetFilePath builds paths
            // inside it.
            if (!Directory.Exists(this.referenceDataFolder))
            {
                Directory.CreateDirectory(this.referenceDataFolder);
            }
            RoleProxies = new List<RoleProxy>();
            rolesConnecting = new List<RoleInfo>();
            remotingClient = null;
            // A URL beginning with "http" selects the web service channel; this includes "https",
            // because StartsWith matches the prefix. Any other scheme selects remoting.
            initChannel(url, url.StartsWith("http") ? ProxyType.WebService : ProxyType.Remoting);
            initSecurity();
            checkRuleSetVersion();
            serviceInfos = getServiceInfos();
            publicRoles = getPublicRoles();
        }

        /// <summary>
        /// Uses the system temp folder as the reference data folder, with no owner form and no
        /// status strip.
        /// </summary>
        public AccessProxy(string url)
            :this(url, null, null, Path.GetTempPath())
        {
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// Makes two round trips. The first sends a challenge request with a fresh client GUID and
        /// no login. The second sends a client proof built with the shared anonymous password.
        /// Server errors arrive as serialized exceptions inside the response objects and are
        /// rethrown here.
        /// </summary>
        public void AnonymousConnectAccess()
        {
            Log.CodeDebug("[Communication][AccessProxy 'anonymous'] Establishing secure authentication");

            // Challenge request
            Guid clientID = Guid.NewGuid();
            ChallengeRequest challengeRequest = clientSecurityProvider.CreateChallengeRequest(clientID, null, null);
            ChallengeResponse challengeResponse = dsetaChannel.ChallengeRequest(challengeRequest);
            if (challengeResponse.CommException != null)
            {
                throw SerializableException.Deserialize(challengeResponse.CommException);
            }

            // Challenge response
            ClientProof clientProof = clientSecurityProvider.CreateClientProof(challengeResponse, SecurityProvider.AnonymousPassword);
            ServerProof serverProof = dsetaChannel.ChallengeResponse(clientProof);
            if (serverProof.ComException != null)
            {
                throw SerializableException.Deserialize(serverProof.ComException);
            }

            // Checks that the server's proof matches the same password; accessConnection is
            // assigned only after this call returns.
            clientSecurityProvider.CheckServerProof(serverProof, SecurityProvider.AnonymousPassword);
            accessConnection = serverProof.AccessConnection;
            Log.CodeDebug("[Communication][Anonymous Access] Secure authentication done (client authenticated)");
            // Runs after the connection is stored. A newPassword or reset status therefore throws
            // InvalidPasswordException while accessConnection already holds the new session.
            checkPasswordStatus(serverProof);
        }

        /// <summary>
        /// Runs the same exchange as the anonymous connect, but puts the login in the challenge
        /// request and uses the caller's password.
        /// </summary>
        public void SecureConnectAccess(string accessLogin, string password)
        {
            Log.CodeDebug("[Communication][AccessProxy '" + accessLogin + "'] Establishing secure authentication");

            // Challenge request
            Guid clientID = Guid.NewGuid();
            ChallengeRequest challengeRequest = clientSecurityProvider.CreateChallengeRequest(clientID, accessLogin, null);
            ChallengeResponse challengeResponse = dsetaChannel.ChallengeRequest(challengeRequest);
            if (challengeResponse.CommException != null)
            {
                throw SerializableException.Deserialize(challengeResponse.CommException);
            }

            // Challenge response
            ClientProof clientProof = clientSecurityProvider.CreateClientProof(challengeResponse, password ?? "");
            ServerProof serverProof = dsetaChannel.ChallengeResponse(clientProof);
            if (serverProof.ComException != null)
            {
                throw SerializableException.Deserialize(serverProof.ComException);
            }

            clientSecurityProvider.CheckServerProof(serverProof, password);
            accessConnection = serverProof.AccessConnection;
            Log.CodeDebug("[Communication][AccessProxy '" + AccessLogin + "'] Secure authentication done (client authenticated)");
            checkPasswordStatus(serverProof);
        }

        /// <summary>
        /// Get the available roles for the current Access
        /// </summary>
        /// <returns></returns>
        public List<RoleInfo> GetBoundRoles()
        {
            List<RoleInfo> roles = new List<RoleInfo>();

            // The server result drives the outcome. A null list is reported as a session timeout,
            // and an empty list as an access with no linked roles, with a suggestion key attached.
            roles = dsetaChannel.GetRoles(accessConnection);
            if (roles == null)
            {
                TimeoutException te = new TimeoutException("Your session has timed out. Please reconnect.");
                throw te;
            }

            if (roles.Count == 0)
            {
                InvalidAccessSessionException ex = new InvalidAccessSessionException(accessConnection.SessionID,
                    "AccessWithNoLinkedRoles", accessConnection.AccessLogin);
                ex.AddSuggestion("AccessWithNoLinkedRolesSuggestion");
                throw ex;
            }

            return roles;
        }


        /// <summary>
        /// Keeps roleInfo in rolesConnecting only for the length of the server call, so IsEmpty
        /// reports false while a connection is in progress. Progress goes through a SecureReporter
        /// that wraps the caller's reporter. The new RoleProxy receives this proxy, the role
        /// connection and that reporter.
        /// </summary>
        public RoleProxy ConnectRole(RoleInfo roleInfo, IProgressReporter progressReporter, ServerDescription serverDescription, bool forceLoginZero)
        {
            RoleProxy roleProxy;
            try
            {
                rolesConnecting.Add(roleInfo);

                RoleConnection roleConnection;
                SecureReporter secureReporter = new SecureReporter(progressReporter);

                secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail,
                    string.Format(Resources.ConnectingRegisteringOnServer, "1/7")));
                roleConnection = dsetaChannel.ConnectRole(roleInfo, accessConnection);

                if (roleConnection.CommException != null)
                {
                    Exception exception = SerializableException.Deserialize(roleConnection.CommException);
                    // The server's invalid access session comes back as a plain application error.
                    ApplicationErrorException error = exception as ApplicationErrorException;
                    // The session error is recognized by an "InvalidSession" message key and
                    // turned into InvalidAccessSessionException carrying the current session ID.
                    // Every other deserialized error is rethrown as is.
                    if (error != null && error.ExceptionMessages.Exists(m => m.messageKey == "InvalidSession"))
                    {
                        throw new InvalidAccessSessionException(accessConnection.SessionID);
                    }
                    throw exception;
                }

                roleProxy = new RoleProxy(this, roleConnection, roleInfo, secureReporter, serverDescription, forceLoginZero);
            }
            finally
            {
                // Runs on success and on failure, so a failed connection never leaves its entry in
                // rolesConnecting.
                rolesConnecting.Remove(roleInfo);
            }
            return roleProxy;
        }

        internal void RemoveRole(RoleProxy roleProxy)
        {
            // Has no effect when the proxy is not in the list, since List.Remove just returns
            // false.
            RoleProxies.Remove(roleProxy);
        }

        private ServiceInfos getServiceInfos()
        {
            return dsetaChannel.GetServiceInfos();
        }

        private List<ComKind> getPublicRoles()
        {
            return dsetaChannel.GetPublicRoles();
        }

        public void AddAccessAndRole(string roleCode, string login, string password, string key, ComFieldValue[] values)
        {
            // Forwards directly to the channel without accessConnection, so it does not need an
            // authenticated access.
            dsetaChannel.CreateAccessAndRole(roleCode, login, password, key, values);
        }

        #region Download of RuleSet and Templates

        /// <summary>
        /// Get the path to the "full" ruleSet of the connected DTF service
        /// (should be stored in local folder). Result can be null
        /// </summary>
        /// <returns></returns>
        public string GetRuleSetFilePath()
        {
            if (serviceInfos != null)
            {
                // The file name is built from the server's service name and version. For example,
                // Name "Main" and Version "3" give "RuleSet_Main_3.xml.gz" in the reference
                // folder.
                return Path.Combine(ReferenceDataFolder,
                    "RuleSet_" + serviceInfos.Name + "_" + serviceInfos.Version + ".xml.gz");
            }
            return null;
        }

        private void checkCancellationPending(IProgressReporter progressReporter)
        {
            // A null reporter never cancels. A pending cancellation aborts the current operation
            // with ApplicationErrorException.
            if (progressReporter != null && progressReporter.CancellationPending)
            {
                throw new ApplicationErrorException("Proccess abort by user");
            }

        }

        /// <summary>
        /// Download one file from the server to a local file
        /// <para>NB: We assume that the "localFileDestination" already exist</para>
        /// </summary>
        /// <param name="pathToFileOnServer"></param>
        /// <param name="localFileDestination"></param>
        /// <param name="progressReporter"></param>
        public void RetrieveFile(string pathToFileOnServer, string localFileDestination, IProgressReporter progressReporter)
        {
            // assume that the directory, localFileDestination is existed.
            string localFolder = Directory.GetParent(localFileDestination).FullName;

            // The parent folder must already exist; it is checked here but never created.
            if (!Directory.Exists(localFolder))
            {
                throw new ApplicationErrorException(
                    "Failed to download '" + pathToFileOnServer + " on server'. The local directory '" + localFolder + "' is not exists");
            }

            using (Log.CodeDebugIndentor("Download '" + pathToFileOnServer + "' from Server"))
            {
                // A unique temporary name, such as "file.zip_<32 hex digits>.tmp", lets
                // FileMode.CreateNew succeed. It also means the destination is replaced only after
                // the whole download has finished.
                string tempDestination = localFileDestination + "_" + Guid.NewGuid().ToString("N") + ".tmp";
                try
                {
                    using (BinaryWriter writer = new BinaryWriter(File.Open(tempDestination, FileMode.CreateNew)))
                    {
                        // The byte offset of the next chunk. After a chunk ending at byte 131071,
                        // the next request starts at 131072.
                        int indexOfFirstByte = 0;

                        Log.CodeDebug("Create temporary file OK.", "LocalTempFile = " + tempDestination);

                        progressReporter.ReportInfo("Start download from Server");

                        while (true)
                        {
                            checkCancellationPending(progressReporter);

                            // Download a chunk
                            FileResponseChunk responseChunk = dsetaChannel.RetrieveFile(accessConnection, pathToFileOnServer, indexOfFirstByte, DefaultChunkSize);
                            // A null chunk ends the loop as if the download were complete, and the
                            // bytes written so far are kept.
                            if (responseChunk == null)
                                break;

                            // Check errors
                            if (responseChunk.CommException != null)
                            {
                                // Only the message of the server error is kept.
                                throw new ApplicationErrorException(responseChunk.CommException.Message);
                            }

                            // inform progressReporter if any
                            if (progressReporter != null)
                            {
                                // The cast to int drops any fractional part, so a PercentPart of
                                // 42.7 reports 42.
                                progressReporter.ReportProgress((int)responseChunk.PercentPart);
                            }

                            // We write the chunk to file
                            writer.Write(responseChunk.Content);

                            // Check if it is the last chunk
                            if (responseChunk.IsLastChunk)
                                break;

                            // Move to the next chunk
                            indexOfFirstByte = responseChunk.IndexOfLastByte + 1;
                        }
                        // Closing flushes the writer before the temporary file is moved at the
                        // next stage.
                        writer.Close();

                        // Inform the user
                        progressReporter.ReportInfo("Finish transfering");

                        Log.CodeDebug("Success transfering to local temporary file", "LocalTempFile = " + tempDestination);
                    }
                }
                catch (Exception)
                {
                    // Delete temporary file
                    File.Delete(tempDestination);
                    // rethrow
                    throw;
                }

                // Move from temporary to destination
                checkCancellationPending(progressReporter);
                // Any exception above, including a cancellation, has already deleted the temporary
                // file and been rethrown, so this stage runs only after a complete download.
                try
                {
                    // The existing destination is deleted first, because File.Move fails when the
                    // target already exists.
                    if (File.Exists(localFileDestination))
                    {
                        File.Delete(localFileDestination);
                    }

                    File.Move(tempDestination, localFileDestination);
                    progressReporter.ReportInfo("Success download file '" + localFileDestination + "'");
                    Log.CodeDebug("Download file OK", localFileDestination);
                }
                catch (Exception ex)
                {
                    // Wraps the failure with both paths and keeps the original exception as the
                    // inner exception.
                    throw new ApplicationErrorException("Failed to overwite the '" + localFileDestination + "' by '" + tempDestination + "'. " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// retrieve printing templates from server
        /// </summary>
        /// <returns></returns>
        public void RetrievePrintingTemplates(string localFolder, IProgressReporter progressReporter)
        {
            // Asks the server whether the templates are ready, downloads the zip it names into
            // localFolder, unzips it there and then deletes the zip. The "not ready" error is
            // raised inside the try block, so it is also wrapped by the catch below.
            PrintingTemplatesRequest printingTemplatesRequest;
            try
            {
                // Test template is ready to be downloaded
                progressReporter.ReportInfo("Check template accessibility on server");
                printingTemplatesRequest = dsetaChannel.GetPrintingTemplatesRequest(accessConnection);

                if (!printingTemplatesRequest.IsTemplatesReady)
                {
                    throw new ApplicationErrorException("Printing templates are not ready to download on server");
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException("Failed to build the PrintingTemplatesRequest. " + ex.Message, ex);
            }

            Log.CodeDebug("Build PrintingTemplatesRequest OK");

            checkCancellationPending(progressReporter);

            // Retrieve file
            string localPath = Path.Combine(localFolder, Path.GetFileName(printingTemplatesRequest.PrintingTemplatesZipFile));

            using (Log.CodeDebugIndentor("Downloading '" + printingTemplatesRequest.PrintingTemplatesZipFile + " from Server"))
            {
                // RetrieveFile requires localFolder to exist already, since it checks the parent
                // folder of localPath.
                RetrieveFile(printingTemplatesRequest.PrintingTemplatesZipFile, localPath, progressReporter);
            }

            // unzip
            progressReporter.ReportInfo("Unzip the received template package");
            using (Log.CodeDebugIndentor("Unzip '" + localPath + "' to '" + localFolder + "'"))
            {
                // Cancellation is checked before each stage: the download, the unzip and the move.
                checkCancellationPending(progressReporter);
                ZipTools.UnZipFile(localPath, localFolder, null);
            }
            // clean
            progressReporter.ReportInfo("Clean the received template package");
            // The zip is deleted only after unzipping succeeds; if the unzip throws, the zip stays
            // on disk.
            File.Delete(localPath);
            progressReporter.ReportInfo("Complete");
        }
        #endregion

        #region Internal and Private Methods

        /// <summary>
        /// Ping runs inside the try block, so an unreachable server fails during construction.
        /// Socket, remoting and web errors become "CouldNotConnectToServerURL". A SOAP fault means
        /// the server answered but its service has not started. Every other exception is rethrown
        /// unchanged.
        /// </summary>
        private void initChannel(string url, ProxyType channelType)
        {
            try
            {
                if (channelType == ProxyType.Remoting)
                {
                    getRemotingChannel(url);
                }
                else
                {
                    dsetaChannel = new WebServiceDsetaChannel(url);
                }
                testChannel();
            }
            catch (Exception e)
            {
                if (e is SocketException || e is RemotingException || e is WebException)
                {
                    ApplicationErrorException ex = new ApplicationErrorException("CouldNotConnectToServerURL", e, url);
                    ex.AddSuggestion("ServerNotFound");
                    throw ex;
                }
                else if (e is SoapException)
                {
                    ApplicationErrorException ex = new ApplicationErrorException("ServerNotStartedAtURL", e, url);
                    ex.AddSuggestion("ServerNotStartedSuggestionWait");
                    ex.AddSuggestion("ServerNotStartedSuggestionContactSupport");
                    throw ex;
                }
                else
                {
                    throw;
                }
            }
        }

        private void getRemotingChannel(string url)
        {
            if (url == null)
            {
                throw new ApplicationErrorException("MissingUrlInClientConfig");
            }
            remotingClient = new RemotingClient(typeof(IDsetaChannel),
                                                  url);
            // The remoting client's proxy object is used as the channel interface.
            dsetaChannel = (IDsetaChannel)remotingClient.Proxy;
        }

        private bool testChannel()
        {
            return dsetaChannel.Ping();
        }

        /// <summary>
        /// Only newPassword and reset throw. A valid status, or any other value, passes without
        /// effect.
        /// </summary>
        private void checkPasswordStatus(ServerProof serverProof)
        {
            InvalidPasswordException ex = null;
            switch (serverProof.PasswordStatus)
            {
                case AccessPasswordStatus.valid:
                    break;
                case AccessPasswordStatus.newPassword:
                    ex = new InvalidPasswordException("AccessFirstTimeSetNewPassword");
                    throw ex;
                case AccessPasswordStatus.reset:
                    ex = new InvalidPasswordException("AccessResetByArchitectPassword");
                    throw ex;
            }
        }

        private void initSecurity()
        {
            // The RSA key comes back as an XML string. It must be fetched before any challenge can
            // be created.
            string xmlRsaKey = dsetaChannel.RetrieveRsaKey();
            clientSecurityProvider = new ClientSecurityProvider(xmlRsaKey);
        }

        private void checkRuleSetVersion()
        {
            string ruleSetVersion = dsetaChannel.GetRuleSetVersion();
            // A result of -1 raises the error saying the server's rule set is not up to date, and
            // 1 raises the one saying the client's is not. Any other result passes.
            int checkVer = RuleSetStructure.CompareRuleSetVersion(ruleSetVersion);

            if (checkVer == -1)
            {
                RuleSetVersionException ex = new RuleSetVersionException("AccessServiceRuleSetNotUpToDate",
                                                    "2011-02-07.0",
                                                    ruleSetVersion);
                ex.AddSuggestion("AccessServiceRuleSetNotUpToDateSuggestionWrongServer");
                ex.AddSuggestion("AccessServiceRuleSetNotUpToDateSuggestionContact");
                throw ex;
            }
            if (checkVer == 1)
            {
                RuleSetVersionException ex = new RuleSetVersionException("AccessClientRuleSetNotUpToDate",
                                                    "2011-02-07.0",
                                                    ruleSetVersion);
                ex.AddSuggestion("AccessClientRuleSetNotUpToDateSuggestion");
                throw ex;
            }
        }

        #endregion

        #region Changing password

        /// <summary>
        /// Reuses the current session ID as the client ID of the challenge, so an authenticated
        /// access is required first. The server's proof is checked against the old password.
        /// </summary>
        public void SecureChangePassword(string accessLogin, string oldPasssword, string newPassword)
        {
            // Challenge request
            ChallengeResponse challengeResponse = changePasswordChallengeRequest(accessLogin);
            if (challengeResponse.CommException != null)
            {
                throw SerializableException.Deserialize(challengeResponse.CommException);
            }
            // Challenge response
            changePasswordChallengeResponse(challengeResponse, oldPasssword, newPassword);
        }

        private ChallengeResponse changePasswordChallengeRequest(string accessLogin)
        {
            // Unlike the connect methods, this passes the session ID where they pass a new GUID.
            ChallengeRequest challengeRequest = clientSecurityProvider.CreateChallengeRequest(
                accessConnection.SessionID, accessLogin, null);

            return dsetaChannel.ChangePwdChallengeRequest(challengeRequest);
        }

        private void changePasswordChallengeResponse(ChallengeResponse challengeResponse,
                                                    string oldPassword, string newPassword)
        {
            ClientProof clientProof = clientSecurityProvider.CreateChangePasswordClientProof(
                challengeResponse, oldPassword, newPassword);

            ServerProof serverProof = dsetaChannel.ChangePwdChallengeResponse(clientProof);

            if (serverProof.ComException != null)
            {
                throw SerializableException.Deserialize(serverProof.ComException);
            }

            // Check server's proof
            this.clientSecurityProvider.CheckServerProof(serverProof, oldPassword);
        }

        #endregion

        #region Tools

        public override string ToString()
        {
            string result = "AccessProxy(" + url + ")";
            return result;
        }
        #endregion

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // SuppressFinalize is called even though no finalizer is shown; it follows the
            // standard dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (remotingClient != null)
                {
                    remotingClient.Dispose();
                    remotingClient = null;
                }
                // Each role proxy is disposed through a copy of the list, and the originals are
                // then cleared.
                if (RoleProxies != null)
                {
                    // Dispose roleproxy instances when closing AP
                    foreach (RoleProxy roleProxy in new List<RoleProxy>(RoleProxies))
                    {
                        // delete the "role" which will internally remove itself from the list (a copy is used in the 'foreach') 
                        roleProxy.Dispose();
                    }

                    RoleProxies.Clear();
                    // Setting both lists to null makes IsEmpty return true and makes a second
                    // Dispose skip these blocks. accessConnection is left as it is.
                    RoleProxies = null;
                }
                if (rolesConnecting != null)
                {
                    rolesConnecting.Clear();
                    rolesConnecting = null;
                }
            }
        }
        #endregion
    }
}
