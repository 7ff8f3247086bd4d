using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using DevExpress.XtraTab;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using ExternalFunctions;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientMainForm.Properties;

namespace Norrizo.Ralvivia.ClientMainForm
{
	public partial class MainWindowForm : Form, IPluginHost
	{
		// UI thread delegates
		delegate void UpdateTabContentTitleDelegate(ITabContent tabContent, string newTabTitle);
		delegate void UpdateTabContentToolTipDelegate(ITabContent tabContent, string newTabToolTip);
		// Select Tab
		delegate void SelectTabContentDelegate(ITabContent tabContent);
		// ActiveConnection dialog
		delegate ActiveConnection chooseConnectionDelegate(string serviceName, List<ActiveConnection> validConnections);
		// Change window icon
		delegate void UpdateWindowIconDelegate(Icon icon);
		delegate void UpdateWindowTitleDelegate(string title);
		delegate void UpdateTabContentIconDelegate(ITabContent tabContent, Icon icon);



		#region Recent

		// Can delete a recent entry if not correct
		private void addRecent(ServerDescription recentToAdd)
		{
			// Counts the recent files that survive the scan. A file deleted because its login or
			// role changed is not counted, and the scan stops at the first match. So count is only
			// complete when found stays false.
			int count = 0;
			bool found = false;
			FileInfo oldest = null;

			// Make sure directory exists
			if (!Directory.Exists(recentDirectory))
			{
				Directory.CreateDirectory(recentDirectory);
			}

			DirectoryInfo di = new DirectoryInfo(recentDirectory);
			// Analyse recent files
			foreach (FileInfo fi in di.GetFiles("*.dseta"))
			{
				// Update oldest file, unless already found (we keep with lowest count)
				if (oldest == null || oldest.LastWriteTime > fi.LastWriteTime)
				{
					// Keeps the file with the oldest write time. It can still point at a file
					// already deleted in this loop, because the oldest check runs before the match
					// check.
					oldest = fi;
				}

				// Find if existing
				ServerDescription serverDescription = ServerDescription.Load(fi.FullName);
				if (serverDescription.URI == recentToAdd.URI)
				{
					// A matching URI with the same login and role is the same entry. It is
					// refreshed in place by touching its write time, so it moves up the recent
					// order instead of being duplicated.
					if (serverDescription.AccessLogin == recentToAdd.AccessLogin && serverDescription.RoleGuid == recentToAdd.RoleGuid)
					{
						// found
						File.SetLastWriteTime(fi.FullName, DateTime.Now);
						found = true;
						break;
					}
					else
					{
						// URI found but role and password are not the same! --> replace
						fi.Delete();
						// Cancels the count++ below, so a deleted file does not take up a slot in
						// the recent limit.
						count--; // compensate the count++ after
					}
				}

				// info to remove oldest if too much
				count++;
			}

			if (!found)
			{
				// Create recent
				string fileName = Path.Combine(recentDirectory, "recent");
				// Builds a new name next to "recent"*.dseta, so an existing recent entry is never
				// overwritten.
				string fullPath = FileTools.BuildUniqueFileName(fileName, ".dseta");
				// Role and password are cleared before saving, so the recent file never stores
				// them. This also changes the caller's recentToAdd object.
				recentToAdd.ResetRoleAndPassword();
				recentToAdd.Save(fullPath);

				// Remove oldest one (at position recentMenuMaxSize + 1 because already added just above)
				if (count == generalPreferences.RecentMenuMaxSize)
				{
					File.Delete(oldest.FullName);
				}
			}

			refreshRecentMenu();
		}

		private void refreshRecentMenuEntries(ToolStripItemCollection collection)
		{
			collection.Clear();

			DirectoryInfo di = new DirectoryInfo(recentDirectory);
			if (di.Exists)
			{
				FileInfo[] fis = di.GetFiles("*.dseta");
				// Orders the files by their write time through FileTools' comparer. addRecent
				// touches the write time of an entry that is used again, so this order follows
				// usage.
				Array.Sort(fis, new FileTools.FileModificationTimeComparer());
				// Holds the 1-based number of the next entry. The "&" before it makes that digit
				// the menu access key.
				int i = 1;
				foreach (FileInfo fi in fis)
				{
					try
					{
						ServerDescription sd = ServerDescription.Load(fi.FullName);
						// Entries shown in the menu never carry a role or password, even if the
						// file on disk does.
						sd.ResetRoleAndPassword();
						// Check if correct
						if (sd.URI != null && sd.URI != "")
						{
							// Create menu item
							ToolStripMenuItem menuItem = new ToolStripMenuItem();
							if (!String.IsNullOrEmpty(sd.DefaultWindowTitle))
							{
								menuItem.Text = "&" + i + ". " + sd.DefaultWindowTitle;
							}
							else
							{
								menuItem.Text = "&" + i + ". " + sd.ShortURI;
							}
							menuItem.ToolTipText = sd.Protocole == ProxyType.Database ? sd.ShortURI : sd.URI;
							menuItem.Tag = sd;
							menuItem.AutoToolTip = true;
							menuItem.Click += new EventHandler(menuItemRecent_Click);
							if (sd.DefaultWindowIcon != null)
							{
								menuItem.Image = sd.DefaultWindowIcon.ToBitmap();
							}
							else if (sd.Protocole == ProxyType.WebService || sd.Protocole == ProxyType.Remoting)
							{
								menuItem.Image = Resources.Network;
							}
							else if (sd.Protocole == ProxyType.File)
							{
								menuItem.Image = Resources.File;
							}
							else if (sd.Protocole == ProxyType.Database)
							{
								menuItem.Image = Resources.Database;
							}
							i++;
							// Update Recent
							collection.Add(menuItem);
						}
						else
						{
							// Wrong dseta file; delete it
							File.Delete(fi.FullName);
						}

						// Stops once RecentMenuMaxSize entries have been added. Files further down
						// the order stay on disk but are not shown.
						if (i > generalPreferences.RecentMenuMaxSize)
						{
							break;
						}
					}
					catch
					{
						Log.Warning("Recent entry for file '" + fi + "' could not be read");
					}
				}

				// The separator and the clean entry are added only when at least one recent item
				// was listed.
				if (i != 1)
				{
					ToolStripSeparator separator = new ToolStripSeparator();
					collection.Add(separator);
					ToolStripMenuItem cleanRecentMenuItem = new ToolStripMenuItem();
					cleanRecentMenuItem.Text = Norrizo.Ralvivia.Internationalization.Properties.Resources.MenuRecentClean;
					cleanRecentMenuItem.Click += new EventHandler(cleanRecentToolStripMenuItem_Click);
					cleanRecentMenuItem.Image = Resources.Trash;
					collection.Add(cleanRecentMenuItem);
				}
			}
		}

		/// <summary>
		/// The same entries are built twice, once for the main menu and once for the toolbar
		/// drop-down. Each ToolStripItem can belong to only one collection, so they cannot be
		/// shared.
		/// </summary>
		private void refreshRecentMenu()
		{
			refreshRecentMenuEntries(recentMenuItem.DropDownItems);
			refreshRecentMenuEntries(toolStripDropDownButtonRecent.DropDownItems);
		}

		private void cleanRecentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				cleanRecent();
				refreshRecentMenu();
			}
			catch (Exception exception)
			{
				MessageForm.Show(FindForm(), "cleanRecentToolStripMenuItem_Click", exception);
			}
		}

		private void menuItemRecent_Click(object obj, EventArgs args)
		{
			ServerDescription desription = (ServerDescription) ((ToolStripMenuItem) obj).Tag;
			try
			{
				// A clone is connected, so the ServerDescription stored in the menu Tag is not
				// changed by the connection.
				Connect((ServerDescription)desription.Clone(), true);
			}
			catch (Exception e)
			{
				MessageForm.Show(this, Norrizo.Ralvivia.Internationalization.Properties.Resources.ConnectionFailedTitle, e, desription.ToString());
			}
		}
		#endregion


		#region Logs

		private void logTreeView_Closing(object sender, EventArgs e)
		{
			// Closing the log panel goes through the menu toggle. This keeps the check mark and
			// the panel state in step.
			viewLogMenuItem_Click(sender, e);
		}

		private void viewLogMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The check mark is the source of truth. The panel's collapsed state is derived
				// from it.
				viewLogMenuItem.Checked = !viewLogMenuItem.Checked;
				mainSplitContainer.Panel2Collapsed = !viewLogMenuItem.Checked;

				logMessagesManager.SetButtonVisibility(mainSplitContainer.Panel2Collapsed);
			}
			catch (Exception exception)
			{
				MessageForm.Show(this, "viewLogMenuItem_Click", exception);
			}
		}

		#endregion


		#region Tabs

		private void refreshTabsMenu()
		{
			tabsToolStripMenuItem.DropDownItems.Clear();
			List<string> tabNames = new List<string>(tabContents.Keys);
			tabNames.Sort();

			foreach (string tabName in tabNames)
			{
				// An Id whose tabs have all been removed keeps an empty list in tabContents. It is
				// skipped so that no menu entry is shown for it.
				if (tabContents[tabName].Count == 0)
				{
					continue;
				}

				// Get first
				TabContentProperties properties = tabContents[tabName][0].TabProperties;
				// Hidden wins over Shown. When neither list holds the Id, the plugin default
				// IsVisibleAtFirst decides. AddTabContent uses the same rule.
				bool visible = !Properties.Settings.Default.TabsHidden.Contains(tabName) && (Properties.Settings.Default.TabsShown.Contains(tabName) || properties.IsVisibleAtFirst);
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Text = properties.DisplayableId;
				if (tabContents[tabName].Count != 1)
				{
					menuItem.Text += " (" + tabContents[tabName].Count + ")";
				}
				menuItem.Tag = tabName;
				menuItem.Image = (properties.Icon == null ? null : properties.Icon.ToBitmap());
				menuItem.ToolTipText = properties.ToolTip;
				menuItem.AutoToolTip = true;
				// Tabs that cannot be hidden appear in the menu but cannot be toggled.
				menuItem.Enabled = properties.Hidable;
				menuItem.Checked = visible;
				menuItem.Click += new EventHandler(tabToolStripMenuItem_Click);
				// Update menu
				tabsToolStripMenuItem.DropDownItems.Add(menuItem);
			}
		}

		private void tabToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem pressedMenuItem = (ToolStripMenuItem)sender;
			// The selection is saved before pages are shown or hidden, because hiding the selected
			// page can move the selection without raising the usual select events here.
			XtraTabPage selectedTabPageBefore = pluginsTabControl.SelectedTabPage;

			// Update settings
			pressedMenuItem.Checked = !pressedMenuItem.Checked;
			string tabName = (string)pressedMenuItem.Tag;
			if (pressedMenuItem.Checked)
			{
				// The Id is moved from one list to the other, so at most one of TabsHidden and
				// TabsShown holds it after the toggle.
				Properties.Settings.Default.TabsHidden.Remove(tabName);
				Properties.Settings.Default.TabsShown.Add(tabName);
			}
			else
			{
				Properties.Settings.Default.TabsHidden.Add(tabName);
				Properties.Settings.Default.TabsShown.Remove(tabName);
			}
			// Update UI
			foreach (XtraTabPage tabPage in pluginsTabControl.TabPages)
			{
				// Every page with this Id is shown or hidden together, so one menu entry covers
				// several instances.
				if (((ITabContent)tabPage.Tag).TabProperties.Id == tabName)
				{
					tabPage.PageVisible = pressedMenuItem.Checked;
				}
			}
			Properties.Settings.Default.Save();

			// selected tab may have changed; call functions
			XtraTabPage selectedTabPageAfter = pluginsTabControl.SelectedTabPage;
			// When the selection moved, the deselect and select callbacks and the menu merge are
			// called by hand, because hiding a page does not trigger them here.
			if (selectedTabPageAfter != selectedTabPageBefore)
			{
				if (selectedTabPageBefore != null)
				{
					((ITabContent)selectedTabPageBefore.Tag).OnDeselect();
					mergeMenuWithTab(null);
				}
				if (selectedTabPageAfter != null)
				{
					((ITabContent)selectedTabPageAfter.Tag).OnSelect();
					selectedTabPageAfter.Text = ((ITabContent)selectedTabPageAfter.Tag).TabProperties.Title;
					mergeMenuWithTab(selectedTabPageAfter);
				}
			}
		}
		#endregion


		#region Plugins

		/// <summary>
		/// Add a plugin to the list of plugins. Can NOT be called once the UI exists.
		/// </summary>
		public void AddPlugin(IPlugin plugin)
		{
			// Add to list
			if (plugins.ContainsKey(plugin.Name))
			{
				// Plugin names are keys, so a second plugin with the same name is rejected before
				// Init is called.
				throw new ArgumentException("Plugin with name '" + plugin.Name + "' already exists");
			}
			// The plugin is registered before Init, so a call to GetPlugin or to this host made
			// during Init can already see it.
			plugins.Add(plugin.Name, plugin);

			// Tell to plugin that I'm the host
			plugin.Init(this);

			// specific code
			if (plugin is TreeViewAndGridPlugin)
			{
				treeViewAndGridPlugin = (TreeViewAndGridPlugin)plugin;
			}

			// Log
			Log.AdminInfo("", "Client", string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.PluginLoaded, plugin.Name));
		}


		/// <summary>
		/// Return a plugin by its name
		/// </summary>
		public IPlugin GetPlugin(string name)
		{
			if (plugins.ContainsKey(name))
			{
				return plugins[name];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Add a tab content in the tabs
		/// </summary>
		/// <param name="tabContent">a control, containing the tab content</param>
		public void AddTabContent(ITabContent tabContent)
		{
			TabContentProperties properties = tabContent.TabProperties;

			// Add to list
			if (!tabContents.ContainsKey(properties.Id))
			{
				// Several tab contents can share an Id. They are grouped per Id for the tabs menu.
				tabContents[properties.Id] = new List<ITabContent>();
			}
			tabContents[properties.Id].Add(tabContent);

			// Create tab
			XtraTabPage tabPage = new XtraTabPage();
			tabPage.Text = properties.Title;
			tabPage.Tag = tabContent;
			// Visible ?
			tabPage.PageVisible = !Properties.Settings.Default.TabsHidden.Contains(properties.Id) && 
				(Properties.Settings.Default.TabsShown.Contains(properties.Id) || properties.IsVisibleAtFirst);
			// Add control
			tabContent.MainControl.Dock = DockStyle.Fill;
			tabPage.Controls.Add(tabContent.MainControl);
			// Add tab in gui
			pluginsTabControl.TabPages.Add(tabPage);

			// Permanent ?
			if (!properties.Closable || ClientMode == ClientMode.Batch)
			{
				tabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
			}
			else
			{
				tabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
			}

			tabPage.Text = properties.Title;
			tabPage.Tooltip = properties.ToolTip;
			// About the icon
			if (properties.Icon != null)
			{
				// Icons that are not medium-sized are shrunk to a 16x16 thumbnail. They go to
				// updateTabContentIcon directly, because the public method takes an Icon and not
				// an Image.
				if (properties.Icon.Width != DrawingTools.GetIconSize(GuiSize.Medium) ||
					properties.Icon.Height != DrawingTools.GetIconSize(GuiSize.Medium))
				{
					// Resize icon
					Image smallTabImage = properties.Icon.ToBitmap().GetThumbnailImage(16, 16, null, IntPtr.Zero);
					updateTabContentIcon(tabContent, smallTabImage);
				}
				else
				{
					UpdateTabContentIcon(tabContent, properties.Icon);
				}
			}

			// First tab to show, select it!
			if ((pluginsTabControl.SelectedTabPage == null || pluginsTabControl.TabPages.Count == 1) && tabPage.PageVisible)
			{
				pluginsTabControl.SelectedTabPage = tabPage;
				mergeMenuWithTab(tabPage);
				tabContent.OnSelect();
			}

			// Update menu "Display tab"
			refreshTabsMenu();
		}


		/// <summary>
		/// Update a given tab content title
		/// </summary>
		/// <param name="tabContent">a control, containing the tab content</param>
		/// <param name="newTabName">the new title</param>
		public void UpdateTabContentTitle(ITabContent tabContent, string newTabName)
		{
			// Plugins may call from worker threads. The call is marshalled to the UI thread with a
			// blocking Invoke before any control is touched.
			if (InvokeRequired)
			{
				this.Invoke(new UpdateTabContentTitleDelegate(UpdateTabContentTitle), new object[]{ tabContent, newTabName });
				return;
			}

			// Update UI
			XtraTabPage foundTabPage = null;
			// Iterates over a copy of the tab page collection.
			foreach (XtraTabPage tabPage in new ArrayList(pluginsTabControl.TabPages))
			{
				if (tabPage.Tag == tabContent)
				{
					foundTabPage = tabPage;
					break;
				}
			}
			if (foundTabPage != null)
			{
				foundTabPage.Text = newTabName;
			}
		}

		/// <summary>
		/// Update a given tab content icon
		/// </summary>
		/// <param name="tabContent">a control, containing the tab content</param>
		/// <param name="newTabIcon">the new icon</param>
		public void UpdateTabContentIcon(ITabContent tabContent, Icon newTabIcon)
		{
			if (InvokeRequired)
			{
				this.Invoke(new UpdateTabContentIconDelegate(UpdateTabContentIcon), new object[] { tabContent, newTabIcon });
				return;
			}

			// Update UI
			updateTabContentIcon(tabContent, newTabIcon == null ? null : newTabIcon.ToBitmap());
		}

		private void updateTabContentIcon(ITabContent tabContent, Image newTabImage)
		{
			XtraTabPage foundTabPage = null;
			foreach (XtraTabPage tabPage in new ArrayList(pluginsTabControl.TabPages))
			{
				if (tabPage.Tag == tabContent)
				{
					foundTabPage = tabPage;
					break;
				}
			}
			if (foundTabPage != null)
			{
				if (newTabImage == null)
				{
					foundTabPage.Image = null;
				}
				else
				{
					foundTabPage.Image = newTabImage;
				}
			}
		}


		/// <summary>
		/// Update a given tab content tool tip
		/// </summary>
		/// <param name="tabContent">a control, containing the tab content</param>
		/// <param name="newTabToolTip">the new tool tip</param>
		public void UpdateTabContentToolTip(ITabContent tabContent, string newTabToolTip)
		{
			if (InvokeRequired)
			{
				this.Invoke(new UpdateTabContentToolTipDelegate(UpdateTabContentToolTip), new object[] { tabContent, newTabToolTip });
				return;
			}

			XtraTabPage foundTabPage = null;
			foreach (XtraTabPage tabPage in new ArrayList(pluginsTabControl.TabPages))
			{
				if (tabPage.Tag == tabContent)
				{
					foundTabPage = tabPage;
					break;
				}
			}
			if (foundTabPage != null)
			{
				foundTabPage.Tooltip = newTabToolTip;
			}
		}

		/// <summary>
		/// Update the window title
		/// </summary>
		/// <param name="title">the new title</param>
		public void UpdateWindowTitle(string title)
		{
			if (InvokeRequired)
			{
				this.Invoke(new UpdateWindowTitleDelegate(UpdateWindowTitle), new object[] { title });
				return;
			}

			Text = title;
		}

		/// <summary>
		/// Update the window icon
		/// </summary>
		/// <param name="icon">the new icon</param>
		public void UpdateWindowIcon(Icon icon)
		{
			if (InvokeRequired)
			{
				this.Invoke(new UpdateWindowIconDelegate(UpdateWindowIcon), new object[] { icon });
				return;
			}

			Icon = icon;
			notifyIcon.Icon = icon;
		}

		/// <summary>
		/// Selects a given tab content
		/// </summary>
		/// <param name="tabContent">The tab to select</param>
		public void Select(ITabContent tabContent)
		{
			if (InvokeRequired)
			{
				this.Invoke(new SelectTabContentDelegate(Select), new object[] { tabContent });
				return;
			}

			foreach (XtraTabPage tabPage in pluginsTabControl.TabPages)
			{
				if (tabPage.Tag == tabContent)
				{
					pluginsTabControl.SelectedTabPage = tabPage;
					break;
				}
			}
		}

		/// <summary>
		/// Tells whether a given tab content is the selected one
		/// </summary>
		/// <param name="tabContent">the tab content to check</param>
		public bool IsSelected(ITabContent tabContent)
		{
			if (InvokeRequired)
			{
				// The blocking Invoke returns the result computed on the UI thread.
				return (bool)this.Invoke(new IsTabContentSelectedDelegate(IsSelected), new object[] { tabContent });
			}

			if (pluginsTabControl.SelectedTabPage != null)
			{
				return pluginsTabControl.SelectedTabPage.Tag == tabContent;
			}
			return false;
		}

		/// <summary>
		/// Remove a tab content from the tabs
		/// </summary>
		/// <remarks>No return value</remarks>
		/// <param name="tabContent">the tab content to remove</param>
		public void RemoveTabContent(ITabContent tabContent)
		{
			// A copy is taken because pages are removed from the collection while it is being
			// iterated.
			foreach (XtraTabPage tabPage in new ArrayList(pluginsTabControl.TabPages))
			{
				if (tabPage.Tag == tabContent)
				{
					pluginsTabControl.TabPages.Remove(tabPage);
					// The content is removed from its Id list, but the empty list stays.
					// refreshTabsMenu skips such lists.
					tabContents[tabContent.TabProperties.Id].Remove(tabContent);
				}
			}
			mergeMenuWithTab(pluginsTabControl.SelectedTabPage);
			// With no tabs left, the main window icon and title are set again by
			// setMainIconAndTitle.
			if (pluginsTabControl.TabPages.Count == 0)
			{
				setMainIconAndTitle();
			}
			refreshTabsMenu();
		}

		/// <summary>
		/// Add active connection watcher
		/// </summary>
		/// <param name="watcher">a plugin watcher</param>
		public void AddActiveConnectionWatcher(IActiveConnectionWatcher watcher)
		{
			// The connection must already be a key in connections, or the indexer throws
			// KeyNotFoundException.
			connections[watcher.ConnectionUsed].Add(watcher);
		}

		/// <summary>
		/// Remove a given active connection watcher
		/// </summary>
		/// <param name="watcher">a connection watcher</param>
		public void RemoveActiveConnectionWatcher(IActiveConnectionWatcher watcher, System.ComponentModel.CancelEventArgs e)
		{
			if (connections.ContainsKey(watcher.ConnectionUsed))
			{
				// Only the last watcher of a connection can close it, and only if the connection's
				// OnClosing does not cancel. If it cancels, the watcher stays registered.
				if (connections[watcher.ConnectionUsed].Count == 1 && connections[watcher.ConnectionUsed][0] == watcher)
				{
					// Is it the last one : close link with server ?
					watcher.ConnectionUsed.OnClosing(e);
					if (e.Cancel)
					{
						return;
					}
					// update the list
					connections[watcher.ConnectionUsed].Remove(watcher);
					// close link with server
					RemoveConnection(watcher.ConnectionUsed);
				}
				else
				{
					// Update the list
					connections[watcher.ConnectionUsed].Remove(watcher);
				}
			}
		}

		/// <summary>
		/// Add a control in the preferences
		/// </summary>
		/// <param name="key">preferences key; must be unique</param>
		/// <param name="name">The name of the entry in the preferences list</param>
		/// <param name="preferencesControl">The control to display</param>
		public void AddPreferences(string key, string name, Control preferencesControl)
		{
			preferences.AddCategory(key, name, preferencesControl);
		}

		/// <summary>
		/// Remove a control in the preferences
		/// </summary>
		/// <param name="key">preferences key to remove</param>
		public void RemovePreferences(string key)
		{
			preferences.RemoveCategory(key);
		}

		#endregion


		#region Events

		private void pluginsTabControl_CloseButtonClick(object sender, EventArgs e)
		{
			try
			{
				// CloseButtonClick passes plain EventArgs, so it is cast to the DevExpress
				// close-button arguments to get the page.
				DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs ce = (DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs)e;
				XtraTabPage tabPage = (XtraTabPage)ce.Page;
				closeTabPage(tabPage);
			}
			catch (Exception exception)
			{
				MessageForm.Show(this, "pluginsTabControl_TabCloseClicked", exception);
			}
		}

		private void pluginsTabControl_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Middle click on a tab, outside of its close button
				DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hitInfo = pluginsTabControl.CalcHitInfo(e.Location);
				// A middle click on the close button itself is left to CloseButtonClick, so the
				// tab is not closed twice.
				if (e.Button == MouseButtons.Middle && !hitInfo.InPageCloseButton && hitInfo.Page != null)
				{
					closeTabPage(hitInfo.Page);
				}
			}
			catch (Exception exception)
			{
				MessageForm.Show(this, "pluginsTabControl_MouseUp", exception);
			}
		}

		private void pluginsTabControl_Deselected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
		{
			try
			{
				// May be null, normal
				if (e.Page != null)
				{
					((ITabContent)e.Page.Tag).OnDeselect();
				}
			}
			catch (Exception exception)
			{
				MessageForm.Show(this, "pluginsTabControl_Deselected", exception);
			}
		}

		private void pluginsTabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
		{
			try
			{
				mergeMenuWithTab(e.Page);
				if (e.Page != null)
				{
					((ITabContent)e.Page.Tag).OnSelect();
				}
			}
			catch (Exception exception)
			{
				// Failures on selection are only logged, with no message box, unlike the other tab
				// handlers.
				Log.CodeError(exception);
			}
		}

		private void closeTabPage(XtraTabPage tabPage)
		{
			// Pages without a close button cannot be closed, including by middle click. The
			// content may veto the close through OnClosing.
			if (tabPage != null && tabPage.ShowCloseButton == DevExpress.Utils.DefaultBoolean.True)
			{
				ITabContent tabContent = (ITabContent)tabPage.Tag;

				CancelEventArgs e = new CancelEventArgs();
				tabContent.OnClosing(e);
				if (e.Cancel)
				{
					return;
				}

				pluginsTabControl.TabPages.Remove(tabPage);
				// Garbage collector
				GC.Collect();

				// The newly selected page gets OnSelect, the menu merge and its title refreshed
				// explicitly after the removal.
				if (pluginsTabControl.SelectedTabPage != null)
				{
					mergeMenuWithTab(pluginsTabControl.SelectedTabPage);
					((ITabContent)pluginsTabControl.SelectedTabPage.Tag).OnSelect();
					pluginsTabControl.SelectedTabPage.Text = ((ITabContent)pluginsTabControl.SelectedTabPage.Tag).TabProperties.Title;
				}
			}
		}

		private void updateAutomaticSavingTimer()
		{
			automaticSavingTimer.Enabled = generalPreferences.AutomaticSaving;
		}

		private void updateNotifyIconVisibility()
		{
			notifyIcon.Visible = generalPreferences.ShowNotifications;
		}

		private void generalPreferences_PreferencesOK(object sender, EventArgs e)
		{
			try
			{
				updateAutomaticSavingTimer();
				updateNotifyIconVisibility();
				refreshRecentMenu();

				// Update menus
				logTreeView.Mode = generalPreferences.DebugMenusVisible ? 
					LogTreeView.AdvancedMode.All : 
					LogTreeView.AdvancedMode.None;

				// Get all connections
				foreach (ActiveConnection activeConnection in connections.Keys)
				{
					activeConnection.UseThemeSize = generalPreferences.UseThemeSize;
					activeConnection.CustomSize = generalPreferences.CustomSize;
				}
			}
			catch (Exception exception)
			{
				MessageForm.Show(this, exception.Message, exception);
			}
		}

		private void automaticSavingTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				List<LocalServer> backups = new List<LocalServer>();
				// Automatic save saves one LocalServer at a time
				foreach (ActiveConnection activeConnection in connections.Keys)
				{
					// Several connections can share one LocalServer. The backups list makes sure
					// each server is checked only once per tick, and read-only servers are
					// skipped.
					if (activeConnection is LocalConnection && ! (((LocalConnection)activeConnection).LocalServer.IsReadOnly) && !backups.Contains(((LocalConnection)activeConnection).LocalServer))
					{
						LocalServer localServer = ((LocalConnection)activeConnection).LocalServer;
						TimeSpan time = DateTime.Now.Subtract(localServer.LastSaveDate);
						TimeSpan automaticTime = DateTime.Now.Subtract(localServer.LastAutomaticSaveDate);
						// Backup if saving not in progress
						if (time.TotalMinutes >= generalPreferences.AutomaticSavingFrequency && automaticTime.TotalMinutes >= generalPreferences.AutomaticSavingFrequency) // Save if necessary
						{
							// A save already in progress is not interrupted. The server is still
							// marked as handled for this tick.
							if (!((LocalConnection)activeConnection).LocalServer.SavingInProgress)
							{
								((LocalConnection)activeConnection).LocalServer.AutomaticSave();
							}
						}
						backups.Add(((LocalConnection)activeConnection).LocalServer);
					}
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		#endregion

		#region Connexion with preselection
		public ActiveConnection GetConnection(string service, string role)
		{
			List<ActiveConnection> validConnections = new List<ActiveConnection>();

			// Some connections match ?
			foreach (ActiveConnection activeConnection in connections.Keys)
			{
				// Reading the role's primary key needs a read transaction on the connection's node
				// set.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(activeConnection.RuleSet.WritableNodeSet.NodeSet))
				{
					// A connection is direct ? then use it (no need to ask to server)
					if (activeConnection.ServiceName == service &&
						activeConnection.Role.GetPKString(transaction) == role)
					{
						return activeConnection;
					}
					else if (activeConnection.ServiceName == service &&
						role == "*")
					{
						validConnections.Add(activeConnection);
					}
				}
			}

			// No direct connection, choose among the ones of which the service matches
			return chooseActiveConnection(service, validConnections);
		}

		/// <summary>
		/// Choose a valid connection
		/// </summary>
		private ActiveConnection chooseActiveConnection(string serviceName, List<ActiveConnection> validConnections)
		{
			// No valid connections to choose
			if (validConnections.Count == 0)
			{
				// Zero candidates gives null and one candidate is returned without asking. The
				// user is asked only when there are two or more.
				return null;
			}
			else if (validConnections.Count == 1)
			{
				// Exactly one connection to choose from
				return validConnections[0];
			}
			else
			{
				ActiveConnection activeConnection;
				// The dialog must run on the UI thread. From any other thread the blocking Invoke
				// waits for the user's choice.
				if (InvokeRequired)
				{
					// Not in UI thread
					chooseConnectionDelegate d = new chooseConnectionDelegate(chooseSingleConnection);
					activeConnection = (ActiveConnection)this.Invoke(d, new object[] { serviceName, validConnections });
				}
				else
				{
					// In UI thread
					activeConnection = chooseSingleConnection(serviceName, validConnections);
				}
				// Return chosed activeconnection
				return activeConnection;
			}
		}

		/// <summary>
		/// Use GUI to choose a connection
		/// </summary>
		private ActiveConnection chooseSingleConnection(string serviceName, List<ActiveConnection> validConnections)
		{
			try
			{
				// Create form
				ActiveConnectionSelectorForm form = new ActiveConnectionSelectorForm(
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceIncomingRequestTitle,
						serviceName),
					Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceIncomingRequestBody,
					validConnections);

				// Display it
				DialogResult result = form.ShowDialog(this);
				// Cancel, and any exception while showing the dialog, both give null, the same
				// result as having no connection.
				if (result == DialogResult.Cancel)
				{
					return null;
				}
				return form.SelectedActiveConnection;
			}
			catch (Exception e)
			{
				Log.CodeError("Error when trying to choose a connection", e);
				return null;
			}
		}
		#endregion
	}
}
