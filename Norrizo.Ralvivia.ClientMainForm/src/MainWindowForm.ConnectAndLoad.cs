/*
 * Opens a solution for the main window, either from a local file or database source or from a
 * remote server through an access proxy. Connect is the entry point: file and database
 * descriptions go through loadSolution, which loads the node set, checks its rule set and
 * architect ways versions against the client, may run a MinorUpdaterForm migration, wraps the
 * result in a LocalServer and hands a LocalConnection to ConnectAs. Other descriptions go through
 * getAccessProxy and getNetworkConnection, which loops on a login dialog and a background connect
 * until it succeeds or the user gives up, then reach ConnectAs with a NetworkConnection. A
 * FileLock taken while loading a file is passed to the updater and to buildLocalServer, and it is
 * disposed in loadSolution's finally block only when no LocalServer was built or the one built was
 * disposed after an error. Errors are shown in MessageForm dialogs, and remote failures can retry
 * by calling Connect again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Security;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetMigration;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Main window form.
	/// </summary>
	public partial class MainWindowForm : Form, IPluginHost
	{
        #region Private Methods
        /// <summary>
        /// Loads the solution.
        /// </summary>
        /// <param name="localServerDescription">The local server description.</param>
        private void loadSolution(ServerDescription localServerDescription)
        {
            // fileLock is set by loadNodeSetFromFile and handed on to the updater and the
            // LocalServer; it is declared outside the try because the finally block decides
            // whether to dispose it.
            FileLock fileLock = null;
            LocalServer localServer=null;
            // Set by every catch block so that finally disposes a LocalServer built before the
            // failure; a normal return, including any user cancel, leaves it false.
            bool abnormalTermination=false;

            // Filled by CompareRuleSetVersion and reused for the dictionary search, the background
            // download argument and both versions of the ad hoc dictionary in the architect ways
            // update.
            string targetVersion = null;
            string architectWaysTargetVersion = null;

            try
            {
                Data.NodeSet nodeSet=null;

                // Only File and Database protocols load a node set here; any other value leaves
                // nodeSet null, so the method returns without doing anything.
                if (localServerDescription.Protocole == ProxyType.File)
                    nodeSet = loadNodeSetFromFile(localServerDescription, out fileLock);

                else if (localServerDescription.Protocole == ProxyType.Database)
                    nodeSet = loadNodeSetFromDatabase(localServerDescription);

                // A null node set, such as after a missing file or a declined locked file, ends
                // the method with no further message.
                if (nodeSet != null)
                {
                    #region NodeSetStructure Validation
                    int ruleSetComparison;
                    // The version is read inside a short readable transaction that is disposed
                    // before any dialog is shown or the node set is replaced.
                    using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
                    {
                        ruleSetComparison = RuleSetStructure.CompareRuleSetVersion(nodeSet, out targetVersion, t);
                    }
                    // Old means the node set predates this client's rule set and may be migrated;
                    // New means it was written for a newer client and is refused. Any other result
                    // falls through to the architect ways check.
                    if (ruleSetComparison == RuleSetVersionComparisionResult.Old)
                    {
                        MessageFormDialogResult cont = MessageForm.Show
                            (this, Resources.OpeningOldFileRuleSetTitle
                            , Resources.OpeningOldFileRuleSetBody
                            , Resources.OpeningOldFileRuleSetQuestion
                            , MessageFormLevel.Warning, MessageFormButtons.YesCancel);
                        // Anything but Yes abandons the open; fileLock is then disposed in finally
                        // because no LocalServer exists.
                        if (cont == MessageFormDialogResult.Yes)
                        {
                            // Location is the full path of the executing assembly; cutting after
                            // the last directory separator keeps the directory with its trailing
                            // separator, so the settings value can be concatenated straight on.
                            string assemblyDir = Assembly.GetExecutingAssembly().Location;
                            assemblyDir = assemblyDir.Substring(0, assemblyDir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // FindPath searches the updating dictionaries folder beside the
                            // executable for dictionaries matching targetVersion; a null result
                            // starts a download attempt below.
                            List<UpdatingRulesDictionary> updatingRulesDictionaries = UpdatingRulesDictionary.FindPath(string.Concat(assemblyDir, Properties.Settings.Default.UpdatingDictionariesDirectory), targetVersion, "2011-02-07.0");
                            if (updatingRulesDictionaries == null)
                            {
                                // Runs updateDictionaries_DoWork with targetVersion as argument
                                // while a modal busy form is shown; the folder is then searched
                                // again, since the worker sets no result and only leaves files
                                // behind.
                                BackgroundBusyForm bbf = new BackgroundBusyForm(this, Resources.LookingForNewDicos, Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Update,
                                    new DoWorkEventHandler(updateDictionaries_DoWork), targetVersion, new RunWorkerCompletedEventHandler(updateDictionaries_WorkCompleted), true, true, true, true, ConfirmOnExit.OnDoWorkCompletedWithError);
                                bbf.ShowDialog(this);
                                updatingRulesDictionaries = UpdatingRulesDictionary.FindPath(string.Concat(assemblyDir, Properties.Settings.Default.UpdatingDictionariesDirectory), targetVersion, "2011-02-07.0");
                            }
                            // Migration needs both a found list and a passing CheckEmptyNodeSets;
                            // otherwise an error naming the server description is shown and the
                            // open is abandoned.
                            if ((updatingRulesDictionaries != null) && (UpdatingRulesDictionary.CheckEmptyNodeSets(string.Concat(assemblyDir, Properties.Settings.Default.UpdatingDictionariesDirectory), updatingRulesDictionaries)))
                            {
                                // The updater receives the loaded node set, its URI, the source
                                // kind derived from the protocol, the file lock and the
                                // dictionaries to apply.
                                MinorUpdaterForm updateForm = new MinorUpdaterForm(nodeSet, localServerDescription.URI, localServerDescription.Protocole == ProxyType.File ? NodeSetSource.XML : NodeSetSource.SQL, fileLock, null, updatingRulesDictionaries, false, string.Concat(assemblyDir, Properties.Settings.Default.UpdatingDictionariesDirectory));
                                updateForm.ShowDialog();
                                // A null TargetNodeSet after the dialog closes means the migration
                                // did not finish, so the open stops; otherwise the migrated node
                                // set replaces the loaded one for the remaining checks.
                                if (updateForm.TargetNodeSet == null)
                                {
                                    return;
                                }
                                nodeSet = updateForm.TargetNodeSet;
                            }
                            else
                            {
                                MessageForm.Show(this, Resources.ErrorOpeningDictionaryTitle,
                                   Resources.ErrorOpeningDictionaryBody, localServerDescription.ToString(),
                                   MessageFormLevel.Error);
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (ruleSetComparison == RuleSetVersionComparisionResult.New)
                    {
                        // A node set newer than the client is refused outright, with no migration
                        // offered.
                        MessageForm.Show(this, Resources.ErrorOpeningFileClientTooOldTitle,
                            Resources.ErrorOpeningFileClientTooOldBody, localServerDescription.ToString(),
                            MessageFormLevel.Error);
                        return;
                    }
                    #endregion
                    #region NodeSetArchitectWays Validation
                    int architectWaysComparison;
                    using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
                    {
                        architectWaysComparison = ArchitectWaysBuilder.CompareArchitectWaysVersion(nodeSet, out architectWaysTargetVersion, t);
                    }
                    // Only an Old architect ways version is acted upon; any other result continues
                    // the load unchanged.
                    if (architectWaysComparison == RuleSetVersionComparisionResult.Old)
                    {
                        #region ArchitectWays update
                        // Three choices: Yes migrates, No opens the node set as it is, Cancel
                        // abandons the open.
                        MessageFormDialogResult cont = MessageForm.Show(this,
                           Resources.ErrorOpeningOldFileArchitectTitle,
                           Resources.ErrorOpeningOldFileArchitectBody, Resources.ErrorOpeningOldFileArchitectQuestion,
                           MessageFormLevel.Warning, MessageFormButtons.YesNoCancel);
                        if (cont == MessageFormDialogResult.Yes)
                        {
                            // Unlike the file-based update, source and target versions are both
                            // the node set's own rule set version, and the dictionary's only rules
                            // are the three ignore rules added below.
                            UpdatingRulesDictionary updatingRulesDictionary = new UpdatingRulesDictionary();
                            updatingRulesDictionary.SourceVersion = targetVersion;
                            updatingRulesDictionary.TargetVersion = targetVersion;
                            updatingRulesDictionary.Rules.Add(new IgnoreArchitectWaysRule());
                            updatingRulesDictionary.Rules.Add(new IgnoreRuleSetStructureRule());
                            updatingRulesDictionary.Rules.Add(new IgnoreSupervisorWaysRule());
                            List<UpdatingRulesDictionary> updatingRulesDictionaries = new List<UpdatingRulesDictionary>();
                            updatingRulesDictionaries.Add(updatingRulesDictionary);
                            string assemblyDir = Assembly.GetExecutingAssembly().Location;
                            assemblyDir = assemblyDir.Substring(0, assemblyDir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // Same updater call as the rule set migration, but with the single ad
                            // hoc dictionary in the list.
                            MinorUpdaterForm updateForm = new MinorUpdaterForm(nodeSet, localServerDescription.URI, localServerDescription.Protocole == ProxyType.File ? NodeSetSource.XML : NodeSetSource.SQL, fileLock,null, updatingRulesDictionaries, false, string.Concat(assemblyDir, Properties.Settings.Default.UpdatingDictionariesDirectory));
                            updateForm.ShowDialog();
                            if (updateForm.TargetNodeSet == null)
                            {
                                return;
                            }
                            nodeSet = updateForm.TargetNodeSet;
                        }

                        // No skips both branches and continues with the node set as loaded.
                        if (cont == MessageFormDialogResult.Cancel)
                        {
                            return;
                        }
                        #endregion
                    }
                    #endregion

                    // buildLocalServer receives the file lock; from here on a non-null localServer
                    // stops finally from disposing fileLock.
                    localServer = buildLocalServer(nodeSet, localServerDescription, fileLock);

                    // The LocalConnection is disposed right after ConnectAs returns, while
                    // localServer is not disposed on this path and so outlives the method.
                    LocalConnection localConnection = new LocalConnection(localServer, generalPreferences.UseThemeSize, generalPreferences.CustomSize);
                    this.ConnectAs(localConnection, localServerDescription, localServer, false);
                    localConnection.Dispose();
                }
            }
            catch (XmlException xe)
            {
                // Bad XML, I/O failures and user aborts of a background operation are reported or
                // logged and not rethrown; each marks the run abnormal so finally cleans up.
                MessageForm.Show(this, Resources.ErrorOpeningFileBadXmlTitle, xe, Resources.ErrorOpeningFileBadXmlBody, null, localServerDescription.ToString(),MessageFormButtons.OK);
                abnormalTermination = true;
            }catch (IOException ioe)
            {
                MessageForm.Show(this, Resources.ErrorOpeningFileIOErrorTitle, ioe, String.Concat(Resources.ErrorOpeningFileIOErrorBody," (",ioe.Message,")"), null, localServerDescription.ToString(), MessageFormButtons.OK);
                abnormalTermination = true;
            }
            catch (ExtendedBackgroundWorkerThreadAbortedException eTe)
            {
                Log.Warning(string.Format(Resources.BackgroundOperationUserAborted, eTe.Name));
                abnormalTermination = true;
            }
            catch (Exception)
            {
                // Other exceptions still trigger cleanup in finally but are rethrown to Connect,
                // which shows them by type.
                abnormalTermination = true;
                throw;
            }
            finally
            {
                // A LocalServer built before a failure is disposed and nulled, which in turn lets
                // the file lock be released below.
                if(abnormalTermination && localServer!=null && !localServer.Disposed)
                {
                    localServer.Dispose();
                    localServer=null;
                }
                // The lock is released whenever no LocalServer remains: after a cancel, a refused
                // version or a failure. In read-only opens fileLock is null and nothing happens.
                if (fileLock != null && localServer == null)
                {
                    fileLock.Dispose();
                }
            }
        }

        /// <summary>
        /// Background worker body for the dictionary download; sender is the worker, used as
        /// progress reporter, and the argument is the rule set version to fetch dictionaries for.
        /// </summary>
        private void updateDictionaries_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            IProgressReporter progressReporter = ((IProgressReporter)sender);
            string targetVersion = (string)doWorkEventArgs.Argument;
            // Any exception other than FileNotFoundException is swallowed, so the busy form
            // completes without error and loadSolution simply searches the folder again.
            try
            {
                DsetaUpdater updater = new DsetaUpdater(this);
                updater.UpdateDictionaries(progressReporter, targetVersion, UpdatingDictionariesDirectory);
            }
            catch (FileNotFoundException fnfe)
			{
				// A missing updater configuration is answered by saving a fresh one, built for the
				// parent of the assembly's folder and AssemblyVersion, and logging a warning; no
				// dictionaries are fetched in this call.
				Assembly assembly=Assembly.GetAssembly(typeof(MainWindowForm));
				string parent = Directory.GetParent(Path.GetDirectoryName(assembly.Location)).FullName;
				new DsetaUpdater(this,parent,AssemblyVersion).Save();
                Log.Warning("Could not load the config file of the updater: " + fnfe.Message + "\nA new config file has been created.");
			}
			catch
            {
            }
        }


        /// <summary>
        /// Left empty; loadSolution acts on the outcome after ShowDialog returns.
        /// </summary>
        private void updateDictionaries_WorkCompleted(object sender, RunWorkerCompletedEventArgs completedEventArgs)
        {
        }
        /// <summary>
        /// Returns null for a non-file description, a null URI, a missing file or a refused locked
        /// file; fileLock is non-null only when a lock was taken in ReadWrite mode.
        /// </summary>
        private Data.NodeSet loadNodeSetFromFile(ServerDescription serverDescription, out FileLock fileLock)
        {
            fileLock=null;

            if (serverDescription.Protocole == ProxyType.File && serverDescription.URI != null)
            {
                // A missing file is reported here, so the caller only sees null.
                if (!File.Exists(serverDescription.URI))
                {
                    MessageForm.Show(this, Resources.FileNotFoundTitle, String.Format(Resources.FileNotFoundBody, serverDescription.URI), serverDescription.ToString(), MessageFormLevel.Error);
                    return null;
                }

                string filePath = serverDescription.URI;

                #region Locking
                try
                {
                    // Locks are taken only in ReadWrite mode; other modes read the file without
                    // one.
                    if (readOnlyMode == ReadOnlyMode.ReadWrite)
                    {
                        fileLock = new FileLock(serverDescription.URI);
                    }
                }
                catch (IOException)
                {
                    // An IOException from FileLock is treated as the file being locked; the
                    // default text names the file and is replaced by whatever GetLockInformations
                    // returns, its own failures being ignored.
                    string lockInformations = string.Format(Resources.LockInformationsDefault, serverDescription.URI);

                    try
                    {
                        lockInformations = FileLock.GetLockInformations(serverDescription.URI);
                    }
                    catch
                    {
                    }
                    // Yes continues without a lock, so fileLock stays null and nothing is released
                    // later; any other answer cancels the open.
                    MessageFormDialogResult answer=MessageForm.Show(this,Resources.LockedFileTitle,lockInformations,Resources.LockedFileQuestion,MessageFormLevel.Warning,MessageFormButtons.YesNo);
                    if (answer != MessageFormDialogResult.Yes)
                    {
                        return null;
                    }
                }
                catch (UnauthorizedAccessException exc)
                {
                    // Denied access is handled the same way, showing the exception message instead
                    // of lock information.
                    MessageFormDialogResult answer = MessageForm.Show(this, Resources.LockedFileTitle,
                        exc.Message,
                        Resources.LockedFileQuestion, MessageFormLevel.Warning, MessageFormButtons.YesNo);
                    if (answer != MessageFormDialogResult.Yes)
                    {
                        return null;
                    }
                }
                #endregion
                // The node set is loaded whether or not a lock was obtained.
                NodeSetHandler nhandler = new NodeSetHandler(this, NodeSetSource.XML, filePath);
                return nhandler.LoadNodeSet(null);

            }
            return null;
        }
        /// <summary>
        /// Database counterpart of loadNodeSetFromFile: no locking, and LazyLoadingParams from the
        /// description are passed to the handler.
        /// </summary>
        private Data.NodeSet loadNodeSetFromDatabase(ServerDescription serverDescription)
        {
            if (serverDescription.Protocole == ProxyType.Database && serverDescription.URI != null)
            {
                NodeSetHandler nhandler = new NodeSetHandler(this, NodeSetSource.SQL, serverDescription.URI, serverDescription.LazyLoadingParams);
                return nhandler.LoadNodeSet(null);
            }
            return null;
        }

        /// <summary>
        /// Creates an AccessProxy from the server and proxy description.
        /// </summary>
        /// <param name="serverDescription">The server and proxy description.</param>
        /// <param name="autoConnect">Specifies whether to automatically connect.</param>
        /// <returns>The AccessProxy, or null if the operation failed.</returns>
        private AccessProxy getAccessProxy(ServerDescription serverDescription, bool autoConnect)
        {

            // In manual mode the user confirms or edits the URL and proxy type, and the choice is
            // written back into serverDescription, so retries and the recent list use it.
            if (!autoConnect)
            {
                URLandChannelTypeForm form = new URLandChannelTypeForm();
                if (serverDescription.URI != null)
                {
                    form.Url = serverDescription.URI;
                }
                DialogResult r = form.ShowDialog(this);

                // Cancelling the dialog returns null, which Connect treats as a silent stop.
                if (r != DialogResult.OK)
                    return null;

                serverDescription.Protocole = form.ProxyType;
                serverDescription.URI = form.Url;
            }

            // The busy form is shown while the AccessProxy is built from the URI, this host, the
            // status strip and the reference data folder, and is disposed as the method returns.
            using (BusyForm bf = new BusyForm(this, Resources.ContactingServerMessage))
            {
                AccessProxy accessProxy = new AccessProxy(serverDescription.URI, this, statusStrip, referenceDataFolder);

                return accessProxy;
            }
        }

        /// <summary>
        /// Creates a NetworkConnection.
        /// </summary>
        /// <param name="accessProxy">The access proxy.</param>
        /// <param name="serverDescription">The server description.</param>
        /// <param name="automatic">if set to <c>true</c> the login dialog is only shown when the login or password is missing or wrong.</param>
        /// <returns>The NetworkConnection, or null if the operation failed of was aborted.</returns>
        private NetworkConnection getNetworkConnection(AccessProxy accessProxy, ServerDescription serverDescription, bool automatic)
        {
            // tryAgain is cleared only by a No answer after a general failure; badLoginOrPassword
            // forces the login dialog on later passes even in automatic mode.
            bool tryAgain = true;
            bool badLoginOrPassword = false;

            string login = null;
            string password = null;

            bool mustCheckPasswordExpiration = false;
            bool anonymous = false;

            if (!string.IsNullOrEmpty(serverDescription.AccessLogin))
            {
                login = serverDescription.AccessLogin;
            }

            // A stored password is used only when the description asks for passwords to be saved.
            if (serverDescription.SavePassword && serverDescription.Password != null)
            {
                password = serverDescription.Password;
            }
                
            while (tryAgain)
            {
                // Example: automatic mode with saved login and password connects with no dialog on
                // the first pass; if that fails, badLoginOrPassword is true and the next pass
                // shows the dialog prefilled with the last login and password.
                if (!automatic || login == null || password == null || badLoginOrPassword)
                {
                    using (LoginForm form = new LoginForm(this, login, password, HostAssemblyVersion, ClientMode.ToString(), ReadOnlyMode.ToString(), accessProxy))
                    {
                        DialogResult result = form.ShowDialog(this);

                        if (result == DialogResult.OK)
                        {
                            login = form.Login;
                            password = form.Password;
                            mustCheckPasswordExpiration = form.ForceLoginZero;
                            anonymous = form.Anonymous;
                        }
                        else
                        {
                            // Cancelling the login dialog ends the method with null.
                            return null;
                        }
                    }
                }

                try
                {
                    // Connects on a worker through getNetworkConnection_DoWork while a modal busy
                    // form is shown; a worker exception is rethrown below so the catch blocks here
                    // handle it by its type.
                    BackgroundBusyForm bbf = new BackgroundBusyForm
                            (this, string.Format(Resources.ConnectingTitle, serverDescription.Display),
                             Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Connect,
                             new DoWorkEventHandler(getNetworkConnection_DoWork), null, null, false, true, false, false, ConfirmOnExit.OnDoWorkCompletedWithError);
                    GetNetworkConnectionArgs args = new GetNetworkConnectionArgs(accessProxy, anonymous, login, password);
                    bbf.BackgroundWorkArgument = args;

                    bbf.ShowDialog();

                    if (bbf.RunWorkerCompletedEventArgs.Error != null)
                    {
                        throw bbf.RunWorkerCompletedEventArgs.Error;
                    }

                    // Login and password are written back only after success, the password only
                    // when SavePassword is set.
                    serverDescription.AccessLogin = login;
                    if (serverDescription.SavePassword)
                    {
                        serverDescription.Password = password;
                    }

                    // mustCheckPasswordExpiration comes from the dialog's ForceLoginZero and stays
                    // false when no dialog was shown.
                    return new NetworkConnection(accessProxy, mustCheckPasswordExpiration, generalPreferences.UseThemeSize, generalPreferences.CustomSize);
                }
                catch (InvalidPasswordException)
                {
                    // A rejected password offers a password change; OK repeats changePassword
                    // until it returns true, so cancelling the change dialog just shows it again.
                    badLoginOrPassword = true;

                    MessageFormDialogResult passwordValidationResult = MessageForm.Show(this,
                           Resources.PasswordValidationTitle,
                           Resources.PasswordValidationBody,
                           Resources.PasswordValidationQuestion, MessageFormLevel.Warning, MessageFormButtons.OKCancel);

                    if (passwordValidationResult == MessageFormDialogResult.Ok)
                    {
                        while (!changePassword(accessProxy))
                        {
                        }

                        // After the change the same accessProxy is wrapped directly, without
                        // another connect call.
                        return new NetworkConnection(accessProxy, mustCheckPasswordExpiration, generalPreferences.UseThemeSize, generalPreferences.CustomSize);
                    }
                    else
                    {
                        // Declining the change rethrows InvalidPasswordException out of the
                        // method, and one thrown by changePassword leaves the same way; Connect
                        // catches it silently.
                        throw;
                    }
                }
                catch (ExtendedBackgroundWorkerThreadAbortedException eTe)
                {
                    Log.Warning(string.Format(Resources.BackgroundOperationUserAborted, eTe.Name));
                    // An aborted connection attempt shows the login dialog again, even in
                    // automatic mode, so that the user can cancel there.
                    badLoginOrPassword = true;
                    tryAgain = true;
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other failure shows the error and asks to retry; Yes goes round again
                    // with the login dialog, No ends the loop and returns null.
                    badLoginOrPassword = true;

                    MessageFormDialogResult connectionFailedResult = MessageForm.Show(this,
                        Resources.ConnectionFailedTitle,
                        ex, null, Resources.ConnectionFailedTryAgainQuestion, serverDescription.ToString(), MessageFormButtons.YesNo);

                    if (connectionFailedResult == MessageFormDialogResult.Yes)
                    {
                        tryAgain = true;
                    }
                    else
                    {
                        tryAgain = false;
                    }
                }
            }

            return null;
        }
        // The doWork event handler for the connection
        private void getNetworkConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; anonymous access ignores login and password, otherwise
            // both go to SecureConnectAccess, whose exceptions reach getNetworkConnection as the
            // completed event's Error.
            GetNetworkConnectionArgs args = (GetNetworkConnectionArgs)e.Argument;
            if (args.Anonymous)
            {
                args.AccessProxy.AnonymousConnectAccess();
            }
            else
            {
                args.AccessProxy.SecureConnectAccess(args.Login, args.Password);
            }
        }
        /// <summary>
        /// Changes the password of the connected user.
        /// </summary>
        /// <param name="accessProxy">The access proxy.</param>
        /// <returns>True if the password has been changed.</returns>
        private bool changePassword(AccessProxy accessProxy)
        {
            // Returns true after a successful change and false when the dialog is cancelled; it
            // throws InvalidPasswordException when the user gives up after an error or the dialog
            // closes with any other result.
            ClientControls.ChangePasswordForm form = new ClientControls.ChangePasswordForm(accessProxy.AccessLogin);

            DialogResult result = form.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                try
                {
                    accessProxy.SecureChangePassword(form.Login, form.OldPassword, form.NewPassword);

                    MessageForm.Show(this, Resources.PasswordChangedSuccessfullyTitle,
                        String.Format(Resources.PasswordChangedSuccessfullyBody, accessProxy.AccessLogin), MessageFormLevel.Information);
                    return true;
                }
                catch (ApplicationErrorException exc)
                {
                    // Every ApplicationErrorException from the change is rewrapped as
                    // OldPasswordIncorrectException, with the original passed along, before it is
                    // shown.
                    ApplicationErrorException convertedException =
                        new ApplicationErrorException("OldPasswordIncorrectException", exc);

                    MessageFormDialogResult retry = MessageForm.Show(this,
                           Resources.ChangePasswordErrorTitle,
                        convertedException, String.Format(Resources.ChangePasswordErrorBody, accessProxy.AccessLogin),
                        Resources.ChangePasswordErrorQuestion, accessProxy.ToString(), MessageFormButtons.YesNo);

                    if (retry == MessageFormDialogResult.Yes)
                    {
                        // Yes retries by recursion with a fresh dialog, adding a stack frame per
                        // attempt until the user succeeds or stops.
                        return changePassword(accessProxy);
                    }
                    else
                    {
                        throw new InvalidPasswordException();
                    }
                }
            }
            else if (result == DialogResult.Cancel)
            {
                return false;
            }
            else
            {
                throw new InvalidPasswordException();
            }
        }

        #endregion

		#region Public Methods
		/// <summary>
		/// Opens the connection to the specified server. (Long form)
		/// </summary>
		/// <param name="serverDescription">The server URL and the proxy type.</param>
		/// <param name="autoConnect">if set to <c>true</c>, automatically connects to server otherwise displays connection dialog.</param>
		public void Connect(ServerDescription serverDescription, bool autoConnect)
		{
            try
            {
                // File and database sources load locally and are added to the recent list even
                // when loadSolution returned early; exceptions it rethrows skip addRecent and
                // reach the catches below.
                if (serverDescription.Protocole == ProxyType.File || serverDescription.Protocole == ProxyType.Database)
                {
                    loadSolution(serverDescription);
                    addRecent(serverDescription);
                }
                else
                {
                    AccessProxy accessProxy = getAccessProxy(serverDescription, autoConnect);
                    if (accessProxy == null)
                        return;
                    // Kept before the login, which stores the login it succeeds with in serverDescription.
                    string storedLogin = serverDescription.AccessLogin;
                    // Automatic login is used only in Client mode; other modes always show the
                    // login dialog.
                    NetworkConnection connection = getNetworkConnection(accessProxy, serverDescription, ClientMode == ClientMode.Client);
                    if (connection == null)
                    {
                        // In Client mode a refused or abandoned login closes the main window;
                        // errors while closing are only logged.
                        if (ClientMode == ClientMode.Client)
                        {
                            try
                            {
                                this.Close();
                            }
                            catch (Exception ex)
                            {
                                Log.CodeError(ex.Message, ex, serverDescription.ToString());
                            }
                        }

                        return;
                    }
                    // When no login was stored, or the new one differs ignoring case, the saved
                    // role is cleared so a role kept for one login is not offered to another.
                    // Example: stored "abc" and new "ABC" keep the role; stored "abc" and new
                    // "xyz" clear it.
                    if (storedLogin == null || connection.AccessProxy.AccessLogin.ToUpper() != storedLogin.ToUpper())
                    {
                        serverDescription.RolePkString = null;
                        serverDescription.RoleName = null;
                        serverDescription.RoleGuid = Guid.Empty;
                    }
                    ConnectAs(connection, serverDescription, true);

                    // Adds the new server to the recent server list
                    addRecent(serverDescription);
                }
            }
            catch (SecurityException)
            {
                // No structure key created!
                ApplicationErrorException applicationErrorException = new ApplicationErrorException("NoRSAKeySetException");
                applicationErrorException.AddSuggestion("SuggestionContactServiceDataSupervisor");

                MessageForm.Show(this,
                    Resources.NoRSAKeyTitle, applicationErrorException,
                    serverDescription.ToString());
            }
            catch (RuleSetVersionException rsvex)
            {
                MessageForm.Show(
                    this,
                    Resources.RuleSetOutOfDateTitle,
                    rsvex, serverDescription.ToString());
            }
            catch (InvalidAccessSessionException iexc)
            {
                // No roles can be seen through active directory!

                MessageForm.Show(
                    this,
                    Resources.NoRolesForAccessTitle,
                    iexc, serverDescription.ToString());
            }
            catch (InvalidOperationException ioexc)
            {
                MessageForm.Show(
                    this,
                    Resources.LoadingNodeSetErrorTitle,
                    ioexc, serverDescription.ToString());
            }
            catch (InvalidPasswordException)
            {
            }
            catch (Exception exc)
            {
                // InvalidPasswordException is swallowed above because the user chose to stop. Of
                // the rest, a TimeoutException is wrapped as ConnectionTimedOut before being
                // shown, and others are shown as they are.
                Exception e = null;
                if (exc is TimeoutException)
                {
                    e = new ApplicationErrorException("ConnectionTimedOut", exc);
                }
                else
                {
                    e = exc;
                }
                // Client mode asks Yes or No; Yes reconnects automatically with the same
                // description by calling Connect recursively.
                if (clientMode == ClientMode.Client)
                {
                    MessageFormDialogResult tryAgain = MessageForm.Show(
                        this, Resources.ConnectionFailedTitle,
                        e, null, Resources.ConnectionFailedTryAgainQuestion, serverDescription.ToString(), MessageFormButtons.YesNo);

                    if (tryAgain == MessageFormDialogResult.Yes)
                    {
                        Connect(serverDescription, true);
                    }
                }
                else
                {
                    // Other modes offer three buttons: reconnect automatically, edit the
                    // connection through Connect with autoConnect false, which shows the URL
                    // dialog, or cancel, which does nothing.
                    MessageFormDialogResult tryAgain = MessageForm.Show(
                        this, Resources.ConnectionFailedTitle,
                        e, null, Resources.ConnectionFailedWhatToDoQuestion, serverDescription.ToString(), new CustomButtons(
                        Resources.ConnectionFailedReconnect, Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Connect,
                        Resources.ConnectionFailedEdit, Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Edit,
                        Resources.ConnectionFailedCancel, Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit
                        )
                        );

                    if (tryAgain == MessageFormDialogResult.button1)
                    {
                        Connect(serverDescription, true);
                    }
                    else if (tryAgain == MessageFormDialogResult.button2)
                    {
                        Connect(serverDescription, false);
                    }
                }
            }
		}
		#endregion

        #region Events

        /// <summary>
        /// Forwards the role connection's session state change as this form's SessionStateChanged
        /// event, with the form as sender.
        /// </summary>
        private void RoleConnection_SessionStateChanged(object sender, EventArgs e)
        {
            if (this.SessionStateChanged != null)
            {
                SessionStateChanged(this, e);
            }
        }

        private delegate void ReconnectDelegate(RoleProxy roleProxy);

        private void reconnect(RoleProxy roleProxy)
        {
            // May be called from another thread; Invoke marshals the call to the UI thread and
            // blocks until the reconnect there has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new ReconnectDelegate(reconnect), new object[] { roleProxy });
            }
            else
            {
                try
                {
                    // Reconnects with the role proxy's parent access proxy and server description,
                    // without a new login; failures are shown with the exception's message as
                    // title.
                    ConnectAs(new NetworkConnection(roleProxy.ParentAccessProxy, roleProxy.ForceLoginZero, generalPreferences.UseThemeSize, generalPreferences.CustomSize), roleProxy.ServerDescription, true);
                }
                catch (Exception exc)
                {
                    MessageForm.Show(this, exc.Message, exc, roleProxy.ToString());
                }
            }
        }
        #endregion
    }
}
