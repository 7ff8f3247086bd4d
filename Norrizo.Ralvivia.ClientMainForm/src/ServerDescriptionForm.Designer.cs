using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public class ServerDescriptionForm : Form
    {
        private Label labelAccess;
        private TextBox textBoxAccess;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textBoxUri;
        private Label labelUri;
        private Label labelProtocolType;
        private RadioButton radioButtonWebService;
        private RadioButton radioButtonRemoting;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelRolePkString;
        private RadioButton radioButtonFile;
        private Button buttonFileDialog;
        private CheckBox checkBoxSavePassword;
        private TextBox textBoxRolePkString;
        private OpenFileDialog openFileDialog;
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip;
        private GroupBox groupBox1;
        private Label labelDefaultWindowIcon;
        private Label labelDefaultWindowTitle;
        private TextBox textBoxDefaultWindowTitle;
        private OpenFileDialog openDefaultWindowIconFileDialog;
        private Button buttonDefaultWindowIcon;
        private Label labelRoleName;
        private TextBox textBoxRoleName;
        private ErrorProvider errorProvider;
        private RadioButton radioButtonDatabase;
        private NodeSetSQLChooserForm nodeSetSqlChooserForm;
        private ServerDescription initialServerDescription;
        private bool lazyLoadingParamsChosen;

        /// <summary>
        /// Release the process ressources.
        /// </summary>
        /// <param name="disposing">Indicates if it is necessary to release the managed and unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer method. Do not modify with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerDescriptionForm));
            this.labelAccess = new System.Windows.Forms.Label();
            this.radioButtonWebService = new System.Windows.Forms.RadioButton();
            this.radioButtonRemoting = new System.Windows.Forms.RadioButton();
            this.textBoxUri = new System.Windows.Forms.TextBox();
            this.labelUri = new System.Windows.Forms.Label();
            this.labelProtocolType = new System.Windows.Forms.Label();
            this.textBoxAccess = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelRolePkString = new System.Windows.Forms.Label();
            this.radioButtonFile = new System.Windows.Forms.RadioButton();
            this.buttonFileDialog = new System.Windows.Forms.Button();
            this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
            this.textBoxRolePkString = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelRoleName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDatabase = new System.Windows.Forms.RadioButton();
            this.textBoxRoleName = new System.Windows.Forms.TextBox();
            this.buttonDefaultWindowIcon = new System.Windows.Forms.Button();
            this.labelDefaultWindowIcon = new System.Windows.Forms.Label();
            this.labelDefaultWindowTitle = new System.Windows.Forms.Label();
            this.textBoxDefaultWindowTitle = new System.Windows.Forms.TextBox();
            this.openDefaultWindowIconFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAccess
            // 
            resources.ApplyResources(this.labelAccess, "labelAccess");
            this.labelAccess.Name = "labelAccess";
            this.toolTip.SetToolTip(this.labelAccess, resources.GetString("labelAccess.ToolTip"));
            // 
            // radioButtonWebService
            // 
            resources.ApplyResources(this.radioButtonWebService, "radioButtonWebService");
            this.radioButtonWebService.Name = "radioButtonWebService";
            this.radioButtonWebService.TabStop = true;
            this.radioButtonWebService.UseVisualStyleBackColor = true;
            this.radioButtonWebService.CheckedChanged += new System.EventHandler(this.radioButtonWebService_CheckedChanged);
            // 
            // radioButtonRemoting
            // 
            resources.ApplyResources(this.radioButtonRemoting, "radioButtonRemoting");
            this.radioButtonRemoting.Name = "radioButtonRemoting";
            this.radioButtonRemoting.TabStop = true;
            this.radioButtonRemoting.UseVisualStyleBackColor = true;
            this.radioButtonRemoting.CheckedChanged += new System.EventHandler(this.radioButtonRemoting_CheckedChanged);
            // 
            // textBoxUri
            // 
            resources.ApplyResources(this.textBoxUri, "textBoxUri");
            this.textBoxUri.Name = "textBoxUri";
            this.textBoxUri.TextChanged += new System.EventHandler(this.textBoxUri_TextChanged);
            // 
            // labelUri
            // 
            resources.ApplyResources(this.labelUri, "labelUri");
            this.labelUri.Name = "labelUri";
            // 
            // labelProtocolType
            // 
            resources.ApplyResources(this.labelProtocolType, "labelProtocolType");
            this.labelProtocolType.Name = "labelProtocolType";
            // 
            // textBoxAccess
            // 
            resources.ApplyResources(this.textBoxAccess, "textBoxAccess");
            this.textBoxAccess.Name = "textBoxAccess";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Ok;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            this.toolTip.SetToolTip(this.labelPassword, resources.GetString("labelPassword.ToolTip"));
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelRolePkString
            // 
            resources.ApplyResources(this.labelRolePkString, "labelRolePkString");
            this.labelRolePkString.Name = "labelRolePkString";
            this.toolTip.SetToolTip(this.labelRolePkString, resources.GetString("labelRolePkString.ToolTip"));
            // 
            // radioButtonFile
            // 
            resources.ApplyResources(this.radioButtonFile, "radioButtonFile");
            this.radioButtonFile.Name = "radioButtonFile";
            this.radioButtonFile.TabStop = true;
            this.radioButtonFile.UseVisualStyleBackColor = true;
            this.radioButtonFile.CheckedChanged += new System.EventHandler(this.radioButtonFile_CheckedChanged);
            // 
            // buttonFileDialog
            // 
            resources.ApplyResources(this.buttonFileDialog, "buttonFileDialog");
            this.buttonFileDialog.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
            this.buttonFileDialog.Name = "buttonFileDialog";
            this.buttonFileDialog.UseVisualStyleBackColor = false;
            this.buttonFileDialog.Click += new System.EventHandler(this.buttonFileDialog_Click);
            // 
            // checkBoxSavePassword
            // 
            resources.ApplyResources(this.checkBoxSavePassword, "checkBoxSavePassword");
            this.checkBoxSavePassword.Name = "checkBoxSavePassword";
            this.toolTip.SetToolTip(this.checkBoxSavePassword, resources.GetString("checkBoxSavePassword.ToolTip"));
            this.checkBoxSavePassword.UseVisualStyleBackColor = true;
            this.checkBoxSavePassword.CheckedChanged += new System.EventHandler(this.checkBoxSavePassword_CheckedChanged);
            // 
            // textBoxRolePkString
            // 
            resources.ApplyResources(this.textBoxRolePkString, "textBoxRolePkString");
            this.textBoxRolePkString.Name = "textBoxRolePkString";
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // labelRoleName
            // 
            resources.ApplyResources(this.labelRoleName, "labelRoleName");
            this.labelRoleName.Name = "labelRoleName";
            this.toolTip.SetToolTip(this.labelRoleName, resources.GetString("labelRoleName.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonDatabase);
            this.groupBox1.Controls.Add(this.textBoxRoleName);
            this.groupBox1.Controls.Add(this.labelRoleName);
            this.groupBox1.Controls.Add(this.buttonDefaultWindowIcon);
            this.groupBox1.Controls.Add(this.labelDefaultWindowIcon);
            this.groupBox1.Controls.Add(this.labelDefaultWindowTitle);
            this.groupBox1.Controls.Add(this.textBoxDefaultWindowTitle);
            this.groupBox1.Controls.Add(this.textBoxRolePkString);
            this.groupBox1.Controls.Add(this.checkBoxSavePassword);
            this.groupBox1.Controls.Add(this.labelAccess);
            this.groupBox1.Controls.Add(this.buttonFileDialog);
            this.groupBox1.Controls.Add(this.textBoxUri);
            this.groupBox1.Controls.Add(this.textBoxAccess);
            this.groupBox1.Controls.Add(this.labelUri);
            this.groupBox1.Controls.Add(this.labelProtocolType);
            this.groupBox1.Controls.Add(this.radioButtonFile);
            this.groupBox1.Controls.Add(this.labelPassword);
            this.groupBox1.Controls.Add(this.radioButtonWebService);
            this.groupBox1.Controls.Add(this.textBoxPassword);
            this.groupBox1.Controls.Add(this.radioButtonRemoting);
            this.groupBox1.Controls.Add(this.labelRolePkString);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonDatabase
            // 
            resources.ApplyResources(this.radioButtonDatabase, "radioButtonDatabase");
            this.radioButtonDatabase.Name = "radioButtonDatabase";
            this.radioButtonDatabase.TabStop = true;
            this.radioButtonDatabase.UseVisualStyleBackColor = true;
            this.radioButtonDatabase.CheckedChanged += new System.EventHandler(this.radioButtonDatabase_CheckedChanged);
            // 
            // textBoxRoleName
            // 
            resources.ApplyResources(this.textBoxRoleName, "textBoxRoleName");
            this.textBoxRoleName.Name = "textBoxRoleName";
            // 
            // buttonDefaultWindowIcon
            // 
            resources.ApplyResources(this.buttonDefaultWindowIcon, "buttonDefaultWindowIcon");
            this.buttonDefaultWindowIcon.BackColor = System.Drawing.SystemColors.Window;
            this.buttonDefaultWindowIcon.Name = "buttonDefaultWindowIcon";
            this.buttonDefaultWindowIcon.UseVisualStyleBackColor = false;
            this.buttonDefaultWindowIcon.Click += new System.EventHandler(this.buttonDefaultWindowIcon_Click);
            // 
            // labelDefaultWindowIcon
            // 
            resources.ApplyResources(this.labelDefaultWindowIcon, "labelDefaultWindowIcon");
            this.labelDefaultWindowIcon.Name = "labelDefaultWindowIcon";
            // 
            // labelDefaultWindowTitle
            // 
            resources.ApplyResources(this.labelDefaultWindowTitle, "labelDefaultWindowTitle");
            this.labelDefaultWindowTitle.Name = "labelDefaultWindowTitle";
            // 
            // textBoxDefaultWindowTitle
            // 
            resources.ApplyResources(this.textBoxDefaultWindowTitle, "textBoxDefaultWindowTitle");
            this.textBoxDefaultWindowTitle.Name = "textBoxDefaultWindowTitle";
            // 
            // openDefaultWindowIconFileDialog
            // 
            resources.ApplyResources(this.openDefaultWindowIconFileDialog, "openDefaultWindowIconFileDialog");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ServerDescriptionForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerDescriptionForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns the server description
        /// </summary>
        public ServerDescription ServerDescription
        {
            get
            {
                ServerDescription description = new ServerDescription();
                description.BranchVersion = "V02";

                description.DefaultWindowTitle = replaceBlankByNull(textBoxDefaultWindowTitle.Text);
                description.DefaultWindowIcon = ((Icon)buttonDefaultWindowIcon.Tag);
                // Get the proxy type
                if (radioButtonRemoting.Checked)
                {
                    description.Protocole = ProxyType.Remoting;
                }
                if (radioButtonWebService.Checked)
                {
                    description.Protocole = ProxyType.WebService;
                }
                if (radioButtonFile.Checked)
                {
                    description.Protocole = ProxyType.File;
                }
                if (radioButtonDatabase.Checked)
                {
                    description.Protocole = ProxyType.Database;
                }
                description.URI = replaceBlankByNull(textBoxUri.Text);
                // Get the access
                description.AccessLogin = replaceBlankByNull(textBoxAccess.Text);
                description.SavePassword = checkBoxSavePassword.Checked;
                description.Password = replaceBlankByNull(textBoxPassword.Text);
                // Get the role
                description.RolePkString = replaceBlankByNull(textBoxRolePkString.Text);
                description.RoleName = replaceBlankByNull(textBoxRoleName.Text);
                // Get the lazy loading parameters
                if (lazyLoadingParamsChosen || initialServerDescription.LazyLoadingParams == null)
                {
                    description.LazyLoadingParams = nodeSetSqlChooserForm.NodeSetDescription.LazyLoadingParams;
                }
                else
                {
                    description.LazyLoadingParams = initialServerDescription.LazyLoadingParams;
                }
                return description;
            }
        }

        #region Constructors

        /// <summary>
        /// Constructor without arguments.
        /// </summary>
        public ServerDescriptionForm() : this(new ServerDescription())
        {
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="serverDescription">Description of the server</param>
        public ServerDescriptionForm(ServerDescription serverDescription)
        {
            // Required designer variable.
            InitializeComponent();

            nodeSetSqlChooserForm = new NodeSetSQLChooserForm(LoadSaveMode.Locate);
            initialServerDescription = serverDescription;

            // Initializes the form content.
            initContent(serverDescription);
        }
        #endregion

        /// <summary>
        /// Initializes the form content.
        /// </summary>
        /// <param name="serverDescription">Description of the server.</param>
        private void initContent(ServerDescription serverDescription)
        {
            // Default window title
            this.textBoxDefaultWindowTitle.Text = serverDescription.DefaultWindowTitle;

            this.buttonDefaultWindowIcon.Tag = serverDescription.DefaultWindowIcon;
            if (serverDescription.DefaultWindowIcon != null)
            {
                this.buttonDefaultWindowIcon.BackgroundImage = serverDescription.DefaultWindowIcon.ToBitmap();
            }
            if (serverDescription.Protocole == ProxyType.File)
            {
                radioButtonFile.Checked = true;
            }
            if (serverDescription.Protocole == ProxyType.Database)
            {
                this.radioButtonDatabase.Checked = true;
            }
            if (serverDescription.Protocole == ProxyType.WebService)
            {
                radioButtonWebService.Checked = true;
            }
            if (serverDescription.Protocole == ProxyType.Remoting)
            {
                radioButtonRemoting.Checked = true;
            }
            this.textBoxUri.Text = serverDescription.URI;
            this.textBoxAccess.Text = serverDescription.AccessLogin;
            this.checkBoxSavePassword.Checked = serverDescription.SavePassword;
            if (serverDescription.SavePassword)
            {
                this.textBoxPassword.Text = serverDescription.Password;
            }
            this.textBoxRolePkString.Text = serverDescription.RolePkString;
            this.textBoxRoleName.Text = serverDescription.RoleName;
            updateUriErrors();
        }

        /// <summary>
        /// Apply the form : received.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Cancel the form : received.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Check the file : received.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Select the file for the uri fileNodeSet : received.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonFileDialog_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonFile.Checked)
                {
                    DialogResult dResult = openFileDialog.ShowDialog(this);
                    if (dResult == DialogResult.OK)
                    {
                        textBoxUri.Text = openFileDialog.FileName;
                    }
                }
                else if (radioButtonDatabase.Checked)
                {
                    nodeSetSqlChooserForm.URI = this.textBoxUri.Text;
                    DialogResult dResult = nodeSetSqlChooserForm.ShowDialog();
                    if (dResult == DialogResult.OK)
                    {
                        textBoxUri.Text = nodeSetSqlChooserForm.URI;
                        lazyLoadingParamsChosen = true;
                    }
                }
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Select the window icon file.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonDefaultWindowIcon_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dResult = this.openDefaultWindowIconFileDialog.ShowDialog(this);
                if (dResult == DialogResult.OK && File.Exists(this.openDefaultWindowIconFileDialog.FileName))
                {
                    Icon icon = new Icon(this.openDefaultWindowIconFileDialog.FileName);
                    this.buttonDefaultWindowIcon.Tag = icon;
                    this.buttonDefaultWindowIcon.BackgroundImage = icon.ToBitmap();
                }
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Update the uri errors : received.
        /// </summary>
        private void textBoxUri_TextChanged(object sender, EventArgs e)
        {
            updateUriErrors();
        }

        private void refreshEnableMode()
        {
            buttonFileDialog.Enabled = radioButtonFile.Checked || radioButtonDatabase.Checked;
            textBoxAccess.Enabled = !radioButtonFile.Checked && !radioButtonDatabase.Checked;
            checkBoxSavePassword.Enabled = !radioButtonFile.Checked && !radioButtonDatabase.Checked;
            textBoxPassword.Enabled = checkBoxSavePassword.Enabled && checkBoxSavePassword.Checked; ;

            // text display under URI
            if (radioButtonFile.Checked)
            {
                labelUri.Text = Resources.URIFileName;
            }
            else if (radioButtonDatabase.Checked)
            {
                labelUri.Text = Resources.URIDatabaseName;
            }
            else
            {
                labelUri.Text = Resources.URINetworkName;
            }
        }



        /// <summary>
        /// Update the controls : received.
        /// </summary>
        private void radioButtonRemoting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                refreshEnableMode();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Update the controls : received.
        /// </summary>
        private void radioButtonWebService_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                refreshEnableMode();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Update the controls : received
        /// </summary>
        private void radioButtonFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                refreshEnableMode();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Update the controls : received
        /// </summary>
        private void radioButtonDatabase_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                refreshEnableMode();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Update the controls : received
        /// </summary>
        private void checkBoxSavePassword_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                refreshEnableMode();
            }
            catch (Exception error)
            {
                Tools.Common.Log.CodeError(error.Message, error, ServerDescription.ToString());
            }
        }

        /// <summary>
        /// Replaces the "" string by the null value.
        /// </summary>
        /// <param name="value">The string to modify</param>
        /// <returns>Null string if blank, else the string as it is</returns>
        private static string replaceBlankByNull(string value)
        {
            if (value == "")
            {
                return null;
            }
            else
            {
                return value;
            }

        }

        private void updateUriErrors()
        {
            if (string.IsNullOrEmpty(textBoxUri.Text))
            {
                errorProvider.SetError(textBoxUri, "URI can not be empty");
                buttonOK.Enabled = false;
            }
            else
            {
                errorProvider.SetError(textBoxUri, null);
                buttonOK.Enabled = true;
            }
        }
    }
}
