using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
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
		private static ToolStripMenuItem menuItem(MainWindowForm form, string name)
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
		private static MainWindowForm started(MainWindowFormStartOptions options)
		{
			MainWindowForm form = new MainWindowForm(options, false);
			form.AddPlugin(new Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewAndGridPlugin());
			form.AddPlugin(new ArchitectPlugIn());
			return form;
		}

		private static DevExpress.XtraTab.XtraTabControl tabs(MainWindowForm form)
		{
			return (DevExpress.XtraTab.XtraTabControl)form.Controls.Find("pluginsTabControl", true)[0];
		}

		// Runs a menu action while a timer answers the windows it opens: the first question with
		// its accept button when asked to, the role selector with the architect role; any other
		// window is closed. The busy window closes itself (or is closed after 5 minutes). Then
		// waits (as long at most) for a data tab when asked to, or for an unasked message. Gives
		// the type and text of each window seen.
		private static List<string> answering(MainWindowForm form, System.Action action, bool accept, bool waitForTab)
		{
			List<string> seen = new List<string>();
			List<Form> handled = new List<Form>();
			DateTime limit = DateTime.Now.AddMinutes(5);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form each in Application.OpenForms)
					open.Add(each);
				foreach (Form window in open)
				{
					string name = window.GetType().Name;
					if (window != form && DateTime.Now > limit)
						window.Close();
					if (window == form || name == "BackgroundBusyForm" || name == "BalloonWindow" || !window.Visible || handled.Contains(window))
						continue;
					handled.Add(window);
					seen.Add(name + ": " + (window is MessageForm ? window.Controls.Find("richTextBoxMessage", true)[0].Text : window.Text));
					if (window is FormRoleItemSelector)
					{
						ListView roles = (ListView)window.Controls.Find("listView", true)[0];
						foreach (ListViewItem role in roles.Items)
							role.Selected = role.Text == "architect";
						((Button)window.AcceptButton).PerformClick();
					}
					else if (window is MessageForm && accept && seen.Count == 1)
						((Button)window.AcceptButton).PerformClick();
					else
						window.Close();
				}
			};
			timer.Start();
			try
			{
				action();
				while (waitForTab && tabs(form).TabPages.Count == 0 && DateTime.Now < limit && seen.FindAll(s => s.StartsWith("MessageForm")).Count <= (accept ? 1 : 0))
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
			}
			finally
			{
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
				List<string> notes = new List<string>();
				foreach (Form open in Application.OpenForms)
					notes.Add(open.Text);
				Assert.Contains("File access mode read only message", notes);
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
	}
}
