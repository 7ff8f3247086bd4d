namespace Norrizo.Ralvivia.Downloader
{
   partial class ServerManifestViewer
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
        
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerManifestViewer));
            this.comboBoxVersionName = new System.Windows.Forms.ComboBox();
            this.labelVersionName = new System.Windows.Forms.Label();
            this.labelCriticalVersion = new System.Windows.Forms.Label();
            this.textBoxCriticalVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMSICriticalVersion = new System.Windows.Forms.TextBox();
            this.groupBoxVersionDescription = new System.Windows.Forms.GroupBox();
            this.listViewBugs = new System.Windows.Forms.ListView();
            this.columnHeaderId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDescription = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.textBoxAbout = new System.Windows.Forms.TextBox();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.groupBoxVersionDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxVersionName
            // 
            this.comboBoxVersionName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVersionName, "comboBoxVersionName");
            this.comboBoxVersionName.Name = "comboBoxVersionName";
            this.comboBoxVersionName.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersionName_SelectedIndexChanged);
            // 
            // labelVersionName
            // 
            resources.ApplyResources(this.labelVersionName, "labelVersionName");
            this.labelVersionName.Name = "labelVersionName";
            // 
            // labelCriticalVersion
            // 
            resources.ApplyResources(this.labelCriticalVersion, "labelCriticalVersion");
            this.labelCriticalVersion.Name = "labelCriticalVersion";
            // 
            // textBoxCriticalVersion
            // 
            resources.ApplyResources(this.textBoxCriticalVersion, "textBoxCriticalVersion");
            this.textBoxCriticalVersion.Name = "textBoxCriticalVersion";
            this.textBoxCriticalVersion.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxMSICriticalVersion
            // 
            resources.ApplyResources(this.textBoxMSICriticalVersion, "textBoxMSICriticalVersion");
            this.textBoxMSICriticalVersion.Name = "textBoxMSICriticalVersion";
            this.textBoxMSICriticalVersion.ReadOnly = true;
            // 
            // groupBoxVersionDescription
            // 
            resources.ApplyResources(this.groupBoxVersionDescription, "groupBoxVersionDescription");
            this.groupBoxVersionDescription.Controls.Add(this.listViewBugs);
            this.groupBoxVersionDescription.Controls.Add(this.textBoxAbout);
            this.groupBoxVersionDescription.Controls.Add(this.textBoxDate);
            this.groupBoxVersionDescription.Controls.Add(this.label2);
            this.groupBoxVersionDescription.Controls.Add(this.labelAbout);
            this.groupBoxVersionDescription.Controls.Add(this.labelDate);
            this.groupBoxVersionDescription.Controls.Add(this.comboBoxVersionName);
            this.groupBoxVersionDescription.Controls.Add(this.labelVersionName);
            this.groupBoxVersionDescription.Name = "groupBoxVersionDescription";
            this.groupBoxVersionDescription.TabStop = false;
            // 
            // listViewBugs
            // 
            resources.ApplyResources(this.listViewBugs, "listViewBugs");
            this.listViewBugs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderId,
            this.columnHeaderDescription});
            this.listViewBugs.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewBugs.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewBugs.Items1")))});
            this.listViewBugs.Name = "listViewBugs";
            this.listViewBugs.UseCompatibleStateImageBehavior = false;
            this.listViewBugs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderId
            // 
            resources.ApplyResources(this.columnHeaderId, "columnHeaderId");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // textBoxAbout
            // 
            resources.ApplyResources(this.textBoxAbout, "textBoxAbout");
            this.textBoxAbout.Name = "textBoxAbout";
            this.textBoxAbout.ReadOnly = true;
            // 
            // textBoxDate
            // 
            resources.ApplyResources(this.textBoxDate, "textBoxDate");
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelAbout
            // 
            resources.ApplyResources(this.labelAbout, "labelAbout");
            this.labelAbout.Name = "labelAbout";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // ServerManifestViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.groupBoxVersionDescription);
            this.Controls.Add(this.textBoxMSICriticalVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCriticalVersion);
            this.Controls.Add(this.labelCriticalVersion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerManifestViewer";
            this.groupBoxVersionDescription.ResumeLayout(false);
            this.groupBoxVersionDescription.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.ComboBox comboBoxVersionName;
      private System.Windows.Forms.Label labelVersionName;
      private System.Windows.Forms.Label labelCriticalVersion;
      private System.Windows.Forms.TextBox textBoxCriticalVersion;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox textBoxMSICriticalVersion;
      private System.Windows.Forms.GroupBox groupBoxVersionDescription;
      private System.Windows.Forms.Label labelDate;
      private System.Windows.Forms.Label labelAbout;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox textBoxDate;
      private System.Windows.Forms.TextBox textBoxAbout;
      private System.Windows.Forms.ListView listViewBugs;
      private System.Windows.Forms.ColumnHeader columnHeaderId;
      private System.Windows.Forms.ColumnHeader columnHeaderDescription;
   }
}
