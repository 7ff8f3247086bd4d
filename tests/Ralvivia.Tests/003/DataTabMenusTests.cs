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
using TreeNode = System.Windows.Forms.TreeNode;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The data tab's export, import and cut menus; the main window's updater, help and File > Open of an old file.</summary>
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
				// The user picks the text style kind in the export window and exports all its nodes.
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "exportMenuItem").PerformClick(), false, false, window =>
				{
					if (!(window is ExportForm))
						return false;
					ComboBox kinds = first<ComboBox>(window);
					foreach (object item in kinds.Items)
						if (item.ToString() == "TextStyle")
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

		[Fact]
		public void CutTextStyleIsPastedAsANewOneAndTheCutOneDeleted()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				TreeViewAndGridControl control = openedSolution(form);
				Norrizo.Tools.Gui.ExtendedTreeView tree = control.TreeView;
				TreeNode styles = ClientMainFormTests.child(ClientMainFormTests.child(tree.Nodes, "J)").Nodes, "Text styles");
				Norrizo.Ralvivia.WritableNodeSet.Node meaningless = ((VertexTreeViewNode)ClientMainFormTests.child(styles.Nodes, "Meaningless")).Node;
				int before = ClientMainFormTests.styleNames(control).Count;

				tree.SelectedNodes = new List<TreeNode> { ClientMainFormTests.child(styles.Nodes, "Meaningless") };
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "cutMenuItem").PerformClick(), false, false);
				tree.SelectedNodes = new List<TreeNode> { styles };
				seen.AddRange(ClientMainFormTests.answering(form, () => ClientMainFormTests.menu(control, "pasteMenuItem").PerformClick(), false, false));

				Assert.Equal(new[] { "ChooseUpdateOrDuplicateForm: Update or duplicate" }, seen);
				Assert.Equal(before, ClientMainFormTests.styleNames(control).Count);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
					Assert.DoesNotContain(meaningless, meaningless.Kind.GetAllNodes(t));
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

		[Fact]
		public void OldVersionFileOpenedFromTheFileMenuIsOfferedTheMigrationAndNotOpenedWhenDeclined()
		{
			// The empty solution as an older rule-set version wrote it.
			string path = ClientMainFormTests.emptySolutionCopy();
			NodeSet old = ComNodeSet.Load(path, ConstraintsMode.None);
			using (WritableUsableTransaction t = new WritableUsableTransaction(old))
			{
				old.Root.SetValue(old.RootKind.Fields["RuleSetVersion", t], "2010-06-01.0", t);
				t.Commit();
			}
			ComNodeSet.Save(old, path);
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				form.Show();
				// The file window opens in the file's folder (a new user's default folder may not exist here).
				GridsTests.field<OpenFileDialog>(form, "openFileDialogLoadNodeSet").InitialDirectory = Path.GetDirectoryName(path);
				// The user types the file's name in the file window; the migration question is closed (Cancel).
				List<string> seen = ClientMainFormTests.answering(form, () => ClientMainFormTests.menuItem(form, "connectFromFileMenuItem").PerformClick(), false, false, window =>
				{
					if (window.GetType().Name != "DialogForm")
						return false;
					foreach (Control box in window.Controls)
						if (box is ComboBox && ((ComboBox)box).DropDownStyle == ComboBoxStyle.DropDown)
							box.Text = path;
					clickButton(window, "Open");
					return true;
				});
				Assert.Equal(new[] { "DialogForm: Open", "MessageForm: Opening old file rule set body" }, seen);
				Assert.Equal(0, ClientMainFormTests.tabs(form).TabPages.Count);
			}
		}
	}
}
