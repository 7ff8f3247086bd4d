/*
 * Drives the node grid and the property grid of the tree-and-grid tab through simulated clicks,
 * keys and typing, then checks what is shown or the node set behind it. Each test builds the
 * window with started. showing then opens the empty solution, walks the tree to a group or node
 * and returns the control shown in the right panel. The helpers raise protected WinForms event
 * methods and read private fields through reflection, and pump runs the message loop between steps
 * so queued work and timers get a turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The node grid, its context menu and the property grid, on the empty solution's data tab.</summary>
	public class GridsTests
	{
		/// <summary>
		/// Part of the cached file's name and also passed to GetEmptyNodeSet, so the file that
		/// folder writes is the one showing loads back.
		/// </summary>
		const string version = "2011-02-07.0";

		// EmptySolution.Build() takes minutes under Mono: it is built once and kept in the temp folder.
		static readonly Lazy<string> folder = new Lazy<string>(() =>
		{
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-empty-solution");
			// The file check holds across test runs: once the file exists the build is skipped,
			// and within a process only the first read of folder gets here.
			if (!File.Exists(Path.Combine(path, version + ".emptyNodeSet.gz")))
			{
				Directory.CreateDirectory(path);
				ComNodeSet.Save(EmptySolution.Build(), Path.Combine(path, version + ".emptyNodeSet.gz"));
			}
			return path;
		});

		/// <summary>
		/// Runs the message loop in 20 ms steps and checks done only after each step, so DoEvents
		/// always runs at least once. After 30 seconds it returns whether or not done holds, and
		/// the caller's next line meets whatever state is left.
		/// </summary>
		internal static void pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			do
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			while (!done() && DateTime.Now < end);
		}

		internal static T field<T>(object owner, string name)
		{
			// With these flags GetField finds fields declared on the runtime type but not private
			// ones of a base class; a name it does not find gives null, and GetValue then throws.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static void mouseDown(Control control, MouseButtons button, int x, int y)
		{
			// Calls the protected OnMouseDown directly, so the control's MouseDown handlers run
			// with one click and no wheel delta; x and y are client coordinates.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		// The empty solution opened as File > New empty solution opens it (closing any other window),
		// then the tree node at the path clicked as a user clicks it; gives what the right panel shows.
		internal static T showing<T>(MainWindowForm form, params string[] path) where T : Control
		{
			// Every 300 ms this closes any other visible window except the busy window. The open
			// forms are copied first because closing one changes Application.OpenForms while it is
			// being enumerated.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form each in Application.OpenForms)
					open.Add(each);
				foreach (Form window in open)
					if (window != form && window.Visible && !(window is BackgroundBusyForm))
						window.Close();
			};
			timer.Start();
			form.Show();
			form.SetBounds(0, 0, 1270, 890);
			NodeSet nodeSet = RuleSetTools.GetEmptyNodeSet(version, folder.Value, true, null);
			// Calls the handler as if its background worker had completed with this node set as
			// the result, with no error and no cancellation.
			typeof(MainWindowForm).GetMethod("newEmptySolution_WorkCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { null, new RunWorkerCompletedEventArgs(nodeSet, null, false) });
			DevExpress.XtraTab.XtraTabControl tabs = (DevExpress.XtraTab.XtraTabControl)form.Controls.Find("pluginsTabControl", true)[0];
			pump(() => tabs.TabPages.Count > 0);
			TreeViewAndGridControl control = (TreeViewAndGridControl)tabs.TabPages[0].Controls[0];
			TreeNodeCollection nodes = control.TreeView.Nodes;
			System.Windows.Forms.TreeNode node = null;
			foreach (string text in path)
			{
				// Each step expands the node found in the previous step and waits until its
				// children are there and it reports itself expanded. On the first step node is
				// null, so pump makes one pass.
				if (node != null)
					node.Expand();
				pump(() => node == null || node.Nodes.Count == 0 || node.IsExpanded);
				// The last node whose trimmed text equals the step wins. With no match node keeps
				// its old value, which on the first step is null and makes the next line throw.
				foreach (System.Windows.Forms.TreeNode each in nodes)
					if (each.Text.Trim() == text)
						node = each;
				nodes = node.Nodes;
			}
			node.EnsureVisible();
			// One message-loop pass after EnsureVisible, so any scrolling is handled before Bounds
			// gives the click point.
			pump(() => true);
			// The centre of the node's row: for example, Bounds (40, 100, 80, 16) gives (80, 108).
			System.Drawing.Point middle = new System.Drawing.Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2);
			mouseDown(control.TreeView, MouseButtons.Left, middle.X, middle.Y);
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0) });
			pump(() => control.RightPanel.Controls.Count > 0 && control.RightPanel.Controls[0] is T);
			timer.Dispose();
			return (T)control.RightPanel.Controls[0];
		}

		internal static MainWindowForm started()
		{
			MainWindowForm form = new MainWindowForm(new MainWindowFormStartOptions(), false);
			form.AddPlugin(new TreeViewAndGridPlugin());
			form.AddPlugin(new ArchitectPlugIn());
			return form;
		}

		[Fact]
		public void GridShowsTheNodesOfAKindAndTheFilterNarrowsThem()
		{
			using (MainWindowForm form = started())
			{
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "J) Displaying", "Colors");
				Assert.Equal(127, grid.advBandedGridView.DataRowCount);
				// A condition letting through only the first row it is asked about.
				Norrizo.Ralvivia.WritableNodeSet.Node kept = null;
				// kept is captured by the lambda, so every later call compares against the first
				// node and fails unless it is asked about that same node again.
				grid.AddRowFilteringCondition(node => (kept = kept ?? node) == node);
				Assert.Equal(1, grid.advBandedGridView.DataRowCount);
				grid.ClearRowFilteringConditions();
				Assert.Equal(127, grid.advBandedGridView.DataRowCount);
			}
		}

		[Fact]
		public void GridContextMenuOffersToDeleteTheSelectedRows()
		{
			using (MainWindowForm form = started())
			{
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "J) Displaying", "Text alignments");
				DevExpress.XtraGrid.GridControl gridControl = field<DevExpress.XtraGrid.GridControl>(grid, "gridControl");
				// A point 2 pixels inside the last column's cell on row 0, so the right click
				// lands on the first row.
				System.Drawing.Rectangle cell = gridControl.GetCellDisplayRectangle(gridControl.Columns.Count - 1, 0, true);
				mouseDown(gridControl, MouseButtons.Right, cell.X + 2, cell.Y + 2);
				ContextMenuStrip menu = field<ContextMenuStrip>(grid, "contextMenuStripCancelChange");
				// Item visibility is read only once the menu is shown, because
				// ToolStripItem.Visible reports false while its owner is hidden.
				pump(() => menu.Visible);
				Assert.True(field<ToolStripMenuItem>(grid, "menuItemDeleteSingle").Visible);
				Assert.False(field<ToolStripMenuItem>(grid, "menuItemDeleteMulti").Visible);
				// Closed so that the next wait sees the menu reopen, not the old one still
				// showing.
				menu.Close();
				// With a second row selected the menu offers to delete both.
				grid.advBandedGridView.SelectRow(1);
				mouseDown(gridControl, MouseButtons.Right, cell.X + 2, cell.Y + 2);
				pump(() => menu.Visible);
				Assert.False(field<ToolStripMenuItem>(grid, "menuItemDeleteSingle").Visible);
				Assert.True(field<ToolStripMenuItem>(grid, "menuItemDeleteMulti").Visible);
				menu.Close();
			}
		}

		[Fact]
		public void PropertyGridEditsAFieldThroughTheWriter()
		{
			using (MainWindowForm form = started())
			{
				DsetaPropertyGrid grid = showing<DsetaPropertyGrid>(form, "J) Displaying", "Icon sizes", "Large");
				Assert.True(grid.Height > 100);
				TextBox name = null;
				// Of all nested controls named textBox, the one showing the node's current name is
				// taken; if several match, the last one wins.
				foreach (Control each in grid.Controls.Find("textBox", true))
					if (each.Text == "Large")
						name = (TextBox)each;
				// Typed in the focused box (it reports the text once typing pauses), then left as when the user tabs out.
				form.Activate();
				// Focus takes only in the active window once messages are processed, hence the
				// Activate call first and the wait after.
				name.Focus();
				pump(() => name.Focused);
				name.Text = "Largest";
				pump(() => field<Button>(grid, "buttonApply").Enabled);
				// Raised here as tabbing out would raise it, and before Apply, so the typed value
				// is handed on first.
				typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { EventArgs.Empty });
				field<Button>(grid, "buttonApply").PerformClick();
				NodeSet nodeSet = grid.Connection.RuleSet.WritableNodeSet.NodeSet;
				List<string> names = new List<string>();
				// After Apply the identifier IconSize(Large) must have become IconSize(Largest).
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
					foreach (Node size in nodeSet.FindKind("IconSize", t).GetAllNodes(t))
						names.Add(size.GetStringIdentifier(null, t));
				Assert.Contains("IconSize(Largest)", names);
				Assert.DoesNotContain("IconSize(Large)", names);
			}
		}

		[Fact]
		public void PropertyGridEditorsWriteTheirValues()
		{
			using (MainWindowForm form = started())
			{
				// F4 on a colour's row opens it in the property grid: text boxes for numbers, a check box, the icon editor.
				DsetaDataGrid dataGrid = showing<DsetaDataGrid>(form, "J) Displaying", "Colors");
				DevExpress.XtraGrid.GridControl gridControl = field<DevExpress.XtraGrid.GridControl>(dataGrid, "gridControl");
				// F4 acts on the focused row. The check below reads Color(AliceBlue), so that
				// colour has to be row 0.
				dataGrid.advBandedGridView.FocusedRowHandle = 0;
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gridControl, new object[] { new KeyEventArgs(Keys.F4) });
				pump(() => field<DsetaPropertyGrid>(dataGrid, "propertyGrid") != null);
				DsetaPropertyGrid grid = field<DsetaPropertyGrid>(dataGrid, "propertyGrid");
				Assert.NotEmpty(grid.Controls.Find("IconControl", true));
				TextBox red = null;
				// The box showing 240 is taken as the Red field; the last box with that text wins,
				// and if none shows it, red stays null.
				foreach (Control each in grid.Controls.Find("textBox", true))
					if (each.Text == "240")
						red = (TextBox)each;
				form.Activate();
				red.Focus();
				pump(() => red.Focused);
				red.Text = "17";
				pump(() => field<Button>(grid, "buttonApply").Enabled);
				typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(red, new object[] { EventArgs.Empty });
				CheckBox canBeDeleted = (CheckBox)grid.Controls.Find("BoolControl", true)[0].Controls.Find("checkBox", true)[0];
				// Toggled from whatever it shows, so the test holds for either stored value.
				canBeDeleted.Checked = !canBeDeleted.Checked;
				field<Button>(grid, "buttonApply").PerformClick();
				NodeSet nodeSet = grid.Connection.RuleSet.WritableNodeSet.NodeSet;
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				{
					Kind color = nodeSet.FindKind("Color", t);
					Dictionary<string, object> values = new Dictionary<string, object>();
					// Collects AliceBlue's own field values by field code, so that Red and
					// CanBeDeleted can be looked up by name.
					foreach (Node each in color.GetAllNodes(t))
						if (each.GetStringIdentifier(null, t) == "Color(AliceBlue)")
							foreach (Field f in color.GetOwnFields(t))
								values[f.GetCode(t)] = each.GetValue(f, t);
					Assert.Equal(17, Convert.ToInt32(values["Red"]));
					Assert.Equal(canBeDeleted.Checked, values["CanBeDeleted"]);
				}
			}
		}
	
		[Fact]
		public void GridContextMenuOffersToInsertWhereTheWayAllowsIt()
		{
			using (MainWindowForm form = started())
			{
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "J) Displaying", "Text styles");
				DevExpress.XtraGrid.GridControl gridControl = field<DevExpress.XtraGrid.GridControl>(grid, "gridControl");
				System.Drawing.Rectangle cell = gridControl.GetCellDisplayRectangle(gridControl.Columns.Count - 1, 0, true);
				mouseDown(gridControl, MouseButtons.Right, cell.X + 2, cell.Y + 2);
				ContextMenuStrip menu = field<ContextMenuStrip>(grid, "contextMenuStripCancelChange");
				pump(() => menu.Visible);
				ToolStripMenuItem insert = field<ToolStripMenuItem>(grid, "menuItemInsertNewRow");
				Assert.True(insert.Visible);
				menu.Close();
				// The insert entry opens a new text style in the property grid, ready for its name.
				(insert.DropDownItems.Count > 0 ? (ToolStripMenuItem)insert.DropDownItems[0] : insert).PerformClick();
				pump(() => field<DsetaPropertyGrid>(grid, "propertyGrid") != null);
				DsetaPropertyGrid propertyGrid = field<DsetaPropertyGrid>(grid, "propertyGrid");
				// The node the opened property grid holds reports itself detached, and its fields
				// are shown in text boxes.
				Assert.True(propertyGrid.PropertyGridManager.Node.IsDetached);
				Assert.NotEmpty(propertyGrid.Controls.Find("textBox", true));
			}
		}
	}
}
