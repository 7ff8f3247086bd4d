/*
 * Drives the main window's data-tab grids as a user would, then reads the node set to check what
 * was written. Input goes through the grid's context menu, the property grid and the filter panel.
 * Each test starts the main window and shows a grid by its path. It reaches controls by field name
 * and calls pump with the condition the interface must reach before asserting. fromMenu opens the
 * context menu with a right-click on the chosen row, closes it and returns the named item for the
 * caller to click. inserted adds a text style through the Insert item and the property grid, and
 * returns the node set it was written to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Xunit;
using static Ralvivia.Tests.GridsTests;

namespace Ralvivia.Tests
{
	/// <summary>Inserting, deleting and filtering through the data tab's node grid.</summary>
	public class GridEditingTests
	{
		static ToolStripMenuItem fromMenu(DsetaDataGrid grid, string item, int row = 0)
		{
			DevExpress.XtraGrid.GridControl gridControl = field<DevExpress.XtraGrid.GridControl>(grid, "gridControl");
			// The cell clicked is the last column of the given row; the point is moved 2 pixels in
			// so it falls inside the cell rather than on its edge.
			System.Drawing.Rectangle cell = gridControl.GetCellDisplayRectangle(gridControl.Columns.Count - 1, row, true);
			mouseDown(gridControl, MouseButtons.Right, cell.X + 2, cell.Y + 2);
			ContextMenuStrip menu = field<ContextMenuStrip>(grid, "contextMenuStripCancelChange");
			// The menu is opened by the real right-click and closed once seen; the caller then
			// clicks the returned item itself.
			pump(() => menu.Visible);
			menu.Close();
			return field<ToolStripMenuItem>(grid, item);
		}

		static IEnumerable<Control> all(Control parent)
		{
			// Depth first: each control is yielded before all of its descendants.
			foreach (Control each in parent.Controls)
			{
				yield return each;
				foreach (Control inner in all(each))
					yield return inner;
			}
		}

		[Fact]
		public void NodeInsertedFromTheGridMenuIsAppliedThroughThePropertyGrid()
		{
			using (MainWindowForm form = started())
			{
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "J) Displaying", "Text styles");
				NodeSet nodeSet = inserted(form, grid, "Huge");
				List<string> names = new List<string>();
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
					foreach (Node style in nodeSet.FindKind("TextStyle", t).GetAllNodes(t))
						names.Add(style.GetStringIdentifier(null, t));
				Assert.Contains("TextStyle(Huge)", names);
				// The busy form shown while applying is disposed with the property grid: the window is usable again.
				Assert.True(form.Enabled);
			}
		}

		/// <summary>Inserts a text style named <paramref name="name"/> from the grid's menu through the property grid.</summary>
		static NodeSet inserted(MainWindowForm form, DsetaDataGrid grid, string name)
		{
			{
				// If Insert has a submenu, its first entry is clicked; otherwise Insert itself is.
				ToolStripMenuItem insert = fromMenu(grid, "menuItemInsertNewRow");
				(insert.DropDownItems.Count > 0 ? (ToolStripMenuItem)insert.DropDownItems[0] : insert).PerformClick();
				// The grid's propertyGrid field is set once the insert opens it, and returns to
				// null after Apply.
				pump(() => field<DsetaPropertyGrid>(grid, "propertyGrid") != null);
				DsetaPropertyGrid propertyGrid = field<DsetaPropertyGrid>(grid, "propertyGrid");
				Button apply = field<Button>(propertyGrid, "buttonApply");
				Assert.Equal("Insert", apply.Text);
				TextBox nameBox = (TextBox)propertyGrid.Controls.Find("textBox", true)[0];
				// The window is activated and the test waits until the name box really has the
				// focus before typing into it.
				form.Activate();
				nameBox.Focus();
				pump(() => nameBox.Focused);
				nameBox.Text = name;
				pump(() => apply.Enabled);
				Assert.True(apply.Enabled);
				// OnValidated is protected, so it is invoked by reflection to raise Validated as
				// leaving the box would, before Apply is clicked.
				typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nameBox, new object[] { EventArgs.Empty });
				// The node set is taken before Apply because the property grid is closed and its
				// field cleared afterwards.
				NodeSet nodeSet = propertyGrid.Connection.RuleSet.WritableNodeSet.NodeSet;
				apply.PerformClick();
				pump(() => field<DsetaPropertyGrid>(grid, "propertyGrid") == null);
				return nodeSet;
			}
		}

		[Fact]
		public void DeleteFromTheGridMenuAsksForConfirmationThenDeletes()
		{
			using (MainWindowForm form = started())
			{
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "J) Displaying", "Text styles");
				// The rule set's own "Meaningless" style is referenced by its columns and can't be deleted: a new one is.
				NodeSet nodeSet = inserted(form, grid, "Huge");
				// Two rows are expected: the rule set's own Meaningless style and the new Huge
				// one. The last row, rows - 1, is the one deleted.
				pump(() => grid.advBandedGridView.DataRowCount == 2);
				int rows = grid.advBandedGridView.DataRowCount;
				int listed = -1;
				// The confirm dialog is modal, so a timer ticking inside its loop counts its
				// tree's roots and clicks its AcceptButton to confirm.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open is FormConfirmDelete)
						{
							timer.Stop();
							listed = ((TreeView)open.Controls.Find("treeView", true)[0]).Nodes.Count;
							((Button)open.AcceptButton).PerformClick();
							break;
						}
				};
				timer.Start();
				fromMenu(grid, "menuItemDeleteSingle", rows - 1).PerformClick();
				timer.Dispose();
				pump(() => grid.advBandedGridView.DataRowCount < rows);
				// listed is 1 when only the chosen style is shown; it stays -1 if the dialog never
				// opened.
				Assert.Equal(1, listed);
				Assert.Equal(rows - 1, grid.advBandedGridView.DataRowCount);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
					Assert.Equal("TextStyle(Meaningless)", Assert.Single(nodeSet.FindKind("TextStyle", t).GetAllNodes(t)).GetStringIdentifier(null, t));
				Assert.True(form.Enabled);
			}
		}

		[Fact]
		public void FilterPanelNarrowsTheRowsToTheChosenKind()
		{
			using (MainWindowForm form = started())
			{
				// The kinds grid shows kinds of several kinds: its filter panel offers them (a one-kind grid has no choice to offer).
				DsetaDataGrid grid = showing<DsetaDataGrid>(form, "Synthesis", "Kinds");
				// The grid has two rows before filtering. Item 2 of the first filter column's
				// combo is Base Heap Kind, and choosing it leaves one row.
				Assert.Equal(2, grid.advBandedGridView.DataRowCount);
				DevExpress.XtraGrid.Views.Grid.GridView view = field<DevExpress.XtraGrid.Views.Grid.GridView>(field<Control>(grid, "filterPanel"), "gridView");
				view.FocusedRowHandle = 0;
				view.FocusedColumn = view.Columns[0];
				// ShowEditor opens the in-place editor of the focused cell (row 0, first column),
				// which ActiveEditor then returns as the image combo box.
				view.ShowEditor();
				DevExpress.XtraEditors.ImageComboBoxEdit combo = (DevExpress.XtraEditors.ImageComboBoxEdit)view.ActiveEditor;
				Assert.Equal("Base Heap Kind", combo.Properties.Items[2].Description);
				combo.SelectedIndex = 2;
				pump(() => grid.advBandedGridView.DataRowCount == 1);
				Assert.Equal(1, grid.advBandedGridView.DataRowCount);
			}
		}

		[Fact]
		public void StateEditorWritesTheChosenNode()
		{
			using (MainWindowForm form = started())
			{
				// F4 on the text style opens it in the property grid; its colours are states, edited in image combo boxes.
				DsetaDataGrid dataGrid = showing<DsetaDataGrid>(form, "J) Displaying", "Text styles");
				dataGrid.advBandedGridView.FocusedRowHandle = 0;
				// OnKeyDown is protected, so it is invoked by reflection with F4 on the grid
				// control, as a key press would, to open focused row 0 in the property grid.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field<DevExpress.XtraGrid.GridControl>(dataGrid, "gridControl"), new object[] { new KeyEventArgs(Keys.F4) });
				pump(() => field<DsetaPropertyGrid>(dataGrid, "propertyGrid") != null);
				DsetaPropertyGrid grid = field<DsetaPropertyGrid>(dataGrid, "propertyGrid");
				DevExpress.XtraEditors.ImageComboBoxEdit foreground = null;
				// The foreground editor is found by its current text, DarkSlateGray. The match is
				// an inner ComboBox, so its parent image combo box is kept.
				foreach (Control each in all(grid))
					if (each is ComboBox && each.Text == "DarkSlateGray")
						foreground = (DevExpress.XtraEditors.ImageComboBoxEdit)each.Parent;
				// Its choices are read when it gets the focus.
				form.Activate();
				foreground.Focus();
				// More than two items means the choices have been loaded; item 1 is then picked
				// and its description kept for the check.
				pump(() => foreground.Properties.Items.Count > 2);
				foreground.SelectedIndex = 1;
				string chosen = ((DevExpress.XtraEditors.Controls.ImageComboBoxItem)foreground.SelectedItem).Description;
				Button apply = field<Button>(grid, "buttonApply");
				pump(() => apply.Enabled);
				apply.PerformClick();
				// After Apply, the style's ForegroundColor state must lead to the Color node named
				// by the chosen description.
				NodeSet nodeSet = grid.Connection.RuleSet.WritableNodeSet.NodeSet;
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				{
					Kind style = nodeSet.FindKind("TextStyle", t);
					State state = style.GetOwnStates(t).Find(each => each.GetCode(t) == "ForegroundColor");
					Node color = style.GetAllNodes(t)[0].GetNode(state, t);
					Assert.Equal("Color(" + chosen + ")", color.GetStringIdentifier(null, t));
				}
			}
		}
	}
}
