namespace Norrizo.Ralvivia.ClientMainForm
{
    partial class PrintingOptionsForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingOptionsForm));
            this.textBoxTemplatesInformations = new System.Windows.Forms.TextBox();
            this.downloadTemplatesButton = new System.Windows.Forms.Button();
            this.chooseTemplatesFolderButton = new System.Windows.Forms.Button();
            this.textBoxTemplatesFolder = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openTemplatesFolderButton = new System.Windows.Forms.Button();
            this.groupBoxTemplatesFolder = new System.Windows.Forms.GroupBox();
            this.createSchemaButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelDownloadTemplateButton = new System.Windows.Forms.Panel();
            this.labelTemplatesInformationsIcon = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBoxSchemas = new System.Windows.Forms.GroupBox();
            this.labelSchemasInformationsIcon = new System.Windows.Forms.Label();
            this.textBoxSchemasInformations = new System.Windows.Forms.TextBox();
            this.imagesSuppliedCheckedListBoxKinds = new Norrizo.Tools.Gui.ImagesSuppliedCheckedListBox();
            this.groupBoxTemplatesFolder.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelDownloadTemplateButton.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxSchemas.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxTemplatesInformations
            // 
            resources.ApplyResources(this.textBoxTemplatesInformations, "textBoxTemplatesInformations");
            this.textBoxTemplatesInformations.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxTemplatesInformations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTemplatesInformations.Name = "textBoxTemplatesInformations";
            this.textBoxTemplatesInformations.ReadOnly = true;
            this.textBoxTemplatesInformations.TabStop = false;
            // 
            // downloadTemplatesButton
            // 
            resources.ApplyResources(this.downloadTemplatesButton, "downloadTemplatesButton");
            this.downloadTemplatesButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Network;
            this.downloadTemplatesButton.Name = "downloadTemplatesButton";
            this.downloadTemplatesButton.UseVisualStyleBackColor = true;
            this.downloadTemplatesButton.Click += new System.EventHandler(this.downloadTemplatesButton_Click);
            // 
            // chooseTemplatesFolderButton
            // 
            resources.ApplyResources(this.chooseTemplatesFolderButton, "chooseTemplatesFolderButton");
            this.chooseTemplatesFolderButton.AutoEllipsis = true;
            this.chooseTemplatesFolderButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
            this.chooseTemplatesFolderButton.Name = "chooseTemplatesFolderButton";
            this.chooseTemplatesFolderButton.UseVisualStyleBackColor = true;
            this.chooseTemplatesFolderButton.Click += new System.EventHandler(this.chooseTemplatesFolderButton_Click);
            // 
            // textBoxTemplatesFolder
            // 
            resources.ApplyResources(this.textBoxTemplatesFolder, "textBoxTemplatesFolder");
            this.textBoxTemplatesFolder.Name = "textBoxTemplatesFolder";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Ok;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            // 
            // openTemplatesFolderButton
            // 
            resources.ApplyResources(this.openTemplatesFolderButton, "openTemplatesFolderButton");
            this.openTemplatesFolderButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.folder_zoom_16;
            this.openTemplatesFolderButton.Name = "openTemplatesFolderButton";
            this.openTemplatesFolderButton.UseVisualStyleBackColor = true;
            this.openTemplatesFolderButton.Click += new System.EventHandler(this.openTemplatesFolderButton_Click);
            // 
            // groupBoxTemplatesFolder
            // 
            resources.ApplyResources(this.groupBoxTemplatesFolder, "groupBoxTemplatesFolder");
            this.groupBoxTemplatesFolder.Controls.Add(this.chooseTemplatesFolderButton);
            this.groupBoxTemplatesFolder.Controls.Add(this.textBoxTemplatesFolder);
            this.groupBoxTemplatesFolder.Name = "groupBoxTemplatesFolder";
            this.groupBoxTemplatesFolder.TabStop = false;
            // 
            // createSchemaButton
            // 
            resources.ApplyResources(this.createSchemaButton, "createSchemaButton");
            this.createSchemaButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.New;
            this.createSchemaButton.Name = "createSchemaButton";
            this.createSchemaButton.UseVisualStyleBackColor = true;
            this.createSchemaButton.Click += new System.EventHandler(this.createSchemaButton_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.panelDownloadTemplateButton);
            this.tabPage1.Controls.Add(this.labelTemplatesInformationsIcon);
            this.tabPage1.Controls.Add(this.textBoxTemplatesInformations);
            this.tabPage1.Controls.Add(this.openTemplatesFolderButton);
            this.tabPage1.Controls.Add(this.groupBoxTemplatesFolder);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelDownloadTemplateButton
            // 
            resources.ApplyResources(this.panelDownloadTemplateButton, "panelDownloadTemplateButton");
            this.panelDownloadTemplateButton.Controls.Add(this.downloadTemplatesButton);
            this.panelDownloadTemplateButton.Name = "panelDownloadTemplateButton";
            // 
            // labelTemplatesInformationsIcon
            // 
            resources.ApplyResources(this.labelTemplatesInformationsIcon, "labelTemplatesInformationsIcon");
            this.labelTemplatesInformationsIcon.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info;
            this.labelTemplatesInformationsIcon.Name = "labelTemplatesInformationsIcon";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.groupBoxSchemas);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxSchemas
            // 
            resources.ApplyResources(this.groupBoxSchemas, "groupBoxSchemas");
            this.groupBoxSchemas.Controls.Add(this.labelSchemasInformationsIcon);
            this.groupBoxSchemas.Controls.Add(this.textBoxSchemasInformations);
            this.groupBoxSchemas.Controls.Add(this.imagesSuppliedCheckedListBoxKinds);
            this.groupBoxSchemas.Controls.Add(this.createSchemaButton);
            this.groupBoxSchemas.Name = "groupBoxSchemas";
            this.groupBoxSchemas.TabStop = false;
            // 
            // labelSchemasInformationsIcon
            // 
            resources.ApplyResources(this.labelSchemasInformationsIcon, "labelSchemasInformationsIcon");
            this.labelSchemasInformationsIcon.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info;
            this.labelSchemasInformationsIcon.Name = "labelSchemasInformationsIcon";
            // 
            // textBoxSchemasInformations
            // 
            resources.ApplyResources(this.textBoxSchemasInformations, "textBoxSchemasInformations");
            this.textBoxSchemasInformations.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxSchemasInformations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSchemasInformations.Name = "textBoxSchemasInformations";
            this.textBoxSchemasInformations.ReadOnly = true;
            this.textBoxSchemasInformations.TabStop = false;
            // 
            // imagesSuppliedCheckedListBoxKinds
            // 
            resources.ApplyResources(this.imagesSuppliedCheckedListBoxKinds, "imagesSuppliedCheckedListBoxKinds");
            this.imagesSuppliedCheckedListBoxKinds.FormattingEnabled = true;
            this.imagesSuppliedCheckedListBoxKinds.Name = "imagesSuppliedCheckedListBoxKinds";
            // 
            // PrintingOptionsForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintingOptionsForm";
            this.groupBoxTemplatesFolder.ResumeLayout(false);
            this.groupBoxTemplatesFolder.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelDownloadTemplateButton.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxSchemas.ResumeLayout(false);
            this.groupBoxSchemas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button downloadTemplatesButton;
        private System.Windows.Forms.Button chooseTemplatesFolderButton;
        private System.Windows.Forms.TextBox textBoxTemplatesFolder;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button openTemplatesFolderButton;
        private System.Windows.Forms.GroupBox groupBoxTemplatesFolder;
        private System.Windows.Forms.Button createSchemaButton;
        private Norrizo.Tools.Gui.ImagesSuppliedCheckedListBox imagesSuppliedCheckedListBoxKinds;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBoxSchemas;
        private System.Windows.Forms.Label labelSchemasInformationsIcon;
        private System.Windows.Forms.TextBox textBoxSchemasInformations;
        private System.Windows.Forms.Label labelTemplatesInformationsIcon;
        private System.Windows.Forms.TextBox textBoxTemplatesInformations;
        private Norrizo.Tools.Gui.ExtendedToolTip toolTip;
        private System.Windows.Forms.Panel panelDownloadTemplateButton;
    }
}
