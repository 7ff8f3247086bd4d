/*
 * Shows the client's open connections in a tree and lets the user act on the selected one. The
 * constructor builds one root node for each ActiveConnection it is given, picks an icon from the
 * connection's kind and data source, and hangs the detail lines below it. Each selection change
 * runs updateConnectionRelatedButtonsAndMenus, which uses the node's Parent and Tag to decide
 * which buttons and context menu items apply. The handlers read the ActiveConnection back from the
 * selected node's Tag. They pass it to the plugin host to close it, connect under another role or
 * add it as a favorite, or to the data explorer plugin to open a tab. Closing a connection here
 * also removes its root node from the tree.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Tools.Common;

#endregion

namespace Norrizo.Ralvivia.ClientMainForm
{
    /// <summary>
    /// Dialog listing the open connections as a two-level tree: each root node carries its
    /// ActiveConnection in Tag, and its children are plain text detail lines with no Tag.
    /// </summary>
    public class ConnectionsForm : Form
    {
        /// <summary>
        /// Host that owns the connections; every connection action goes through it, and its
        /// OwnerForm is the parent of the error messages.
        /// </summary>
        private readonly IPluginHost pluginHost;
        /// <summary>
        /// Resolved once in the constructor; it opens data explorer tabs and reports whether a
        /// connection already has one.
        /// </summary>
        private readonly TreeViewAndGridPlugin treeViewAndGridPlugin;

        private Button okButton;
        private ToolTip toolTip;
        private TreeView treeViewActiveConnections;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem copyAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem closeConnectionToolStripMenuItem;
        private Button buttonCloseConnection;
        private Button buttonConnectAs;
        private Button buttonAddAsFavorite;
        private Button buttonShowDataExplorer;

        /// <summary>
        /// Holds the tooltip and the context menu, which are created with this container, so
        /// Dispose releases them along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// activeConnections is enumerated once, and its order becomes the order of the root nodes.
        /// </summary>
        public ConnectionsForm(
            IPluginHost pluginHost,
            IEnumerable<ActiveConnection> activeConnections)
        {
            this.pluginHost = pluginHost;
            // The cast fails if the host returns a plugin of another type, so the data explorer
            // plugin must be registered under this name before the form is built.
            treeViewAndGridPlugin =
                (TreeViewAndGridPlugin) this.pluginHost.GetPlugin(TreeViewAndGridPlugin.PluginName);
            // Must run before the tree is touched, because it creates treeViewActiveConnections,
            // the buttons and the context menu.
            InitializeComponent();

            // Images are added by key and looked up again by key below, so the icon indexes follow
            // the order of these Add calls.
            var il = new ImageList();
            // 32-bit depth keeps the alpha channel of the icons.
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.Add("File", Resources.File);
            il.Images.Add("Network", Resources.Network);
            il.Images.Add("Database", Resources.Database);
            il.Images.Add("Default", Resources.Default);
            treeViewActiveConnections.ImageList = il;
            // The buttons start disabled; they are updated again each time a node is
            // selected.
            treeViewActiveConnections.AfterSelect += treeViewActiveConnections_AfterSelect;
            // No node exists yet at this point, so this takes the no-selection branch: no context
            // menu and all four connection buttons disabled.
            updateConnectionRelatedButtonsAndMenus();

            var file = il.Images.IndexOfKey("File");
            var network = il.Images.IndexOfKey("Network");
            var database = il.Images.IndexOfKey("Database");
            // other is the single icon shared by every detail line.
            var other = il.Images.IndexOfKey("Default");
            foreach (var activeConn in activeConnections)
            {
                // Any connection that is not a LocalConnection gets the network icon.
                var connIcon = 0;
                if (activeConn is LocalConnection)
                {
                    // A local connection whose node set comes from XML is shown as a file; a local
                    // connection with any other source is shown as a database.
                    if (((LocalConnection) activeConn).LocalServer.Source == NodeSetSource.XML)
                    {
                        connIcon = file;
                    }
                    else
                    {
                        connIcon = database;
                    }
                }
                else
                {
                    connIcon = network;
                }

                // The same index is used for the normal and the selected image, so the icon does
                // not change when the node is selected.
                var conn = new TreeNode(activeConn.ShortName, connIcon, connIcon);
                // Only root nodes get a Tag, and the handlers and the button update test this Tag
                // to tell a root node from a detail line.
                conn.Tag = activeConn;

                conn.Nodes.Add(new TreeNode(
                                   "Connection Date = " + activeConn.ConnectionDate.ToString(),
                                   other,
                                   other));
                // A Database protocol shows the shorter URI form; every other protocol shows the
                // full URI.
                conn.Nodes.Add(new TreeNode(
                                   "URI = " + (activeConn.ServerDescription.Protocole == CommunicationData.ProxyType.Database ? activeConn.ServerDescription.ShortURI : activeConn.ServerDescription.URI),
                                   other,
                                   other));

                // Only network connections show a resolved server address, so root nodes do not
                // all have the same number of child lines.
                if (activeConn is NetworkConnection)
                {
                    // The address is resolved once, while the tree is built, and is not refreshed
                    // afterwards.
                    conn.Nodes.Add(new TreeNode(
                                       "Server IP = " +
                                       NetTools.GetIPAddress(activeConn.ServerDescription.URI),
                                       other,
                                       other));
                }

                conn.Nodes.Add(new TreeNode(
                                   "Protocole = " + activeConn.ServerDescription.Protocole,
                                   other,
                                   other));

                conn.Nodes.Add(new TreeNode(
                                   "Login = " + activeConn.ServerDescription.AccessLogin,
                                   other,
                                   other));

                // Shown as name/key; a null key leaves the line ending in "/".
                conn.Nodes.Add(new TreeNode(
                                   "Role = " + activeConn.ServerDescription.RoleName +
                                   "/" + activeConn.ServerDescription.RolePkString,
                                   other,
                                   other));

                // The root is added only after all its detail lines have been attached to it.
                treeViewActiveConnections.Nodes.Add(conn);
            }
        }

        /// <summary>
        /// The dialog is hidden rather than closed, so the same instance and its tree can be shown
        /// again.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void treeViewActiveConnections_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AfterSelect fires once SelectedNode already holds the new node, so the update sees
            // the current selection.
            updateConnectionRelatedButtonsAndMenus();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies only the selected node's own text, whether it is a root or a detail line,
            // without its children.
            if (treeViewActiveConnections.SelectedNode != null)
            {
                Clipboard.SetText(treeViewActiveConnections.SelectedNode.Text);
            }
        }

        /// <summary>
        /// Copies a root node followed by one " - " line per detail node; on a detail node it
        /// copies just that node's text, since detail nodes have no children.
        /// </summary>
        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewActiveConnections.SelectedNode != null)
            {
                // Built by string concatenation. A network root node has six detail lines, so its
                // copy has seven lines in all; a local one has six, with the short name first.
                var sb = treeViewActiveConnections.SelectedNode.Text;
                foreach (TreeNode subNode in treeViewActiveConnections.SelectedNode.Nodes)
                {
                    sb += Environment.NewLine + " - " + subNode.Text;
                }
                Clipboard.SetText(sb);
            }
        }

        private void closeConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reached only when the context menu is attached, which requires a selected node;
            // detail nodes fail the cast and do nothing.
            var activeConn = treeViewActiveConnections.SelectedNode.Tag as ActiveConnection;
            if (activeConn != null)
            {
                // The host is called first, so if RemoveConnection throws, the node stays in the
                // tree and the buttons are left unchanged.
                pluginHost.RemoveConnection(activeConn);
                // Detail nodes are removed with their root node, and the next selection change
                // refreshes the buttons.
                treeViewActiveConnections.Nodes.Remove(treeViewActiveConnections.SelectedNode);
                // Runs the update directly, so the buttons match whatever node, if any, is
                // selected once the root is gone.
                updateConnectionRelatedButtonsAndMenus();
            }
        }

        /// <summary>
        /// Takes the same steps as the context menu's close item, started from the button instead.
        /// </summary>
        private void buttonCloseConnection_Click(object sender, EventArgs e)
        {
            // The button is enabled only while a root node is selected, so SelectedNode is set
            // here.
            var activeConn = treeViewActiveConnections.SelectedNode.Tag as ActiveConnection;
            if (activeConn != null)
            {
                pluginHost.RemoveConnection(activeConn);
                treeViewActiveConnections.Nodes.Remove(treeViewActiveConnections.SelectedNode);
                updateConnectionRelatedButtonsAndMenus();
            }
        }

        private void buttonConnectAs_Click(object sender, EventArgs e)
        {
            // A detail node has no Tag, so the cast gives null and the click does nothing.
            var activeConn = treeViewActiveConnections.SelectedNode.Tag as ActiveConnection;
            if (activeConn != null)
            {
                try
                {
                    // A copy is changed so the open connection keeps its own description; clearing
                    // the role key lets the host connect under a different role.
                    var desc = (ServerDescription) activeConn.ServerDescription.Clone();
                    desc.RolePkString = null;
                    // The existing connection is passed along with the changed copy, so the host
                    // receives both.
                    pluginHost.ConnectAs(activeConn, desc, false);
                }
                catch (Exception ex)
                {
                    // The message names the connection and client version so the failure can be
                    // traced to that server and build.
                    MessageForm.Show(
                        pluginHost.OwnerForm,
                        Internationalization.Properties.Resources.ConnectionFailedTitle,
                        ex,
                        activeConn + " Client{Version = " +
                        MainWindowForm.AssemblyVersion + "}");
                }
            }
        }

        private void buttonAddAsFavorite_Click(object sender, EventArgs e)
        {
            var activeConn = treeViewActiveConnections.SelectedNode.Tag as ActiveConnection;
            if (activeConn != null)
            {
                try
                {
                    // Passes the live connection's own ServerDescription, not a copy as Connect As
                    // does.
                    pluginHost.AddFavorite(activeConn.ServerDescription);
                }
                catch (Exception ex)
                {
                    // Same message format as Connect As, but under the favorite-specific title.
                    MessageForm.Show(
                        pluginHost.OwnerForm,
                        Internationalization.Properties.Resources.AddingAsFavoriteFailed,
                        ex,
                        activeConn + " Client{Version = " +
                        MainWindowForm.AssemblyVersion + "}");
                }
            }
        }

        private void buttonShowDataExplorer_Click(object sender, EventArgs e)
        {
            var activeConn = treeViewActiveConnections.SelectedNode.Tag as ActiveConnection;
            if (activeConn != null)
            {
                // No tab check is made here; it is made when the selection changes, which sets
                // whether this button is enabled.
                treeViewAndGridPlugin.AddTab(
                    pluginHost,
                    new PluginConnectArgs(activeConn, activeConn.ServerDescription));
            }
        }

        /// <summary>
        /// Keeps the menu and buttons in line with the selection: nothing selected removes the
        /// context menu, a detail node allows copying only, and a root node enables the connection
        /// actions.
        /// </summary>
        private void updateConnectionRelatedButtonsAndMenus()
        {
            if (treeViewActiveConnections.SelectedNode == null)
            {
                treeViewActiveConnections.ContextMenuStrip = null;
                buttonCloseConnection.Enabled = false;
                buttonConnectAs.Enabled = false;
                buttonAddAsFavorite.Enabled = false;
                buttonShowDataExplorer.Enabled = false;
            }
            else
            {
                // The same menu instance is attached for every selected node; only the Visible and
                // Enabled states of its items change.
                treeViewActiveConnections.ContextMenuStrip = contextMenuStrip;

                // Copy All applies only to a root node, which is the only kind with children.
                if (treeViewActiveConnections.SelectedNode.Parent == null)
                {
                    copyAllToolStripMenuItem.Visible = true;
                }
                else
                {
                    copyAllToolStripMenuItem.Visible = false;
                }

                // The Tag test decides the connection actions, while the Parent test above decides
                // only Copy All.
                if (treeViewActiveConnections.SelectedNode.Tag is ActiveConnection)
                {
                    closeConnectionToolStripMenuItem.Enabled = true;
                    buttonCloseConnection.Enabled = true;
                    buttonConnectAs.Enabled = true;
                    buttonAddAsFavorite.Enabled = true;
                    // The data view button is disabled while the plugin already has a tab for this
                    // connection, so one connection never gets two tabs.
                    buttonShowDataExplorer.Enabled =
                        !treeViewAndGridPlugin.Exists(
                            (ActiveConnection) treeViewActiveConnections.SelectedNode.Tag);
                }
                else
                {
                    closeConnectionToolStripMenuItem.Enabled = false;
                    buttonCloseConnection.Enabled = false;
                    buttonConnectAs.Enabled = false;
                    buttonAddAsFavorite.Enabled = false;
                    buttonShowDataExplorer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disposes the container holding the tooltip and the context menu before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialization

        /// <summary>
        /// Control texts, layout and tooltips come from the form's resource file through
        /// ApplyResources, images come from the project Resources, and each Click is wired to its
        /// handler here. okButton is the CancelButton, so Esc clicks it and hides the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionsForm));
            okButton = new Button();
            toolTip = new ToolTip(components);
            treeViewActiveConnections = new TreeView();
            contextMenuStrip = new ContextMenuStrip(components);
            copyToolStripMenuItem = new ToolStripMenuItem();
            copyAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            closeConnectionToolStripMenuItem = new ToolStripMenuItem();
            buttonCloseConnection = new Button();
            buttonConnectAs = new Button();
            buttonAddAsFavorite = new Button();
            buttonShowDataExplorer = new Button();
            contextMenuStrip.SuspendLayout();
            SuspendLayout();
            okButton.AccessibleDescription = null;
            okButton.AccessibleName = null;
            resources.ApplyResources(okButton, "okButton");
            okButton.BackgroundImage = null;
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Font = null;
            okButton.Image = Resources.Ok;
            okButton.Name = "okButton";
            toolTip.SetToolTip(okButton, resources.GetString("okButton.ToolTip"));
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            treeViewActiveConnections.AccessibleDescription = null;
            treeViewActiveConnections.AccessibleName = null;
            resources.ApplyResources(treeViewActiveConnections, "treeViewActiveConnections");
            treeViewActiveConnections.BackgroundImage = null;
            treeViewActiveConnections.Font = null;
            treeViewActiveConnections.Name = "treeViewActiveConnections";
            toolTip.SetToolTip(treeViewActiveConnections, resources.GetString("treeViewActiveConnections.ToolTip"));
            contextMenuStrip.AccessibleDescription = null;
            contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            contextMenuStrip.BackgroundImage = null;
            contextMenuStrip.Font = null;
            contextMenuStrip.Items.AddRange(new ToolStripItem[]
                                                {
                                                    copyToolStripMenuItem,
                                                    copyAllToolStripMenuItem,
                                                    toolStripSeparator1,
                                                    closeConnectionToolStripMenuItem
                                                });
            contextMenuStrip.Name = "contextMenuStrip";
            toolTip.SetToolTip(contextMenuStrip, resources.GetString("contextMenuStrip.ToolTip"));
            copyToolStripMenuItem.AccessibleDescription = null;
            copyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
            copyToolStripMenuItem.BackgroundImage = null;
            copyToolStripMenuItem.Image = Resources.Copy;
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.ShortcutKeyDisplayString = null;
            copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;
            copyAllToolStripMenuItem.AccessibleDescription = null;
            copyAllToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(copyAllToolStripMenuItem, "copyAllToolStripMenuItem");
            copyAllToolStripMenuItem.BackgroundImage = null;
            copyAllToolStripMenuItem.Image = Resources.Copy;
            copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            copyAllToolStripMenuItem.ShortcutKeyDisplayString = null;
            copyAllToolStripMenuItem.Click += copyAllToolStripMenuItem_Click;
            toolStripSeparator1.AccessibleDescription = null;
            toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            closeConnectionToolStripMenuItem.AccessibleDescription = null;
            closeConnectionToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(closeConnectionToolStripMenuItem, "closeConnectionToolStripMenuItem");
            closeConnectionToolStripMenuItem.BackgroundImage = null;
            closeConnectionToolStripMenuItem.Image = Resources.Delete;
            closeConnectionToolStripMenuItem.Name = "closeConnectionToolStripMenuItem";
            closeConnectionToolStripMenuItem.ShortcutKeyDisplayString = null;
            closeConnectionToolStripMenuItem.Click += closeConnectionToolStripMenuItem_Click;
            buttonCloseConnection.AccessibleDescription = null;
            buttonCloseConnection.AccessibleName = null;
            resources.ApplyResources(buttonCloseConnection, "buttonCloseConnection");
            buttonCloseConnection.BackgroundImage = null;
            buttonCloseConnection.Font = null;
            buttonCloseConnection.Image = Resources.Delete;
            buttonCloseConnection.Name = "buttonCloseConnection";
            toolTip.SetToolTip(buttonCloseConnection, resources.GetString("buttonCloseConnection.ToolTip"));
            buttonCloseConnection.UseVisualStyleBackColor = true;
            buttonCloseConnection.Click += buttonCloseConnection_Click;
            buttonConnectAs.AccessibleDescription = null;
            buttonConnectAs.AccessibleName = null;
            resources.ApplyResources(buttonConnectAs, "buttonConnectAs");
            buttonConnectAs.BackgroundImage = null;
            buttonConnectAs.Font = null;
            buttonConnectAs.Image = Resources.ConnectAs;
            buttonConnectAs.Name = "buttonConnectAs";
            toolTip.SetToolTip(buttonConnectAs, resources.GetString("buttonConnectAs.ToolTip"));
            buttonConnectAs.UseVisualStyleBackColor = true;
            buttonConnectAs.Click += buttonConnectAs_Click;
            buttonAddAsFavorite.AccessibleDescription = null;
            buttonAddAsFavorite.AccessibleName = null;
            resources.ApplyResources(buttonAddAsFavorite, "buttonAddAsFavorite");
            buttonAddAsFavorite.BackgroundImage = null;
            buttonAddAsFavorite.Font = null;
            buttonAddAsFavorite.Image = Resources.FavoritesAdd;
            buttonAddAsFavorite.Name = "buttonAddAsFavorite";
            toolTip.SetToolTip(buttonAddAsFavorite, resources.GetString("buttonAddAsFavorite.ToolTip"));
            buttonAddAsFavorite.UseVisualStyleBackColor = true;
            buttonAddAsFavorite.Click += buttonAddAsFavorite_Click;
            buttonShowDataExplorer.AccessibleDescription = null;
            buttonShowDataExplorer.AccessibleName = null;
            resources.ApplyResources(buttonShowDataExplorer, "buttonShowDataExplorer");
            buttonShowDataExplorer.BackgroundImage = null;
            buttonShowDataExplorer.Font = null;
            buttonShowDataExplorer.Image = Resources.Find;
            buttonShowDataExplorer.Name = "buttonShowDataExplorer";
            toolTip.SetToolTip(buttonShowDataExplorer, resources.GetString("buttonShowDataExplorer.ToolTip"));
            buttonShowDataExplorer.UseVisualStyleBackColor = true;
            buttonShowDataExplorer.Click += buttonShowDataExplorer_Click;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            CancelButton = okButton;
            Controls.Add(buttonConnectAs);
            Controls.Add(buttonShowDataExplorer);
            Controls.Add(treeViewActiveConnections);
            Controls.Add(buttonAddAsFavorite);
            Controls.Add(buttonCloseConnection);
            Controls.Add(okButton);
            Font = null;
            Name = "ConnectionsForm";
            toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
