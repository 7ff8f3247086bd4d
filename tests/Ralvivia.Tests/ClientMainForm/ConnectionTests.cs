/*
 * Drives the client's main window through its connection menus, against a server process, a local
 * node set file or a PostgreSQL database, by answering every modal window that an action opens.
 * answering starts a UI timer that records each new visible modal window as its type name and
 * text, then passes it to an answer delegate. Meanwhile the test thread pumps messages until a
 * done predicate over the recorded list holds or two minutes pass. user and local build those
 * delegates per window type. Each test then asserts on the tab pages, the windows seen and the
 * server or file state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.Communication;
using ComNodeSet = Norrizo.Ralvivia.CommunicationData.ComNodeSet;
using Norrizo.Ralvivia.RuleSetInitializer.Test;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The client's connections: to a server, to a database, and the data tab's own connection menus.</summary>
	public class ConnectionTests
	{
		// Runs a menu action while a timer gives each dialog it opens to the answer (a busy window closes
		// itself unless it failed), then waits at most 2 minutes until done. Gives the type and text of each.
		static List<string> answering(Action action, Action<Form> answer, Func<List<string>, bool> done)
		{
			// seen keeps "TypeName: text" entries in the order the windows were met. handled stops
			// a window still open on a later tick from being answered twice.
			List<string> seen = new List<string>();
			List<Form> handled = new List<Form>();
			// A WinForms timer ticks on the UI thread only while messages are pumped. That happens
			// inside a dialog's modal loop started by action, or in the DoEvents loop below.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += delegate
			{
				// OpenForms is copied first because answering a window can close it or open
				// another, which would change the collection while it is enumerated.
				List<Form> open = new List<Form>();
				foreach (Form each in Application.OpenForms)
					open.Add(each);
				foreach (Form window in open)
				{
					string name = window.GetType().Name;
					// A busy window that failed waits for its button, then named Close.
					Button close = name == "BackgroundBusyForm" ? (Button)field(window, "buttonAbort") : null;
					// Skipped: non-modal or hidden windows, windows already handled, and a busy
					// window whose abort button does not yet read Close.
					if (!window.Modal || (close != null && close.Text != "Close") || !window.Visible || handled.Contains(window))
						continue;
					handled.Add(window);
					// A MessageForm is recorded by its message text, a busy window by its first
					// info line, and any other window by its title.
					seen.Add(name + ": " + (window is MessageForm ? window.Controls.Find("richTextBoxMessage", true)[0].Text : close != null ? ((ListBox)field(window, "listBoxInfos")).Items[0] : window.Text));
					answer(window);
				}
			};
			timer.Start();
			try
			{
				action();
				// Returns after two minutes even if done never holds. Callers then assert and join
				// seen into the failure message to show which windows came.
				for (DateTime limit = DateTime.Now.AddMinutes(2); !done(seen) && DateTime.Now < limit; Thread.Sleep(50))
					Application.DoEvents();
			}
			finally
			{
				// Disposing the timer stops it from answering windows opened by a later step.
				timer.Dispose();
			}
			return seen;
		}

		// The client's settings (internal to it) as the user leaves them.
		static System.Configuration.ApplicationSettingsBase settings
		{
			// The settings class is internal to the client, so its Default instance is reached by
			// reflection.
			get { return (System.Configuration.ApplicationSettingsBase)typeof(MainWindowForm).Assembly.GetType("Norrizo.Ralvivia.ClientMainForm.Properties.Settings").GetProperty("Default").GetValue(null); }
		}

		// A window's control as its designer code holds it.
		static Control field(Form form, string name)
		{
			// Designer controls are private instance fields. A wrong name makes GetField return
			// null and the GetValue call throw.
			return (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// The button of the given text, searched through the controls.
		static Button button(Control control, string text)
		{
			foreach (Control child in control.Controls)
			{
				// Depth-first search: a matching button is returned at once, otherwise the child's
				// own controls are searched. null means no match anywhere.
				Button found = child is Button && child.Text == text ? (Button)child : button(child, text);
				if (found != null)
					return found;
			}
			return null;
		}

		static void click(Form form, string button)
		{
			((Button)field(form, button)).PerformClick();
		}

		// The user's answers: the server's address from the settings, the administrator's login, a new
		// password when one is asked for (OK to the messages then), the given role; any other window is closed.
		static Action<Form> user(string password, string newPassword, string roleName)
		{
			// Windows are told apart by type in this order. A MessageForm is clicked OK only when
			// newPassword is given, and otherwise falls through to being closed.
			return window =>
			{
				if (window is URLandChannelTypeForm)
				{
					((ComboBox)field(window, "comboBoxURL")).SelectedIndex = 0;
					click(window, "buttonOk");
				}
				else if (window is LoginForm)
				{
					((LoginForm)window).Login = "administrator";
					((LoginForm)window).Password = password;
					click(window, "buttonOk");
				}
				else if (window is ChangePasswordForm)
				{
					field(window, "textBoxOldPassword").Text = password;
					field(window, "textBoxNewPassword").Text = newPassword;
					field(window, "textBoxConfirmPassword").Text = newPassword;
					click(window, "buttonOk");
				}
				else if (window is FormRoleItemSelector)
				{
					ListView roles = (ListView)field(window, "listView");
					// Every role's selection is set, so only the named role ends up selected, and
					// none when roleName is null.
					foreach (ListViewItem role in roles.Items)
						role.Selected = role.Text == roleName;
					((Button)window.AcceptButton).PerformClick();
				}
				else if (window is MessageForm && newPassword != null)
					button(window, "OK").PerformClick();
				else if (window is Norrizo.Tools.Gui.BackgroundBusyForm)
					click(window, "buttonAbort");
				else
					window.Close();
			};
		}

		[Fact]
		public void ServerConnectedFromTheFileMenuOpensADataTabWhoseMenusChangeThePasswordAndConnectAgain()
		{
			using (ServerProcess server = new ServerProcess())
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				settings["URLHistory"] = null;
				settings["URLDefaultRemoting"] = server.RemotingUrl;
				form.Show();
				DevExpress.XtraTab.XtraTabControl tabs = ClientMainFormTests.tabs(form);
				// The first login asks for a new password.
				List<string> seen = answering(() => ClientMainFormTests.menuItem(form, "connectToolStripMenuItem").PerformClick(), user("administrator", "changed1", "architect"), s => tabs.TabPages.Count == 1);
				// The first connection passes a forced password change from administrator to
				// changed1 and the role selector before the architect tab opens.
				Assert.True(1 == tabs.TabPages.Count, string.Join("\n", seen));
				Assert.Equal("architect", tabs.TabPages[0].Text);
				TreeViewAndGridControl control = (TreeViewAndGridControl)tabs.TabPages[0].Controls[0];

				// Done after two windows: the change password form and the message that follows
				// it, with changed1 replaced by changed2.
				seen.AddRange(answering(() => ClientMainFormTests.menu(control, "changePasswordToolStripMenuItem").PerformClick(), user("changed1", "changed2", null), s => s.Count == 2));
				// Connect as is answered with the supervisor role and is done when a second tab
				// exists.
				seen.AddRange(answering(() => ClientMainFormTests.menu(control, "connectAsToolStripMenuItem").PerformClick(), user(null, null, "supervisor"), s => tabs.TabPages.Count == 2));
				Assert.True(2 == tabs.TabPages.Count, string.Join("\n", seen));
				// Connecting directly with changed2 confirms the change reached the server. A
				// rejected password would throw here.
				new AccessProxy(server.RemotingUrl).SecureConnectAccess("administrator", "changed2");
				Assert.Equal("supervisor", tabs.TabPages[1].Text);
				Assert.Equal(2, seen.FindAll(w => w.StartsWith("FormRoleItemSelector")).Count);
				// Both password changes were seen: the forced one at first login and the one from
				// the menu.
				Assert.Equal(2, seen.FindAll(w => w == "ChangePasswordForm: Change password").Count);
			}
		}

		[Fact]
		public void ServerSavedWithAnotherLoginConnectsTheRoleOfTheLoginTyped()
		{
			using (ServerProcess server = new ServerProcess())
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				// Both logins have had their first login (password = login).
				Func<string, AccessProxy> loggedIn = login =>
				{
					AccessProxy access = new AccessProxy(server.RemotingUrl);
					try
					{
						access.SecureConnectAccess(login, login);
					}
					catch (Norrizo.Ralvivia.Data.InvalidPasswordException)
					{
						access.SecureChangePassword(login, login, login);
					}
					return access;
				};
				loggedIn("supervisor");
				// The server as the administrator saved it, with the architect role.
				Norrizo.Ralvivia.CommunicationData.RoleInfo architect = loggedIn("administrator").GetBoundRoles().Find(r => r.Name == "architect");
				// The saved description names the administrator and the architect role's key, name
				// and Guid as read from the server.
				ServerDescription saved = new ServerDescription { BranchVersion = "V02", Protocole = Norrizo.Ralvivia.CommunicationData.ProxyType.Remoting, URI = server.RemotingUrl,
					AccessLogin = "administrator", RolePkString = architect.PkString, RoleName = architect.Name, RoleGuid = architect.Guid };
				form.Show();
				DevExpress.XtraTab.XtraTabControl tabs = ClientMainFormTests.tabs(form);
				// The supervisor logs in instead.
				List<string> seen = answering(() => form.Connect(saved, true), window =>
				{
					if (window is LoginForm)
					{
						((LoginForm)window).Login = "supervisor";
						((LoginForm)window).Password = "supervisor";
						click(window, "buttonOk");
					}
					else
						user(null, null, "supervisor")(window);
				}, s => tabs.TabPages.Count == 1 || s.Exists(w => w.StartsWith("MessageForm")));
				Assert.True(1 == tabs.TabPages.Count, string.Join("\n", seen));
				Assert.Equal("supervisor", tabs.TabPages[0].Text);
			}
		}

		[Fact]
		public void SessionTakenByAnotherLoginIsLoggedInAgainOnYesAndOnNoLeavesTheClientOpen()
		{
			using (ServerProcess server = new ServerProcess())
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				settings["URLHistory"] = null;
				settings["URLDefaultRemoting"] = server.RemotingUrl;
				form.Show();
				DevExpress.XtraTab.XtraTabControl tabs = ClientMainFormTests.tabs(form);
				// Another client logs in with the same login (the first time setting its password) and leaves.
				Action other = () =>
				{
					// Each call connects, starts the receive loop and disposes the proxy. The
					// first call happens before the client connects with the same login.
					RoleProxy proxy = ServerProcess.Connect(server.RemotingUrl, "administrator", "architect");
					proxy.StartReceiveLoop();
					proxy.Dispose();
				};
				other();
				List<string> seen = answering(() => ClientMainFormTests.menuItem(form, "connectToolStripMenuItem").PerformClick(), user("administrator", null, "architect"), s => tabs.TabPages.Count == 1);
				// The question whether to reconnect, when the other client logs in again, is answered.
				Func<string, Func<List<string>, bool>, List<string>> stolen = (answer, done) => answering(other, window =>
				{
					if (window is MessageForm && button(window, answer) != null)
						button(window, answer).PerformClick();
					else
						user("administrator", null, "architect")(window);
				}, done);

				// Keeps the tab's control so that a reconnection can be detected by its
				// replacement.
				Control taken = tabs.TabPages[0].Controls[0];
				// Yes is done when the single tab holds a new control, or after a second
				// MessageForm.
				seen = stolen(Norrizo.Ralvivia.Internationalization.Properties.Resources.MessageBoxYes, s => (tabs.TabPages.Count == 1 && tabs.TabPages[0].Controls[0] != taken) || s.FindAll(w => w.StartsWith("MessageForm")).Count == 2);
				Assert.True(1 == tabs.TabPages.Count && tabs.TabPages[0].Controls[0] != taken, string.Join("\n", seen));
				Assert.Contains(seen, w => w.StartsWith("LoginForm"));

				seen = stolen(Norrizo.Ralvivia.Internationalization.Properties.Resources.MessageBoxNo, s => tabs.TabPages.Count == 0);
				// Pending finalizers and queued messages are processed before checking that the
				// tab closed and the main window stayed visible.
				GC.WaitForPendingFinalizers();
				Application.DoEvents();
				Assert.True(0 == tabs.TabPages.Count && form.Visible, string.Join("\n", seen));
			}
		}

		// A node set file of the rule-set structure in a folder of its own.
		static string structureFile()
		{
			// A fresh folder per call keeps the *.xml.gz count in the save test limited to this
			// test's files.
			string folder = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			UnitTest structure = new UnitTest();
			structure.SetUp();
			structure.TestRuleSetStructure();
			// The rule-set structure built by UnitTest is saved as svc.xml.gz, the file the tests
			// open.
			ComNodeSet.Save(structure.NodeSet, Path.Combine(folder, "svc.xml.gz"));
			return Path.Combine(folder, "svc.xml.gz");
		}

		// The user's answers for local saves: the file name typed in the file dialog, the database
		// typed in the database dialog, a comment for the backup, the architect role.
		static Action<Form> local(string answer)
		{
			return window =>
			{
				if (window.GetType().Name == "DialogForm")
				{
					// Only an editable combo box (DropDown style) takes the typed answer, which is
					// the dialog's file name box.
					foreach (Control control in window.Controls)
						if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
							control.Text = answer;
					button(window, "Save").PerformClick();
				}
				else if (window is NodeSetSQLChooserForm)
				{
					((NodeSetSQLChooserForm)window).URI = answer;
					click(window, "button1");
				}
				else if (window is BackupForm)
				{
					field(window, "textBoxComment").Text = "before release";
					click(window, "buttonOK");
				}
				else
					user(null, null, "architect")(window);
			};
		}

		[Fact]
		public void OpenedFileIsSavedSavedAsBackedUpAndSavedInADatabaseThatTheFileMenuOpensBack()
		{
			string path = structureFile();
			string folder = Path.GetDirectoryName(path);
			// The "N" format gives a Guid with no hyphens, so the database name stays a plain
			// identifier unique to the run.
			string database = "ralvivia_003_" + Guid.NewGuid().ToString("N");
			string uri = SqlPersistenceTests.server + ";Database=" + database;
			SqlPersistenceTests.admin("CREATE DATABASE " + database);
			// The handler's private static provider name is set by reflection. This makes the
			// database saves use the SqlClientOnPostgreSql provider.
			typeof(NodeSetHandler).GetField("providerName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "SqlClientOnPostgreSql");
			try
			{
				using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
				{
					form.Show();
					ClientMainFormTests.opened(form, path);
					DevExpress.XtraTab.XtraTabControl tabs = ClientMainFormTests.tabs(form);
					TreeViewAndGridControl control = (TreeViewAndGridControl)tabs.TabPages[0].Controls[0];
					LocalServer server = ((LocalConnection)control.ActiveConnection).LocalServer;
					List<string> seen = new List<string>();
					// Each save waits until the local server reports no saving in progress.
					Action<string, string> save = (item, answer) => seen.AddRange(answering(() => ClientMainFormTests.menu(control, item).PerformClick(), local(answer), s => !server.SavingInProgress));

					// The modification time is set back to 2000 so that the rewrite done by Save
					// shows as a later year.
					File.SetLastWriteTimeUtc(path, new DateTime(2000, 1, 1));
					save("saveToolStripMenuItem", null);
					Assert.True(File.GetLastWriteTimeUtc(path).Year > 2000);
					save("saveAsToolStripMenuItem", Path.Combine(folder, "copy.xml.gz"));
					Assert.True(File.Exists(Path.Combine(folder, "copy.xml.gz")));
					save("saveBackupToolStripMenuItem", null);
					// Three files: the opened one, the copy from Save as, and the backup.
					Assert.Equal(3, Directory.GetFiles(folder, "*.xml.gz").Length);
					save("saveInDatabaseToolStripMenuItem", uri);
					Assert.Equal(NodeSetSource.SQL, server.Source);

					// The database is opened back from the main File menu with the same URI,
					// giving a second tab and no error message.
					seen.AddRange(answering(() => ClientMainFormTests.menuItem(form, "openFromDatabaseToolStripMenuItem").PerformClick(), local(uri), s => tabs.TabPages.Count == 2));
					Assert.True(2 == tabs.TabPages.Count, string.Join("\n", seen));
					Assert.DoesNotContain(seen, w => w.StartsWith("MessageForm"));
				}
			}
			finally
			{
				// WITH (FORCE) drops the database even if connections to it are still open.
				SqlPersistenceTests.admin("DROP DATABASE IF EXISTS " + database + " WITH (FORCE)");
			}
		}

		[Fact]
		public void OpenedFileIsReopenedFromTheRecentMenuAddedAsFavouriteAndDeletedAndItsConnectionsListed()
		{
			string path = structureFile();
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				form.Show();
				ClientMainFormTests.opened(form, path);
				DevExpress.XtraTab.XtraTabControl tabs = ClientMainFormTests.tabs(form);
				TreeViewAndGridControl control = (TreeViewAndGridControl)tabs.TabPages[0].Controls[0];
				// Finds the menu entry whose tooltip ends with the opened file's path, or null.
				Func<string, ToolStripItem> entry = menu =>
				{
					foreach (ToolStripItem item in ClientMainFormTests.menuItem(form, menu).DropDownItems)
						if (item.ToolTipText != null && item.ToolTipText.EndsWith(path))
							return item;
					return null;
				};

				// The file is locked by its first opening: opened again all the same.
				List<string> seen = answering(() => entry("recentMenuItem").PerformClick(), window =>
				{
					if (window is MessageForm)
						button(window, Norrizo.Ralvivia.Internationalization.Properties.Resources.MessageBoxYes).PerformClick();
					else
						local(null)(window);
				}, s => tabs.TabPages.Count == 2);
				Assert.True(2 == tabs.TabPages.Count, string.Join("\n", seen));

				ClientMainFormTests.menu(control, "addAsFavoriteToolStripMenuItem").PerformClick();
				Assert.NotNull(entry("connectFavoritesMenuItem"));
				ToolStripItemCollection favourites = ClientMainFormTests.menuItem(form, "connectFavoritesMenuItem").DropDownItems;
				// The last favourites entry opens the manager. Entries matching the path or its
				// file name are selected, deleted and the window closed.
				seen.AddRange(answering(() => favourites[favourites.Count - 1].PerformClick(), window =>
				{
					ListBox list = (ListBox)window.Controls[0];
					for (int i = 0; i < list.Items.Count; i++)
						list.SetSelected(i, list.Items[i].ToString() == path || list.Items[i].ToString().EndsWith(Path.GetFileName(path)));
					button(window, "Delete").PerformClick();
					window.Close();
				}, s => s.Count == 1));
				Assert.Null(entry("connectFavoritesMenuItem"));

				seen.AddRange(answering(() => ClientMainFormTests.menuItem(form, "toolStripMenuItemConnectionsList").PerformClick(), window => window.Close(), s => s.Count == 1));
				// A request for the service that two connections serve (as the external listener asks) lets the user choose.
				ActiveConnection chosen = null;
				// The "*" request, with two connections to the same service, opens a selector
				// whose accept button picks one.
				seen.AddRange(answering(() => chosen = form.GetConnection(control.ActiveConnection.ServiceName, "*"), window => ((Button)window.AcceptButton).PerformClick(), s => s.Count == 1));
				Assert.NotNull(chosen);
				// Only the type part before the colon is compared, so the five windows must appear
				// in this order.
				Assert.Equal(new[] { "MessageForm", "FormRoleItemSelector", "ManageFavoritesForm", "ConnectionsForm", "ActiveConnectionSelectorForm" }, seen.ConvertAll(w => w.Substring(0, w.IndexOf(':'))));
			}
		}
	}
}
