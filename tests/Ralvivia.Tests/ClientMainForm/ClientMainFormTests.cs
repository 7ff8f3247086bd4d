/*
 * Drives the client's main window through its menus, file drops, tree clicks and tab headers, and
 * checks the windows, tabs, menus and node set changes that follow. Most tests open a copy of the
 * empty solution with opened, which simulates a file dropped on the window, then act on the new
 * data tab's tree and property grid. answering wraps every action that may open windows: a timer
 * answers or closes each one and records it as type name and text for the tests to compare. The
 * other test classes here reuse several of these helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetInitializer.Test;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The client's main window, driven through its own menus.</summary>
	public class ClientMainFormTests
	{
		// Menu items by name, searched through the drop-downs.
		internal static ToolStripMenuItem menuItem(MainWindowForm form, string name)
		{
			return find(form.MainMenuStrip.Items, name);
		}

		private static ToolStripMenuItem find(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Name == name)
					return (ToolStripMenuItem)item;
				ToolStripMenuItem found = item is ToolStripMenuItem ? find(((ToolStripMenuItem)item).DropDownItems, name) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		// The main window with its two plugins, as MainWindowForm.Start builds it.
		internal static MainWindowForm started(MainWindowFormStartOptions options)
		{
			MainWindowForm form = new MainWindowForm(options, false);
			form.AddPlugin(new Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewAndGridPlugin());
			form.AddPlugin(new ArchitectPlugIn());
			return form;
		}

		internal static DevExpress.XtraTab.XtraTabControl tabs(MainWindowForm form)
		{
			return (DevExpress.XtraTab.XtraTabControl)form.Controls.Find("pluginsTabControl", true)[0];
		}

		// Runs a menu action while a timer answers the windows it opens: the first question with
		// its accept button when asked to, the role selector with the architect role; any other
		// window that the given answer does not take is closed. The busy window closes itself (or
		// is closed after 10 minutes). Then waits (as long at most) for a new data tab when asked to, or
		// for an unasked message. Gives the type and text of each window seen.
		internal static List<string> answering(MainWindowForm form, System.Action action, bool accept, bool waitForTab, Func<Form, bool> answer = null)
		{
			List<string> seen = new List<string>();
			List<Form> handled = new List<Form>();
			DateTime limit = DateTime.Now.AddMinutes(10);
			// A WinForms timer ticks only while messages are pumped, which happens inside any
			// modal window the action opens and in the wait loop below.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				// Copied first, because closing a form changes Application.OpenForms while it is
				// being enumerated.
				List<Form> open = new List<Form>();
				foreach (Form each in Application.OpenForms)
					open.Add(each);
				foreach (Form window in open)
				{
					string name = window.GetType().Name;
					// Once past the limit, every window except the main one is closed on each
					// tick, the busy window included.
					if (window != form && DateTime.Now > limit)
						window.Close();
					// Windows already handled are skipped, so each one is recorded and answered
					// once even if it stays open across ticks.
					if (window == form || name == "BackgroundBusyForm" || name == "BalloonWindow" || !window.Visible || handled.Contains(window))
						continue;
					handled.Add(window);
					// A MessageForm is recorded by the text of its message box and any other
					// window by its title, for example AboutForm: About.
					seen.Add(name + ": " + (window is MessageForm ? window.Controls.Find("richTextBoxMessage", true)[0].Text : window.Text));
					// An answer that returns true has taken the window, and nothing more is done
					// with it.
					if (answer != null && answer(window))
						continue;
					if (window is FormRoleItemSelector)
					{
						ListView roles = (ListView)window.Controls.Find("listView", true)[0];
						foreach (ListViewItem role in roles.Items)
							role.Selected = string.Equals(role.Text, "architect", StringComparison.OrdinalIgnoreCase);
						((Button)window.AcceptButton).PerformClick();
					}
					else if (window is ExternalFunctions.ChooseUpdateOrDuplicateForm)
						((Button)window.Controls.Find("buttonInsert", true)[0]).PerformClick();
					else if (window is MessageForm && accept && seen.Count == 1)
						((Button)window.AcceptButton).PerformClick();
					else
						window.Close();
				}
			};
			timer.Start();
			// Counted before the action, so a new tab can be told apart from those already open.
			int tabCount = tabs(form).TabPages.Count;
			try
			{
				action();
				// Waits only when asked for a tab. It stops when a tab is added, the limit passes,
				// or more messages are seen than may be accepted: with accept false the first
				// message ends it, with accept true the second.
				while (waitForTab && tabs(form).TabPages.Count == tabCount && DateTime.Now < limit && seen.FindAll(s => s.StartsWith("MessageForm")).Count <= (accept ? 1 : 0))
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
			}
			finally
			{
				// Disposing stops the timer, so this call answers no later window.
				timer.Dispose();
			}
			return seen;
		}

		[Fact]
		public void StartsWithItsMenusAndImages()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				Assert.Equal("File", menuItem(form, "fileMenu").Text);
				Assert.NotNull(menuItem(form, "newEmptySolutionMenuItem").Image);
				Assert.Equal(ReadOnlyMode.ReadWrite, form.ReadOnlyMode);
			}
		}

		[Fact]
		public void LightReadOnlyStartWarnsOfTheReadOnlyMode()
		{
			MainWindowFormStartOptions options = new MainWindowFormStartOptions { Light = true, ReadOnly = true };
			using (MainWindowForm form = started(options))
			{
				Assert.Equal(ClientMode.LightClient, form.ClientMode);
				Assert.Equal(ReadOnlyMode.ReadOnly, form.ReadOnlyMode);
				Form note = null;
				foreach (Form open in Application.OpenForms)
					if (open.Text == "File access mode read only message")
						note = open;
				Assert.NotNull(note);
				// Closed here: a balloon left open would be seen by the next test's windows.
				note.Close();
				Assert.True(menuItem(form, "connectFromFileMenuItem").Enabled);
			}
		}

		[Fact]
		public void ViewLogMenuShowsAndHidesTheLogPane()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				SplitContainer split = (SplitContainer)form.Controls.Find("mainSplitContainer", true)[0];
				bool shown = menuItem(form, "viewLogMenuItem").Checked;
				menuItem(form, "viewLogMenuItem").PerformClick();
				Assert.Equal(!shown, menuItem(form, "viewLogMenuItem").Checked);
				// Panel2Collapsed follows the old check state: if the item was checked before the
				// click, it ends unchecked with the log pane collapsed.
				Assert.Equal(shown, split.Panel2Collapsed);
			}
		}

		[Fact]
		public void AboutAndPreferencesOpenFromTheMenus()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				List<string> seen = answering(form, () => menuItem(form, "aboutToolStripMenuItem").PerformClick(), false, false);
				Assert.Equal(new[] { "AboutForm: About" }, seen);
				seen = answering(form, () => menuItem(form, "preferencesToolStripMenuItem").PerformClick(), false, false);
				Assert.Single(seen);
				Assert.StartsWith("PreferencesForm", seen[0]);
			}
		}

		// Opens a node set file as a file dropped on the window is opened, the role selector answered.
		internal static List<string> opened(MainWindowForm form, string path)
		{
			MethodInfo dropped = typeof(MainWindowForm).GetMethod("control_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
			// FileNameW is the Windows data format for Unicode file names; it holds an array of
			// paths, as a dropped file does.
			DragEventArgs drop = new DragEventArgs(new DataObject("FileNameW", new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			// Waits for the new data tab unless the limit passes or a message comes first.
			return answering(form, () => dropped.Invoke(form, new object[] { form, drop }), false, true);
		}

		[Fact]
		public void DroppedNodeSetFileOpensInTheDataTab()
		{
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml.gz");
			UnitTest structure = new UnitTest();
			structure.SetUp();
			// Builds the node set of the rule-set structure test, which is saved below as the file
			// to drop.
			structure.TestRuleSetStructure();
			ComNodeSet.Save(structure.NodeSet, path);
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				List<string> seen = opened(form, path);
				Assert.Equal(1, tabs(form).TabPages.Count);
				Assert.Contains(seen, s => s.StartsWith("FormRoleItemSelector"));
				// The tab's title matches the architect role that answering picks in the role
				// selector.
				Assert.Equal("architect", tabs(form).TabPages[0].Text);
				Assert.IsType<TreeViewAndGridControl>(tabs(form).TabPages[0].Controls[0]);
			}
		}

		// A copy of the empty solution that 020's tests build once.
		internal static string emptySolutionCopy()
		{
			// built[0] gives the file name prefix and built[1] the folder; reading Value builds
			// the solution the first time it is asked for.
			string[] built = ((Lazy<string[]>)typeof(RuleSetProcessorTests).GetField("built", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Value;
			// Each caller gets its own randomly named copy, so one test's changes reach neither
			// the built file nor other tests.
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml.gz");
			File.Copy(Path.Combine(built[1], built[0] + ".emptyNodeSet.gz"), path);
			return path;
		}

		internal static TreeNode child(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
				if (node.Text.StartsWith(text))
				{
					node.Expand();
					for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20))
						Application.DoEvents();
					return node;
				}
			// Null when no node matches; a caller's chained .Nodes then throws.
			return null;
		}

		[Fact]
		public void CopiedNodeIsPastedAsADuplicateThroughTheDataTabMenus()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				opened(form, emptySolutionCopy());
				TreeViewAndGridControl control = (TreeViewAndGridControl)tabs(form).TabPages[0].Controls[0];
				Norrizo.Tools.Gui.ExtendedTreeView tree = control.TreeView;
				TreeNode styles = child(child(tree.Nodes, "J)").Nodes, "Text styles");
				VertexTreeViewNode meaningless = (VertexTreeViewNode)child(styles.Nodes, "Meaningless");
				Func<int> count = () =>
				{
					using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
						return meaningless.Node.Kind.GetAllNodes(t).Count;
				};
				int before = count();

				tree.SelectedNodes = new List<TreeNode> { meaningless };
				List<string> seen = answering(form, () => menu(control, "copyMenuItem").PerformClick(), false, false);
				// Copy puts the selected node on the clipboard as text beginning with this header.
				Assert.StartsWith("Dseta Version 1.0", Clipboard.GetText());
				tree.SelectedNodes = new List<TreeNode> { styles };
				// Pasting into the Text styles group raises the update-or-duplicate question.
				// answering presses its insert button, so one node is added.
				seen.AddRange(answering(form, () => menu(control, "pasteMenuItem").PerformClick(), false, false));

				Assert.Equal(before + 1, count());
				Assert.Contains("ChooseUpdateOrDuplicateForm: Update or duplicate", seen);
				Assert.DoesNotContain(seen, s => s.StartsWith("MessageForm"));
			}
		}

		// Clicks a tree node as the user clicks it.
		internal static void click(TreeViewAndGridControl control, TreeNode node)
		{
			node.EnsureVisible();
			Application.DoEvents();
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { at });
			// The same arguments serve both events, so the press and the release land on the same
			// point.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { at });
			for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
		}

		// Types the name in the shown property grid as the user does, then applies it.
		internal static void applied(MainWindowForm form, TreeViewAndGridControl control, string text)
		{
			DsetaPropertyGrid grid = (DsetaPropertyGrid)control.RightPanel.Controls[0];
			// The first text box in the grid is taken as the name box.
			TextBox name = (TextBox)grid.Controls.Find("textBox", true)[0];
			Button apply = (Button)grid.Controls.Find("buttonApply", true)[0];
			form.Activate();
			name.Focus();
			for (DateTime end = DateTime.Now.AddSeconds(10); !name.Focused && DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
			name.Text = text;
			// Apply is enabled only once the typed text has been reported, hence a wait of up to
			// 30 seconds before validation is raised.
			for (DateTime end = DateTime.Now.AddSeconds(30); !apply.Enabled && DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
			typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { EventArgs.Empty });
			apply.PerformClick();
			for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
		}

		internal static List<string> styleNames(TreeViewAndGridControl control)
		{
			List<string> names = new List<string>();
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
				foreach (Norrizo.Ralvivia.Data.Node style in control.NodeSet.FindKind("TextStyle", t).GetAllNodes(t))
					names.Add(style.GetStringIdentifier(null, t));
			return names;
		}

		[Fact]
		public void InsertedNodeIsFilledAndAppliedThroughThePropertyGrid()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				form.SetBounds(0, 0, 1270, 890);
				opened(form, emptySolutionCopy());
				TreeViewAndGridControl control = (TreeViewAndGridControl)tabs(form).TabPages[0].Controls[0];
				TreeNode styles = child(child(control.TreeView.Nodes, "J)").Nodes, "Text styles");
				click(control, styles);
				ToolStripDropDownButton insert = (ToolStripDropDownButton)menu(control, "insertMenuItem");
				// Enabled once the group has been clicked. Its first drop-down item is clicked,
				// then applied types the name into the property grid that is shown.
				Assert.True(insert.Enabled);
				insert.DropDownItems[0].PerformClick();
				applied(form, control, "Huge");
				Assert.Contains("TextStyle(Huge)", styleNames(control));
				// The new style is in the node set and in the tree under its group.
				Assert.NotNull(child(styles.Nodes, "Huge"));
			}
		}

		// Each data tab, once selected, brings its own menu, the architect's tools and its toolbar
		// into the main window's, and takes them back when another tab is selected.
		[Fact]
		public void SelectedDataTabBringsItsMenusAndTheArchitectToolsIntoTheMainWindow()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				opened(form, emptySolutionCopy());
				opened(form, emptySolutionCopy());
				ToolStrip toolStrip = GridsTests.field<ToolStrip>(form, "toolStrip");
				// Tab 1, then 0, then 1 again, so each tab is selected after the other and a
				// repeated merge would show up as duplicates.
				foreach (int page in new[] { 1, 0, 1 })
				{
					tabs(form).SelectedTabPage = tabs(form).TabPages[page];
					TreeViewAndGridControl control = (TreeViewAndGridControl)tabs(form).TabPages[page].Controls[0];
					// The main menu holds the control's own item instance. Find with false
					// searches one level only, so each Single check counts direct children.
					Assert.Same(menu(control, "saveToolStripMenuItem"), menuItem(form, "saveToolStripMenuItem"));
					Assert.Single(menuItem(form, "fileMenu").DropDownItems.Find("saveToolStripMenuItem", false));
					Assert.Single(form.MainMenuStrip.Items.Find("appliAdvancedToolsToolStripMenuItem", false));
					Assert.Contains(menu(control, "toolStripButtonHistoryPrevious"), toolStrip.Items.Cast<ToolStripItem>());
					Assert.Single(toolStrip.Items.Find("toolStripButtonHistoryPrevious", false));
				}
			}
		}

		// A data tab closed from its header (a double click there) leaves the tab after it, selected,
		// shown; the last one closed leaves the main menu and toolbar with the items they held before
		// its merge (the merge's sort may reorder the window's own).
		[Fact]
		public void DataTabClosedFromItsHeaderGivesTheMainWindowItsMenusBack()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				ToolStrip toolStrip = GridsTests.field<ToolStrip>(form, "toolStrip");
				// A sorted list of each top menu's text, each of its drop-down items as Menu >
				// name, and each toolbar item's name. The sort lets the comparison ignore order.
				Func<List<string>> items = () => form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>().Select(i => m.Text + " > " + i.Name).Prepend(m.Text)).Concat(toolStrip.Items.Cast<ToolStripItem>().Select(i => i.Name)).OrderBy(i => i).ToList();
				List<string> before = items();
				opened(form, emptySolutionCopy());
				opened(form, emptySolutionCopy());
				DevExpress.XtraTab.XtraTabPage second = tabs(form).TabPages[1];
				tabs(form).SelectedTabPage = second;
				System.Action closeFirst = () =>
				{
					System.Drawing.Rectangle header = tabs(form).GetTabRect(0);
					// A double click (clicks set to 2) at the centre of the first header;
					// answering must see no window.
					MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, header.X + header.Width / 2, header.Y + header.Height / 2, 0);
					Assert.Empty(answering(form, () => typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs(form), new object[] { click }), false, false));
				};
				closeFirst();
				// After the first close, the former second tab is at index 0, still selected and
				// visible.
				Assert.Same(second, tabs(form).SelectedTabPage);
				Assert.True(second.Visible);
				// Closes the only tab left, which is now at index 0.
				closeFirst();
				Assert.Empty(tabs(form).TabPages);
				Assert.Equal(before, items());
			}
		}

		internal static ToolStripItem menu(TreeViewAndGridControl control, string name)
		{
			// Reads a private field of the control by name; a name that is not found gives null
			// from GetField, and GetValue then throws.
			return (ToolStripItem)typeof(TreeViewAndGridControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
		}
	}
}
