/*
 * Runs the architect's advanced tools by clicking their menu or toolbar items on a copy of the
 * empty solution, and checks which windows they open and which errors they log. clicked opens the
 * solution and subscribes to the log only afterwards, so messages from opening it are not counted.
 * It gathers the windows through ClientMainFormTests.answering, one click per name, in the given
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>The architect's advanced tools, run from their menu and toolbar on the empty solution.</summary>
	public class AdvancedToolsTests
	{
		static ToolStripItem find(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Name == name)
					return item;
				// Searches depth first through the drop-downs of both menu items and toolbar
				// drop-down buttons; the first item with the name wins, and null means none
				// matched.
				ToolStripItem found = item is ToolStripDropDownItem ? find(((ToolStripDropDownItem)item).DropDownItems, name) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		// Clicks each item of the main window's menu or toolbar, and gives the windows seen, the
		// code errors logged and the expressions that don't parse (logged as functional errors
		// telling the line and column).
		static List<string> clicked(bool accept, params string[] names)
		{
			List<string> seen = new List<string>();
			// && binds before ||, so every code error is kept, but a functional error only when
			// its text gives a parse position. Additions are made under a lock on seen.
			WriterHandler logged = (s, m) => { if (m.Level == LogLevel.CodeError || m.Level == LogLevel.FunctionalError && (m.Title + m.Message).Contains(" error at line ")) lock (seen) seen.Add("Log: " + m.Title + m.Message); };
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				form.Show();
				ClientMainFormTests.opened(form, ClientMainFormTests.emptySolutionCopy());
				Log.Singleton.NewMessage += logged;
				try
				{
					foreach (string name in names)
					{
						ToolStripItem item = find(form.MainMenuStrip.Items, name);
						foreach (Control bar in form.Controls.Find("toolStrip", true))
							item = item ?? find(((ToolStrip)bar).Items, name);
						seen.AddRange(ClientMainFormTests.answering(form, () =>
						{
							item.PerformClick();
							// Two seconds of message pumping after each click give the answering
							// timer time to record the window that opened and close it.
							for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20))
								Application.DoEvents();
						}, accept, false));
					}
				}
				finally
				{
					// The log is a singleton, so the handler is removed even when the test fails;
					// left attached, it would keep adding to this list during later tests.
					Log.Singleton.NewMessage -= logged;
				}
			}
			return seen;
		}

		[Fact]
		public void InitItemsRunWithoutErrors()
		{
			List<string> seen = clicked(false, "InitToolStripMenuItem");
			Assert.True(seen.Count == 0, string.Join(Environment.NewLine, seen));
		}

		[Fact]
		public void ViewersAndChecksOpenFromTheMenu()
		{
			List<string> seen = clicked(false, "rightsOverviewToolStripMenuItem", "structureOverviewToolStripMenuItem", "visualiserLesWaysToolStripMenuItem",
				"loginConsistencyCheckToolStripMenuItem", "transtypeToolStripMenuItem", "importIconFolderToolStripMenuItem", "checkFixToolStripMenuItem", "statisticsToolStripMenuItem");
			// One window per clicked item, in click order, each given as type name and title; a
			// MessageForm is given with its message text.
			Assert.Equal(new[] { "AccessRightsOverviewForm: Access rights overview", "StructureViewerForm: Structure viewer", "WaysViewerForm: Ways viewer",
				"CheckLoginConsistencyForm: Check login consistency", "TranstypeForm: Transtype", "DialogForm: Select icons files message",
				"CheckerFixerForm: Node set checker and fixer", "NodeSetStatisticsForm: Node set statistics" }, seen);
		}

		[Fact]
		public void TypedClassesNeedAServiceNameAndMigrationToolsOpen()
		{
			List<string> seen = clicked(false, "TypedClassToolStripMenuItem", "migrationToolsToolStripMenuItem");
			Assert.Equal(2, seen.Count);
			Assert.Equal("MessageForm: Architect service name empty error message", seen[0]);
			Assert.StartsWith("MainForm", seen[1]);
		}

		[Fact]
		public void GroupingNodeLabelIsTheDecamelizedPluralCode()
		{
			using (MainWindowForm form = ClientMainFormTests.started(new MainWindowFormStartOptions()))
			{
				form.Show();
				ClientMainFormTests.opened(form, ClientMainFormTests.emptySolutionCopy());
				TreeViewAndGridControl control = (TreeViewAndGridControl)ClientMainFormTests.tabs(form).TabPages[0].Controls[0];
				Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet = control.ActiveConnection.RuleSet;
				Norrizo.Ralvivia.TypedRuleSet.Kind textStyle = ruleSet.Root.Config.Kind("TextStyle");
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
					Assert.Equal("Text styles", ruleSet.WritableNodeSet.DefaultGroupingNodeLabel((Norrizo.Ralvivia.WritableNodeSet.TreeNode)textStyle.Node, t));
			}
		}
	}
}
