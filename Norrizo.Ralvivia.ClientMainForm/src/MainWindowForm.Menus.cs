/*
 * Ties the main window's menus, toolbar and status bar to the selected tab, and handles the menu,
 * toolbar, drag-and-drop and session events. When a tab is selected, its menu and toolbar items
 * are moved into the main strips, and each move is pushed on a stack so the next selection can put
 * them back before merging the new tab's items; the status bar uses the framework's merge instead.
 * Server warnings and closed sessions check InvokeRequired and re-post themselves with BeginInvoke
 * before touching controls, then look up the matching entry in the shared connections dictionary.
 * Opening a file, a database entry or a blank connection each builds a ServerDescription and hands
 * it to Connect. Main turns command-line arguments into start options and then calls Start.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Internationalization;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;



using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Message = System.Windows.Forms.Message;



namespace Norrizo.Ralvivia.ClientMainForm
{
	public partial class MainWindowForm : Form, IPluginHost
	{
    // Podtypes, Delegates //
		public delegate void HandleWarningsDelegate(ActiveConnection sender, ServerMessageArg args);
		/// <summary>
		/// Like HandleWarningsDelegate above, this matches the signature of the handler it wraps,
		/// RoleProxy_ConnectionClosed, so the handler can queue itself with BeginInvoke onto the
		/// window's thread.
		/// </summary>
		public delegate void ConnectionClosedDelegate(RoleProxy roleProxy, ProxyException exception);


    // Methods //
        public void Notify(NotificationType type, string title, string message)
        {
            // Shows a tray balloon only when the ShowNotifications preference is on, but logs
            // Information, Warning, Error and CodeError notifications either way. A type outside
            // those four gets a balloon with no icon and is not logged. Any exception in either
            // step is caught and logged as a warning, so Notify does not throw into its caller.
            try
            {
                if (generalPreferences.ShowNotifications)
                {
                    switch (type)
                    {
                        case NotificationType.Information:
                            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                            break;

                        case NotificationType.Warning:
                            notifyIcon.BalloonTipIcon = ToolTipIcon.Warning;
                            break;

                        case NotificationType.Error:
                            notifyIcon.BalloonTipIcon = ToolTipIcon.Error;
                            break;

                        default:
                            notifyIcon.BalloonTipIcon = ToolTipIcon.None;
                            break;
                    }

                    notifyIcon.BalloonTipTitle = title;
                    notifyIcon.BalloonTipText = message;
                    // The argument is the balloon timeout in milliseconds.
                    notifyIcon.ShowBalloonTip(2000);
                }

                switch (type)
                {
                    case NotificationType.Error:
                        Log.DsetaError(title, message);
                        break;

                    case NotificationType.Information:
                        Log.AdminInfo(title, message);
                        break;

                    case NotificationType.Warning:
                        Log.Warning(title, message);
                        break;

                    // CodeError is logged at warning level, the same as Warning.
                    case NotificationType.CodeError:
                        Log.Warning(title, message);
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.Warning("Unable to notify an information", "Client", exc);
            }
        }



        /// <summary>
        /// The sender must be the NodeSet that raised the warning, because the cast throws
        /// otherwise. Its connection is looked up on the raising thread, before the handler decides
        /// whether to marshal.
        /// </summary>
        public void NodeChangeEvents_OnWarningReceived(object sender, ServerMessageArg args)
        {
            ActiveConnection activeConnection = this.findConnectionFromNodeSet((NodeSet)sender);
            // Controls may only be used on the thread that created the window. BeginInvoke queues
            // handleWarnings there and returns without waiting for it.
            if (this.InvokeRequired)
            {
                BeginInvoke(
                    new HandleWarningsDelegate(this.handleWarnings),
                    new object[] { activeConnection, args }
                );
            }
            else
            {
                this.handleWarnings(activeConnection, args);
            }
        }



        private void handleWarnings(ActiveConnection sender, ServerMessageArg args)
        {
            // The message's log level picks how it is shown. Document becomes a tray notification
            // through Notify. Live opens a warning dialog tied to the connection's node set and
            // its tree view and grid. Log and Code show nothing, and any exception is logged as a
            // code error with the connection's text.
            try
            {
                switch (args.MessageAction.LogLevel)
                {

                    case Norrizo.Tools.Common.LogTools.LogLevel.Document:
                        Notify(NotificationType.Information, args.MessageAction.ServerMessageTitle, args.MessageAction.ServerMessageBody);
                        break;

                    case Norrizo.Tools.Common.LogTools.LogLevel.Live:
                        MessageForm.Show(this, args.MessageAction.ServerMessageTitle
                            , args.MessageAction.ServerMessageBody, sender.RuleSet.WritableNodeSet.NodeSet
                            , treeViewAndGridPlugin.GetTreeViewAndGrid(sender)
                            , MessageFormLevel.Warning, MessageFormButtons.OK);
                        break;

                    case Norrizo.Tools.Common.LogTools.LogLevel.Log:
                        break;

                    case Norrizo.Tools.Common.LogTools.LogLevel.Code:
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc.Message, exc, sender.ToString());
            }
        }



        /// <summary>
        /// Scans the connection keys in dictionary order, compares each connection's node set with
        /// == and returns the first match. The result is null when no connection holds that node
        /// set.
        /// </summary>
        private ActiveConnection findConnectionFromNodeSet(NodeSet nodeSet)
        {
            foreach (ActiveConnection activeConnection in this.connections.Keys)
            {
                if (activeConnection.RuleSet.WritableNodeSet.NodeSet == nodeSet)
                {
                    return activeConnection;
                }
            }

            return null;
        }



        private void RoleProxy_ConnectionClosed(RoleProxy roleProxy, ProxyException proxyException)
        {
            // When called off the UI thread, the handler re-posts itself with the same arguments
            // and returns at once. The dialog and the connection removal therefore run only on the
            // window's thread.
            if (this.InvokeRequired)
            {
                ConnectionClosedDelegate m = new ConnectionClosedDelegate(this.RoleProxy_ConnectionClosed);
                this.BeginInvoke(m, new object[] { roleProxy, proxyException });
            }
            else
            {
                // Cancel is the default, so a session state outside the five handled below shows
                // no dialog and ends in a plain removal.
                MessageFormDialogResult result = MessageFormDialogResult.Cancel;

                // Each state gets its own title, formatted with the role name. Disconnected,
                // ServerDisconnected, TimedOut and Overwritten share one Yes/No reconnect
                // question. StandBy asks its own question and offers two custom buttons with their
                // own images.
                switch (roleProxy.RoleSessionState)
                {
                    case RoleSessionState.Disconnected:
                        result = MessageForm.Show(
                            this,
                            String.Format(Resources.SessionDisconnectedTitle, roleProxy.RoleName),
                            proxyException, null,
                            Resources.SessionDisconnectedQuestion,
                            roleProxy.ToString(),
                            MessageFormButtons.YesNo
                        );
                        break;
                    case RoleSessionState.ServerDisconnected:
                        result = MessageForm.Show(
                            this,
                            String.Format(Resources.SessionServerDisconnectedTitle, roleProxy.RoleName),
                            proxyException, null,
                            Resources.SessionDisconnectedQuestion,
                            roleProxy.ToString(),
                            MessageFormButtons.YesNo
                        );
                        break;
                    case RoleSessionState.TimedOut:
                        result = MessageForm.Show(
                            this,
                            String.Format(Resources.SessionTimedOutTitle, roleProxy.RoleName),
                            proxyException, null,
                            Resources.SessionDisconnectedQuestion,
                            roleProxy.ToString(),
                            MessageFormButtons.YesNo
                        );
                        break;
                    case RoleSessionState.Overwritten:
                        result = MessageForm.Show(
                            this,
                            String.Format(Resources.SessionOverwrittenTitle, roleProxy.RoleName),
                            proxyException, null,
                            Resources.SessionDisconnectedQuestion,
                            roleProxy.ToString(),
                            MessageFormButtons.YesNo
                        );
                        break;
                    case RoleSessionState.StandBy:
                        result = MessageForm.Show(
                            this,
                            String.Format(Resources.SessionStandByTitle, roleProxy.RoleName),
                            proxyException, null,
                            Resources.SessionStandByQuestion,
                            roleProxy.ToString(),
                            new CustomButtons(
                                Resources.SessionStandByButtonReconnect, Properties.Resources.Connect,
                                Resources.SessionStandByButtonStandBy, Properties.Resources.ConnectWaiting
                            )
                        );
                        break;
                }

                ActiveConnection activeConnection = null;
                // Iterates a snapshot of the keys, so removing a connection later cannot
                // invalidate this enumeration.
                foreach (ActiveConnection c in new List<ActiveConnection>(this.connections.Keys))
                {
                    // Only a NetworkConnection carries a RoleProxy. The first one whose proxy is
                    // this exact object is taken, and activeConnection stays null if none matches.
                    if (c is NetworkConnection && ((NetworkConnection)c).RoleProxy == roleProxy)
                    {
                        activeConnection = c;
                        break;
                    }
                }
                // Yes from a Yes/No dialog, or button1 (the first custom button, labelled
                // Reconnect in the StandBy dialog), means reconnect. The connection is removed
                // with the extra true argument, and then reconnect is called on the same proxy.
                if (result == MessageFormDialogResult.Yes || result == MessageFormDialogResult.button1)
                {
                    this.RemoveConnection(activeConnection, true);
                    reconnect(roleProxy);
                }
                else
                {
                    // Any other result, including No, the second StandBy button or the default
                    // Cancel, only removes the connection.
                    this.RemoveConnection(activeConnection);
                }
            }
        }


        /// <summary>
        /// (Re)starts the External listener
        /// </summary>
        private void startExternalListener()
        {
            // The inner catch turns any start failure into a warning notification, without logging
            // the exception itself. The outer finally refreshes the menu and status icons whether
            // or not the listener started.
            try
            {
                try
                {
                    // The port comes from the general preferences at each start, so a changed port
                    // takes effect on the next (re)start.
                    externalListener.StartListening(generalPreferences.TcpInputPort);
                    Log.AdminInfo("", "Client", Resources.ExternalListenerStarted);
                }
                catch
                {
                    Notify(NotificationType.Warning, Resources.FailedStartExternalListenerTitle, Resources.FailedStartExternalListenerMessage);
                }
            }
            finally
            {
                updateExternalListenerControls();
            }
        }


        /// <summary>
        /// Stops the External listener
        /// </summary>
        private void stopExternalListener()
        {
            // Unlike start, the stopped message is logged in finally, so it is written even when
            // StopListening threw and that exception was logged.
            try
            {
                try
                {
                    externalListener.StopListening();
                }
                catch (Exception exc)
                {
                    Log.CodeError("Error stopping external listener", "Client", exc, "");
                }
            }
            finally
            {
                Log.AdminInfo("", "Client", Resources.ExternalListenerStopped);
                updateExternalListenerControls();
            }
        }


        /// <summary>
        /// Adjust controls states depending on the External listener state/
        /// </summary>
        private void updateExternalListenerControls()
        {
            // externalListener.Enabled alone drives the controls. When it is off, only Start is
            // enabled and the status label shows the closed icon and "unavailable" tip; when it is
            // on, the reverse holds. Each item also swaps between its normal and Disabled image.
            if (!externalListener.Enabled)
            {
                toolStripMenuItemStartExternalListener.Image = Properties.Resources.Insert;
                toolStripMenuItemStartExternalListener.Enabled = true;

                toolStripMenuItemStopExternalListener.Image = Properties.Resources.DeleteDisabled;
                toolStripMenuItemStopExternalListener.Enabled = false;

                toolStripStatusLabelExternalListener.Image = Properties.Resources.ExternalListenerClose;
                toolStripStatusLabelExternalListener.ToolTipText = Resources.ClientExternalListenerUnavailable;
            }
            else
            {
                toolStripMenuItemStartExternalListener.Image = Properties.Resources.InsertDisabled;
                toolStripMenuItemStartExternalListener.Enabled = false;

                toolStripMenuItemStopExternalListener.Image = Properties.Resources.Delete;
                toolStripMenuItemStopExternalListener.Enabled = true;

                toolStripStatusLabelExternalListener.Image = Properties.Resources.ExternalListenerAdd;
                toolStripStatusLabelExternalListener.ToolTipText = Resources.ClientExternalListenerUpAndRunning;
            }
        }


        private void toolStripMenuItemStartExternalListener_Click(object sender, EventArgs e)
        {
            // Both menu handlers only delegate, because the start and stop methods catch their own
            // errors and refresh the controls themselves.
            this.startExternalListener();
        }


        private void toolStripMenuItemStopExternalListener_Click(object sender, EventArgs e)
        {
            this.stopExternalListener();
        }



		/// <summary>
		/// Sort the menu having the MergeIndex property by index
		/// </summary>
		/// <param name="itemList">List of ToolStripItem.</param>
		private static void SortMenuItemByIndex(ToolStripItemCollection itemList)
		{
			// ToolStripItemCollection has no Sort, so the items are copied to a list, sorted
			// there, and then the collection is cleared and refilled in order. Example: MergeIndex
			// values 3, -1, 0 come back as -1, 0, 3. List.Sort is not stable, so items sharing a
			// MergeIndex may change their relative order.
			List<ToolStripItem> itemCol = new List<ToolStripItem>();
			foreach (ToolStripItem item in itemList)
			{
				itemCol.Add(item);
			}

			itemCol.Sort(MenuComparer);

			itemList.Clear();
			itemList.AddRange(itemCol.ToArray());
		}



		/// <summary>
		/// Method of comparaison used for sorting menu 
		/// </summary>
		/// <param name="m1">First menu to compare.</param>
		/// <param name="m2">Second menu to compare.</param>
		private static int MenuComparer(ToolStripItem m1, ToolStripItem m2)
		{
			// Ascending by MergeIndex. int.CompareTo gives the sign without subtracting, so
			// extreme indices cannot overflow the comparison.
			return m1.MergeIndex.CompareTo(m2.MergeIndex);
		}



		/// <summary>
		/// Moves a tab's strip items into a strip of the main window, as a merge does, and records
		/// where each came from. A MatchOnly menu item brings only its sub-items, into the main
		/// window's item of the same text. The window keeps its own record because sorting the
		/// merged menu makes its items the main menu's own, and Mono reverts a merge by the items'
		/// owners; it also takes the items a plug-in adds to a tab's strip after its first merge.
		/// </summary>
		private static void mergeItems(ToolStripItemCollection source, ToolStripItemCollection target, Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>> mergedItems)
		{
			// ToArray takes a snapshot first, because each moved item is removed from source while
			// the loop runs.
			foreach (ToolStripItem item in source.Cast<ToolStripItem>().ToArray())
			{
				if (item.MergeAction != MergeAction.MatchOnly)
				{
					// The index is read before the removal, so it is the slot the item must return
					// to. Because removals shift later items down, each pushed index matches the
					// collection as it stood at that moment, which is why the reverse pop order
					// restores it exactly.
					mergedItems.Push(Tuple.Create(item, source, source.IndexOf(item)));
					source.Remove(item);
					target.Add(item);
				}
				else
				{
					// Matching uses the exact Text against the target's top-level menu items only.
					// With no match, or when the MatchOnly item is not a ToolStripMenuItem, its
					// sub-items stay in the tab's strip and are not recorded.
					ToolStripMenuItem match = target.OfType<ToolStripMenuItem>().FirstOrDefault(targetItem => targetItem.Text == item.Text);
					if (match != null && item is ToolStripMenuItem)
					{
						// The recursion pushes onto the same stack, so nested moves are undone in
						// the same single reverse pass.
						mergeItems(((ToolStripMenuItem)item).DropDownItems, match.DropDownItems, mergedItems);
					}
				}
			}
		}



		/// <summary>
		/// Puts each merged item back where it came from, the last merged first (at most at the
		/// end: a tab closed from its header has disposed its strips' own items already).
		/// </summary>
		private static void revertMergedItems(Stack<Tuple<ToolStripItem, ToolStripItemCollection, int>> mergedItems)
		{
			// Pops in reverse merge order. Example: from source [A, B], A is pushed with index 0,
			// leaving [B], and then B with index 0. Reverting inserts B at 0 and then A at 0,
			// giving [A, B]. Inserting an item into its old collection also takes it out of the
			// main strip that owns it now.
			while (mergedItems.Count > 0)
			{
				Tuple<ToolStripItem, ToolStripItemCollection, int> merged = mergedItems.Pop();
				// Example of the clamp: a recorded index of 5 into a collection that now holds 2
				// items inserts at 2, at the end.
				merged.Item2.Insert(Math.Min(merged.Item3, merged.Item2.Count), merged.Item1);
			}
		}



		private void LoadMenu(MenuStrip selectedMenuStrip)
		{
			// The previous tab's items always go back first, so the main menu never holds two
			// tabs' items. Passing null leaves only the window's own menu.
			revertMergedItems(this.mergedMenuItems);
			this.loadedMenuStrip = selectedMenuStrip;
			if (selectedMenuStrip != null)
			{
				// The tab's own strip is hidden, because its merged items now appear in the main
				// menu.
				selectedMenuStrip.Visible = false;
				mergeItems(selectedMenuStrip.Items, this.menuStrip.Items, this.mergedMenuItems);
				// The top level and then each top-level drop-down are sorted by MergeIndex, so
				// merged items take their places among the window's own.
				SortMenuItemByIndex(this.menuStrip.Items);
				foreach (ToolStripMenuItem subMenu in this.menuStrip.Items)
				{
					SortMenuItemByIndex(subMenu.DropDownItems);
				}
			}
		}



		private void LoadTool(ToolStrip selectedToolStrip)
		{
			// Computed before the merge because the merge empties the tab's strip, after which its
			// Count would be zero (apart from any MatchOnly items left behind).
			bool newToolBarVisible = selectedToolStrip != null
				&& selectedToolStrip.Items.Count != 0;

			revertMergedItems(this.mergedToolItems);

			this.loadedToolStrip = selectedToolStrip;
			if (selectedToolStrip != null)
			{
				selectedToolStrip.Visible = false;
				mergeItems(selectedToolStrip.Items, this.toolStrip.Items, this.mergedToolItems);
			}

			// With a null or empty tab toolbar, the main bar stays shown only if one of its items
			// reports Visible.
			if (!newToolBarVisible)
			{
				newToolBarVisible = this.isToolStripVisible(this.toolStrip);
			}
			this.toolStrip.Visible = newToolBarVisible;
		}



		/// <summary>
		/// Returns true at the first item whose Visible is true, and false for an empty strip.
		/// </summary>
		private bool isToolStripVisible(ToolStrip toolStrip)
		{
			foreach (ToolStripItem item in toolStrip.Items)
			{
				if (item.Visible) { return true; }
			}

			return false;
		}



		private void LoadStatus(StatusStrip selectedStatusStrip)
		{
			// The status bar uses the framework's Merge and RevertMerge rather than the recorded
			// moves. loadedStatusStrip remembers which strip to revert on the next call, so it
			// must be set after every merge.
			if (this.loadedStatusStrip != null)
			{
				ToolStripManager.RevertMerge(this.statusStrip, this.loadedStatusStrip);
			}
			this.loadedStatusStrip = selectedStatusStrip;
			if (selectedStatusStrip != null)
			{
				selectedStatusStrip.Visible = false;
				ToolStripManager.Merge(selectedStatusStrip, this.statusStrip);
			}
		}



		private void mergeMenuWithTab(XtraTabPage page)
		{
			// The page's Tag must be its ITabContent, or the cast throws. Menu, toolbar and status
			// bar are loaded in that order, and each first reverts the previous tab's items. A
			// null page just reverts all three.
			if (page != null)
			{
				ITabContent tabContent = (ITabContent)page.Tag;
				this.LoadMenu(tabContent.Menu);
				this.LoadTool(tabContent.ToolBar);
				this.LoadStatus(tabContent.StatusBar);
			}
			else
			{
				this.LoadMenu(null);
				this.LoadTool(null);
				this.LoadStatus(null);
			}
		}



		private void newEmptySolutionMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Asks for confirmation first. newEmptySolution runs only on Yes, and any failure,
				// including from the dialog, is shown to the user.
				MessageFormDialogResult result = MessageForm.Show(this, Resources.BuildNewSolutionTitle, Resources.BuildNewSolutionBody, Resources.BuildNewSolutionQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo);
				if (result == MessageFormDialogResult.Yes)
				{
					this.newEmptySolution();
				}
			}
			catch (Exception exc)
			{
				MessageForm.Show(this, Resources.BuildNewSolutionFailedTitle, exc);
			}
		}



		private void fileOpenMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult result = this.openFileDialogLoadNodeSet.ShowDialog(this);
				if (result != DialogResult.OK)
				{
					return;
				}

                // After a successful pick, the chosen file's folder becomes the dialog's starting
                // folder, and the application settings are saved before the file is opened.
                openFileDialogLoadNodeSet.InitialDirectory = Path.GetDirectoryName(openFileDialogLoadNodeSet.FileName);
                Properties.Settings.Default.Save();

                openFile(this.openFileDialogLoadNodeSet.FileName);
			}
			catch (Exception exc)
			{
				MessageForm.Show(this, Resources.FileOpenFailedTitle, exc);
			}
		}



		private void openFile(string fileName)
        {
            ServerDescription loadedServerDescription;
            
            // The extension choice is case-sensitive: a name ending in ".dseta" is read as a saved
            // server description. Any other name, such as "a.DSETA" or "x.xml", is opened as an
            // older XML node set through the File proxy, with branch V02 and the path as its URI.
            // Both branches call Connect with true.
            if (fileName.EndsWith(".dseta"))
            {
			    loadedServerDescription = ServerDescription.Load(fileName);
			    this.Connect(loadedServerDescription, true);
            }
            else // old XML
            {
                loadedServerDescription = new ServerDescription();
                loadedServerDescription.BranchVersion = "V02";
                loadedServerDescription.Protocole = ProxyType.File;
                loadedServerDescription.URI = fileName;
                this.Connect(loadedServerDescription, true);
            }
		}



		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Starts from a blank description with only BranchVersion set and passes false,
				// unlike the file and database paths, which pass true.
				ServerDescription serverDescription = new ServerDescription();
				serverDescription.BranchVersion = "V02";
				this.Connect(serverDescription, false);
			}
			catch (Exception exc)
			{
				MessageForm.Show(this, Resources.ConnectionFailedTitle, exc);
			}
		}



		private void openFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The chooser runs in Load mode. On OK, its URI and lazy-loading parameters are
				// copied into a Database-protocol description with branch V02.
				NodeSetSQLChooserForm openFromDatabaseForm = new NodeSetSQLChooserForm(Norrizo.Ralvivia.ClientControls.ControlTools.LoadSaveMode.Load);        

				DialogResult result = openFromDatabaseForm.ShowDialog(this);
				if (result != DialogResult.OK)
				{
					return;
				}

                NodeSetDescription nodeSetDescription = openFromDatabaseForm.NodeSetDescription;
               
                ServerDescription serverDescription = new ServerDescription();
                serverDescription.BranchVersion = "V02";
                serverDescription.Protocole = ProxyType.Database;
                serverDescription.URI = nodeSetDescription.URI;
                serverDescription.LazyLoadingParams = nodeSetDescription.LazyLoadingParams;

                this.Connect(serverDescription, true);
			}
			catch (Exception exc)
			{
				MessageForm.Show(this, Resources.DatabaseOpenFailedTitle, exc);
			}
		}



		private void fileExitMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Close starts the form's normal closing sequence, and any exception raised during
				// it is logged rather than shown.
				this.Close();
			}
			catch (Exception exc)
			{
				Log.CodeError("Error closing client", "Client", exc, "");
			}
		}



		// ToolBar ///////////////////////////////////////////////////////////
		private void toolStripButtonNewEmptySolution_Click(object sender, EventArgs e)
		{
			// Each toolbar button reuses its menu handler, so both routes share the same
			// confirmation and error handling.
			newEmptySolutionMenuItem_Click(sender, e);
		}



		private void toolStripButtonOpen_Click(object sender, EventArgs e)
		{
			fileOpenMenuItem_Click(sender, e);
		}



		private void toolStripButtonConnect_Click(object sender, EventArgs e)
		{
			connectToolStripMenuItem_Click(sender, e);
		}



		// Tools /////////////////////////////////////////////////////////////
		private void updaterOptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Looks for the executable next to this assembly and launches it with -Config,
				// -HideSplashScreen and the saved language. If it is still missing after the
				// fallback below, a warning naming the full path is shown.
				string clientDirectory = Directory.GetParent(
					Assembly.GetExecutingAssembly().Location
				).FullName;
				string clientExecutableName = "GenericClient.exe";
				string clientExecutableFileName = Path.Combine(clientDirectory, clientExecutableName);
				string option = String.Format("-Config -HideSplashScreen -Language={0}"
					, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Language);

				// In Debug mode where only source code is available, uses special path
				if (!File.Exists(Path.Combine(clientDirectory, clientExecutableName)))
				{
					DirectoryInfo currentDirectory = new DirectoryInfo(clientDirectory);
					// Example: with this assembly in X\A\bin\Debug, Parent.Parent.Parent is X, so
					// the executable is sought in the Debug output folder under X. Any exception
					// from this lookup is caught and logged below.
					clientDirectory = Path.Combine(currentDirectory.Parent.Parent.Parent.FullName, @"GenericClient\bin\Debug");
					clientExecutableFileName = Path.Combine(clientDirectory, clientExecutableName);
				}

				if (File.Exists(clientExecutableFileName))
				{
					Process.Start(clientExecutableFileName, option);
				}
				else
				{
					MessageForm.Show(this, Resources.FileNotFoundTitle
						, String.Format(Resources.FileNotFoundBody, clientExecutableFileName), MessageFormLevel.Warning);
				}
			}
			catch (Exception exc)
			{
				Log.CodeError("Error displaying updater options", "Client", exc, "");
			}
		}



		private void nodeSetFixerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// A MainNodeDisplayer built on this window supplies the node set to check. The
				// checker opens as a modal dialog centred on the window.
				Form mainWindowForm = new NodeSetChecker.CheckerFixerForm(new MainNodeDisplayer(this).NodeDisplayer.NodeSet);
				mainWindowForm.StartPosition = FormStartPosition.CenterParent;
				mainWindowForm.ShowDialog(this);
			}
			catch (Exception exc)
			{
				Log.CodeError("Error starting checker/fixer", "Client", exc, "");
			}
		}





		// Options ///////////////////////////////////////////////////////////
		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// PreferencesShow is raised only when it has subscribers.
				if (this.PreferencesShow != null)
				{
					this.PreferencesShow(this, e);
				}

				// PreferencesShow is raised before the dialog opens so that subscribers can
				// load values into it. The OK and Cancel results reach them through the two
				// handlers below.
				DialogResult result = this.preferences.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError("Error displaying preferences", "Client", exc, "");
			}
		}





		// Preferences ///////////////////////////////////////////////////////
		private void preferences_PreferencesCancel(object sender, EventArgs e)
		{
			// Forwards the dialog's own sender, so subscribers see the preferences dialog as the
			// source.
			if (this.PreferencesCancel != null)
			{
				this.PreferencesCancel(sender, e);
			}
		}



		private void preferences_PreferencesOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The same CancelEventArgs object is passed on, so a subscriber that sets Cancel is
			// seen by the preferences dialog that raised the event.
			if (this.PreferencesOK != null)
			{
				this.PreferencesOK(sender, e);
			}
		}





		protected override void WndProc(ref Message m)
		{
			try
			{
				// Every window message goes through base.WndProc inside this catch, so an
				// exception from a handler dispatched by a message is logged instead of escaping
				// the message loop.
				base.WndProc(ref m);
			}
			catch (Exception exc)
			{
				Log.CodeError(exc);
			}
		}





		private void interrogationMarkToolStripMenu_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				// The menu is rebuilt each time it opens, so it reflects the connections open at
				// that moment.
				this.refreshInterrogationMarkMenu();
			}
			catch (Exception exc)
			{
				Log.CodeError("Error refreshing '?' menu", "Client", exc, "");
			}
		}



		private void refreshInterrogationMarkMenu()
		{
			// Rebuilds from scratch: one About item per distinct ServiceName, a separator only if
			// at least one service was listed, and then the fixed Connections, Help and About
			// items. The fixed items are added again because Clear removed them. Example:
			// connections for services A, B, A give "About A", "About B", separator, then the
			// three fixed items.
			interrogationMarkToolStripMenu.DropDownItems.Clear();

			List<string> listedServiceNames = new List<string>();
			foreach (ActiveConnection activeConnection in this.connections.Keys)
			{
				// The first connection seen for a service name supplies that item's root and icon,
				// and later connections with the same name are skipped.
				if (!listedServiceNames.Contains(activeConnection.ServiceName))
				{
					ToolStripMenuItem serviceAboutMenuItem = new ToolStripMenuItem();
					serviceAboutMenuItem.Text = String.Format(Resources.AboutServiceMessage, activeConnection.ServiceName);
					// The root stored in Tag is read back by aboutServiceMenuItem_Click to build
					// the About form.
					serviceAboutMenuItem.Tag = activeConnection.RuleSet.Root;
					serviceAboutMenuItem.Click += new EventHandler(this.aboutServiceMenuItem_Click);
					if (activeConnection.RuleSet.Root.ServiceInformation != null
					 && activeConnection.RuleSet.Root.ServiceInformation.Icon != null)
					{
						// The icon is optional, and the stored bytes are converted to an icon at
						// Tiny size and then to a bitmap for the menu.
						serviceAboutMenuItem.Image = DrawingTools.ByteArrayToIcon(
							activeConnection.RuleSet.Root.ServiceInformation.Icon
							, GuiSize.Tiny).ToBitmap();
					}
					interrogationMarkToolStripMenu.DropDownItems.Add(serviceAboutMenuItem);
					listedServiceNames.Add(activeConnection.ServiceName);
				}
			}

			if (interrogationMarkToolStripMenu.DropDownItems.Count != 0)
			{
				interrogationMarkToolStripMenu.DropDownItems.Add(
					toolStripSeparatorBetweenConnectionsListAndAbout);
			}
			interrogationMarkToolStripMenu.DropDownItems.Add(
				toolStripMenuItemConnectionsList);
			interrogationMarkToolStripMenu.DropDownItems.Add(
				helpToolStripMenuItem);
			interrogationMarkToolStripMenu.DropDownItems.Add(
				aboutToolStripMenuItem);
		}





		private void aboutServiceMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The sender must be one of the items built in refreshInterrogationMarkMenu, since
				// its Tag is cast to Root.
				AboutServiceForm aboutServiceForm = new AboutServiceForm((Root)((ToolStripMenuItem)sender).Tag);
				aboutServiceForm.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError("Error displaying About menu", "Client", exc, "");
			}
		}





		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				HelpForm helpForm = new HelpForm();
				helpForm.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError("Error displaying Help menu", "Client", exc, "");
			}
		}





		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The About form receives two fixed build strings, the assembly version and the
				// client and read-only modes as text.
				AboutForm aboutForm = new AboutForm("2011-02-07.0", "2011-01-28.0",
					MainWindowForm.AssemblyVersion, this.ClientMode.ToString(), this.ReadOnlyMode.ToString());
				aboutForm.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, "Client", exc, "");
			}
		}



		private void toolStripMenuItemConnectionsList_Click(object sender, EventArgs e)
		{
			try
			{
				// Passes the live key collection of the shared connections dictionary, not a copy.
				ConnectionsForm form = new ConnectionsForm(this, connections.Keys);
				form.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, "Client", exc, "");
			}
		}





		private void control_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				// "FileNameW" is the Windows Unicode file-name drag format. Anything else gives
				// null, and the drag is not accepted.
				string[] items = e.Data.GetData("FileNameW") as string[];

				// Only a drag of exactly one file whose lower-cased name ends in .xml.gz, .dseta,
				// .xml.gz~ or .xml gets the Copy effect. Otherwise Effect is left as it came.
				if (items != null && items.Length == 1)
				{
					string lowerName = items[0].ToLower();
					if (lowerName.EndsWith(".xml.gz") || lowerName.EndsWith(".dseta") || lowerName.EndsWith(".xml.gz~") || lowerName.EndsWith(".xml"))
					{
						e.Effect = DragDropEffects.Copy;
					}
				}
			}
			catch (Exception exc)
			{
				MessageForm.Show(this, Resources.FileOpenFailedTitle, exc);
			}
		}


        void control_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] draggedFiles = e.Data.GetData("FileNameW") as string[];
                // Effect is set to None, so the drag source is told that no copy took place.
                e.Effect = DragDropEffects.None;

                if (draggedFiles != null && draggedFiles.Length == 1)
                {
                    // Any single file is accepted here without an extension check. openFile then
                    // sends every name not ending in ".dseta" down its XML path.
                    this.Activate();

					MethodInvoker dropFileOpening = delegate
					{
						openFile(draggedFiles[0]);
					};

					// BeginInvoke queues the opening, so this handler returns and the drop
					// completes before openFile runs Connect and any dialogs.
					this.BeginInvoke(dropFileOpening);
                }
            }
            catch (Exception exc)
            {
                MessageForm.Show(this, Resources.FileOpenFailedTitle, exc);
            }
        }



		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for drag-and-drop, the
		/// clipboard and common dialogs.
		/// </summary>
		[STAThread]
		public static void Main(String[] args)
		{
			MainWindowFormStartOptions options = new MainWindowFormStartOptions();

			try
			{
				// Each argument is checked against every pattern on its own. An existing .dseta
				// file is loaded and added, a load failure is logged and skipped, and the four
				// flags must match exactly and are case-sensitive. Example: "a.dseta --hidden"
				// gives one description with Hidden set.
				foreach (string arg in args)
				{
					if (arg.EndsWith(".dseta") && File.Exists(arg))
					{
						try
						{
							ServerDescription loadedServerDescription = ServerDescription.Load(arg);
							options.ServerDescriptions.Add(loadedServerDescription);
						}
						catch (Exception exc)
						{
							Log.CodeError("Error deserializing a Dseta file", "Client", exc, "");
						}
					}
					if (arg == "--hidden") { options.Hidden = true; }
					if (arg == "--light") { options.Light = true; }
					if (arg == "--read-only") { options.ReadOnly = true; }
					if (arg == "--debug") { options.Debug = true; }
				}
			}
			catch (Exception exc)
			{
				Log.CodeError("While reading start arguments", "Client", exc, "");
			}

			// Start runs even when argument parsing failed partway, using whatever options were
			// gathered before the failure.
			Start(options);
		}
	}
}
