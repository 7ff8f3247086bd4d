using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls;

namespace Norrizo.Ralvivia.ClientMainForm
{
    partial class WaysViewerForm
    {

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Variables membres
        /// </summary>
        private Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.TreeViewAndGridControl treeViewAndGridControl;
        private Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiWayExplorer guiWayExplorer;

        private Norrizo.Ralvivia.RuleSetProcessor.TreeViewIconManager treeViewIconManager;
        Norrizo.Tools.Gui.TreeViewEmphasizer treeViewEmphasizer;

        Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex vertexVertex;
        Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex edgeVertex;
        Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex viewsVertex;


        /// <summary>
        ///  CONTROLES GRAPHIQUES
        /// </summary>
        private Panel panelTop;
        private SplitContainer splitContainerBottom;
        private StatusStrip statusStrip;
        private PictureBox pictureBoxIcon;
        private Label labelDescription;
        private ExtendedTreeView treeViewWays;
        private ToolStripStatusLabel toolStripStatusLabel;

        private ExtendedComboBox comboBoxRoleSelection;
        private GroupBox groupBoxRoles;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonCollapse;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonRefresh;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripDropDownButton toolStripSplitButtonEmphasizing;
        private ToolStripMenuItem allowInsertToolStripMenuItem;
        private ToolStripMenuItem allowDeleteToolStripMenuItem;
        private ToolStripMenuItem isForwardToolStripMenuItem;
        private ToolStripMenuItem isNextVertexHiddenToolStripMenuItem;
        private ToolStripMenuItem areAllNextVerticesHiddenToolStripMenuItem;
        private ToolStripMenuItem hasFilteringConditionToolStripMenuItem;
        private ToolStripMenuItem hasAViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemStopEmphasizing;
        private Timer timerForTreeView;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem createDefaultViewToolStripMenuItem;
        private ToolStripMenuItem setVertexAsEditableToolStripMenuItem;
        private ToolStripMenuItem setVertexAsReadonlyToolStripMenuItem;
        private ToolStripMenuItem setViewAsReadwriteToolStripMenuItem;
        private ToolStripMenuItem setViewsAsReadonlyToolStripMenuItem;
        private ToolStripMenuItem buildChildrenWaysToolStripMenuItem;
        private ToolStripMenuItem removeChildrenWaysToolStripMenuItem;
        private ToolStripMenuItem createPrintingWaysToolStripMenuItem;
        private ExtendedXtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageVertex;
        private DevExpress.XtraTab.XtraTabPage tabPageEdge;
        private DevExpress.XtraTab.XtraTabPage tabPageViews;
        private Panel panelViews;
        private Panel panelEdge;
        private Panel panelVertex;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonNewRole;
        private ToolStripComboBox toolStripComboBoxNewRoles;
        private ToolStripSeparator toolStripSeparator5;
        private Label labelNoWaysAvailable;
        private ToolStripButton menuItemFind;
        private ToolStripTextBox menuTextBoxFind;
        private ToolStripLabel toolStripLabelDisplayMode;
        private ToolStripComboBox toolStripComboBoxDisplayMode;
        private ToolStripSeparator toolStripSeparator6;

        /// <summary>
        ///  Methode d'initialisation des composants graphiques 
        ///  avec generation de code Visual Studio
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaysViewerForm));
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.treeViewWays = new Norrizo.Tools.Gui.ExtendedTreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.createDefaultViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setVertexAsEditableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setVertexAsReadonlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setViewAsReadwriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setViewsAsReadonlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildChildrenWaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeChildrenWaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPrintingWaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new Norrizo.Ralvivia.ClientControls.ExtendedXtraTabControl();
            this.tabPageVertex = new DevExpress.XtraTab.XtraTabPage();
            this.panelVertex = new System.Windows.Forms.Panel();
            this.tabPageEdge = new DevExpress.XtraTab.XtraTabPage();
            this.panelEdge = new System.Windows.Forms.Panel();
            this.tabPageViews = new DevExpress.XtraTab.XtraTabPage();
            this.panelViews = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxRoles = new System.Windows.Forms.GroupBox();
            this.comboBoxRoleSelection = new Norrizo.Tools.Gui.ExtendedComboBox();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCollapse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonEmphasizing = new System.Windows.Forms.ToolStripDropDownButton();
            this.allowInsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allowDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isNextVertexHiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.areAllNextVerticesHiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hasFilteringConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hasAViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStopEmphasizing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelDisplayMode = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxDisplayMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNewRole = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxNewRoles = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFind = new System.Windows.Forms.ToolStripButton();
            this.menuTextBoxFind = new System.Windows.Forms.ToolStripTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerForTreeView = new System.Windows.Forms.Timer(this.components);
            this.labelNoWaysAvailable = new System.Windows.Forms.Label();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageVertex.SuspendLayout();
            this.tabPageEdge.SuspendLayout();
            this.tabPageViews.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBoxRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerBottom
            // 
            resources.ApplyResources(this.splitContainerBottom, "splitContainerBottom");
            this.splitContainerBottom.Name = "splitContainerBottom";
            // 
            // splitContainerBottom.Panel1
            // 
            this.splitContainerBottom.Panel1.Controls.Add(this.treeViewWays);
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.Controls.Add(this.tabControl);
            // 
            // treeViewWays
            // 
            this.treeViewWays.AllowNodeMove = true;
            this.treeViewWays.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.treeViewWays, "treeViewWays");
            this.treeViewWays.HideSelection = false;
            this.treeViewWays.Name = "treeViewWays";
            this.treeViewWays.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeViewWays.SelectedNodes")));
            this.treeViewWays.ToolTipFontSize = 8F;
            this.treeViewWays.ToolTipRelativePosition = new System.Drawing.Point(10, 10);
            this.treeViewWays.SelectedNodesChanged += new System.EventHandler(this.treeViewWays_SelectedNodesChanged);
            this.treeViewWays.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWays_AfterSelect);
            this.treeViewWays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewWays_KeyDown);
            this.treeViewWays.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewWays_MouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.toolStripSeparator3,
            this.createDefaultViewToolStripMenuItem,
            this.setVertexAsEditableToolStripMenuItem,
            this.setVertexAsReadonlyToolStripMenuItem,
            this.setViewAsReadwriteToolStripMenuItem,
            this.setViewsAsReadonlyToolStripMenuItem,
            this.buildChildrenWaysToolStripMenuItem,
            this.removeChildrenWaysToolStripMenuItem,
            this.createPrintingWaysToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // createDefaultViewToolStripMenuItem
            // 
            this.createDefaultViewToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.WaysOverview_16;
            this.createDefaultViewToolStripMenuItem.Name = "createDefaultViewToolStripMenuItem";
            resources.ApplyResources(this.createDefaultViewToolStripMenuItem, "createDefaultViewToolStripMenuItem");
            this.createDefaultViewToolStripMenuItem.Click += new System.EventHandler(this.createDefaultViewToolStripMenuItem_Click);
            // 
            // setVertexAsEditableToolStripMenuItem
            // 
            this.setVertexAsEditableToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadWrite;
            this.setVertexAsEditableToolStripMenuItem.Name = "setVertexAsEditableToolStripMenuItem";
            resources.ApplyResources(this.setVertexAsEditableToolStripMenuItem, "setVertexAsEditableToolStripMenuItem");
            this.setVertexAsEditableToolStripMenuItem.Click += new System.EventHandler(this.setVertexAsEditableToolStripMenuItem_Click);
            // 
            // setVertexAsReadonlyToolStripMenuItem
            // 
            this.setVertexAsReadonlyToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadOnly;
            this.setVertexAsReadonlyToolStripMenuItem.Name = "setVertexAsReadonlyToolStripMenuItem";
            resources.ApplyResources(this.setVertexAsReadonlyToolStripMenuItem, "setVertexAsReadonlyToolStripMenuItem");
            this.setVertexAsReadonlyToolStripMenuItem.Click += new System.EventHandler(this.setVertexAsReadonlyToolStripMenuItem_Click);
            // 
            // setViewAsReadwriteToolStripMenuItem
            // 
            this.setViewAsReadwriteToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadWrite;
            this.setViewAsReadwriteToolStripMenuItem.Name = "setViewAsReadwriteToolStripMenuItem";
            resources.ApplyResources(this.setViewAsReadwriteToolStripMenuItem, "setViewAsReadwriteToolStripMenuItem");
            this.setViewAsReadwriteToolStripMenuItem.Click += new System.EventHandler(this.setViewAsReadwriteToolStripMenuItem_Click);
            // 
            // setViewsAsReadonlyToolStripMenuItem
            // 
            this.setViewsAsReadonlyToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FileReadOnly;
            this.setViewsAsReadonlyToolStripMenuItem.Name = "setViewsAsReadonlyToolStripMenuItem";
            resources.ApplyResources(this.setViewsAsReadonlyToolStripMenuItem, "setViewsAsReadonlyToolStripMenuItem");
            this.setViewsAsReadonlyToolStripMenuItem.Click += new System.EventHandler(this.setViewsAsReadonlyToolStripMenuItem_Click);
            // 
            // buildChildrenWaysToolStripMenuItem
            // 
            this.buildChildrenWaysToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.buildChildrenWaysToolStripMenuItem.Name = "buildChildrenWaysToolStripMenuItem";
            resources.ApplyResources(this.buildChildrenWaysToolStripMenuItem, "buildChildrenWaysToolStripMenuItem");
            this.buildChildrenWaysToolStripMenuItem.Click += new System.EventHandler(this.buildChildrenWaysToolStripMenuItem_Click);
            // 
            // removeChildrenWaysToolStripMenuItem
            // 
            this.removeChildrenWaysToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.removeChildrenWaysToolStripMenuItem.Name = "removeChildrenWaysToolStripMenuItem";
            resources.ApplyResources(this.removeChildrenWaysToolStripMenuItem, "removeChildrenWaysToolStripMenuItem");
            this.removeChildrenWaysToolStripMenuItem.Click += new System.EventHandler(this.removeChildrenWaysToolStripMenuItem_Click);
            // 
            // createPrintingWaysToolStripMenuItem
            // 
            this.createPrintingWaysToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print;
            this.createPrintingWaysToolStripMenuItem.Name = "createPrintingWaysToolStripMenuItem";
            resources.ApplyResources(this.createPrintingWaysToolStripMenuItem, "createPrintingWaysToolStripMenuItem");
            this.createPrintingWaysToolStripMenuItem.Click += new System.EventHandler(this.createPrintingWaysToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageVertex;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageVertex,
            this.tabPageEdge,
            this.tabPageViews});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.Resize += new System.EventHandler(this.tabControl_SizeChanged);
            // 
            // tabPageVertex
            // 
            this.tabPageVertex.Controls.Add(this.panelVertex);
            this.tabPageVertex.Name = "tabPageVertex";
            resources.ApplyResources(this.tabPageVertex, "tabPageVertex");
            // 
            // panelVertex
            // 
            resources.ApplyResources(this.panelVertex, "panelVertex");
            this.panelVertex.Name = "panelVertex";
            // 
            // tabPageEdge
            // 
            this.tabPageEdge.Controls.Add(this.panelEdge);
            this.tabPageEdge.Name = "tabPageEdge";
            resources.ApplyResources(this.tabPageEdge, "tabPageEdge");
            // 
            // panelEdge
            // 
            resources.ApplyResources(this.panelEdge, "panelEdge");
            this.panelEdge.Name = "panelEdge";
            // 
            // tabPageViews
            // 
            this.tabPageViews.Controls.Add(this.panelViews);
            this.tabPageViews.Name = "tabPageViews";
            resources.ApplyResources(this.tabPageViews, "tabPageViews");
            // 
            // panelViews
            // 
            resources.ApplyResources(this.panelViews, "panelViews");
            this.panelViews.Name = "panelViews";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxRoles);
            this.panelTop.Controls.Add(this.pictureBoxIcon);
            this.panelTop.Controls.Add(this.labelDescription);
            this.panelTop.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // groupBoxRoles
            // 
            resources.ApplyResources(this.groupBoxRoles, "groupBoxRoles");
            this.groupBoxRoles.Controls.Add(this.comboBoxRoleSelection);
            this.groupBoxRoles.Name = "groupBoxRoles";
            this.groupBoxRoles.TabStop = false;
            // 
            // comboBoxRoleSelection
            // 
            resources.ApplyResources(this.comboBoxRoleSelection, "comboBoxRoleSelection");
            this.comboBoxRoleSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxRoleSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRoleSelection.FormattingEnabled = true;
            this.comboBoxRoleSelection.Name = "comboBoxRoleSelection";
            this.comboBoxRoleSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxRoleSelection_SelectedIndexChanged);
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.BackgroundImage = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.WaysOverview;
            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonCollapse,
            this.toolStripSplitButtonEmphasizing,
            this.toolStripSeparator5,
            this.toolStripLabelDisplayMode,
            this.toolStripComboBoxDisplayMode,
            this.toolStripButtonRefresh,
            this.toolStripSeparator4,
            this.toolStripComboBoxNewRoles,
            this.toolStripButtonNewRole,
            this.toolStripSeparator6,
            this.menuItemFind,
            this.menuTextBoxFind});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonCollapse
            // 
            this.toolStripButtonCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCollapse.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.CollapseAll;
            resources.ApplyResources(this.toolStripButtonCollapse, "toolStripButtonCollapse");
            this.toolStripButtonCollapse.Name = "toolStripButtonCollapse";
            this.toolStripButtonCollapse.Click += new System.EventHandler(this.toolStripButtonCollapse_Click);
            // 
            // toolStripSplitButtonEmphasizing
            // 
            this.toolStripSplitButtonEmphasizing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonEmphasizing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allowInsertToolStripMenuItem,
            this.allowDeleteToolStripMenuItem,
            this.isForwardToolStripMenuItem,
            this.isNextVertexHiddenToolStripMenuItem,
            this.areAllNextVerticesHiddenToolStripMenuItem,
            this.hasFilteringConditionToolStripMenuItem,
            this.hasAViewToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemStopEmphasizing});
            resources.ApplyResources(this.toolStripSplitButtonEmphasizing, "toolStripSplitButtonEmphasizing");
            this.toolStripSplitButtonEmphasizing.Name = "toolStripSplitButtonEmphasizing";
            // 
            // allowInsertToolStripMenuItem
            // 
            this.allowInsertToolStripMenuItem.Name = "allowInsertToolStripMenuItem";
            resources.ApplyResources(this.allowInsertToolStripMenuItem, "allowInsertToolStripMenuItem");
            // 
            // allowDeleteToolStripMenuItem
            // 
            this.allowDeleteToolStripMenuItem.Name = "allowDeleteToolStripMenuItem";
            resources.ApplyResources(this.allowDeleteToolStripMenuItem, "allowDeleteToolStripMenuItem");
            // 
            // isForwardToolStripMenuItem
            // 
            this.isForwardToolStripMenuItem.Name = "isForwardToolStripMenuItem";
            resources.ApplyResources(this.isForwardToolStripMenuItem, "isForwardToolStripMenuItem");
            // 
            // isNextVertexHiddenToolStripMenuItem
            // 
            this.isNextVertexHiddenToolStripMenuItem.Name = "isNextVertexHiddenToolStripMenuItem";
            resources.ApplyResources(this.isNextVertexHiddenToolStripMenuItem, "isNextVertexHiddenToolStripMenuItem");
            // 
            // areAllNextVerticesHiddenToolStripMenuItem
            // 
            this.areAllNextVerticesHiddenToolStripMenuItem.Name = "areAllNextVerticesHiddenToolStripMenuItem";
            resources.ApplyResources(this.areAllNextVerticesHiddenToolStripMenuItem, "areAllNextVerticesHiddenToolStripMenuItem");
            // 
            // hasFilteringConditionToolStripMenuItem
            // 
            this.hasFilteringConditionToolStripMenuItem.Name = "hasFilteringConditionToolStripMenuItem";
            resources.ApplyResources(this.hasFilteringConditionToolStripMenuItem, "hasFilteringConditionToolStripMenuItem");
            // 
            // hasAViewToolStripMenuItem
            // 
            this.hasAViewToolStripMenuItem.Name = "hasAViewToolStripMenuItem";
            resources.ApplyResources(this.hasAViewToolStripMenuItem, "hasAViewToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItemStopEmphasizing
            // 
            this.toolStripMenuItemStopEmphasizing.Name = "toolStripMenuItemStopEmphasizing";
            resources.ApplyResources(this.toolStripMenuItemStopEmphasizing, "toolStripMenuItemStopEmphasizing");
            this.toolStripMenuItemStopEmphasizing.Click += new System.EventHandler(this.toolStripMenuItemStopEmphasizing_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripLabelDisplayMode
            // 
            this.toolStripLabelDisplayMode.Name = "toolStripLabelDisplayMode";
            resources.ApplyResources(this.toolStripLabelDisplayMode, "toolStripLabelDisplayMode");
            // 
            // toolStripComboBoxDisplayMode
            // 
            this.toolStripComboBoxDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxDisplayMode.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxDisplayMode.Items"),
            resources.GetString("toolStripComboBoxDisplayMode.Items1"),
            resources.GetString("toolStripComboBoxDisplayMode.Items2")});
            this.toolStripComboBoxDisplayMode.Name = "toolStripComboBoxDisplayMode";
            resources.ApplyResources(this.toolStripComboBoxDisplayMode, "toolStripComboBoxDisplayMode");
            this.toolStripComboBoxDisplayMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplayMode_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Reload;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonNewRole
            // 
            this.toolStripButtonNewRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonNewRole, "toolStripButtonNewRole");
            this.toolStripButtonNewRole.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.toolStripButtonNewRole.Name = "toolStripButtonNewRole";
            this.toolStripButtonNewRole.Click += new System.EventHandler(this.toolStripButtonNewRole_Click);
            // 
            // toolStripComboBoxNewRoles
            // 
            this.toolStripComboBoxNewRoles.BackColor = System.Drawing.Color.White;
            this.toolStripComboBoxNewRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxNewRoles.Name = "toolStripComboBoxNewRoles";
            resources.ApplyResources(this.toolStripComboBoxNewRoles, "toolStripComboBoxNewRoles");
            this.toolStripComboBoxNewRoles.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxNewRoles_SelectedIndexChanged);
            this.toolStripComboBoxNewRoles.Click += new System.EventHandler(this.toolStripComboBoxNewRoles_SelectedIndexChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // menuItemFind
            // 
            this.menuItemFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.menuItemFind.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Find;
            this.menuItemFind.Name = "menuItemFind";
            resources.ApplyResources(this.menuItemFind, "menuItemFind");
            this.menuItemFind.Click += new System.EventHandler(this.menuItemFind_Click);
            // 
            // menuTextBoxFind
            // 
            this.menuTextBoxFind.BackColor = System.Drawing.Color.White;
            this.menuTextBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuTextBoxFind.Name = "menuTextBoxFind";
            resources.ApplyResources(this.menuTextBoxFind, "menuTextBoxFind");
            this.menuTextBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuTextBoxFind_KeyDown);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // timerForTreeView
            // 
            this.timerForTreeView.Interval = 500;
            this.timerForTreeView.Tick += new System.EventHandler(this.timerForTreeView_Tick);
            // 
            // labelNoWaysAvailable
            // 
            resources.ApplyResources(this.labelNoWaysAvailable, "labelNoWaysAvailable");
            this.labelNoWaysAvailable.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoWaysAvailable.Name = "labelNoWaysAvailable";
            // 
            // WaysViewerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelNoWaysAvailable);
            this.Controls.Add(this.splitContainerBottom);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelTop);
            this.Name = "WaysViewerForm";
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            this.splitContainerBottom.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageVertex.ResumeLayout(false);
            this.tabPageEdge.ResumeLayout(false);
            this.tabPageViews.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBoxRoles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Inclusion de classes imbriquees
        /// <summary>
        /// Represente un Role dans la comboBox, c'est un sous ensemble
        /// des comboBoxItem, il sagit pour l'essentiel d'un constructeur dedie
        /// </summary>
        private class RolesComboItem : IComboBoxItem
        {
            public readonly Norrizo.Ralvivia.TypedRuleSet.Vertex RoleVertex;
            private readonly Image defaultImage;

            public RolesComboItem(Norrizo.Ralvivia.TypedRuleSet.Vertex roleVertex, Image defaultImage)
            {
                this.RoleVertex = roleVertex;
                this.defaultImage = defaultImage;
            }

            public Image Icon
            {
                get
                {
                    if (RoleVertex.Kind.GroupingNodeIcon != null)
                    {
                        try
                        {
                            // IMPORTANT: ici volontairement instanciation de deux Bitmaps
                            // car il semblerait que les icones jointes comme sous element
                            // ne soient pas trouvees du premier coup (?!) lorsqu'il y en a beaucoup
                            // et que la fenetre est basculee (en "Tile horizontal" notamment)
                            using (Stream stream = new MemoryStream(RoleVertex.Kind.GroupingNodeIcon.Image))
                            {
                                using (Bitmap bitmap = new Bitmap(stream))
                                {
                                    // special case of a GuiContributionLink where the icon is empty
                                    return new Bitmap(bitmap, new Size(16, 16));
                                }
                            }
                        }
                        catch
                        {
                            return defaultImage;
                        }
                    }

                    return defaultImage;
                }
            }

            private string displayedValue;

            public string DisplayedValue
            {
                get
                {
                    if (displayedValue == null)
                    {
                        if (IsEmpty)
                        {
                            displayedValue = "";
                        }
                        else
                        {
                            //RS before 11/07/2007, the RoleVertex.Kind.Name attribute has already been converted to Code Kind
                            //so at this time, Name attribute is allways null, we need to handle this
                            if (RoleVertex.Kind.GroupingNodeLabel != null)
                            {
                                displayedValue = RoleVertex.Kind.GroupingNodeLabel;
                            }
                            else if (RoleVertex.Kind.Name != null)
                            {
                                displayedValue = RoleVertex.Kind.Name;
                            }
                            else
                            {
                                displayedValue = RoleVertex.Kind.Code;
                            }
                        }
                    }

                    return displayedValue;
                }
            }

            public bool IsEmpty
            {
                get
                {
                    return (this.RoleVertex == null);
                }
            }

            public void Reset()
            {
                displayedValue = null;
            }

            public bool IsOutOfFilter
            {
                get { return false; }
            }

            public override string ToString()
            {
                return RoleVertex.Path;
            }
        }

        #endregion
    }
}
