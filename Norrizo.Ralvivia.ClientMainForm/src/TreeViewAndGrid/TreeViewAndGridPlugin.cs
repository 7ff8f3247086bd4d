using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    /// <summary>
    /// This plugin shows a treeView of the nodes
    /// and, for the selected node, shows a grid of the
    /// children nodes and their properties.
    /// </summary>
    public class TreeViewAndGridPlugin : IPlugin
    {
        #region Attributes

        private IPluginHost pluginHost;  // host interface of the plugin       
        private TreeViewAndGridPreferencesControl preferences;

        /// <summary>
        /// One control per open connection, keyed by the connection object.
        /// </summary>
        private Dictionary<ActiveConnection, TreeViewAndGridControl> controls;

        public static String PluginName = "TreeViewAndGrid";

        #endregion

        public string Name
        {
            get
            {
                return PluginName;
            }
        }

        public TreeViewAndGridPreferencesControl Preferences
        {
            get
            {
                return preferences;
            }
        }

        /// <summary>
        /// This is the first method called by AGEOS.
        /// It keeps the host and creates the preferences control.
        /// </summary>
        /// <param name="pluginHost">host interface</param>
        public void Init(IPluginHost pluginHost)
        {
            this.pluginHost = pluginHost;
            // Init must run before any connect, disconnect or lookup, since the dictionary is
            // created only here.
            controls = new Dictionary<ActiveConnection, TreeViewAndGridControl>();
            // One preferences control is shared by every tree-and-grid control; line 797 passes
            // this same instance to each.
            preferences = new TreeViewAndGridPreferencesControl(pluginHost);
        }

        /// <summary>
        /// This is called when the software shuts down.
        /// Remove anything you created in the Init method.
        /// </summary>
        /// <param name="pluginHost">host interface</param>
        public void OnExit(IPluginHost pluginHost)
        {
            // Removes the page whether or not any control is still open.
            pluginHost.RemovePreferences(PluginName);
            if (preferences != null)
            {
                preferences.Dispose();
                preferences = null;
            }
        }

        /// <summary>
        /// This is called when a tab is opened to the client pane of ageos.
        /// depending on the role this tabControl shows a local or remote tree
        /// on which we can put our controls.
        /// </summary>
        /// <param name="pluginHost">host interface</param>
        /// <param name="args">activeConnection and tabControl references</param>
        public void OnConnect(IPluginHost pluginHost, PluginConnectArgs args)
        {
            // find if one KindOfType of our plugin is in the role kind
            Norrizo.Ralvivia.WritableNodeSet.Kind contributorKind = args.Connection.WRole.Contributor.Kind;
            bool found = false;

            Kind kindOfContributor = args.Connection.RuleSet.Root.Config.Kind(contributorKind.Code);
            foreach (PlugInRoleKind rtvgPlugInRoleKind in args.Connection.RuleSet.Global.PlugIn.TreeViewAndGrid.PlugInRoleKinds)
            {
                // works for CoreKinds found in the whole ruleset inheritance tree
                if (kindOfContributor.GetAllCoreKinds.Contains(rtvgPlugInRoleKind.Kind))
                {
                    found = true;
                    break;
                }
            }

            // if this plugin is not assigned to the role kinds, we must load it anyway in File Mode
            if (!found)
            {
                // A local connection gets the tab even when no configured role kind matches the
                // contributor's kind.
                if (args.Connection is LocalConnection)
                {
                    Log.AdminInfo(Resources.ClientTreeViewAndGridPluginAlwaysLoadedInFileMode);
                    found = true;
                }
            }

            if (found)
            {
                AddTab(pluginHost, args);
            }
        }

        /// <summary>
        /// Check if a control exists for a given connection.
        /// </summary>
        /// <param name="connection">The connection</param>
        /// <returns>True if a control exists for the connection</returns>
        public bool Exists(ActiveConnection connection)
        {
            return controls.ContainsKey(connection);
        }

        /// <summary>
        /// This adds an extra tabpage with tree and other goodies.
        /// </summary>
        /// <param name="pluginHost">host interface</param>
        /// <param name="args">plugin connect args</param>
        public void AddTab(IPluginHost pluginHost, PluginConnectArgs args)
        {
            // A repeated connect for the same connection is ignored, so each connection keeps a
            // single control and the preferences page is never added twice.
            if (!controls.ContainsKey(args.Connection))
            {
                TreeViewAndGridControl control = new TreeViewAndGridControl(preferences, pluginHost, args);
                controls[args.Connection] = control;

                // The preferences page is registered only when the first control is added, and the
                // block at line 822 removes it when the last one goes, so exactly one page exists
                // while any connection has a control.
                if (controls.Count == 1)
                {
                    pluginHost.AddPreferences(
                        PluginName,
                        Resources.PreferencesCategoryTreeViewAndGrid,
                        preferences);
                }
            }
        }

        /// <summary>
        /// This is called when a tab is closed to the client pane of ageos.
        /// </summary>
        /// <param name="pluginHost">host interface</param>
        /// <param name="args">activeConnection and tabControl references</param>
        public void OnDisconnect(IPluginHost pluginHost, PluginDisconnectArgs args)
        {
            if (controls.ContainsKey(args.Connection))
            {
                // Dispose before removing the entry, since the dictionary holds the only reference
                // to the control shown here.
                controls[args.Connection].Dispose();  // Dispose is important!
                controls.Remove(args.Connection);

                // Pairs with line 800: the page is removed only once no connection has a control
                // left.
                if (controls.Count == 0)
                {
                    pluginHost.RemovePreferences(PluginName);
                }
            }
        }

        public TreeViewAndGridControl GetTreeViewAndGrid(ActiveConnection connection)
        {
            if (controls.ContainsKey(connection))
            {
                return controls[connection];
            }
            else
            {
                // Callers must handle null when the connection has no tab.
                return null;
            }
        }

        /// <summary>
        /// Tells the control to rebuild its tree when the form is reactivated
        /// </summary>
        public void Rebuild()
        {
            foreach (TreeViewAndGridControl control in controls.Values)
            {
                // Only sets a flag; each control rebuilds its tree later, when its form is
                // reactivated.
                control.RebuildNeeded = true;
            }
        }
    }
}
