/*
 * Tests the main window's new-solution, find and insert menus on a copy of the empty solution.
 * ClientMainFormTests' private static helpers are reached by name through reflection, so a wrong
 * name or wrong arguments fail only at run time. Mouse presses and double clicks are sent by
 * calling the protected handlers of Control, and wait pumps messages for a fixed time so that
 * their effects can settle.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>New empty solution, find and go to a node, from the menus.</summary>
	public class NewSolutionAndFindTests
	{
		// The helpers of ClientMainFormTests (window start, answered windows, tree clicks, grid typing).
		static T call<T>(string name, params object[] args)
		{
			// A name that is not found gives a NullReferenceException, and an overloaded name
			// gives an AmbiguousMatchException.
			return (T)typeof(ClientMainFormTests).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
		}

		static void wait(int seconds)
		{
			// Pumps messages for the whole time given, unlike the helpers that stop on a
			// condition.
			for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
		}

		static TreeViewAndGridControl openedCopy(MainWindowForm form)
		{
			form.Show();
			// A fixed size at the origin makes the layout, node bounds included, the same on every
			// run.
			form.SetBounds(0, 0, 1270, 890);
			call<List<string>>("opened", form, call<string>("emptySolutionCopy"));
			return (TreeViewAndGridControl)call<DevExpress.XtraTab.XtraTabControl>("tabs", form).TabPages[0].Controls[0];
		}

		[Fact]
		public void NewEmptySolutionOpensInTheDataTab()
		{
			using (MainWindowForm form = call<MainWindowForm>("started", new MainWindowFormStartOptions()))
			{
				form.Show();
				ToolStripMenuItem item = call<ToolStripMenuItem>("menuItem", form, "newEmptySolutionMenuItem");
				List<string> seen = ClientMainFormTests.answering(form, () => item.PerformClick(), true, true);
				DevExpress.XtraTab.XtraTabControl tabs = call<DevExpress.XtraTab.XtraTabControl>("tabs", form);
				Assert.Equal(new[] { "MessageForm: Build new solution body" }, seen);
				Assert.Equal("Architect", tabs.TabPages[0].Text);
				Assert.IsType<TreeViewAndGridControl>(tabs.TabPages[0].Controls[0]);
			}
		}

		// Presses and releases a mouse button on a tree node, as the user clicks it.
		static void press(TreeViewAndGridControl control, TreeNode node, MouseButtons button)
		{
			// Aims at the node's centre: bounds at X 20 with width 100 give x 70.
			MouseEventArgs at = new MouseEventArgs(button, 1, node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { at });
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { at });
			wait(1);
		}

		[Fact]
		public void FoundNodeIsShownInTheTreeByADoubleClick()
		{
			using (MainWindowForm form = call<MainWindowForm>("started", new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedCopy(form);
				TreeNode layers = call<TreeNode>("child", control.TreeView.Nodes, "B)");
				call<object>("click", control, layers);
				// The right press opens the context menu; its items are copied out and the menu
				// closed before one is clicked.
				press(control, layers, MouseButtons.Right);
				ContextMenuStrip menu = (ContextMenuStrip)typeof(TreeViewAndGridControl).GetField("contextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
				List<ToolStripItem> items = new List<ToolStripItem>();
				foreach (ToolStripItem item in menu.Items)
					items.Add(item);
				menu.Close();
				items.Find(item => item.Text == "Find menu title...").PerformClick();
				// The find window is looked up by its name among the open forms.
				FindForm find = (FindForm)Application.OpenForms["FindForm"];
				find.Controls.Find("textBoxPattern", true)[0].Text = "Inheritance Layer";
				Button start = (Button)find.Controls.Find("buttonFind", true)[0];
				start.PerformClick();
				ListView results = (ListView)((Control)typeof(FindForm).GetField("nodePathsListControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(find)).Controls[0];
				// The Find button is hidden while the search runs; the loop waits up to three
				// minutes until it shows again.
				for (DateTime end = DateTime.Now.AddMinutes(3); !start.Visible && DateTime.Now < end; Thread.Sleep(20))
					Application.DoEvents();
				// Another node is selected first, so the double click has to move the selection
				// back to the found node.
				call<object>("click", control, call<TreeNode>("child", control.TreeView.Nodes, "A)"));
				results.Items[0].Selected = true;
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { EventArgs.Empty });
				wait(2);
				find.Close();
				Assert.StartsWith("B) Inheritance Layer", control.TreeView.SelectedNode.Text);
				// The found node must be the only selected node.
				Assert.Equal(new List<TreeNode> { control.TreeView.SelectedNode }, control.TreeView.SelectedNodes);
			}
		}

		[Fact]
		public void EditFindSearchesTheWholeTree()
		{
			using (MainWindowForm form = call<MainWindowForm>("started", new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedCopy(form);
				((ToolStripMenuItem)call<ToolStripItem>("menu", control, "findToolStripMenuItem")).PerformClick();
				FindForm find = (FindForm)typeof(TreeViewAndGridControl).GetField("findForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
				// The search the Find button starts on its own thread, run here so that its failure fails the test.
				control.Find((List<TreeNode>)typeof(FindForm).GetField("startNodes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(find), "Administrator", false, true, true, true, 200);
				ListView results = (ListView)((Control)typeof(FindForm).GetField("nodePathsListControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(find)).Controls[0];
				find.Dispose();
				Assert.NotEmpty(results.Items);
			}
		}

		[Fact]
		public void InsertedNodeIsUpdatedFromTheSameGrid()
		{
			using (MainWindowForm form = call<MainWindowForm>("started", new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedCopy(form);
				// The text styles folder under the node whose text starts with "J)".
				TreeNode styles = call<TreeNode>("child", call<TreeNode>("child", control.TreeView.Nodes, "J)").Nodes, "Text styles");
				call<object>("click", control, styles);
				((ToolStripDropDownButton)call<ToolStripItem>("menu", control, "insertMenuItem")).DropDownItems[0].PerformClick();
				// The second edit renames the same inserted node, so only the later name remains.
				call<object>("applied", form, control, "Huge");
				call<object>("applied", form, control, "Huger");
				List<string> names = call<List<string>>("styleNames", control);
				Assert.Contains("TextStyle(Huger)", names);
				Assert.DoesNotContain("TextStyle(Huge)", names);
			}
		}
	}
}
