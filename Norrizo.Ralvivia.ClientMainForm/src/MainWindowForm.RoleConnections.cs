/*
 * Connects the main window to rule-set servers, one connection per chosen role, and undoes those
 * connections. ConnectAs fans a description out into single-role attempts. Each attempt runs
 * connectToServer_DoWork in the background, tracked in connectionsInProgress, and
 * connectToServer_WorkCompleted then either registers the connection under locker, plugs add-ons
 * and notifies plugins, or turns the failure into a retry, edit or cancel prompt. RemoveConnection
 * reverses the registration and, in batch mode, closes the window once nothing is connected or
 * connecting. A local server is built in the background for file-based solutions, including a
 * newly created empty solution that is then connected as a single fixed role.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using System.Threading;
using System.Security;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Downloader;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using DevExpress.XtraTab;
using Norrizo.Ralvivia.CommunicationData;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class MainWindowForm : Form, IPluginHost
    {
        /// <summary>
        /// Runs buildLocalServer_DoWork behind a modal busy form and rethrows any worker error
        /// here, on the UI thread, before anything is subscribed. The warning and source-URI
        /// handlers are attached before Start so that events raised during start-up are already
        /// handled. Only ApplicationErrorException from Start is caught and shown; the server is
        /// still returned in that case, possibly not started.
        /// </summary>
        private LocalServer buildLocalServer(NodeSet nodeSet, ServerDescription favorite, FileLock fileLock)
        {
            // Création du server local
            BackgroundBusyForm backgroundBusyForm = new BackgroundBusyForm(this, Resources.BuildingLocalServerMessage, Properties.Resources.Clock,
                buildLocalServer_DoWork, new BuildLocalServerArgs(nodeSet, favorite, fileLock));
            // ShowDialog blocks until the worker has finished, so RunWorkerCompletedEventArgs is
            // filled in when it is read below.
            backgroundBusyForm.ShowDialog(this);
            if (backgroundBusyForm.RunWorkerCompletedEventArgs.Error != null)
            {
                throw backgroundBusyForm.RunWorkerCompletedEventArgs.Error;
            }
            // The Result is the LocalServer that buildLocalServer_DoWork stored in e.Result.
            LocalServer localServer = (LocalServer)backgroundBusyForm.RunWorkerCompletedEventArgs.Result;

            try
            {
                // These handlers must be in place before Start, otherwise anything raised while
                // starting would be missed.
                localServer.OnWarningReceived += NodeChangeEvents_OnWarningReceived;
                localServer.SourceURIChanged += localServer_SourceURIChanged;
                localServer.Start();
            }
            catch (ApplicationErrorException e)
            {
                // Any other exception type from Start propagates to the caller instead.
                MessageForm.Show(this, Resources.BusinessLogicSystemStartErrorAvoided, e, favorite.ToString());
            }

            return localServer;
        }

        /// <summary>
        /// Builds a recent-list entry from a clone of the first connection's description rather
        /// than from that description itself, which assumes the server already has at least one
        /// connection.
        /// </summary>
        void localServer_SourceURIChanged(object sender, EventArgs e)
        {
            LocalServer localServer = (LocalServer)sender;

            ServerDescription recea = (ServerDescription)localServer.Connections[0].ServerDescription.Clone();
            // Both listed sources are stored with the File protocol; any other source keeps the
            // protocol that was cloned.
            switch (localServer.Source)
            {
                case NodeSetSource.XML:
                    recea.Protocole = ProxyType.File;
                    break;
                case NodeSetSource.Dco3SolutionFile:
                    recea.Protocole = ProxyType.File;
                    break;
            }
            recea.URI = localServer.URI;
            // Lazy loading parameters are filled with the defaults only when the clone has none.
            if (recea.LazyLoadingParams == null)
            {
                recea.LazyLoadingParams = LazyLoadingParams.Default;
            }

            addRecent(recea);
        }

        /// <summary>
        /// Runs on the worker thread. It wraps the given NodeSet in a LocalWriter, builds a
        /// writable node set over that writer and gives it an expression parser bound to itself
        /// before the LocalServer is created around it.
        /// </summary>
        private void buildLocalServer_DoWork(object sender, DoWorkEventArgs e)
        {
            BuildLocalServerArgs args = (BuildLocalServerArgs)e.Argument;
            IWriter writer = new LocalWriter(args.NodeSet);
            WritableNodeSet.WritableNodeSet nodeSet = new WritableNodeSet.WritableNodeSet(writer);
            nodeSet.ExpressionParser = new ExpressionParser(nodeSet);

            // A solution without a file yet (a new empty solution) maps to a Dco solution file;
            // every other one is treated as an XML file.
            LocalServer localServer = new LocalServer(nodeSet,
                args.ServerDescription.URI == null ? NodeSetSource.Dco3SolutionFile : NodeSetSource.XML,
                args.ServerDescription.URI, args.FileLock, this, statusStrip);

            // buildLocalServer reads this back from RunWorkerCompletedEventArgs.Result.
            e.Result = localServer;
        }

        public void ConnectAs(ActiveConnection connection, ServerDescription favorite, bool automatic)
        {
            // Same as the full overload with no local server, so InitialConnections bookkeeping is
            // skipped.
            ConnectAs(connection, favorite, null, automatic);
        }

        /// <summary>
        /// Works recursively. A description without a role asks which roles to use and calls itself
        /// once per role with a clone that has the role filled in, so every nested call takes the
        /// single-role branch. For example, choosing three roles sets InitialConnections to 3 and
        /// starts three separate connection attempts. An empty role list starts nothing.
        /// </summary>
        public void ConnectAs(ActiveConnection connection, ServerDescription favorite, LocalServer localServer,
            bool automatic)
        {
            if (favorite.RolePkString == null)
            {
                // Construction de la liste de tout les roles présents dans le choix multiple
                List<RoleInfo> roleItems = getRequestedRoles(connection, automatic);

                // Création des connexions une par une
                if (localServer != null && localServer.InitialConnections == 0)
                {
                    // InitialConnections counts the attempts expected for this local server. A
                    // failed attempt decrements it in connectToServer_WorkCompleted, and the
                    // server is disposed at zero. Because the nested calls then see a non-zero
                    // value, they do not reset it to 1.
                    localServer.InitialConnections = roleItems.Count;
                }

                foreach (RoleInfo roleInfo in roleItems)
                {
                    // Création et ouverture de la connexion
                    ServerDescription newFavorite = (ServerDescription)favorite.Clone();
                    // With RolePkString set, the recursive call below goes to the single-role
                    // branch.
                    newFavorite.RolePkString = roleInfo.PkString;
                    newFavorite.RoleName = roleInfo.Name;
                    newFavorite.RoleGuid = roleInfo.Guid;

                    ConnectAs(connection, newFavorite, localServer, automatic);
                }
            }
            else
            {
                if (localServer != null && localServer.InitialConnections == 0)
                {
                    // A direct single-role connection counts as one expected attempt.
                    localServer.InitialConnections = 1;
                }

                using (Log.AdminInfoIndentor(string.Format(Resources.ConnectingTitle, favorite.Display), "Client", favorite.Details))
                {
                    // Each attempt gets its own clone of the connection, so the same connection
                    // passed in can serve several roles.
                    ActiveConnection newConnection = connection.Clone();
                    RoleInfo roleInfo = new RoleInfo();
                    roleInfo.PkString = favorite.RolePkString;
                    roleInfo.Name = favorite.RoleName;
                    roleInfo.Guid = favorite.RoleGuid;

                    // The modal busy form is used only in batch mode, when exactly one initial
                    // description was given and nothing is connected yet. Every other case
                    // connects in the background through the status bar while the window stays
                    // usable.
                    if (ClientMode == ClientMode.Batch && initialServerDescriptions != null && initialServerDescriptions.Count == 1
                        && connections.Count == 0)
                    {
                        BackgroundBusyForm backgroundBusyForm = new BackgroundBusyForm(this, string.Format(Resources.ConnectingTitle, favorite.Display), Properties.Resources.Connect,
                            connectToServer_DoWork, null, connectToServer_WorkCompleted, false, true, true, true, LogTools.LogLevel.Alert, ConfirmOnExit.onCancellationAsked);
                        // pour les petits trucs
                        backgroundBusyForm.Height = 285;

                        // The args carry the form's progress reporter, so they can only be built
                        // after the form exists.
                        ConnectToServerArgs args = new ConnectToServerArgs(newConnection, roleInfo, favorite, localServer, backgroundBusyForm.ProgressReporter);
                        backgroundBusyForm.BackgroundWorkArgument = args;
                        backgroundBusyForm.ShowProgressBar = false;

                        // Modal: returns only after connectToServer_WorkCompleted has run.
                        backgroundBusyForm.ShowDialog(this);
                    }
                    else
                    {
                        BackgroundBusyStatusBar backgroundBusyStatusBar = new BackgroundBusyStatusBar(statusStrip, string.Format(Resources.ConnectingTitle, favorite.Display), Properties.Resources.Connect,
                            connectToServer_DoWork, null, connectToServer_WorkCompleted, false, true, false, true, LogTools.LogLevel.Alert);

                        ConnectToServerArgs args = new ConnectToServerArgs(newConnection, roleInfo, favorite, localServer, backgroundBusyStatusBar.ProgressReporter);
                        backgroundBusyStatusBar.BackgroundWorkArgument = args;
                        // Starts the same worker without blocking the window; completion is
                        // handled by connectToServer_WorkCompleted.
                        backgroundBusyStatusBar.RunAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. The connection stays in connectionsInProgress for the whole
        /// attempt, so RemoveConnection does not close a batch client while a connect is pending.
        /// Failures are rethrown as ApplicationErrorException carrying the args in Tag, because the
        /// completion handler needs the description and local server even when there is no Result.
        /// </summary>
        private void connectToServer_DoWork(object sender, DoWorkEventArgs e)
        {
            ConnectToServerArgs args = (ConnectToServerArgs)e.Argument;
            try
            {
                // Removed again in the finally block, on success and on failure alike.
                connectionsInProgress.Add(args.Connection);
                e.Result = args;

                // Connect returns the typed rule set. Its node counts by kind are logged inside a
                // readable transaction on the underlying NodeSet.
                TypedRuleSet.TypedRuleSet nodeSet = args.Connection.Connect(args.RoleInfo, args.ProgressReporter, args.ServerDescription);
                using (ReadableUsableTransaction trans = new ReadableUsableTransaction(nodeSet.WritableNodeSet.NodeSet))
                {
                    nodeSet.WritableNodeSet.NodeSet.LogNodesCountByKind(trans);
                }
            }
            catch (ThreadAbortException)
            {
                // A thread abort is passed through untouched instead of being wrapped like the
                // other failures.
                throw;
            }
            catch (ApplicationErrorException e1)
            {
                // The args are attached so connectToServer_WorkCompleted can recover the
                // ServerDescription and LocalServer from the error.
                e1.Tag = (ConnectToServerArgs)e.Argument;
                throw e1;
            }
            catch (Exception e1)
            {
                // Any other failure is wrapped under the ConnectionFailedTitle key with the args
                // tagged. Every non-abort error therefore reaches the completion handler as an
                // ApplicationErrorException.
                throw new ApplicationErrorException("ConnectionFailedTitle", e1)
                {
                    Tag = (ConnectToServerArgs)e.Argument
                };
            }
            finally
            {
                // Runs even when Connect throws, so a failed attempt never stays counted as in
                // progress.
                connectionsInProgress.Remove(args.Connection);
            }
        }

        /// <summary>
        /// Runs on completion. A worker error is rethrown inside the try so that one set of catch
        /// clauses handles it by type. On success the connection is registered under locker,
        /// add-ons are plugged, plugins are notified, network events are hooked, add-ons are
        /// started, and the user is offered removal when nothing registered as a watcher. desc
        /// stays null when the error carries no args, and then the messages show no server text.
        /// </summary>
        private void connectToServer_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Si le serveur distant n'est ni lancé ni configuré, il manque cette variable
            ServerDescription desc = null;
            try
            {
                if (e.Error != null)
                {
                    // desc is recovered from the Tag only for ApplicationErrorException; any other
                    // error type leaves it null.
                    desc = (e.Error is ApplicationErrorException)
                        ? ((ConnectToServerArgs)((ApplicationErrorException)e.Error).Tag).ServerDescription : null;
                    throw e.Error;
                }

                // Verrou sur la liste des active connection plugs
                lock (locker)
                {
                    // On success, Result holds the ConnectToServerArgs that connectToServer_DoWork
                    // stored first.
                    ActiveConnection connection = ((ConnectToServerArgs)e.Result).Connection;
                    desc = ((ConnectToServerArgs)e.Result).ServerDescription;

                    // Note le plug dans la liste ajoutée à la collection active connection plug
                    connections[connection] = new List<IActiveConnectionWatcher>();

                    // Plug les addons
                    try
                    {
                        // A missing mandatory add-on removes the registration just made and is
                        // rethrown to the outer handler. Any other add-on failure is only logged,
                        // and the connection goes on.
                        connection.PlugAddons(this, connection.RsRole, startRuleSetClientAddOns);
                    }
                    catch (MissingMandatoryAddOnsException)
                    {
                        // rollback et rethrow
                        connections.Remove(connection);
                        throw;
                    }
                    catch (ApplicationErrorException e1)
                    {
                        Log.Warning(e1.Message, e1);
                    }
                    catch (Exception e1)
                    {
                        Log.Warning("Error while plugging addons", e1);
                    }

                    // Every plugin gets OnConnect with the same args object.
                    PluginConnectArgs plugConnectArgs = new PluginConnectArgs(connection, desc);
                    foreach (IPlugin plugin in plugins.Values)
                    {
                        plugin.OnConnect(this, plugConnectArgs);
                    }

                    // Refreshes the menu for the currently selected tab, now that plugins may have
                    // reacted to the connection.
                    mergeMenuWithTab(pluginsTabControl.SelectedTabPage);

                    // Only network connections get the warning, connection-closed and
                    // session-state handlers. The receive loop starts after they are attached, and
                    // RemoveConnection detaches the same three handlers.
                    if (connection is NetworkConnection)
                    {
                        NetworkConnection networkConnection = (NetworkConnection)connection;
                        connection.RuleSet.WritableNodeSet.Writer.NodeChangeEvents.OnWarningReceived += NodeChangeEvents_OnWarningReceived;
                        networkConnection.RoleProxy.ConnectionClosed += RoleProxy_ConnectionClosed;
                        networkConnection.RoleProxy.SessionStateChanged += RoleConnection_SessionStateChanged;
                        networkConnection.RoleProxy.StartReceiveLoop();
                    }

                    // Addons
                    using (BusyForm busyForm = new BusyForm(this, Resources.AddonsStart, Properties.Resources.addOn))
                    {
                        // Every add-on of the connection is started while a busy form is shown.
                        foreach (IClientAddon addOn in connection.Addons)
                        {
                            addOn.Start();
                        }
                    }

                    // An empty watcher list means nothing attached itself to this connection
                    // during the steps above, so the user is asked whether to drop it.
                    if (connections[connection].Count == 0)
                    {
                        if (MessageForm.Show(this, Resources.ClientConnectionNotUsedTitle,
                           string.Format(Resources.ClientConnectionNotUsedMessage, Environment.NewLine + Environment.NewLine + RuleSetTools.GetServiceProviderInformations(connection.RuleSet)),
                           Resources.ClientConnectionNotUsedQuestion, MessageFormLevel.Warning, MessageFormButtons.YesNo) == MessageFormDialogResult.Yes)
                        {
                            RemoveConnection(connection);
                        }
                    }
                }
            }
            catch (SecurityException)
            {
                // Construction de l'exception
                ApplicationErrorException exception = new ApplicationErrorException("NoRSAKeySetException");
                // A SecurityException is reported under the NoRSAKeySetException key, with a
                // suggestion added to the message.
                exception.AddSuggestion("SuggestionContactServiceDataSupervisor");
                // Affichage du MessageForm
                MessageForm.Show(this, Resources.NoRSAKeyTitle, exception, desc != null ? desc.ToString() : null);
            }
            catch (RuleSetVersionException e1)
            {
                // A rule-set version mismatch is only shown. No retry is offered.
                MessageForm.Show(this, Resources.RuleSetOutOfDateTitle, e1, desc != null ? desc.ToString() : null);
            }
            catch (InvalidAccessSessionException e1)
            {
                // Trouve si le service n'est pas déjà branché
                foreach (var element in new List<ActiveConnection>(connections.Keys))
                {
                    // Every network connection whose access session matches the invalid one is
                    // removed with willReconnect set, so a batch client is not closed. Then the
                    // same description is connected again automatically. The keys are copied first
                    // because RemoveConnection modifies connections during the loop.
                    if (element is NetworkConnection && ((NetworkConnection)element).AccessProxy.SessionId == e1.SessionId)
                    {
                        RemoveConnection(element, true);
                    }
                }
                Connect(desc, true);
            }
            catch (ExtendedBackgroundWorkerThreadAbortedException e1)
            {
                // A user abort closes the window in batch mode. Otherwise it disposes the
                // connection taken from the worker's own DoWorkEventArgs, which requires the
                // sender to be an ExtendedBackgroundWorker.
                Log.Warning(string.Format(Resources.BackgroundOperationUserAborted, e1.Name));

                if (ClientMode == ClientMode.Batch)
                {
                    Close();
                }
                else
                {
                    DoWorkEventArgs doWorkEventArgs = ((ExtendedBackgroundWorker)sender).DoWorkEventArgs;
                    ConnectToServerArgs connectToServerArgs = (ConnectToServerArgs)doWorkEventArgs.Argument;
                    connectToServerArgs.Connection.Dispose();
                }
            }
            catch (MissingMandatoryAddOnsException e1)
            {
                // Reached when the add-on plugging above rethrew; the registration has already
                // been rolled back.
                MessageForm.Show(this, Resources.MissingMandatoryAddonTitle, e1);
            }
            catch (Exception e1)
            {
                // When the error carries a local server, this failed attempt is subtracted from
                // InitialConnections, and the server is disposed once it reaches zero. For
                // example, two roles that both fail take the count 2→1→0 and dispose the server.
                // One success and one failure leave it at 1, so the server is kept.
                if (e.Error != null && (e.Error is ApplicationErrorException) && ((ConnectToServerArgs)((ApplicationErrorException)e.Error).Tag).LocalServer != null)
                {
                    ((ConnectToServerArgs)((ApplicationErrorException)e.Error).Tag).LocalServer.InitialConnections--;
                    if (((ConnectToServerArgs)((ApplicationErrorException)e.Error).Tag).LocalServer.InitialConnections == 0)
                    {
                        ((ConnectToServerArgs)((ApplicationErrorException)e.Error).Tag).LocalServer.Dispose();
                    }
                }

                if (e1 is ExtendedBackgroundWorkerThreadAbortedException)
                {
                    Log.Warning(string.Format(Resources.BackgroundOperationUserAborted, ((ExtendedBackgroundWorkerThreadAbortedException)e1).Name));
                }

                Exception convertedException = null;

                // On modifie sensiblement le message
                if (e1 is TimeoutException)
                {
                    // A TimeoutException is rewrapped under the ConnectionTimedOut key; every
                    // other exception is shown as it is.
                    convertedException = new ApplicationErrorException("ConnectionTimedOut", e1);
                }
                else
                {
                    convertedException = e1; // on considère que l'exception est correcte
                }

                // Si l'appli est en exclusif encore on arrête si il n'y a pas de réponse
                if (clientMode == ClientMode.Batch)
                {
                    // Batch mode offers Yes to retry automatically with the same description.
                    MessageFormDialogResult result = MessageForm.Show(
                        this, Resources.ConnectionFailedTitle, convertedException, null,
                        Resources.ConnectionFailedTryAgainQuestion, desc != null ? desc.ToString() : null,
                        MessageFormButtons.YesNo);
                    // In exclusive mode, No closes the client when no connection is left or opening.
                    if (result == MessageFormDialogResult.Yes)
                    {
                        // retry
                        Connect(desc, true);
                    }
                    else if (result == MessageFormDialogResult.No)
                    {
                        // Passing null removes nothing and only runs the close check. That check
                        // closes the window because this attempt has already left
                        // connectionsInProgress, as long as no other connection exists or is
                        // pending.
                        RemoveConnection(null);
                        return;
                    }
                }
                else
                {
                    // Interactive mode offers three buttons. The first retries automatically, the
                    // second reopens the connection dialog with the same description, and the
                    // third, like closing the message, does nothing more.
                    MessageFormDialogResult result = MessageForm.Show(
                        this, Resources.ConnectionFailedTitle, convertedException, null,
                        Resources.ConnectionFailedWhatToDoQuestion, desc != null ? desc.ToString() : null,
                        new CustomButtons(
                        Resources.ConnectionFailedReconnect, Properties.Resources.Connect,
                        Resources.ConnectionFailedEdit, Properties.Resources.Edit,
                        Resources.ConnectionFailedCancel, Properties.Resources.Exit));
                    if (result == MessageFormDialogResult.button1)
                    {
                        // retry
                        Connect(desc, true);
                    }
                    else if (result == MessageFormDialogResult.button2)
                    {
                        // on ouvre la boite de dialoque de connexion, connection semi automatique
                        Connect(desc, false);
                    }
                }
            }
        }

        public void RemoveConnection(ActiveConnection connection)
        {
            // Removal without a pending reconnect, so a batch client may close afterwards.
            RemoveConnection(connection, false);
        }

        /// <summary>
        /// Unregisters the connection first, then tells its watchers and every plugin, detaches the
        /// network handlers and disposes the connection last. A null or unknown connection skips
        /// all of this and only runs the close check. willReconnect keeps a batch client open while
        /// a reconnect follows.
        /// </summary>
        public void RemoveConnection(ActiveConnection connection, bool willReconnect)
        {
            if (connection != null && connections.ContainsKey(connection))
            {
                // The watcher list is copied before the entry is removed, so it can still be
                // walked afterwards.
                List<IActiveConnectionWatcher> watchers = new List<IActiveConnectionWatcher>(connections[connection]);
                connections.Remove(connection);

                // Informe les watchers de la déconnexion en cours
                foreach (IActiveConnectionWatcher watcher in watchers)
                {
                    // A new CancelEventArgs is passed to each watcher, and its Cancel flag is not
                    // read afterwards, so the removal goes ahead regardless.
                    watcher.OnConnectionClosing(this, new System.ComponentModel.CancelEventArgs());
                }

                foreach (IPlugin plugin in plugins.Values)
                {
                    plugin.OnDisconnect(this, new PluginDisconnectArgs(connection));
                }

                // Mirrors the subscriptions made in connectToServer_WorkCompleted and is skipped
                // for a connection that is already disposed.
                if (connection is NetworkConnection && !connection.IsDisposed)
                {
                    connection.RuleSet.WritableNodeSet.Writer.NodeChangeEvents.OnWarningReceived -= NodeChangeEvents_OnWarningReceived;
                    ((NetworkConnection)connection).RoleProxy.ConnectionClosed -= RoleProxy_ConnectionClosed;
                    ((NetworkConnection)connection).RoleProxy.SessionStateChanged -= RoleConnection_SessionStateChanged;
                }

                // Disposal comes after every notification, so watchers and plugins still see a
                // live connection.
                connection.Dispose();
            }

            // Batch mode closes only when nothing is connected, nothing is still connecting and no
            // reconnect is announced.
            if (connections.Count == 0 && connectionsInProgress.Count == 0 && ClientMode == ClientMode.Batch && !willReconnect)
            {
                Close();
            }
        }

        /// <summary>
        /// Obtention des rôles demandés par l'utilisateur
        /// - 1 possibilité dont le rôle est déjà connecté : on demande s'il faut quand-même continuer
        /// - 1 possibilité et connexion automatique : pas de formulaire
        /// - sinon la liste de sélection multiple est affichée à l'utilisateur
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="automatic"></param>
        /// <returns></returns>
        private List<RoleInfo> getRequestedRoles(ActiveConnection connection, bool automatic)
        {
            // Création de la liste de retour
            List<RoleInfo> result = new List<RoleInfo>();

            // Obtention de la liste à afficher à l'utilisateur
            List<RoleInfo> roleItems = connection.GetRoleItems();

            // Obtention de la liste des rôles connectés
            List<Guid> connectedRoles = getConnectedRoles();

            // Si 1 seul rôle et déjà connecté, on demande si il faut quand-même continuer
            if (roleItems.Count == 1 && connectedRoles.Contains(roleItems[0].Guid))
            {
                // No returns the empty list, so ConnectAs opens nothing; Yes returns the single
                // role again.
                MessageFormDialogResult result2 = MessageForm.Show(this, Resources.AlreadyConnectedTitle, string.Format(Resources.AlreadyConnectedBody, roleItems[0].Name), Resources.AlreadyConnectedQuestion, MessageFormLevel.Warning, MessageFormButtons.YesNo);
                if (result2 == MessageFormDialogResult.No)
                {
                    return result;
                }
                return roleItems;
            }

            // Si une seule possibilité et connexion automatique demandée
            if (roleItems.Count == 1 && automatic)
            {
                // On ajoute le seul roleItem à l'objet de retour
                result.Add(roleItems[0]);
            }
            else
            {
                // The selector also receives the existing connections.
                FormRoleItemSelector fris = new FormRoleItemSelector(roleItems, connection, connections.Keys);
                DialogResult fdresult = fris.ShowDialog(this);

                // Verification si aucun sélection on informe l'utilisateur
                // Que soit par le bouton fermer ou par les boutons d'actions
                if (connectedRoles.Count == 0 && (fris.SelectedRoleItems.Count == 0 || fdresult == DialogResult.Cancel))
                {
                    // The warning appears only when no role is connected yet and the user picked
                    // nothing or cancelled. If roles are already connected, a cancel just returns
                    // the empty list.
                    MessageFormDialogResult mresult = MessageForm.Show(this, Resources.NoChosenRoleTitle, Resources.NoChosenRoleBody, Resources.NoChosenRoleQuestion, MessageFormLevel.Warning, MessageFormButtons.YesNo);
                    if (mresult == MessageFormDialogResult.No)
                    {
                        // No asks again by re-entering this method; Yes disposes the connection
                        // and returns the empty list.
                        result = getRequestedRoles(connection, automatic);
                    }
                    else
                    {
                        connection.Dispose();
                    }
                }
                else if (fdresult == DialogResult.OK)
                {
                    // Only an OK result returns the selection.
                    result = fris.SelectedRoleItems;
                }
            }

            return result;
        }

        /// <summary>
        /// Renvoie les roles deja connectés
        /// </summary>
        /// <returns></returns>
        private List<Guid> getConnectedRoles()
        {
            // One Guid per registered connection, so two connections for the same role give the
            // same Guid twice.
            List<Guid> result = new List<Guid>();
            foreach (var v in connections.Keys)
            {
                result.Add(v.Role.Guid);
            }
            return result;
        }

        #region NewEmptySolution
        /// <summary>
        /// Création d'une nouvelle solution vide.
        /// </summary>
        private void newEmptySolution()
        {
            // Runs newEmptySolution_DoWork behind a modal busy form with a progress bar. The
            // form's own progress reporter is passed as the worker argument, which is why it is
            // set after construction.
            BackgroundBusyForm backgroundBusyForm = new BackgroundBusyForm(this, Resources.BuildingEmptySolution, Properties.Resources.New,
                newEmptySolution_DoWork, null, newEmptySolution_WorkCompleted, showProgressionBar: true);
            backgroundBusyForm.BackgroundWorkArgument = backgroundBusyForm.ProgressReporter;
            backgroundBusyForm.ShowDialog();
        }

        /// <summary>
        /// Création d'une nouvelle solution vide en background.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newEmptySolution_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cette ligne corrige un bug fonctionnel : dans le cas de la création d'une solution vide
            // le multiple document est ouverte via un périphérique (un lecteur de CDRom par exemple)
            // en lecture seule. Or à la création de l'instance LocalServer, la classe LocalServer utilise
            // un FileLock qui positionne le répertoire courant.
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Builds an empty NodeSet from the updating-dictionaries directory in the settings,
            // reporting progress through the reporter passed as the argument.
            NodeSet result = RuleSetTools.GetEmptyNodeSet("2011-02-07.0",
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.UpdatingDictionariesDirectory, true,
                (IProgressReporter)e.Argument);
            e.Result = result;
        }

        /// <summary>
        /// Indique que le processus de fond est finit. On se connecte à la nouvelle solution vide.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="completedEventArgs"></param>
        private void newEmptySolution_WorkCompleted(object sender, RunWorkerCompletedEventArgs completedEventArgs)
        {
            // Only a user abort is caught here and logged; any other worker or connection error
            // propagates out of this handler.
            try
            {
                if (completedEventArgs.Error != null)
                {
                    throw completedEventArgs.Error;
                }
                // The empty NodeSet produced by newEmptySolution_DoWork.
                NodeSet nodeSet = (NodeSet)completedEventArgs.Result;

                ServerDescription serverDescription = new ServerDescription();
                serverDescription.BranchVersion = "V02";
                serverDescription.Protocole = ProxyType.File;
                serverDescription.RolePkString = "Role(\"AppliArchitect(\\\"architect\\\")\")";

                // No file lock is passed for the new solution.
                LocalServer localServer = buildLocalServer(nodeSet, serverDescription, null);
                // The service version takes today's date in yyyy-MM-dd form followed by ".0".
                localServer.RuleSet.Root.ServiceVersion = DateTime.Now.ToString("yyyy-MM-dd") + ".0";

                LocalConnection localConnection = new LocalConnection(localServer, generalPreferences.UseThemeSize, generalPreferences.CustomSize);
                // RolePkString is already set above, so ConnectAs takes the single-role branch and
                // shows no role selector.
                ConnectAs(localConnection, serverDescription, false);
                // ConnectAs works on a clone of this connection, so the original can be disposed
                // as soon as the attempt has been launched.
                localConnection.Dispose();
            }
            catch (ExtendedBackgroundWorkerThreadAbortedException e1)
            {
                // An aborted build only leaves a warning; nothing is connected.
                Log.Warning(string.Format(Resources.BackgroundOperationUserAborted, e1.Name));
            }
        }
        #endregion NewEmptySolution
    }
}
