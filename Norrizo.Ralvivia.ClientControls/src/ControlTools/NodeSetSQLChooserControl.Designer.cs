namespace Norrizo.Ralvivia.ClientControls.ControlTools
{
    partial class NodeSetSQLChooserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Unregister all events
                eventsManager.Dispose();
                ConnectionStringChanged = null;
                LazyLoadingParamsChanged = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Fonction qui permet de faire l'intialisation
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeSetSQLChooserControl));
            this.groupBoxFields = new System.Windows.Forms.GroupBox();
            this.textBoxSQLServer = new System.Windows.Forms.TextBox();
            this.textBoxSQLDatabase = new System.Windows.Forms.TextBox();
            this.textBoxSQLPort = new System.Windows.Forms.TextBox();
            this.labelSQLDatabase = new System.Windows.Forms.Label();
            this.textBoxSQLUser = new System.Windows.Forms.TextBox();
            this.labelSQLPassword = new System.Windows.Forms.Label();
            this.textBoxSQLPassword = new System.Windows.Forms.TextBox();
            this.labelSQLUid = new System.Windows.Forms.Label();
            this.labelSQLServer = new System.Windows.Forms.Label();
            this.labelSQLPort = new System.Windows.Forms.Label();
            this.groupBoxConnectionString = new System.Windows.Forms.GroupBox();
            this.comboBoxConnectionString = new System.Windows.Forms.ComboBox();
            this.radioButtonConnectionString = new System.Windows.Forms.RadioButton();
            this.radioButtonFields = new System.Windows.Forms.RadioButton();
            this.lazyLoadingParamsControl = new Norrizo.Ralvivia.ClientControls.ControlTools.LazyLoadingParamsControl();
            this.groupBoxFields.SuspendLayout();
            this.groupBoxConnectionString.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFields
            // 
            resources.ApplyResources(this.groupBoxFields, "groupBoxFields");
            this.groupBoxFields.Controls.Add(this.textBoxSQLServer);
            this.groupBoxFields.Controls.Add(this.textBoxSQLDatabase);
            this.groupBoxFields.Controls.Add(this.textBoxSQLPort);
            this.groupBoxFields.Controls.Add(this.labelSQLDatabase);
            this.groupBoxFields.Controls.Add(this.textBoxSQLUser);
            this.groupBoxFields.Controls.Add(this.labelSQLPassword);
            this.groupBoxFields.Controls.Add(this.textBoxSQLPassword);
            this.groupBoxFields.Controls.Add(this.labelSQLUid);
            this.groupBoxFields.Controls.Add(this.labelSQLServer);
            this.groupBoxFields.Controls.Add(this.labelSQLPort);
            this.groupBoxFields.Name = "groupBoxFields";
            this.groupBoxFields.TabStop = false;
            // 
            // textBoxSQLServer
            // 
            resources.ApplyResources(this.textBoxSQLServer, "textBoxSQLServer");
            this.textBoxSQLServer.Name = "textBoxSQLServer";
            // 
            // textBoxSQLDatabase
            // 
            resources.ApplyResources(this.textBoxSQLDatabase, "textBoxSQLDatabase");
            this.textBoxSQLDatabase.Name = "textBoxSQLDatabase";
            // 
            // textBoxSQLPort
            // 
            resources.ApplyResources(this.textBoxSQLPort, "textBoxSQLPort");
            this.textBoxSQLPort.Name = "textBoxSQLPort";
            // 
            // labelSQLDatabase
            // 
            resources.ApplyResources(this.labelSQLDatabase, "labelSQLDatabase");
            this.labelSQLDatabase.Name = "labelSQLDatabase";
            // 
            // textBoxSQLUser
            // 
            resources.ApplyResources(this.textBoxSQLUser, "textBoxSQLUser");
            this.textBoxSQLUser.Name = "textBoxSQLUser";
            // 
            // labelSQLPassword
            // 
            resources.ApplyResources(this.labelSQLPassword, "labelSQLPassword");
            this.labelSQLPassword.Name = "labelSQLPassword";
            // 
            // textBoxSQLPassword
            // 
            resources.ApplyResources(this.textBoxSQLPassword, "textBoxSQLPassword");
            this.textBoxSQLPassword.Name = "textBoxSQLPassword";
            // 
            // labelSQLUid
            // 
            resources.ApplyResources(this.labelSQLUid, "labelSQLUid");
            this.labelSQLUid.Name = "labelSQLUid";
            // 
            // labelSQLServer
            // 
            resources.ApplyResources(this.labelSQLServer, "labelSQLServer");
            this.labelSQLServer.Name = "labelSQLServer";
            // 
            // labelSQLPort
            // 
            resources.ApplyResources(this.labelSQLPort, "labelSQLPort");
            this.labelSQLPort.Name = "labelSQLPort";
            // 
            // groupBoxConnectionString
            // 
            resources.ApplyResources(this.groupBoxConnectionString, "groupBoxConnectionString");
            this.groupBoxConnectionString.Controls.Add(this.comboBoxConnectionString);
            this.groupBoxConnectionString.Name = "groupBoxConnectionString";
            this.groupBoxConnectionString.TabStop = false;
            // 
            // comboBoxConnectionString
            // 
            resources.ApplyResources(this.comboBoxConnectionString, "comboBoxConnectionString");
            this.comboBoxConnectionString.Name = "comboBoxConnectionString";
            // 
            // radioButtonConnectionString
            // 
            resources.ApplyResources(this.radioButtonConnectionString, "radioButtonConnectionString");
            this.radioButtonConnectionString.Checked = true;
            this.radioButtonConnectionString.Name = "radioButtonConnectionString";
            this.radioButtonConnectionString.TabStop = true;
            this.radioButtonConnectionString.UseVisualStyleBackColor = true;
            this.radioButtonConnectionString.CheckedChanged += new System.EventHandler(this.radioButtonConnectionString_CheckedChanged);
            // 
            // radioButtonFields
            // 
            resources.ApplyResources(this.radioButtonFields, "radioButtonFields");
            this.radioButtonFields.Name = "radioButtonFields";
            this.radioButtonFields.UseVisualStyleBackColor = true;
            this.radioButtonFields.CheckedChanged += new System.EventHandler(this.radioButtonFields_CheckedChanged);
            // 
            // lazyLoadingParamsControl
            // 
            resources.ApplyResources(this.lazyLoadingParamsControl, "lazyLoadingParamsControl");
            this.lazyLoadingParamsControl.LazyLoadingParams = ((Norrizo.Ralvivia.Data.LazyLoadingParams)(resources.GetObject("lazyLoadingParamsControl.LazyLoadingParams")));
            this.lazyLoadingParamsControl.Name = "lazyLoadingParamsControl";
            // 
            // NodeSetSQLChooserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lazyLoadingParamsControl);
            this.Controls.Add(this.radioButtonConnectionString);
            this.Controls.Add(this.groupBoxConnectionString);
            this.Controls.Add(this.radioButtonFields);
            this.Controls.Add(this.groupBoxFields);
            this.Name = "NodeSetSQLChooserControl";
            this.groupBoxFields.ResumeLayout(false);
            this.groupBoxFields.PerformLayout();
            this.groupBoxConnectionString.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFields;
        private System.Windows.Forms.TextBox textBoxSQLServer;
        private System.Windows.Forms.TextBox textBoxSQLDatabase;
        private System.Windows.Forms.TextBox textBoxSQLPort;
        private System.Windows.Forms.Label labelSQLDatabase;
        private System.Windows.Forms.TextBox textBoxSQLUser;
        private System.Windows.Forms.Label labelSQLPassword;
        private System.Windows.Forms.TextBox textBoxSQLPassword;
        private System.Windows.Forms.Label labelSQLUid;
        private System.Windows.Forms.Label labelSQLServer;
        private System.Windows.Forms.Label labelSQLPort;
        private System.Windows.Forms.RadioButton radioButtonFields;
        private System.Windows.Forms.GroupBox groupBoxConnectionString;
        private System.Windows.Forms.RadioButton radioButtonConnectionString;
        private System.Windows.Forms.ComboBox comboBoxConnectionString;
        private LazyLoadingParamsControl lazyLoadingParamsControl;
    }
}
