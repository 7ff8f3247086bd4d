/*
 * Drives the migration tool's MainForm through its tabs as a user would, and checks the files each
 * job leaves behind. The core is clicking(), which presses a button while a Windows Forms timer
 * polls the open windows and answers each new dialog in turn. Node sets are saved to randomly
 * named temporary files. dictionariesFolder points the tool's static settings at a fresh folder,
 * so every test that calls it changes a setting shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetMigration;
using Norrizo.Tools.Gui;
using Xunit;
using static Ralvivia.Tests.GridsTests;

namespace Ralvivia.Tests
{
	/// <summary>The migration tool's main window, each job driven through its own tab and buttons.</summary>
	public class RuleSetMigrationFormTests
	{
		/// <summary>
		/// For example temp(".dico") gives a path in the temp folder of the form
		/// ralvivia-&lt;random&gt;.dico.
		/// </summary>
		static string temp(string name)
		{
			return Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + name);
		}

		static string saved(NodeSet nodeSet, string name)
		{
			string path = temp(name);
			ComNodeSet.Save(nodeSet, path);
			return path;
		}

		// Clicks the button while a timer answers what it opens: each node-set chooser with the next
		// file, the dictionary editor with OK (the updater shows it from its own thread), the updater
		// with Close once it is done; any other window not taken by answer is closed. Gives the type
		// and text of each window seen.
		static List<string> clicking(Button button, Queue<string> files, Func<Form, bool> answer = null)
		{
			// seen records windows in the order they were first answered; handled stops a window
			// from being answered again on every 200 ms tick while it stays open.
			List<string> seen = new List<string>();
			List<Form> handled = new List<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				// The open forms are copied first, because answering a window can close it and
				// change Application.OpenForms while it is being enumerated.
				foreach (Form each in Application.OpenForms)
					open.Add(each);
				foreach (Form window in open)
				{
					// The main window, busy windows, hidden windows and ones already answered are
					// skipped. The updater window is also skipped until its Close button appears,
					// so it is answered only once it has finished.
					if (window is MainForm || window is BackgroundBusyForm || !window.Visible || handled.Contains(window)
						|| window is MinorUpdaterForm && !((MinorUpdaterForm)window).buttonClose.Visible)
						continue;
					handled.Add(window);
					// For a MessageForm, the rich text box holds the text; for any other window
					// the title is used.
					seen.Add(window.GetType().Name + ": " + (window is MessageForm ? window.Controls.Find("richTextBoxMessage", true)[0].Text : window.Text));
					// Answered from the window's own queue: a dialog opened from a tick would get no tick.
					window.BeginInvoke((MethodInvoker)delegate
					{
						if (answer != null && answer(window))
							return;
						if (window is NodeSetChooserForm)
						{
							// Choosers take files in the order they open; a null queue would throw
							// here if a chooser appeared.
							field<ComboBox>(window, "comboBoxFile").Text = files.Dequeue();
							((Button)window.AcceptButton).PerformClick();
						}
						else if (window is MinorUpdaterForm)
							((MinorUpdaterForm)window).buttonClose.PerformClick();
						else if (window is UpdatingRulesDictionaryForm)
							((Button)window.AcceptButton).PerformClick();
						else
							window.Close();
					});
				}
			};
			timer.Start();
			try
			{
				// PerformClick does not return while the modal dialogs it opens are showing, and
				// the timer ticks inside their message loops. The timer is disposed even if the
				// click throws.
				button.PerformClick();
			}
			finally
			{
				timer.Dispose();
			}
			return seen;
		}

		static Node login(NodeSet nodeSet, string key, out Kind access, ReadableUsableTransaction t)
		{
			access = nodeSet.FindKind("Access", t);
			// Returns null when no login has the given key.
			return access.GetAllNodes(t).Find(n => key.Equals(((Norrizo.Ralvivia.Data.TreeNode)n).GetKey(t)));
		}

		[Fact]
		public void ApplicationTabMigratesANodeSetOntoTheTargetStructure()
		{
			NodeSet source, structure;
			NodeSetMinorUpdaterTests.twoStructures(out source, out structure);
			string target = temp(".xml.gz");
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Index 1 selects the application tab.
				field<TabControl>(form, "tabControlMain").SelectedIndex = 1;
				// The three choosers below take these three files in order: source, structure,
				// then target.
				Queue<string> files = new Queue<string>(new[] { saved(source, ".xml.gz"), saved(structure, ".xml.gz"), target });
				clicking(field<Button>(form, "buttonChooseAppliSourceNodeSet"), files);
				clicking(field<Button>(form, "buttonChooseAppliStructure"), files);
				clicking(field<Button>(form, "buttonChooseAppliTargetNodeSet"), files);
				Assert.Equal(target, form.textBoxAppliTargetNodeSet.Text);

				// The update opens the dictionary editor first and then the updater window, and
				// clicking records both in that order.
				List<string> seen = clicking(form.buttonApplicationUpdate, files);

				Assert.Equal(new[] { "UpdatingRulesDictionaryForm: Updating rules dictionary", "MinorUpdaterForm: Node set updater" }, seen);
				// The updater's window, closed, gives the tool's window back.
				Assert.True(form.Enabled);
			}
			NodeSet migrated = ComNodeSet.Load(target, ConstraintsMode.None);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(migrated))
			{
				Kind access;
				Assert.Equal("secret", login(migrated, "bob", out access, t).GetValue(access.Fields["Password", t], t));
			}
		}

		[Fact]
		public void AdvancedTabMigratesANodeSetWithAnExistingDictionary()
		{
			NodeSet source, structure;
			NodeSetMinorUpdaterTests.twoStructures(out source, out structure);
			UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary();
			dictionary.Rules.Add(new KindRenamingRule("TextLook", "TextStyle"));
			dictionary.Rules.Add(new IgnoreOneKindNodesRule("Access"));
			string dico = temp(".dico"), target = saved(structure, ".xml.gz");
			dictionary.Save(dico);
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Index 2 selects the advanced tab.
				field<TabControl>(form, "tabControlMain").SelectedIndex = 2;
				// Two files for the two choosers: the source and then the already saved target.
				Queue<string> files = new Queue<string>(new[] { saved(source, ".xml.gz"), target });
				clicking(field<Button>(form, "buttonChooseFileToUpdate"), files);
				// The checkbox is ticked before the target chooser is clicked.
				field<CheckBox>(form, "checkBoxUseTargetNodeSet").Checked = true;
				clicking(field<Button>(form, "buttonChooseTargetNodeSetFileName"), files);
				field<CheckBox>(form, "checkBoxUseExistingDictionary").Checked = true;
				// The dictionary path is typed into the text box rather than chosen in a dialog.
				form.textBoxDictionnary.Text = dico;

				List<string> seen = clicking(form.buttonAdvancedUpdate, files);

				Assert.Equal(new[] { "UpdatingRulesDictionaryForm: Updating rules dictionary", "MinorUpdaterForm: Node set updater" }, seen);
				// The saved target is no longer held.
				Assert.False(File.Exists(target + ".lock"));
			}
			// The dictionary's rule left the source's logins out of the saved target.
			NodeSet migrated = ComNodeSet.Load(target, ConstraintsMode.None);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(migrated))
			{
				Kind access;
				// The IgnoreOneKindNodesRule on Access kept the login out, while the rename
				// produced TextStyle.
				Assert.Null(login(migrated, "bob", out access, t));
				Assert.NotNull(migrated.FindKind("TextStyle", t));
			}
		}

		[Fact]
		public void EditDictionaryTabSavesTheEditedRulesAndVersions()
		{
			UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary();
			dictionary.SourceVersion = "1.0";
			dictionary.TargetVersion = "2.0";
			dictionary.Rules.Add(new KindRenamingRule("Country", "Nation"));
			dictionary.Rules.Add(new InformationRule("note"));
			string dico = temp(".dico");
			dictionary.Save(dico);
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Index 3 selects the dictionary editing tab.
				field<TabControl>(form, "tabControlMain").SelectedIndex = 3;
				form.textBoxDictionaryToEdit.Text = dico;
				// The first rule is removed, a kind removing rule added through its own form, the
				// target version changed.
				List<string> seen = clicking(form.buttonEditDictionary, null, window =>
				{
					if (window is KindRemovingRuleForm)
					{
						field<TextBox>(window, "textBoxOldCode").Text = "Town";
						((Button)window.Controls.Find("buttonOK", true)[0]).PerformClick();
						return true;
					}
					// Removing the rule at index 0 drops the rename; menu item 1 opens the
					// KindRemovingRuleForm as a nested modal dialog, which the timer answers on a
					// later tick.
					field<ListBox>(window, "listBoxRules").SelectedIndex = 0;
					field<Button>(window, "buttonRemove").PerformClick();
					field<ContextMenuStrip>(window, "contextMenuStripAdd").Items[1].PerformClick();
					field<TextBox>(window, "textBoxTargetVersion").Text = "3.0";
					((Button)window.AcceptButton).PerformClick();
					return true;
				});
				Assert.Equal(new[] { "UpdatingRulesDictionaryForm: Updating rules dictionary", "KindRemovingRuleForm: Kind Removing Rule" }, seen);
			}
			UpdatingRulesDictionary edited = UpdatingRulesDictionary.Load(dico);
			Assert.Equal("3.0", edited.TargetVersion);
			// The remaining information rule comes first and the added removing rule follows it.
			Assert.Equal(new[] { "[INFORM] note", "[REMOVE] Kind Town" }, edited.Rules.ConvertAll(r => r.ToString()));
		}

		// A new folder set as the tool's updating dictionaries folder.
		static string dictionariesFolder()
		{
			string folder = Directory.CreateDirectory(temp("")).FullName;
			// The tool's settings type is reached through reflection by its assembly-qualified
			// name; Default is a static instance, so this folder stays in place for later tests.
			object settings = Type.GetType("Norrizo.Ralvivia.RuleSetMigration.Properties.Settings, RuleSetMigration").GetProperty("Default").GetValue(null);
			settings.GetType().GetProperty("UpdatingDictionariesFolder").SetValue(settings, folder);
			return folder;
		}

		[Fact]
		public void RuleSetMigrationTabRefusesAnEmptyNodeSetOfTheVersionItMigratesTo()
		{
			// An empty file already named as the empty node set of the version the tool migrates
			// to makes it refuse to generate.
			File.WriteAllText(Path.Combine(dictionariesFolder(), "2011-02-07.0.emptyNodeSet.gz"), "");
			using (MainForm form = new MainForm())
			{
				form.Show();
				List<string> seen = clicking(field<Button>(form, "buttonGenerateDictionaryAndEmptyNodeSet"), null);
				// Only the error message shows; neither the editor nor the updater window opens.
				Assert.Equal(new[] { "MessageForm: Error same rule set version conflict message 2011-02-07.0" }, seen);
			}
		}

		[Fact]
		public void RuleSetMigrationTabGeneratesTheDictionaryAndEmptyNodeSetFromTheLatestOne()
		{
			NodeSet source, structure;
			NodeSetMinorUpdaterTests.twoStructures(out source, out structure);
			string folder = dictionariesFolder();
			// The older source is saved as the folder's latest empty node set, and the tool
			// generates the dictionary and empty node set that follow it.
			ComNodeSet.Save(source, Path.Combine(folder, "2010-06-01.0.emptyNodeSet.gz"));
			using (MainForm form = new MainForm())
			{
				form.Show();
				List<string> seen = clicking(field<Button>(form, "buttonGenerateDictionaryAndEmptyNodeSet"), null);
				Assert.Equal(new[] { "UpdatingRulesDictionaryForm: Updating rules dictionary", "MinorUpdaterForm: Node set updater" }, seen);
			}
			Assert.True(File.Exists(Path.Combine(folder, "2011-02-07.0.emptyNodeSet.gz")));
			// The dictionary file name follows the From <source> To <target>.dico pattern.
			UpdatingRulesDictionary built = UpdatingRulesDictionary.Load(Path.Combine(folder, "From 2010-06-01.0 To 2011-02-07.0.dico"));
			Assert.Contains("[RENAME] Kind TextLook->TextStyle", built.Rules.ConvertAll(r => r.ToString()));
		}

		[Fact]
		public void EmptyNodeSetOfAnIntermediateVersionIsFoundInTheDictionariesFolder()
		{
			string folder = Directory.CreateDirectory(temp("")).FullName;
			// The file exists but is empty, and the check still passes for the step's target
			// version.
			File.WriteAllText(Path.Combine(folder, "2010-06-01.0.emptyNodeSet.gz"), "");
			UpdatingRulesDictionary step = new UpdatingRulesDictionary();
			step.TargetVersion = "2010-06-01.0";
			Assert.True(UpdatingRulesDictionary.CheckEmptyNodeSets(folder, new List<UpdatingRulesDictionary> { step }));
		}
	}
}
