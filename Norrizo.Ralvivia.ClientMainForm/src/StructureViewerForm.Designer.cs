namespace Norrizo.Ralvivia.ClientMainForm
{
    partial class StructureViewerForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructureViewerForm));
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.treeViewStructure = new System.Windows.Forms.TreeView();
            this.tabControlRightPanel = new Norrizo.Ralvivia.ClientControls.ExtendedXtraTabControl();
            this.tabPageContributors = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageKind = new DevExpress.XtraTab.XtraTabPage();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.comboBoxModeKinds = new Norrizo.Tools.Gui.ExtendedComboBox();
            this.tabPageProperties = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageKeyKinds = new DevExpress.XtraTab.XtraTabPage();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxRoles = new System.Windows.Forms.GroupBox();
            this.labelProperties = new System.Windows.Forms.Label();
            this.labelKinds = new System.Windows.Forms.Label();
            this.labelPropertiesCount = new System.Windows.Forms.Label();
            this.pictureBoxProperties = new System.Windows.Forms.PictureBox();
            this.labelKindsCount = new System.Windows.Forms.Label();
            this.pictureBoxKinds = new System.Windows.Forms.PictureBox();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemHeapKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLinkKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMandatoryOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOptionalOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemIntTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRankTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStringTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCollapse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonEmphasizing = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemHasProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHasModes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHasNodes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemIsComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStopEmphasizing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemHeapKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemLinkKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemMandatoryOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemOptionalOnlyKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemIntTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemRankTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemStringTreeKind = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerForTreeView = new System.Windows.Forms.Timer(this.components);
            System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRightPanel)).BeginInit();
            this.tabControlRightPanel.SuspendLayout();
            this.tabPageKind.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBoxRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKinds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.splitContainerBottom, "splitContainerBottom");
            this.splitContainerBottom.Name = "splitContainerBottom";
            this.splitContainerBottom.Panel1.Controls.Add(this.treeViewStructure);
            resources.ApplyResources(this.splitContainerBottom.Panel2, "splitContainerBottom.Panel2");
            this.splitContainerBottom.Panel2.Controls.Add(this.tabControlRightPanel);

            resources.ApplyResources(this.treeViewStructure, "treeViewStructure");
            this.treeViewStructure.Name = "treeViewStructure";
            this.treeViewStructure.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewStructure_AfterSelect);
            this.treeViewStructure.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewStructure_NodeMouseClick);

            resources.ApplyResources(this.tabControlRightPanel, "tabControlRightPanel");
            this.tabControlRightPanel.Name = "tabControlRightPanel";
            this.tabControlRightPanel.SelectedTabPage = this.tabPageContributors;
            this.tabControlRightPanel.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageKind,
            this.tabPageProperties,
            this.tabPageKeyKinds,
            this.tabPageContributors});

            this.tabPageContributors.Name = "tabPageContributors";
            this.tabPageContributors.PageVisible = false;
            resources.ApplyResources(this.tabPageContributors, "tabPageContributors");

            this.tabPageKind.Controls.Add(this.panelDetails);
            this.tabPageKind.Controls.Add(this.comboBoxModeKinds);
            this.tabPageKind.Name = "tabPageKind";
            resources.ApplyResources(this.tabPageKind, "tabPageKind");

            resources.ApplyResources(this.panelDetails, "panelDetails");
            this.panelDetails.Name = "panelDetails";

            resources.ApplyResources(this.comboBoxModeKinds, "comboBoxModeKinds");
            this.comboBoxModeKinds.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxModeKinds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeKinds.FormattingEnabled = true;
            this.comboBoxModeKinds.Name = "comboBoxModeKinds";
            this.comboBoxModeKinds.SelectedIndexChanged += new System.EventHandler(this.comboBoxModeKinds_SelectedIndexChanged);

            this.tabPageProperties.Name = "tabPageProperties";
            resources.ApplyResources(this.tabPageProperties, "tabPageProperties");

            this.tabPageKeyKinds.Name = "tabPageKeyKinds";
            this.tabPageKeyKinds.PageVisible = false;
            resources.ApplyResources(this.tabPageKeyKinds, "tabPageKeyKinds");

            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";

            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");

            this.panelTop.Controls.Add(this.groupBoxRoles);
            this.panelTop.Controls.Add(this.pictureBoxIcon);
            this.panelTop.Controls.Add(this.labelDescription);
            this.panelTop.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";

            resources.ApplyResources(this.groupBoxRoles, "groupBoxRoles");
            this.groupBoxRoles.Controls.Add(this.labelProperties);
            this.groupBoxRoles.Controls.Add(this.labelKinds);
            this.groupBoxRoles.Controls.Add(this.labelPropertiesCount);
            this.groupBoxRoles.Controls.Add(this.pictureBoxProperties);
            this.groupBoxRoles.Controls.Add(this.labelKindsCount);
            this.groupBoxRoles.Controls.Add(this.pictureBoxKinds);
            this.groupBoxRoles.Name = "groupBoxRoles";
            this.groupBoxRoles.TabStop = false;

            resources.ApplyResources(this.labelProperties, "labelProperties");
            this.labelProperties.Name = "labelProperties";

            resources.ApplyResources(this.labelKinds, "labelKinds");
            this.labelKinds.Name = "labelKinds";

            resources.ApplyResources(this.labelPropertiesCount, "labelPropertiesCount");
            this.labelPropertiesCount.Name = "labelPropertiesCount";

            resources.ApplyResources(this.pictureBoxProperties, "pictureBoxProperties");
            this.pictureBoxProperties.Name = "pictureBoxProperties";
            this.pictureBoxProperties.TabStop = false;

            resources.ApplyResources(this.labelKindsCount, "labelKindsCount");
            this.labelKindsCount.Name = "labelKindsCount";

            resources.ApplyResources(this.pictureBoxKinds, "pictureBoxKinds");
            this.pictureBoxKinds.Name = "pictureBoxKinds";
            this.pictureBoxKinds.TabStop = false;

            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;

            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";

            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInsert,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonCollapse,
            this.toolStripSplitButtonEmphasizing,
            this.toolStripButtonRefresh});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";

            this.toolStripButtonInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHeapKind,
            this.menuItemLinkKind,
            this.menuItemOnlyKind,
            this.menuItemTreeKind});
            resources.ApplyResources(this.toolStripButtonInsert, "toolStripButtonInsert");
            this.toolStripButtonInsert.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";

            this.menuItemHeapKind.Name = "menuItemHeapKind";
            resources.ApplyResources(this.menuItemHeapKind, "menuItemHeapKind");
            this.menuItemHeapKind.Click += new System.EventHandler(this.menuItemHeapKind_Click);

            this.menuItemLinkKind.Name = "menuItemLinkKind";
            resources.ApplyResources(this.menuItemLinkKind, "menuItemLinkKind");
            this.menuItemLinkKind.Click += new System.EventHandler(this.menuItemLinkKind_Click);

            this.menuItemOnlyKind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemMandatoryOnlyKind,
            this.menuItemOptionalOnlyKind});
            this.menuItemOnlyKind.Name = "menuItemOnlyKind";
            resources.ApplyResources(this.menuItemOnlyKind, "menuItemOnlyKind");

            this.menuItemMandatoryOnlyKind.Name = "menuItemMandatoryOnlyKind";
            resources.ApplyResources(this.menuItemMandatoryOnlyKind, "menuItemMandatoryOnlyKind");
            this.menuItemMandatoryOnlyKind.Click += new System.EventHandler(this.menuItemMandatoryOnlyKind_Click);

            this.menuItemOptionalOnlyKind.Name = "menuItemOptionalOnlyKind";
            resources.ApplyResources(this.menuItemOptionalOnlyKind, "menuItemOptionalOnlyKind");
            this.menuItemOptionalOnlyKind.Click += new System.EventHandler(this.menuItemOptionalOnlyKind_Click);

            this.menuItemTreeKind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemIntTreeKind,
            this.menuItemRankTreeKind,
            this.menuItemStringTreeKind});
            this.menuItemTreeKind.Name = "menuItemTreeKind";
            resources.ApplyResources(this.menuItemTreeKind, "menuItemTreeKind");

            this.menuItemIntTreeKind.Name = "menuItemIntTreeKind";
            resources.ApplyResources(this.menuItemIntTreeKind, "menuItemIntTreeKind");
            this.menuItemIntTreeKind.Click += new System.EventHandler(this.menuItemIntTreeKind_Click);

            this.menuItemRankTreeKind.Name = "menuItemRankTreeKind";
            resources.ApplyResources(this.menuItemRankTreeKind, "menuItemRankTreeKind");
            this.menuItemRankTreeKind.Click += new System.EventHandler(this.menuItemRankTreeKind_Click);

            this.menuItemStringTreeKind.Name = "menuItemStringTreeKind";
            resources.ApplyResources(this.menuItemStringTreeKind, "menuItemStringTreeKind");
            this.menuItemStringTreeKind.Click += new System.EventHandler(this.menuItemStringTreeKind_Click);

            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            this.toolStripButtonCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCollapse.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.CollapseAll;
            resources.ApplyResources(this.toolStripButtonCollapse, "toolStripButtonCollapse");
            this.toolStripButtonCollapse.Name = "toolStripButtonCollapse";
            this.toolStripButtonCollapse.Click += new System.EventHandler(this.toolStripButtonCollapse_Click);

            this.toolStripSplitButtonEmphasizing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonEmphasizing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHasProperties,
            this.menuItemHasModes,
            this.menuItemHasNodes,
            this.menuItemIsComplete,
            toolStripSeparator2,
            this.menuItemStopEmphasizing});
            resources.ApplyResources(this.toolStripSplitButtonEmphasizing, "toolStripSplitButtonEmphasizing");
            this.toolStripSplitButtonEmphasizing.Name = "toolStripSplitButtonEmphasizing";

            this.menuItemHasProperties.Name = "menuItemHasProperties";
            resources.ApplyResources(this.menuItemHasProperties, "menuItemHasProperties");

            this.menuItemHasModes.Name = "menuItemHasModes";
            resources.ApplyResources(this.menuItemHasModes, "menuItemHasModes");

            this.menuItemHasNodes.Name = "menuItemHasNodes";
            resources.ApplyResources(this.menuItemHasNodes, "menuItemHasNodes");

            this.menuItemIsComplete.Name = "menuItemIsComplete";
            resources.ApplyResources(this.menuItemIsComplete, "menuItemIsComplete");

            this.menuItemStopEmphasizing.Name = "menuItemStopEmphasizing";
            resources.ApplyResources(this.menuItemStopEmphasizing, "menuItemStopEmphasizing");
            this.menuItemStopEmphasizing.Click += new System.EventHandler(this.toolStripMenuItemStopEmphasizing_Click);

            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Reload;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);

            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");

            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemHeapKind,
            this.contextMenuItemLinkKind,
            this.contextMenuItemOnlyKind,
            this.contextMenuItemTreeKind});
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";

            this.contextMenuItemHeapKind.Name = "contextMenuItemHeapKind";
            resources.ApplyResources(this.contextMenuItemHeapKind, "contextMenuItemHeapKind");
            this.contextMenuItemHeapKind.Click += new System.EventHandler(this.menuItemHeapKind_Click);

            this.contextMenuItemLinkKind.Name = "contextMenuItemLinkKind";
            resources.ApplyResources(this.contextMenuItemLinkKind, "contextMenuItemLinkKind");
            this.contextMenuItemLinkKind.Click += new System.EventHandler(this.menuItemLinkKind_Click);

            this.contextMenuItemOnlyKind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemMandatoryOnlyKind,
            this.contextMenuItemOptionalOnlyKind});
            this.contextMenuItemOnlyKind.Name = "contextMenuItemOnlyKind";
            resources.ApplyResources(this.contextMenuItemOnlyKind, "contextMenuItemOnlyKind");

            this.contextMenuItemMandatoryOnlyKind.Name = "contextMenuItemMandatoryOnlyKind";
            resources.ApplyResources(this.contextMenuItemMandatoryOnlyKind, "contextMenuItemMandatoryOnlyKind");
            this.contextMenuItemMandatoryOnlyKind.Click += new System.EventHandler(this.menuItemMandatoryOnlyKind_Click);

            this.contextMenuItemOptionalOnlyKind.Name = "contextMenuItemOptionalOnlyKind";
            resources.ApplyResources(this.contextMenuItemOptionalOnlyKind, "contextMenuItemOptionalOnlyKind");
            this.contextMenuItemOptionalOnlyKind.Click += new System.EventHandler(this.menuItemOptionalOnlyKind_Click);

            this.contextMenuItemTreeKind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemIntTreeKind,
            this.contextMenuItemRankTreeKind,
            this.contextMenuItemStringTreeKind});
            this.contextMenuItemTreeKind.Name = "contextMenuItemTreeKind";
            resources.ApplyResources(this.contextMenuItemTreeKind, "contextMenuItemTreeKind");

            this.contextMenuItemIntTreeKind.Name = "contextMenuItemIntTreeKind";
            resources.ApplyResources(this.contextMenuItemIntTreeKind, "contextMenuItemIntTreeKind");
            this.contextMenuItemIntTreeKind.Click += new System.EventHandler(this.menuItemIntTreeKind_Click);

            this.contextMenuItemRankTreeKind.Name = "contextMenuItemRankTreeKind";
            resources.ApplyResources(this.contextMenuItemRankTreeKind, "contextMenuItemRankTreeKind");
            this.contextMenuItemRankTreeKind.Click += new System.EventHandler(this.menuItemRankTreeKind_Click);

            this.contextMenuItemStringTreeKind.Name = "contextMenuItemStringTreeKind";
            resources.ApplyResources(this.contextMenuItemStringTreeKind, "contextMenuItemStringTreeKind");
            this.contextMenuItemStringTreeKind.Click += new System.EventHandler(this.menuItemStringTreeKind_Click);

            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDelete_Click);

            this.timerForTreeView.Interval = 500;
            this.timerForTreeView.Tick += new System.EventHandler(this.timerForTreeView_Tick);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.splitContainerBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "StructureViewerForm";
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            this.splitContainerBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRightPanel)).EndInit();
            this.tabControlRightPanel.ResumeLayout(false);
            this.tabPageKind.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBoxRoles.ResumeLayout(false);
            this.groupBoxRoles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKinds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.TreeView treeViewStructure;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCollapse;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButtonEmphasizing;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxRoles;
        private System.Windows.Forms.PictureBox pictureBoxProperties;
        private System.Windows.Forms.Label labelKindsCount;
        private System.Windows.Forms.PictureBox pictureBoxKinds;
        private System.Windows.Forms.Label labelPropertiesCount;
        private System.Windows.Forms.Label labelProperties;
        private System.Windows.Forms.Label labelKinds;
        private System.Windows.Forms.Panel panelDetails;
        private Norrizo.Tools.Gui.ExtendedComboBox comboBoxModeKinds;
        private System.Windows.Forms.ToolStripMenuItem menuItemHasProperties;
        private System.Windows.Forms.ToolStripMenuItem menuItemHasModes;
        private System.Windows.Forms.ToolStripMenuItem menuItemStopEmphasizing;
        private System.Windows.Forms.ToolStripMenuItem menuItemHasNodes;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemHeapKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemLinkKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemMandatoryOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemOptionalOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemTreeKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemIntTreeKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemRankTreeKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemStringTreeKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemHeapKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemLinkKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemMandatoryOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemOptionalOnlyKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemTreeKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemIntTreeKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemRankTreeKind;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemStringTreeKind;
        private System.Windows.Forms.ToolStripMenuItem menuItemIsComplete;
        private System.Windows.Forms.Timer timerForTreeView;
        private Norrizo.Ralvivia.ClientControls.ExtendedXtraTabControl tabControlRightPanel;
        private DevExpress.XtraTab.XtraTabPage tabPageContributors;
        private DevExpress.XtraTab.XtraTabPage tabPageKind;
        private DevExpress.XtraTab.XtraTabPage tabPageProperties;
        private DevExpress.XtraTab.XtraTabPage tabPageKeyKinds;
    }
}
