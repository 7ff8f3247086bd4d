/*
 * Shows a modal login dialog that gathers a login and password, or an anonymous choice, and
 * exposes them through properties for the caller to read after ShowDialog returns. The constructor
 * fills the fields from the given values or the last saved login. It hides the anonymous option
 * when the access proxy's service info disallows it, and adds a creation entry for each public
 * role the proxy lists. The Options button opens a context menu with the login-zero toggle, the
 * proxy settings and role creation. Proxy settings and the last login are written back to the
 * application's user settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public class LoginForm : Form
    {
		#region Members

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.LinkLabel linkLabelAbout;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAdvanced;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForceLoginZero;
		private System.Windows.Forms.ToolStripMenuItem proxySettingsToolStripMenuItem;
		private System.Windows.Forms.CheckBox checkBoxAnonymous;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label labelLogin;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxLogin;
		private System.Windows.Forms.TextBox textBoxPassword;

		/// <summary>
		/// Registers the Shown handler in the constructor; disposed and cleared in Dispose(bool).
		/// </summary>
		private EventsManager eventsManager = new EventsManager();
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Private InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.buttonOptions = new System.Windows.Forms.Button();
			this.contextMenuStripAdvanced = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemForceLoginZero = new System.Windows.Forms.ToolStripMenuItem();
			this.proxySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.linkLabelAbout = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.checkBoxAnonymous = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelLogin = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxLogin = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.contextMenuStripAdvanced.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOptions
			// 
			resources.ApplyResources(this.buttonOptions, "buttonOptions");
			this.buttonOptions.ContextMenuStrip = this.contextMenuStripAdvanced;
			this.buttonOptions.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.InsertDisabled;
			this.buttonOptions.Name = "buttonOptions";
			this.toolTip.SetToolTip(this.buttonOptions, resources.GetString("buttonOptions.ToolTip"));
			this.buttonOptions.UseVisualStyleBackColor = true;
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// contextMenuStripAdvanced
			// 
			this.contextMenuStripAdvanced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForceLoginZero,
            this.proxySettingsToolStripMenuItem});
			this.contextMenuStripAdvanced.Name = "contextMenuStripAdvanced";
			resources.ApplyResources(this.contextMenuStripAdvanced, "contextMenuStripAdvanced");
			// 
			// toolStripMenuItemForceLoginZero
			// 
			this.toolStripMenuItemForceLoginZero.Name = "toolStripMenuItemForceLoginZero";
			resources.ApplyResources(this.toolStripMenuItemForceLoginZero, "toolStripMenuItemForceLoginZero");
			this.toolStripMenuItemForceLoginZero.Click += new System.EventHandler(this.toolStripMenuItemForceLoginZero_Click);
			// 
			// proxySettingsToolStripMenuItem
			// 
			this.proxySettingsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.internet_16;
			this.proxySettingsToolStripMenuItem.Name = "proxySettingsToolStripMenuItem";
			resources.ApplyResources(this.proxySettingsToolStripMenuItem, "proxySettingsToolStripMenuItem");
			this.proxySettingsToolStripMenuItem.Click += new System.EventHandler(this.proxySettingsToolStripMenuItem_Click);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Ok;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// linkLabelAbout
			// 
			resources.ApplyResources(this.linkLabelAbout, "linkLabelAbout");
			this.linkLabelAbout.Name = "linkLabelAbout";
			this.linkLabelAbout.TabStop = true;
			this.linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAbout_LinkClicked);
			// 
			// checkBoxAnonymous
			// 
			resources.ApplyResources(this.checkBoxAnonymous, "checkBoxAnonymous");
			this.checkBoxAnonymous.Name = "checkBoxAnonymous";
			this.checkBoxAnonymous.UseVisualStyleBackColor = true;
			this.checkBoxAnonymous.CheckedChanged += new System.EventHandler(this.checkBoxAnonymous_CheckedChanged);
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.labelLogin, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.textBoxLogin, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.textBoxPassword, 1, 1);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// labelLogin
			// 
			resources.ApplyResources(this.labelLogin, "labelLogin");
			this.labelLogin.Name = "labelLogin";
			// 
			// labelPassword
			// 
			resources.ApplyResources(this.labelPassword, "labelPassword");
			this.labelPassword.Name = "labelPassword";
			// 
			// textBoxLogin
			// 
			resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
			this.textBoxLogin.Name = "textBoxLogin";
			// 
			// textBoxPassword
			// 
			resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// LoginForm
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.checkBoxAnonymous);
			this.Controls.Add(this.buttonOptions);
			this.Controls.Add(this.linkLabelAbout);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.contextMenuStripAdvanced.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
        }

		#endregion

		#region Properties

		/// <summary>
		/// Reads and writes the login text box directly, so setting it before the form is shown
		/// prefills the field.
		/// </summary>
		public string Login
		{
			get { return textBoxLogin.Text; }
			set { textBoxLogin.Text = value; }
		}

		public string Password
		{
			get { return textBoxPassword.Text; }
			set { textBoxPassword.Text = value; }
		}

		/// <summary>
		/// Reflects the checked state of the advanced menu item, which
		/// toolStripMenuItemForceLoginZero_Click flips on each click.
		/// </summary>
		public bool ForceLoginZero
		{
			get { return toolStripMenuItemForceLoginZero.Checked; }
		}

		/// <summary>
		/// When anonymous access is disallowed, the checkbox is hidden, so this keeps whatever
		/// state it had at construction.
		/// </summary>
		public bool Anonymous
		{
			get { return checkBoxAnonymous.Checked; }
		}

		#endregion

		#region Init

		/// <summary>
		/// InitializeComponent must run first because the Login and Password setters write into the
		/// text boxes. A null login loads the last saved one instead, and a null password leaves
		/// the box empty.
		/// </summary>
		public LoginForm(System.Windows.Forms.Form parentForm, string login, string password, string clientAssemblyVersion, string clientMode, string readOnlyMode, AccessProxy accessProxy)
		{
			InitializeComponent();

			this.accessProxy = accessProxy;
			// The user must be asked only if not forced in URL
			if (login == null)
			{
				loadSettings();
			}
			else
			{
				this.Login = login;
			}

			// The password is forced only if given in URL
			if (password != null)
			{
				this.Password = password;
			}

			this.clientAssemblyVersion = clientAssemblyVersion;

			this.clientMode = clientMode;
			this.readOnlyMode = readOnlyMode;

			// If anoymous is not allowed, hide controls and refresh window
			if (!this.accessProxy.ServiceInfos.AnonymousAccessAllowed)
			{
				this.checkBoxAnonymous.Visible = false;
				// Shrinks the window to 312 by 142 to drop the space the hidden checkbox used.
				this.Size = new System.Drawing.Size(312, 142);
			}

			// Equal minimum and maximum lock the size left by the steps above, so the form cannot
			// be resized.
			this.MinimumSize = this.MaximumSize = this.Size;

			// The submenu is added only when there is at least one public role. Each item keeps
			// its ComKind in Tag, which createNew_Click reads back.
			if (this.accessProxy.PublicRoles.Count > 0)
			{
				ToolStripMenuItem createMenu = new ToolStripMenuItem(Norrizo.Ralvivia.Internationalization.Properties.Resources.LoginCreateNewAccessRole, Properties.Resources.Insert);

				foreach (ComKind comKind in this.accessProxy.PublicRoles)
				{
					ToolStripMenuItem m = new ToolStripMenuItem(comKind.Name + "...");
					m.Tag = comKind;
					m.Click += new EventHandler(createNew_Click);

					createMenu.DropDownItems.Add(m);
				}

				contextMenuStripAdvanced.Items.Add(createMenu);
			}

			// Centering runs after the size is final, so the position uses the reduced size.
			DrawingTools.CenterForm(this, parentForm);

			this.eventsManager.Register(this, "Shown", new EventHandler(LoginForm_Shown));
		}

		#endregion

		#region Private LoginForm_Shown

		/// <summary>
		/// When a login is already filled, for example from the saved settings, and the password is
		/// empty, focus moves to the password box.
		/// </summary>
		private void LoginForm_Shown(object sender, EventArgs e)
		{	
			if (!string.IsNullOrEmpty(this.Login) && string.IsNullOrEmpty(this.Password))
				textBoxPassword.Focus();
		}

		#endregion

		#region Events

		/// <summary>
		/// Sets the OK result and closes, then stores the typed login as LastLogin so loadSettings
		/// offers it next time. Exceptions are logged, not shown.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.OK;

				Close();

				saveSettings();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				Dispose();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Opens the advanced menu at the cursor, converted to the button's client coordinates.
		/// </summary>
		private void buttonOptions_Click(object sender, EventArgs e)
		{
			contextMenuStripAdvanced.Show(this.buttonOptions, this.buttonOptions.PointToClient(Cursor.Position));
		}

		private void proxySettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Seeds the proxy dialog from saved settings. WebProxyType is stored as text and
			// parsed back to the enum, so a stored name that is not a member makes Enum.Parse
			// throw.
			ProxySettingsForm frm = new ProxySettingsForm((Norrizo.Tools.Common.NetTools.WebProxyType)Enum.Parse(typeof(Norrizo.Tools.Common.NetTools.WebProxyType), Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyType), Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyAddress, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyPort, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyDomain, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyLogin);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// Settings are written only on OK. The type is saved by name, so the Enum.Parse
				// above can read it back.
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyType = frm.WebProxyType.ToString();
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyAddress = frm.Address;
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyPort = frm.Port;
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyDomain = frm.Domain;
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyLogin = frm.Login;
				Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Save();
            }
		}

		private void toolStripMenuItemForceLoginZero_Click(object sender, EventArgs e)
		{
			toolStripMenuItemForceLoginZero.Checked = !toolStripMenuItemForceLoginZero.Checked;
		}

		/// <summary>
		/// Disabling keeps the typed text in the boxes, so Login and Password still return it while
		/// anonymous is checked.
		/// </summary>
		private void checkBoxAnonymous_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAnonymous.Checked)
			{
				textBoxLogin.Enabled = false;
				textBoxPassword.Enabled = false;
			}
			else
			{
				textBoxLogin.Enabled = true;
				textBoxPassword.Enabled = true;
			}
		}

		private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{	
			try
			{
				AboutForm frm = new AboutForm("2011-02-07.0", "2011-01-28.0", clientAssemblyVersion, clientMode, readOnlyMode);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex);
			}
		}

		/// <summary>
		/// The sender's Tag holds the ComKind set in the constructor. On OK, the new account's
		/// credentials replace the login and password fields.
		/// </summary>
		private void createNew_Click(object sender, EventArgs e)
		{
			CreateNewAccessRoleForm frm = new CreateNewAccessRoleForm(accessProxy, (ComKind)((ToolStripMenuItem)sender).Tag);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				this.textBoxLogin.Text = frm.Login;
				this.textBoxPassword.Text = frm.Password;
			}
		}

		#endregion
		
		#region Private loadSettings & private saveSettings

		/// <summary>
		/// Leaves the login box untouched when no last login is stored.
		/// </summary>
		private void loadSettings()
		{	
			if (Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.LastLogin != null)
				this.textBoxLogin.Text = Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.LastLogin;
		}

		private void saveSettings()
		{	
			Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.LastLogin = this.textBoxLogin.Text;
			Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Save();
		}

		#endregion

		#region Private member variables

		private string clientAssemblyVersion = null;
		private string clientMode = null;
		private string readOnlyMode = null;

		private Norrizo.Ralvivia.Communication.AccessProxy accessProxy;

		#endregion

		#region Private dispose

		~LoginForm()
		{
			Dispose(false);
		}

		/// <summary>
		/// When disposing, releases the designer components and the events manager. It nulls the
		/// manager so a second call skips it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
