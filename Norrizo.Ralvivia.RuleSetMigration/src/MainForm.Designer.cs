namespace Norrizo.Ralvivia.RuleSetMigration
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.labelSourceNodeSet = new System.Windows.Forms.Label();
            this.textBoxSourceNodeSet = new System.Windows.Forms.TextBox();
            this.textBoxDictionnary = new System.Windows.Forms.TextBox();
            this.groupBoxDictionary = new System.Windows.Forms.GroupBox();
            this.buttonChooseDictionnary = new System.Windows.Forms.Button();
            this.checkBoxUseExistingDictionary = new System.Windows.Forms.CheckBox();
            this.groupBoxSaveTargetAndDictionary = new System.Windows.Forms.GroupBox();
            this.textBoxBuiltItemsFolder = new System.Windows.Forms.TextBox();
            this.buttonChooseBuiltItemsFolder = new System.Windows.Forms.Button();
            this.checkBoxSaveBuiltItems = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.checkBoxUseTargetNodeSet = new System.Windows.Forms.CheckBox();
            this.groupBoxTargetNodeSet = new System.Windows.Forms.GroupBox();
            this.buttonChooseTargetNodeSetFileName = new System.Windows.Forms.Button();
            this.textBoxTargetNodeSet = new System.Windows.Forms.TextBox();
            this.buttonAdvancedUpdate = new System.Windows.Forms.Button();
            this.buttonChooseFileToUpdate = new System.Windows.Forms.Button();
            this.groupBoxBasic = new System.Windows.Forms.GroupBox();
            this.pictureBoxBasicCaution = new System.Windows.Forms.PictureBox();
            this.labelSimple = new System.Windows.Forms.Label();
            this.buttonGenerateDictionaryAndEmptyNodeSet = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRuleSetMigration = new System.Windows.Forms.TabPage();
            this.tabPageApplicationMigration = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTargetNodeSet = new System.Windows.Forms.Label();
            this.buttonChooseAppliTargetNodeSet = new System.Windows.Forms.Button();
            this.textBoxAppliTargetNodeSet = new System.Windows.Forms.TextBox();
            this.checkBoxAppliDictionary = new System.Windows.Forms.CheckBox();
            this.groupBoxAppliDictionary = new System.Windows.Forms.GroupBox();
            this.textBoxAppliDictionary = new System.Windows.Forms.TextBox();
            this.buttonChooseAppliDictionary = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApplicationUpdate = new System.Windows.Forms.Button();
            this.labelTargetAppliStructure = new System.Windows.Forms.Label();
            this.textBoxAppliStructureNodeSet = new System.Windows.Forms.TextBox();
            this.buttonChooseAppliStructure = new System.Windows.Forms.Button();
            this.labelAppliSourceNodeSet = new System.Windows.Forms.Label();
            this.textBoxAppliSourceNodeSet = new System.Windows.Forms.TextBox();
            this.buttonChooseAppliSourceNodeSet = new System.Windows.Forms.Button();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.tabPageEditDictionary = new System.Windows.Forms.TabPage();
            this.buttonEditDictionary = new System.Windows.Forms.Button();
            this.groupBoxDictionaryToEdit = new System.Windows.Forms.GroupBox();
            this.textBoxDictionaryToEdit = new System.Windows.Forms.TextBox();
            this.buttonChooseDictionaryToEdit = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxDictionary.SuspendLayout();
            this.groupBoxSaveTargetAndDictionary.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxTargetNodeSet.SuspendLayout();
            this.groupBoxBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicCaution)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageRuleSetMigration.SuspendLayout();
            this.tabPageApplicationMigration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxAppliDictionary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPageAdvanced.SuspendLayout();
            this.tabPageEditDictionary.SuspendLayout();
            this.groupBoxDictionaryToEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSourceNodeSet
            // 
            resources.ApplyResources(this.labelSourceNodeSet, "labelSourceNodeSet");
            this.labelSourceNodeSet.Name = "labelSourceNodeSet";
            // 
            // textBoxSourceNodeSet
            // 
            resources.ApplyResources(this.textBoxSourceNodeSet, "textBoxSourceNodeSet");
            this.textBoxSourceNodeSet.Name = "textBoxSourceNodeSet";
            this.textBoxSourceNodeSet.ReadOnly = true;
            // 
            // textBoxDictionnary
            // 
            resources.ApplyResources(this.textBoxDictionnary, "textBoxDictionnary");
            this.textBoxDictionnary.Name = "textBoxDictionnary";
            // 
            // groupBoxDictionary
            // 
            resources.ApplyResources(this.groupBoxDictionary, "groupBoxDictionary");
            this.groupBoxDictionary.Controls.Add(this.textBoxDictionnary);
            this.groupBoxDictionary.Controls.Add(this.buttonChooseDictionnary);
            this.groupBoxDictionary.Name = "groupBoxDictionary";
            this.groupBoxDictionary.TabStop = false;
            // 
            // buttonChooseDictionnary
            // 
            resources.ApplyResources(this.buttonChooseDictionnary, "buttonChooseDictionnary");
            this.buttonChooseDictionnary.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseDictionnary.Name = "buttonChooseDictionnary";
            this.buttonChooseDictionnary.UseVisualStyleBackColor = true;
            this.buttonChooseDictionnary.Click += new System.EventHandler(this.buttonChooseDictionnary_Click);
            // 
            // checkBoxUseExistingDictionary
            // 
            resources.ApplyResources(this.checkBoxUseExistingDictionary, "checkBoxUseExistingDictionary");
            this.checkBoxUseExistingDictionary.Name = "checkBoxUseExistingDictionary";
            this.checkBoxUseExistingDictionary.UseVisualStyleBackColor = true;
            this.checkBoxUseExistingDictionary.CheckedChanged += new System.EventHandler(this.checkBoxBuildDictionary_CheckedChanged);
            // 
            // groupBoxSaveTargetAndDictionary
            // 
            resources.ApplyResources(this.groupBoxSaveTargetAndDictionary, "groupBoxSaveTargetAndDictionary");
            this.groupBoxSaveTargetAndDictionary.Controls.Add(this.textBoxBuiltItemsFolder);
            this.groupBoxSaveTargetAndDictionary.Controls.Add(this.buttonChooseBuiltItemsFolder);
            this.groupBoxSaveTargetAndDictionary.Name = "groupBoxSaveTargetAndDictionary";
            this.groupBoxSaveTargetAndDictionary.TabStop = false;
            // 
            // textBoxBuiltItemsFolder
            // 
            resources.ApplyResources(this.textBoxBuiltItemsFolder, "textBoxBuiltItemsFolder");
            this.textBoxBuiltItemsFolder.Name = "textBoxBuiltItemsFolder";
            // 
            // buttonChooseBuiltItemsFolder
            // 
            resources.ApplyResources(this.buttonChooseBuiltItemsFolder, "buttonChooseBuiltItemsFolder");
            this.buttonChooseBuiltItemsFolder.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseBuiltItemsFolder.Name = "buttonChooseBuiltItemsFolder";
            this.buttonChooseBuiltItemsFolder.UseVisualStyleBackColor = true;
            this.buttonChooseBuiltItemsFolder.Click += new System.EventHandler(this.buttonChooseBuiltItemsFolder_Click);
            // 
            // checkBoxSaveBuiltItems
            // 
            resources.ApplyResources(this.checkBoxSaveBuiltItems, "checkBoxSaveBuiltItems");
            this.checkBoxSaveBuiltItems.Name = "checkBoxSaveBuiltItems";
            this.checkBoxSaveBuiltItems.UseVisualStyleBackColor = true;
            this.checkBoxSaveBuiltItems.CheckedChanged += new System.EventHandler(this.checkBoxSaveBuiltItems_CheckedChanged);
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.checkBoxUseExistingDictionary);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxUseTargetNodeSet);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxSaveBuiltItems);
            this.groupBoxAdvanced.Controls.Add(this.groupBoxTargetNodeSet);
            this.groupBoxAdvanced.Controls.Add(this.buttonAdvancedUpdate);
            this.groupBoxAdvanced.Controls.Add(this.groupBoxDictionary);
            this.groupBoxAdvanced.Controls.Add(this.groupBoxSaveTargetAndDictionary);
            this.groupBoxAdvanced.Controls.Add(this.labelSourceNodeSet);
            this.groupBoxAdvanced.Controls.Add(this.textBoxSourceNodeSet);
            this.groupBoxAdvanced.Controls.Add(this.buttonChooseFileToUpdate);
            resources.ApplyResources(this.groupBoxAdvanced, "groupBoxAdvanced");
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.TabStop = false;
            // 
            // checkBoxUseTargetNodeSet
            // 
            resources.ApplyResources(this.checkBoxUseTargetNodeSet, "checkBoxUseTargetNodeSet");
            this.checkBoxUseTargetNodeSet.Name = "checkBoxUseTargetNodeSet";
            this.checkBoxUseTargetNodeSet.UseVisualStyleBackColor = true;
            this.checkBoxUseTargetNodeSet.CheckedChanged += new System.EventHandler(this.checkBoxUseTargetNodeSet_CheckedChanged);
            // 
            // groupBoxTargetNodeSet
            // 
            resources.ApplyResources(this.groupBoxTargetNodeSet, "groupBoxTargetNodeSet");
            this.groupBoxTargetNodeSet.Controls.Add(this.buttonChooseTargetNodeSetFileName);
            this.groupBoxTargetNodeSet.Controls.Add(this.textBoxTargetNodeSet);
            this.groupBoxTargetNodeSet.Name = "groupBoxTargetNodeSet";
            this.groupBoxTargetNodeSet.TabStop = false;
            // 
            // buttonChooseTargetNodeSetFileName
            // 
            resources.ApplyResources(this.buttonChooseTargetNodeSetFileName, "buttonChooseTargetNodeSetFileName");
            this.buttonChooseTargetNodeSetFileName.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseTargetNodeSetFileName.Name = "buttonChooseTargetNodeSetFileName";
            this.buttonChooseTargetNodeSetFileName.UseVisualStyleBackColor = true;
            this.buttonChooseTargetNodeSetFileName.Click += new System.EventHandler(this.buttonChooseTargetNodeSetFileName_Click);
            // 
            // textBoxTargetNodeSet
            // 
            resources.ApplyResources(this.textBoxTargetNodeSet, "textBoxTargetNodeSet");
            this.textBoxTargetNodeSet.Name = "textBoxTargetNodeSet";
            this.textBoxTargetNodeSet.ReadOnly = true;
            // 
            // buttonAdvancedUpdate
            // 
            resources.ApplyResources(this.buttonAdvancedUpdate, "buttonAdvancedUpdate");
            this.buttonAdvancedUpdate.Name = "buttonAdvancedUpdate";
            this.buttonAdvancedUpdate.UseVisualStyleBackColor = true;
            this.buttonAdvancedUpdate.Click += new System.EventHandler(this.buttonUpdateAdvanced_Click);
            // 
            // buttonChooseFileToUpdate
            // 
            resources.ApplyResources(this.buttonChooseFileToUpdate, "buttonChooseFileToUpdate");
            this.buttonChooseFileToUpdate.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseFileToUpdate.Name = "buttonChooseFileToUpdate";
            this.buttonChooseFileToUpdate.UseVisualStyleBackColor = true;
            this.buttonChooseFileToUpdate.Click += new System.EventHandler(this.buttonChooseSourceNodeSetFileName_Click);
            // 
            // groupBoxBasic
            // 
            this.groupBoxBasic.Controls.Add(this.pictureBoxBasicCaution);
            this.groupBoxBasic.Controls.Add(this.labelSimple);
            this.groupBoxBasic.Controls.Add(this.buttonGenerateDictionaryAndEmptyNodeSet);
            resources.ApplyResources(this.groupBoxBasic, "groupBoxBasic");
            this.groupBoxBasic.Name = "groupBoxBasic";
            this.groupBoxBasic.TabStop = false;
            // 
            // pictureBoxBasicCaution
            // 
            this.pictureBoxBasicCaution.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Caution;
            this.pictureBoxBasicCaution.InitialImage = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Warning;
            resources.ApplyResources(this.pictureBoxBasicCaution, "pictureBoxBasicCaution");
            this.pictureBoxBasicCaution.Name = "pictureBoxBasicCaution";
            this.pictureBoxBasicCaution.TabStop = false;
            // 
            // labelSimple
            // 
            resources.ApplyResources(this.labelSimple, "labelSimple");
            this.labelSimple.Name = "labelSimple";
            // 
            // buttonGenerateDictionaryAndEmptyNodeSet
            // 
            resources.ApplyResources(this.buttonGenerateDictionaryAndEmptyNodeSet, "buttonGenerateDictionaryAndEmptyNodeSet");
            this.buttonGenerateDictionaryAndEmptyNodeSet.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Update;
            this.buttonGenerateDictionaryAndEmptyNodeSet.Name = "buttonGenerateDictionaryAndEmptyNodeSet";
            this.buttonGenerateDictionaryAndEmptyNodeSet.UseVisualStyleBackColor = true;
            this.buttonGenerateDictionaryAndEmptyNodeSet.Click += new System.EventHandler(this.buttonGenerateDictionaryAndEmptyNodeSet_Click);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Exit;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // tabControlMain
            // 
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Controls.Add(this.tabPageRuleSetMigration);
            this.tabControlMain.Controls.Add(this.tabPageApplicationMigration);
            this.tabControlMain.Controls.Add(this.tabPageAdvanced);
            this.tabControlMain.Controls.Add(this.tabPageEditDictionary);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            // 
            // tabPageRuleSetMigration
            // 
            this.tabPageRuleSetMigration.Controls.Add(this.groupBoxBasic);
            resources.ApplyResources(this.tabPageRuleSetMigration, "tabPageRuleSetMigration");
            this.tabPageRuleSetMigration.Name = "tabPageRuleSetMigration";
            this.tabPageRuleSetMigration.UseVisualStyleBackColor = true;
            // 
            // tabPageApplicationMigration
            // 
            this.tabPageApplicationMigration.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageApplicationMigration, "tabPageApplicationMigration");
            this.tabPageApplicationMigration.Name = "tabPageApplicationMigration";
            this.tabPageApplicationMigration.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTargetNodeSet);
            this.groupBox1.Controls.Add(this.buttonChooseAppliTargetNodeSet);
            this.groupBox1.Controls.Add(this.textBoxAppliTargetNodeSet);
            this.groupBox1.Controls.Add(this.checkBoxAppliDictionary);
            this.groupBox1.Controls.Add(this.groupBoxAppliDictionary);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonApplicationUpdate);
            this.groupBox1.Controls.Add(this.labelTargetAppliStructure);
            this.groupBox1.Controls.Add(this.textBoxAppliStructureNodeSet);
            this.groupBox1.Controls.Add(this.buttonChooseAppliStructure);
            this.groupBox1.Controls.Add(this.labelAppliSourceNodeSet);
            this.groupBox1.Controls.Add(this.textBoxAppliSourceNodeSet);
            this.groupBox1.Controls.Add(this.buttonChooseAppliSourceNodeSet);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelTargetNodeSet
            // 
            resources.ApplyResources(this.labelTargetNodeSet, "labelTargetNodeSet");
            this.labelTargetNodeSet.Name = "labelTargetNodeSet";
            // 
            // buttonChooseAppliTargetNodeSet
            // 
            resources.ApplyResources(this.buttonChooseAppliTargetNodeSet, "buttonChooseAppliTargetNodeSet");
            this.buttonChooseAppliTargetNodeSet.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseAppliTargetNodeSet.Name = "buttonChooseAppliTargetNodeSet";
            this.buttonChooseAppliTargetNodeSet.UseVisualStyleBackColor = true;
            this.buttonChooseAppliTargetNodeSet.Click += new System.EventHandler(this.buttonChooseAppliTargetNodeSet_Click);
            // 
            // textBoxAppliTargetNodeSet
            // 
            resources.ApplyResources(this.textBoxAppliTargetNodeSet, "textBoxAppliTargetNodeSet");
            this.textBoxAppliTargetNodeSet.Name = "textBoxAppliTargetNodeSet";
            this.textBoxAppliTargetNodeSet.ReadOnly = true;
            // 
            // checkBoxAppliDictionary
            // 
            resources.ApplyResources(this.checkBoxAppliDictionary, "checkBoxAppliDictionary");
            this.checkBoxAppliDictionary.Name = "checkBoxAppliDictionary";
            this.checkBoxAppliDictionary.UseVisualStyleBackColor = true;
            this.checkBoxAppliDictionary.CheckedChanged += new System.EventHandler(this.checkBoxAppliDictionary_CheckedChanged);
            // 
            // groupBoxAppliDictionary
            // 
            resources.ApplyResources(this.groupBoxAppliDictionary, "groupBoxAppliDictionary");
            this.groupBoxAppliDictionary.Controls.Add(this.textBoxAppliDictionary);
            this.groupBoxAppliDictionary.Controls.Add(this.buttonChooseAppliDictionary);
            this.groupBoxAppliDictionary.Name = "groupBoxAppliDictionary";
            this.groupBoxAppliDictionary.TabStop = false;
            // 
            // textBoxAppliDictionary
            // 
            resources.ApplyResources(this.textBoxAppliDictionary, "textBoxAppliDictionary");
            this.textBoxAppliDictionary.Name = "textBoxAppliDictionary";
            // 
            // buttonChooseAppliDictionary
            // 
            resources.ApplyResources(this.buttonChooseAppliDictionary, "buttonChooseAppliDictionary");
            this.buttonChooseAppliDictionary.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseAppliDictionary.Name = "buttonChooseAppliDictionary";
            this.buttonChooseAppliDictionary.UseVisualStyleBackColor = true;
            this.buttonChooseAppliDictionary.Click += new System.EventHandler(this.buttonChooseAppliDictionary_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.info_blue_16;
            this.pictureBox1.InitialImage = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Warning;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonApplicationUpdate
            // 
            resources.ApplyResources(this.buttonApplicationUpdate, "buttonApplicationUpdate");
            this.buttonApplicationUpdate.Name = "buttonApplicationUpdate";
            this.buttonApplicationUpdate.UseVisualStyleBackColor = true;
            this.buttonApplicationUpdate.Click += new System.EventHandler(this.buttonApplicationUpdate_Click);
            // 
            // labelTargetAppliStructure
            // 
            resources.ApplyResources(this.labelTargetAppliStructure, "labelTargetAppliStructure");
            this.labelTargetAppliStructure.Name = "labelTargetAppliStructure";
            // 
            // textBoxAppliStructureNodeSet
            // 
            resources.ApplyResources(this.textBoxAppliStructureNodeSet, "textBoxAppliStructureNodeSet");
            this.textBoxAppliStructureNodeSet.Name = "textBoxAppliStructureNodeSet";
            this.textBoxAppliStructureNodeSet.ReadOnly = true;
            // 
            // buttonChooseAppliStructure
            // 
            resources.ApplyResources(this.buttonChooseAppliStructure, "buttonChooseAppliStructure");
            this.buttonChooseAppliStructure.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseAppliStructure.Name = "buttonChooseAppliStructure";
            this.buttonChooseAppliStructure.UseVisualStyleBackColor = true;
            this.buttonChooseAppliStructure.Click += new System.EventHandler(this.buttonChooseAppliStructure_Click);
            // 
            // labelAppliSourceNodeSet
            // 
            resources.ApplyResources(this.labelAppliSourceNodeSet, "labelAppliSourceNodeSet");
            this.labelAppliSourceNodeSet.Name = "labelAppliSourceNodeSet";
            // 
            // textBoxAppliSourceNodeSet
            // 
            resources.ApplyResources(this.textBoxAppliSourceNodeSet, "textBoxAppliSourceNodeSet");
            this.textBoxAppliSourceNodeSet.Name = "textBoxAppliSourceNodeSet";
            this.textBoxAppliSourceNodeSet.ReadOnly = true;
            // 
            // buttonChooseAppliSourceNodeSet
            // 
            resources.ApplyResources(this.buttonChooseAppliSourceNodeSet, "buttonChooseAppliSourceNodeSet");
            this.buttonChooseAppliSourceNodeSet.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseAppliSourceNodeSet.Name = "buttonChooseAppliSourceNodeSet";
            this.buttonChooseAppliSourceNodeSet.UseVisualStyleBackColor = true;
            this.buttonChooseAppliSourceNodeSet.Click += new System.EventHandler(this.buttonChooseAppliSourceNodeSet_Click);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.groupBoxAdvanced);
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // tabPageEditDictionary
            // 
            this.tabPageEditDictionary.Controls.Add(this.buttonEditDictionary);
            this.tabPageEditDictionary.Controls.Add(this.groupBoxDictionaryToEdit);
            resources.ApplyResources(this.tabPageEditDictionary, "tabPageEditDictionary");
            this.tabPageEditDictionary.Name = "tabPageEditDictionary";
            this.tabPageEditDictionary.UseVisualStyleBackColor = true;
            // 
            // buttonEditDictionary
            // 
            resources.ApplyResources(this.buttonEditDictionary, "buttonEditDictionary");
            this.buttonEditDictionary.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.pen_16;
            this.buttonEditDictionary.Name = "buttonEditDictionary";
            this.buttonEditDictionary.UseVisualStyleBackColor = true;
            this.buttonEditDictionary.Click += new System.EventHandler(this.buttonEditDictionary_Click);
            // 
            // groupBoxDictionaryToEdit
            // 
            resources.ApplyResources(this.groupBoxDictionaryToEdit, "groupBoxDictionaryToEdit");
            this.groupBoxDictionaryToEdit.Controls.Add(this.textBoxDictionaryToEdit);
            this.groupBoxDictionaryToEdit.Controls.Add(this.buttonChooseDictionaryToEdit);
            this.groupBoxDictionaryToEdit.Name = "groupBoxDictionaryToEdit";
            this.groupBoxDictionaryToEdit.TabStop = false;
            // 
            // textBoxDictionaryToEdit
            // 
            resources.ApplyResources(this.textBoxDictionaryToEdit, "textBoxDictionaryToEdit");
            this.textBoxDictionaryToEdit.Name = "textBoxDictionaryToEdit";
            // 
            // buttonChooseDictionaryToEdit
            // 
            resources.ApplyResources(this.buttonChooseDictionaryToEdit, "buttonChooseDictionaryToEdit");
            this.buttonChooseDictionaryToEdit.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.buttonChooseDictionaryToEdit.Name = "buttonChooseDictionaryToEdit";
            this.buttonChooseDictionaryToEdit.UseVisualStyleBackColor = true;
            this.buttonChooseDictionaryToEdit.Click += new System.EventHandler(this.buttonChooseDictionaryToEdit_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Folder;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.buttonExit);
            this.Name = "MainForm";
            this.groupBoxDictionary.ResumeLayout(false);
            this.groupBoxDictionary.PerformLayout();
            this.groupBoxSaveTargetAndDictionary.ResumeLayout(false);
            this.groupBoxSaveTargetAndDictionary.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxTargetNodeSet.ResumeLayout(false);
            this.groupBoxTargetNodeSet.PerformLayout();
            this.groupBoxBasic.ResumeLayout(false);
            this.groupBoxBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicCaution)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRuleSetMigration.ResumeLayout(false);
            this.tabPageApplicationMigration.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAppliDictionary.ResumeLayout(false);
            this.groupBoxAppliDictionary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageEditDictionary.ResumeLayout(false);
            this.groupBoxDictionaryToEdit.ResumeLayout(false);
            this.groupBoxDictionaryToEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button buttonAdvancedUpdate;
        public MainForm()
        {
            this.InitializeComponent();
            this.loadSettings();
            this.textBoxSourceNodeSet.Text = this.sourceNodeSetChooserForm.URI;
            this.textBoxTargetNodeSet.Text = this.targetNodeSetChooserForm.URI;
            this.textBoxAppliSourceNodeSet.Text = this.sourceNodeSetChooserForm.URI;
            this.textBoxAppliTargetNodeSet.Text = this.targetNodeSetChooserForm.URI;
            this.textBoxAppliStructureNodeSet.Text = this.structureNodeSetChooserForm.URI;
        }

        public System.Windows.Forms.Label labelSourceNodeSet;
        public System.Windows.Forms.TextBox textBoxSourceNodeSet;
        private System.Windows.Forms.Button buttonChooseFileToUpdate;
        public System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonChooseDictionnary;
        public System.Windows.Forms.TextBox textBoxDictionnary;
        private System.Windows.Forms.GroupBox groupBoxDictionary;
        private System.Windows.Forms.CheckBox checkBoxUseExistingDictionary;
        private System.Windows.Forms.GroupBox groupBoxSaveTargetAndDictionary;
        private System.Windows.Forms.CheckBox checkBoxSaveBuiltItems;
        public System.Windows.Forms.TextBox textBoxBuiltItemsFolder;
        private System.Windows.Forms.Button buttonChooseBuiltItemsFolder;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private System.Windows.Forms.GroupBox groupBoxBasic;
        private System.Windows.Forms.Label labelSimple;
        private System.Windows.Forms.Button buttonGenerateDictionaryAndEmptyNodeSet;
        private System.Windows.Forms.PictureBox pictureBoxBasicCaution;
        private System.Windows.Forms.GroupBox groupBoxTargetNodeSet;
        private System.Windows.Forms.CheckBox checkBoxUseTargetNodeSet;
        private System.Windows.Forms.Button buttonChooseTargetNodeSetFileName;
        public System.Windows.Forms.TextBox textBoxTargetNodeSet;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRuleSetMigration;
        private System.Windows.Forms.TabPage tabPageApplicationMigration;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label labelTargetAppliStructure;
        public System.Windows.Forms.TextBox textBoxAppliStructureNodeSet;
        private System.Windows.Forms.Button buttonChooseAppliStructure;
        public System.Windows.Forms.Label labelAppliSourceNodeSet;
        public System.Windows.Forms.TextBox textBoxAppliSourceNodeSet;
        private System.Windows.Forms.Button buttonChooseAppliSourceNodeSet;
        public System.Windows.Forms.TextBox textBoxAppliTargetNodeSet;
        private System.Windows.Forms.Button buttonChooseAppliTargetNodeSet;
        public System.Windows.Forms.Button buttonApplicationUpdate;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxAppliDictionary;
        private System.Windows.Forms.GroupBox groupBoxAppliDictionary;
        public System.Windows.Forms.TextBox textBoxAppliDictionary;
        private System.Windows.Forms.Button buttonChooseAppliDictionary;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label labelTargetNodeSet;
        private System.Windows.Forms.TabPage tabPageEditDictionary;
        public System.Windows.Forms.Button buttonEditDictionary;
        private System.Windows.Forms.GroupBox groupBoxDictionaryToEdit;
        public System.Windows.Forms.TextBox textBoxDictionaryToEdit;
        private System.Windows.Forms.Button buttonChooseDictionaryToEdit;

    }

   
}
