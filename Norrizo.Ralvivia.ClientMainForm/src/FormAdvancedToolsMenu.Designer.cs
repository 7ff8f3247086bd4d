using System;
using System.Windows.Forms;
using System.Drawing;

namespace Norrizo.Ralvivia.ClientMainForm
{
	partial class FormAdvancedToolsMenu
	{
		#region Components designer code

		internal MenuStrip MenuStrip;
		private ToolStripMenuItem appliAdvancedToolsToolStripMenuItem;
		private ToolStripMenuItem importIconFolderToolStripMenuItem;
		internal ToolStrip toolStrip;
		private ToolStripMenuItem TypedClassToolStripMenuItem;
		private ToolStripMenuItem InitToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem checkFixToolStripMenuItem;
		private ToolStripMenuItem rightsOverviewToolStripMenuItem;
		private ToolStripMenuItem statisticsToolStripMenuItem;
		private ToolStripSplitButton toolStripSplitButtonInit;
		private ToolStripMenuItem initBLToolStripMenuItem;
		private ToolStripMenuItem initExpressionsToolStripMenuItem;
		private ToolStripMenuItem initIconProcessorToolStripMenuItem;
		private ToolStripMenuItem initWaysToolStripMenuItem;
		private ToolStripMenuItem loginConsistencyCheckToolStripMenuItem;
		private ToolStripMenuItem visualiserLesWaysToolStripMenuItem;
		private ToolStripMenuItem submitToNorrizoToolStripMenuItem;
		private ToolStripMenuItem structureOverviewToolStripMenuItem;
		private ToolStripMenuItem generateSolutionToolStripMenuItem;
		private ToolStripMenuItem transtypeToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton EditWaystoolStripButton;
		private ToolStripButton checkFixToolStripButton;
		private ToolStripButton editStructureToolStripButton;
		private ToolStripMenuItem migrationToolsToolStripMenuItem;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvancedToolsMenu));
			this.MenuStrip = new System.Windows.Forms.MenuStrip();
			this.appliAdvancedToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TypedClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.migrationToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.InitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loginConsistencyCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.visualiserLesWaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.structureOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importIconFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightsOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.transtypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.submitToNorrizoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.checkFixToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButtonInit = new System.Windows.Forms.ToolStripSplitButton();
			this.initBLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.initExpressionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.initIconProcessorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.initWaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editStructureToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.EditWaystoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.MenuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuStrip
			// 
			this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.appliAdvancedToolsToolStripMenuItem});
			resources.ApplyResources(this.MenuStrip, "MenuStrip");
			this.MenuStrip.Name = "MenuStrip";
			// 
			// appliAdvancedToolsToolStripMenuItem
			// 
			this.appliAdvancedToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateSolutionToolStripMenuItem,
            this.TypedClassToolStripMenuItem,
            this.migrationToolsToolStripMenuItem,
            this.toolStripSeparator2,
            this.InitToolStripMenuItem,
            this.checkFixToolStripMenuItem,
            this.loginConsistencyCheckToolStripMenuItem,
            this.toolStripSeparator3,
            this.visualiserLesWaysToolStripMenuItem,
            this.structureOverviewToolStripMenuItem,
            this.importIconFolderToolStripMenuItem,
            this.rightsOverviewToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.toolStripSeparator5,
            this.transtypeToolStripMenuItem,
            this.toolStripSeparator4,
            this.submitToNorrizoToolStripMenuItem});
			this.appliAdvancedToolsToolStripMenuItem.MergeIndex = 40;
			this.appliAdvancedToolsToolStripMenuItem.Name = "appliAdvancedToolsToolStripMenuItem";
			resources.ApplyResources(this.appliAdvancedToolsToolStripMenuItem, "appliAdvancedToolsToolStripMenuItem");
			// 
			// generateSolutionToolStripMenuItem
			// 
			this.generateSolutionToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.lamp_add_16;
			this.generateSolutionToolStripMenuItem.MergeIndex = 10;
			this.generateSolutionToolStripMenuItem.Name = "generateSolutionToolStripMenuItem";
			resources.ApplyResources(this.generateSolutionToolStripMenuItem, "generateSolutionToolStripMenuItem");
			this.generateSolutionToolStripMenuItem.Click += new System.EventHandler(this.buildSolutionToolStripMenuItem_Click);
			// 
			// TypedClassToolStripMenuItem
			// 
			this.TypedClassToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.industry_16;
			this.TypedClassToolStripMenuItem.MergeIndex = 20;
			this.TypedClassToolStripMenuItem.Name = "TypedClassToolStripMenuItem";
			resources.ApplyResources(this.TypedClassToolStripMenuItem, "TypedClassToolStripMenuItem");
			this.TypedClassToolStripMenuItem.Click += new System.EventHandler(this.typedClassToolStripMenuItem_Click);
			// 
			// migrationToolsToolStripMenuItem
			// 
			this.migrationToolsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.last_16;
			this.migrationToolsToolStripMenuItem.MergeIndex = 25;
			this.migrationToolsToolStripMenuItem.Name = "migrationToolsToolStripMenuItem";
			resources.ApplyResources(this.migrationToolsToolStripMenuItem, "migrationToolsToolStripMenuItem");
			this.migrationToolsToolStripMenuItem.Click += new System.EventHandler(this.migrationToolsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.MergeIndex = 30;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// InitToolStripMenuItem
			// 
			this.InitToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.our_process2_16;
			this.InitToolStripMenuItem.MergeIndex = 40;
			this.InitToolStripMenuItem.Name = "InitToolStripMenuItem";
			resources.ApplyResources(this.InitToolStripMenuItem, "InitToolStripMenuItem");
			this.InitToolStripMenuItem.Click += new System.EventHandler(this.initToolStripMenuItem_Click);
			// 
			// checkFixToolStripMenuItem
			// 
			this.checkFixToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Check;
			this.checkFixToolStripMenuItem.MergeIndex = 50;
			this.checkFixToolStripMenuItem.Name = "checkFixToolStripMenuItem";
			resources.ApplyResources(this.checkFixToolStripMenuItem, "checkFixToolStripMenuItem");
			this.checkFixToolStripMenuItem.Click += new System.EventHandler(this.checkFixToolStripMenuItem_Click);
			// 
			// loginConsistencyCheckToolStripMenuItem
			// 
			this.loginConsistencyCheckToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.LoginCheck;
			this.loginConsistencyCheckToolStripMenuItem.MergeIndex = 60;
			this.loginConsistencyCheckToolStripMenuItem.Name = "loginConsistencyCheckToolStripMenuItem";
			resources.ApplyResources(this.loginConsistencyCheckToolStripMenuItem, "loginConsistencyCheckToolStripMenuItem");
			this.loginConsistencyCheckToolStripMenuItem.Click += new System.EventHandler(this.loginConsistencyCheckToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.MergeIndex = 70;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// visualiserLesWaysToolStripMenuItem
			// 
			this.visualiserLesWaysToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.WaysOverview_16;
			this.visualiserLesWaysToolStripMenuItem.MergeIndex = 80;
			this.visualiserLesWaysToolStripMenuItem.Name = "visualiserLesWaysToolStripMenuItem";
			resources.ApplyResources(this.visualiserLesWaysToolStripMenuItem, "visualiserLesWaysToolStripMenuItem");
			this.visualiserLesWaysToolStripMenuItem.Click += new System.EventHandler(this.waysOverviewToolStripMenuItem_Click);
			// 
			// structureOverviewToolStripMenuItem
			// 
			this.structureOverviewToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.StructureOverview_16;
			this.structureOverviewToolStripMenuItem.MergeIndex = 90;
			this.structureOverviewToolStripMenuItem.Name = "structureOverviewToolStripMenuItem";
			resources.ApplyResources(this.structureOverviewToolStripMenuItem, "structureOverviewToolStripMenuItem");
			this.structureOverviewToolStripMenuItem.Click += new System.EventHandler(this.structureOverviewToolStripMenuItem_Click);
			// 
			// importIconFolderToolStripMenuItem
			// 
			this.importIconFolderToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.image_field_add_16;
			this.importIconFolderToolStripMenuItem.MergeIndex = 100;
			this.importIconFolderToolStripMenuItem.Name = "importIconFolderToolStripMenuItem";
			resources.ApplyResources(this.importIconFolderToolStripMenuItem, "importIconFolderToolStripMenuItem");
			this.importIconFolderToolStripMenuItem.Click += new System.EventHandler(this.importIconFolderToolStripMenuItem_Click);
			// 
			// rightsOverviewToolStripMenuItem
			// 
			this.rightsOverviewToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadOnly;
			this.rightsOverviewToolStripMenuItem.MergeIndex = 110;
			this.rightsOverviewToolStripMenuItem.Name = "rightsOverviewToolStripMenuItem";
			resources.ApplyResources(this.rightsOverviewToolStripMenuItem, "rightsOverviewToolStripMenuItem");
			this.rightsOverviewToolStripMenuItem.Click += new System.EventHandler(this.rightsOverviewToolStripMenuItem_Click);
			// 
			// statisticsToolStripMenuItem
			// 
			this.statisticsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.pie_chart2_16;
			this.statisticsToolStripMenuItem.MergeIndex = 120;
			this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
			resources.ApplyResources(this.statisticsToolStripMenuItem, "statisticsToolStripMenuItem");
			this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.statisticsToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.MergeIndex = 130;
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// transtypeToolStripMenuItem
			// 
			this.transtypeToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.converter_16;
			this.transtypeToolStripMenuItem.MergeIndex = 140;
			this.transtypeToolStripMenuItem.Name = "transtypeToolStripMenuItem";
			resources.ApplyResources(this.transtypeToolStripMenuItem, "transtypeToolStripMenuItem");
			this.transtypeToolStripMenuItem.Click += new System.EventHandler(this.transtypeFieldsToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.MergeIndex = 150;
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// submitToNorrizoToolStripMenuItem
			// 
			this.submitToNorrizoToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.internet_16;
			this.submitToNorrizoToolStripMenuItem.MergeIndex = 160;
			this.submitToNorrizoToolStripMenuItem.Name = "submitToNorrizoToolStripMenuItem";
			resources.ApplyResources(this.submitToNorrizoToolStripMenuItem, "submitToNorrizoToolStripMenuItem");
			this.submitToNorrizoToolStripMenuItem.Click += new System.EventHandler(this.submitToNorrizoToolStripMenuItem_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.checkFixToolStripButton,
            this.toolStripSplitButtonInit,
            this.editStructureToolStripButton,
            this.EditWaystoolStripButton});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// checkFixToolStripButton
			// 
			this.checkFixToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.checkFixToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Check;
			resources.ApplyResources(this.checkFixToolStripButton, "checkFixToolStripButton");
			this.checkFixToolStripButton.Name = "checkFixToolStripButton";
			this.checkFixToolStripButton.Click += new System.EventHandler(this.checkFixToolStripMenuItem_Click);
			// 
			// toolStripSplitButtonInit
			// 
			this.toolStripSplitButtonInit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonInit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.initBLToolStripMenuItem,
            this.initExpressionsToolStripMenuItem,
            this.initIconProcessorToolStripMenuItem,
            this.initWaysToolStripMenuItem});
			this.toolStripSplitButtonInit.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.our_process2_16;
			resources.ApplyResources(this.toolStripSplitButtonInit, "toolStripSplitButtonInit");
			this.toolStripSplitButtonInit.Name = "toolStripSplitButtonInit";
			this.toolStripSplitButtonInit.ButtonClick += new System.EventHandler(this.initToolStripButton_Click);
			// 
			// initBLToolStripMenuItem
			// 
			this.initBLToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.PartialInit;
			this.initBLToolStripMenuItem.Name = "initBLToolStripMenuItem";
			resources.ApplyResources(this.initBLToolStripMenuItem, "initBLToolStripMenuItem");
			this.initBLToolStripMenuItem.Click += new System.EventHandler(this.initBLToolStripMenuItem_Click);
			// 
			// initExpressionsToolStripMenuItem
			// 
			this.initExpressionsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.PartialInit;
			this.initExpressionsToolStripMenuItem.Name = "initExpressionsToolStripMenuItem";
			resources.ApplyResources(this.initExpressionsToolStripMenuItem, "initExpressionsToolStripMenuItem");
			this.initExpressionsToolStripMenuItem.Click += new System.EventHandler(this.initExpressionsToolStripMenuItem_Click);
			// 
			// initIconProcessorToolStripMenuItem
			// 
			this.initIconProcessorToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.PartialInit;
			this.initIconProcessorToolStripMenuItem.Name = "initIconProcessorToolStripMenuItem";
			resources.ApplyResources(this.initIconProcessorToolStripMenuItem, "initIconProcessorToolStripMenuItem");
			this.initIconProcessorToolStripMenuItem.Click += new System.EventHandler(this.initIconProcessorToolStripMenuItem_Click);
			// 
			// initWaysToolStripMenuItem
			// 
			this.initWaysToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.PartialInit;
			this.initWaysToolStripMenuItem.Name = "initWaysToolStripMenuItem";
			resources.ApplyResources(this.initWaysToolStripMenuItem, "initWaysToolStripMenuItem");
			this.initWaysToolStripMenuItem.Click += new System.EventHandler(this.initWaysToolStripMenuItem_Click);
			// 
			// editStructureToolStripButton
			// 
			this.editStructureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.editStructureToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.StructureOverview_16;
			resources.ApplyResources(this.editStructureToolStripButton, "editStructureToolStripButton");
			this.editStructureToolStripButton.Name = "editStructureToolStripButton";
			this.editStructureToolStripButton.Click += new System.EventHandler(this.structureOverviewToolStripMenuItem_Click);
			// 
			// EditWaystoolStripButton
			// 
			this.EditWaystoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.EditWaystoolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.WaysOverview_16;
			resources.ApplyResources(this.EditWaystoolStripButton, "EditWaystoolStripButton");
			this.EditWaystoolStripButton.Name = "EditWaystoolStripButton";
			this.EditWaystoolStripButton.Click += new System.EventHandler(this.waysOverviewToolStripMenuItem_Click);
			// 
			// FormAdvancedToolsMenu
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.MenuStrip);
			this.MainMenuStrip = this.MenuStrip;
			this.Name = "FormAdvancedToolsMenu";
			this.MenuStrip.ResumeLayout(false);
			this.MenuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
