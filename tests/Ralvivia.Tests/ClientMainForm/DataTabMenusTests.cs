using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetMigration;
using TreeNode = System.Windows.Forms.TreeNode;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The data tab's export, import, cut and copy sub-tree menus; the main window's updater, help and File > Open of an old file.</summary>
	public class DataTabMenusTests
	{
		static TreeViewAndGridControl openedSolution(MainWindowForm form)
		{
			form.Show();
			ClientMainFormTests.opened(form, ClientMainFormTests.emptySolutionCopy());
			return (TreeViewAndGridControl)ClientMainFormTests.tabs(form).TabPages[0].Controls[0];
		}

		// The first control of the given type, searched through the controls.
		static T first<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? first<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		// Clicks the button of the given text, searched through the controls.
		static bool clickButton(Control parent, string text)
		{
			foreach (Control child in parent.Controls)
			{
				if (child is Button && child.Text == text)
					((Button)child).PerformClick();
				else if (!clickButton(child, text))
					continue;
				return true;
			}
			return false;
		}

		[Fact]
		public void ExportedTextStylesAreImportedBackAsDuplicatesThroughTheDataTabMenus()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedSolution(form);
				int before = ClientMainFormTests.styleNames(control).Count;
				Clipboard.Clear();
				// The user picks the text style kind in the export window (where its box can be reached) and exports all its nodes.
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "exportMenuItem").PerformClick(), false, false, window =>
				{
					if (!(window is ExportForm))
						return false;
					ComboBox kinds = first<ComboBox>(window);
					foreach (object item in kinds.Items)
						if (item.ToString() == "TextStyle" && uncovered(kinds))
							kinds.SelectedItem = item;
					((Button)window.Controls.Find("ExportAllNodes", true)[0]).PerformClick();
					return true;
				});
				Assert.Contains("\tTextStyle\t", Clipboard.GetText());
				seen.AddRange(ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "importMenuItem").PerformClick(), false, false));

				Assert.Equal(new[] { "ExportForm: Export", "ChooseUpdateOrDuplicateForm: Update or duplicate" }, seen);
				Assert.Equal(2 * before, ClientMainFormTests.styleNames(control).Count);
			}
		}

		// Whether the control lies inside its parent's client area with no visible sibling over it, at each level up to its window.
		internal static bool uncovered(Control control)
		{
			for (; !(control is Form); control = control.Parent)
				foreach (Control sibling in control.Parent.Controls)
					if (!control.Parent.ClientRectangle.Contains(control.Bounds) || sibling != control && sibling.Visible && sibling.Bounds.IntersectsWith(control.Bounds))
						return false;
			return true;
		}

		[Fact]
		public void CutTextStyleIsPastedAsANewOneAndTheCutOneDeleted()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedSolution(form);
				Norrizo.Tools.Gui.ExtendedTreeView tree = control.TreeView;
				TreeNode styles = ClientMainFormTests.child(ClientMainFormTests.child(tree.Nodes, "J)").Nodes, "Text styles");
				// The rule set's own "Meaningless" style is referenced by its columns and can't be deleted: a new one is cut.
				ClientMainFormTests.click(control, styles);
				((ToolStripDropDownButton)ClientMainFormTests.menu(control, "insertMenuItem")).DropDownItems[0].PerformClick();
				ClientMainFormTests.applied(form, control, "Huge");
				Norrizo.Ralvivia.WritableNodeSet.Node huge = ((VertexTreeViewNode)ClientMainFormTests.child(styles.Nodes, "Huge")).Node;
				int before = ClientMainFormTests.styleNames(control).Count;

				tree.SelectedNodes = new List<TreeNode> { ClientMainFormTests.child(styles.Nodes, "Huge") };
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "cutMenuItem").PerformClick(), false, false);
				tree.SelectedNodes = new List<TreeNode> { styles };
				seen.AddRange(ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "pasteMenuItem").PerformClick(), false, false));

				Assert.Equal(new[] { "ChooseUpdateOrDuplicateForm: Update or duplicate" }, seen);
				Assert.Equal(before, ClientMainFormTests.styleNames(control).Count);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
					Assert.DoesNotContain(huge, huge.Kind.GetAllNodes(t));
			}
		}

		[Fact]
		public void CopySubTreeIsOffWithNothingSelectedAndCopiesTheSelectedSubTreeAsTabSeparatedText()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedSolution(form);
				ToolStripItem copySubTree = ClientMainFormTests.menu(control, "copySubTreeToolStripMenuItem");
				// The new tab has nothing selected: Edit > Copy sub-tree is off and does nothing.
				Assert.Empty(ClientMainFormTests.answering(form, copySubTree.PerformClick, false, false));
				ClientMainFormTests.click(control, ClientMainFormTests.child(ClientMainFormTests.child(control.TreeView.Nodes, "J)").Nodes, "Text styles"));
				Clipboard.Clear();
				Assert.Empty(ClientMainFormTests.answering(form, copySubTree.PerformClick, false, false));
				Assert.StartsWith("Dseta Version 1.0", Clipboard.GetText());
				Assert.Contains("\tTextStyle\t", Clipboard.GetText());
			}
		}

		[Fact]
		public void UpdaterOptionsStartTheGenericClientBesideTheClientWithItsConfigurationOption()
		{
			// A stand-in for the generic client beside the client's assembly, that writes the options it was started with.
			string folder = Path.GetDirectoryName(typeof(MainWindowForm).Assembly.Location);
			string output = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName());
			bool installed = !File.Exists(Path.Combine(folder, "GenericClient.exe"));
			if (installed)
			{
				File.WriteAllText(Path.Combine(folder, "GenericClient.exe"), "#!/bin/sh\necho \"$@\" > '" + output + "'\n");
				Process.Start("chmod", "+x \"" + Path.Combine(folder, "GenericClient.exe") + "\"").WaitForExit();
			}
			try
			{
				using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
				{
					form.Show();
					List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menuItem(form, "updaterOptionsToolStripMenuItem").PerformClick(), false, false);
					for (DateTime end = DateTime.Now.AddSeconds(20); !File.Exists(output) && DateTime.Now < end; Thread.Sleep(100))
						Application.DoEvents();
					Assert.Empty(seen);
					Assert.StartsWith("-Config -HideSplashScreen -Language=", File.ReadAllText(output));
				}
			}
			finally
			{
				if (installed)
					File.Delete(Path.Combine(folder, "GenericClient.exe"));
			}
		}

		[Fact]
		public void HelpOpensFromTheMenu()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				form.Show();
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menuItem(form, "helpToolStripMenuItem").PerformClick(), false, false);
				Assert.Single(seen);
				Assert.StartsWith("HelpForm", seen[0]);
			}
		}

		// The empty solution as an older rule-set version wrote it, opened from the File menu: the
		// user types the file's name in the file window; answer takes the windows that follow. When
		// migrated, waits for the data tab.
		static List<string> openedOldVersionFile(MainWindowForm form, string path, bool migrated, Func<Form, bool> answer)
		{
			NodeSet old = ComNodeSet.Load(path, ConstraintsMode.None);
			using (WritableUsableTransaction t = new WritableUsableTransaction(old))
			{
				old.Root.SetValue(old.RootKind.Fields["RuleSetVersion", t], "2010-06-01.0", t);
				t.Commit();
			}
			ComNodeSet.Save(old, path);
			form.Show();
			// The file window opens in the file's folder (a new user's default folder may not exist here).
			GridsTests.field<OpenFileDialog>(form, "openFileDialogLoadNodeSet").InitialDirectory = Path.GetDirectoryName(path);
			return ClientMainFormTests.answering(form, () => ClientMainFormTests.menuItem(form, "connectFromFileMenuItem").PerformClick(), migrated, migrated, window =>
			{
				if (window.GetType().Name != "DialogForm")
					return answer(window);
				foreach (Control box in window.Controls)
					if (box is ComboBox && ((ComboBox)box).DropDownStyle == ComboBoxStyle.DropDown)
						box.Text = path;
				clickButton(window, "Open");
				return true;
			});
		}

		[Fact]
		public void OldVersionFileOpenedFromTheFileMenuIsOfferedTheMigrationAndNotOpenedWhenDeclined()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				// The migration question is closed (Cancel).
				List<string> seen = openedOldVersionFile(form, ClientMainFormTests.emptySolutionCopy(), false, window => false);
				Assert.Equal(new[] { "DialogForm: Open", "MessageForm: Opening old file rule set body" }, seen);
				Assert.Equal(0, ClientMainFormTests.tabs(form).TabPages.Count);
			}
		}

		[Fact]
		public void OldVersionFileIsMigratedAndOpenedWhenTheMigrationIsAccepted()
		{
			// The client's dictionaries folder holds the dictionary from the old version to the
			// current one, and the current empty solution that the migration fills.
			string path = ClientMainFormTests.emptySolutionCopy();
			string folder = Path.Combine(Path.GetDirectoryName(typeof(MainWindowForm).Assembly.Location), "UpdatingDictionaries");
			UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary { SourceVersion = "2010-06-01.0", TargetVersion = "2011-02-07.0" };
			Directory.CreateDirectory(folder);
			dictionary.Save(Path.Combine(folder, dictionary.GetFilename()));
			File.Copy(path, Path.Combine(folder, "2011-02-07.0.emptyNodeSet.gz"), true);
			try
			{
				using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
				{
					// The migration question is answered Yes; the migration window is closed once it is done.
					int questions = 0;
					List<string> seen = openedOldVersionFile(form, path, true, window =>
					{
						Button close = (window as MinorUpdaterForm)?.buttonClose;
						if (close != null)
							close.VisibleChanged += delegate { window.BeginInvoke((MethodInvoker)delegate { if (close.Visible) close.PerformClick(); }); };
						else if (window is MessageForm && questions++ == 0)
							((Button)window.AcceptButton).PerformClick();
						else
							return false;
						return true;
					});
					Assert.Equal(new[] { "DialogForm: Open", "MessageForm: Opening old file rule set body", "MinorUpdaterForm: Node set updater", "FormRoleItemSelector: Role item selector" }, seen);
					Assert.Equal(1, ClientMainFormTests.tabs(form).TabPages.Count);
					TreeViewAndGridControl control = (TreeViewAndGridControl)ClientMainFormTests.tabs(form).TabPages[0].Controls[0];
					using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
						Assert.Equal("2011-02-07.0", control.NodeSet.Root.GetValue(control.NodeSet.RootKind.Fields["RuleSetVersion", t], t));
				}
			}
			finally
			{
				File.Delete(Path.Combine(folder, dictionary.GetFilename()));
				File.Delete(Path.Combine(folder, "2011-02-07.0.emptyNodeSet.gz"));
			}
		}
	}
}
