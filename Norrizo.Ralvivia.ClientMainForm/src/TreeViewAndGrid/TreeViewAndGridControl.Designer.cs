namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    partial class TreeViewAndGridControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewAndGridControl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveAsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveBackupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ConnectAsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorBetweenConnectAsAndInsert = new System.Windows.Forms.ToolStripSeparator();
            this.insertMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorBetweenDeleteAndImport = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripButton();
            this.importMenuItem = new System.Windows.Forms.ToolStripButton();
            this.cutMenuItem = new System.Windows.Forms.ToolStripButton();
            this.copyMenuItem = new System.Windows.Forms.ToolStripButton();
            this.copySubTreeMenuItem = new System.Windows.Forms.ToolStripButton();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorBetweenPasteAndRebuild = new System.Windows.Forms.ToolStripSeparator();
            this.showDataGridToolBarItem = new System.Windows.Forms.ToolStripButton();
            this.collapseAllMenuItem = new System.Windows.Forms.ToolStripButton();
            this.rebuildMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItemSeparatorBetweenRebuildAndGridMode = new System.Windows.Forms.ToolStripSeparator();
            this.gridModeMenuItem = new System.Windows.Forms.ToolStripButton();
            this.findMenuItem = new System.Windows.Forms.ToolStripButton();
            this.printMenuItem = new System.Windows.Forms.ToolStripSplitButton();
            this.printingOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenPrintAndHistory = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHistoryPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHistoryNext = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItemDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowStructure = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowWays = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowGuid = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAsFavoriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveInDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenBackupAndImport = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenDeleteAllAndCut = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySubTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenFindAndActions = new System.Windows.Forms.ToolStripSeparator();
            this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAttributesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNodesOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenActionsAndChangePassword = new System.Windows.Forms.ToolStripSeparator();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenChangeDisplayModeAndRefresh = new System.Windows.Forms.ToolStripSeparator();
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToTreeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToGridtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenCollapseAllAndRefresh = new System.Windows.Forms.ToolStripSeparator();
            this.showDataGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebuildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBetweenPasswordAndHistory = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHistoryPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHistoryNext = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshFrequencyTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timerSelectOnTreeView = new System.Windows.Forms.Timer(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.toolStrip);
            this.splitContainer.Panel1.Controls.Add(this.menuStrip);
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.TabStop = false;
            this.splitContainer.CursorChanged += new System.EventHandler(this.splitContainer_CursorChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.saveAsToolStripButton,
            this.saveBackupToolStripButton,
            this.ConnectAsToolStripButton,
            this.toolStripSeparatorBetweenConnectAsAndInsert,
            this.insertMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparatorBetweenDeleteAndImport,
            this.exportMenuItem,
            this.importMenuItem,
            this.cutMenuItem,
            this.copyMenuItem,
            this.copySubTreeMenuItem,
            this.pasteMenuItem,
            this.toolStripSeparatorBetweenPasteAndRebuild,
            this.showDataGridToolBarItem,
            this.collapseAllMenuItem,
            this.rebuildMenuItem,
            this.toolStripMenuItemSeparatorBetweenRebuildAndGridMode,
            this.gridModeMenuItem,
            this.findMenuItem,
            this.printMenuItem,
            this.toolStripSeparatorBetweenPrintAndHistory,
            this.toolStripButtonHistoryPrevious,
            this.toolStripButtonHistoryNext});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Floppy;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripButton
            // 
            this.saveAsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveAsToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.SaveAs;
            resources.ApplyResources(this.saveAsToolStripButton, "saveAsToolStripButton");
            this.saveAsToolStripButton.Name = "saveAsToolStripButton";
            this.saveAsToolStripButton.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveBackupToolStripButton
            // 
            this.saveBackupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveBackupToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.SaveBackup;
            resources.ApplyResources(this.saveBackupToolStripButton, "saveBackupToolStripButton");
            this.saveBackupToolStripButton.Name = "saveBackupToolStripButton";
            this.saveBackupToolStripButton.Click += new System.EventHandler(this.saveBackupToolStripMenuItem_Click);
            // 
            // ConnectAsToolStripButton
            // 
            this.ConnectAsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ConnectAsToolStripButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ConnectAs;
            resources.ApplyResources(this.ConnectAsToolStripButton, "ConnectAsToolStripButton");
            this.ConnectAsToolStripButton.Name = "ConnectAsToolStripButton";
            this.ConnectAsToolStripButton.Click += new System.EventHandler(this.connectAsToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenConnectAsAndInsert
            // 
            this.toolStripSeparatorBetweenConnectAsAndInsert.Name = "toolStripSeparatorBetweenConnectAsAndInsert";
            resources.ApplyResources(this.toolStripSeparatorBetweenConnectAsAndInsert, "toolStripSeparatorBetweenConnectAsAndInsert");
            // 
            // insertMenuItem
            // 
            this.insertMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.insertMenuItem, "insertMenuItem");
            this.insertMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.insertMenuItem.Name = "insertMenuItem";
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenDeleteAndImport
            // 
            this.toolStripSeparatorBetweenDeleteAndImport.Name = "toolStripSeparatorBetweenDeleteAndImport";
            resources.ApplyResources(this.toolStripSeparatorBetweenDeleteAndImport, "toolStripSeparatorBetweenDeleteAndImport");
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Export;
            resources.ApplyResources(this.exportMenuItem, "exportMenuItem");
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // importMenuItem
            // 
            this.importMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.importMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Import;
            resources.ApplyResources(this.importMenuItem, "importMenuItem");
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutMenuItem, "cutMenuItem");
            this.cutMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Cut;
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyMenuItem, "copyMenuItem");
            this.copyMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Copy;
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copySubTreeMenuItem
            // 
            this.copySubTreeMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copySubTreeMenuItem, "copySubTreeMenuItem");
            this.copySubTreeMenuItem.Name = "copySubTreeMenuItem";
            this.copySubTreeMenuItem.Click += new System.EventHandler(this.copySubTreeToolStripMenuItem_Click);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteMenuItem, "pasteMenuItem");
            this.pasteMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Paste;
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenPasteAndRebuild
            // 
            this.toolStripSeparatorBetweenPasteAndRebuild.Name = "toolStripSeparatorBetweenPasteAndRebuild";
            resources.ApplyResources(this.toolStripSeparatorBetweenPasteAndRebuild, "toolStripSeparatorBetweenPasteAndRebuild");
            // 
            // showDataGridToolBarItem
            // 
            this.showDataGridToolBarItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.showDataGridToolBarItem, "showDataGridToolBarItem");
            this.showDataGridToolBarItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.table_16;
            this.showDataGridToolBarItem.Name = "showDataGridToolBarItem";
            this.showDataGridToolBarItem.Click += new System.EventHandler(this.showDataGrid_Click);
            // 
            // collapseAllMenuItem
            // 
            this.collapseAllMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.collapseAllMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.CollapseAll;
            resources.ApplyResources(this.collapseAllMenuItem, "collapseAllMenuItem");
            this.collapseAllMenuItem.Name = "collapseAllMenuItem";
            this.collapseAllMenuItem.Click += new System.EventHandler(this.collapseAllMenuItem_Click);
            // 
            // rebuildMenuItem
            // 
            this.rebuildMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rebuildMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Build;
            resources.ApplyResources(this.rebuildMenuItem, "rebuildMenuItem");
            this.rebuildMenuItem.Name = "rebuildMenuItem";
            this.rebuildMenuItem.Click += new System.EventHandler(this.rebuildToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSeparatorBetweenRebuildAndGridMode
            // 
            this.toolStripMenuItemSeparatorBetweenRebuildAndGridMode.Name = "toolStripMenuItemSeparatorBetweenRebuildAndGridMode";
            resources.ApplyResources(this.toolStripMenuItemSeparatorBetweenRebuildAndGridMode, "toolStripMenuItemSeparatorBetweenRebuildAndGridMode");
            // 
            // gridModeMenuItem
            // 
            this.gridModeMenuItem.CheckOnClick = true;
            this.gridModeMenuItem.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.GridInTabMode;
            this.gridModeMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.gridModeMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ChangeDisplayMode;
            resources.ApplyResources(this.gridModeMenuItem, "gridModeMenuItem");
            this.gridModeMenuItem.Name = "gridModeMenuItem";
            this.gridModeMenuItem.Click += new System.EventHandler(this.gridModeMenuItem_Click);
            // 
            // findMenuItem
            // 
            this.findMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Find;
            resources.ApplyResources(this.findMenuItem, "findMenuItem");
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
            // 
            // printMenuItem
            // 
            this.printMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printingOptionsMenuItem});
            this.printMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print;
            resources.ApplyResources(this.printMenuItem, "printMenuItem");
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.ButtonClick += new System.EventHandler(this.printMenuItem_ButtonClick);
            // 
            // printingOptionsMenuItem
            // 
            this.printingOptionsMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.printer_config_16;
            this.printingOptionsMenuItem.Name = "printingOptionsMenuItem";
            resources.ApplyResources(this.printingOptionsMenuItem, "printingOptionsMenuItem");
            this.printingOptionsMenuItem.Click += new System.EventHandler(this.printingOptionsMenuItem_Click);
            // 
            // toolStripSeparatorBetweenPrintAndHistory
            // 
            this.toolStripSeparatorBetweenPrintAndHistory.Name = "toolStripSeparatorBetweenPrintAndHistory";
            resources.ApplyResources(this.toolStripSeparatorBetweenPrintAndHistory, "toolStripSeparatorBetweenPrintAndHistory");
            // 
            // toolStripButtonHistoryPrevious
            // 
            this.toolStripButtonHistoryPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHistoryPrevious, "toolStripButtonHistoryPrevious");
            this.toolStripButtonHistoryPrevious.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.previous_16;
            this.toolStripButtonHistoryPrevious.Name = "toolStripButtonHistoryPrevious";
            this.toolStripButtonHistoryPrevious.Click += new System.EventHandler(this.toolStripButtonHistoryPrevious_Click);
            // 
            // toolStripButtonHistoryNext
            // 
            this.toolStripButtonHistoryNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHistoryNext, "toolStripButtonHistoryNext");
            this.toolStripButtonHistoryNext.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.next_16;
            this.toolStripButtonHistoryNext.Name = "toolStripButtonHistoryNext";
            this.toolStripButtonHistoryNext.Click += new System.EventHandler(this.toolStripButtonHistoryNext_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDebug,
            this.fileToolStripMenuItem,
            this.EditoolStripMenuItem,
            this.viewToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // menuItemDebug
            // 
            this.menuItemDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowStructure,
            this.menuItemShowWays,
            this.menuItemShowGuid});
            this.menuItemDebug.MergeIndex = 35;
            this.menuItemDebug.Name = "menuItemDebug";
            resources.ApplyResources(this.menuItemDebug, "menuItemDebug");
            // 
            // menuItemShowStructure
            // 
            this.menuItemShowStructure.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Debug;
            this.menuItemShowStructure.MergeIndex = 0;
            this.menuItemShowStructure.Name = "menuItemShowStructure";
            resources.ApplyResources(this.menuItemShowStructure, "menuItemShowStructure");
            this.menuItemShowStructure.Click += new System.EventHandler(this.contextDebugViewMenuItem_Click);
            // 
            // menuItemShowWays
            // 
            this.menuItemShowWays.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Debug;
            this.menuItemShowWays.MergeIndex = 10;
            this.menuItemShowWays.Name = "menuItemShowWays";
            resources.ApplyResources(this.menuItemShowWays, "menuItemShowWays");
            this.menuItemShowWays.Click += new System.EventHandler(this.contextShowWaysMenuItem_Click);
            // 
            // menuItemShowGuid
            // 
            this.menuItemShowGuid.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Debug;
            this.menuItemShowGuid.MergeIndex = 20;
            this.menuItemShowGuid.Name = "menuItemShowGuid";
            resources.ApplyResources(this.menuItemShowGuid, "menuItemShowGuid");
            this.menuItemShowGuid.Click += new System.EventHandler(this.showGuidToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectAsToolStripMenuItem,
            this.addAsFavoriteToolStripMenuItem,
            this.toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveInDatabaseToolStripMenuItem,
            this.saveBackupToolStripMenuItem,
            this.toolStripMenuItemFilePrint,
            this.toolStripSeparatorBetweenBackupAndImport,
            this.exportToolStripMenuItem,
            this.importtoolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.MergeIndex = 10;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // connectAsToolStripMenuItem
            // 
            this.connectAsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ConnectAs;
            this.connectAsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.connectAsToolStripMenuItem.MergeIndex = 5;
            this.connectAsToolStripMenuItem.Name = "connectAsToolStripMenuItem";
            resources.ApplyResources(this.connectAsToolStripMenuItem, "connectAsToolStripMenuItem");
            this.connectAsToolStripMenuItem.Click += new System.EventHandler(this.connectAsToolStripMenuItem_Click);
            // 
            // addAsFavoriteToolStripMenuItem
            // 
            this.addAsFavoriteToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.FavoritesAdd;
            this.addAsFavoriteToolStripMenuItem.MergeIndex = 43;
            this.addAsFavoriteToolStripMenuItem.Name = "addAsFavoriteToolStripMenuItem";
            resources.ApplyResources(this.addAsFavoriteToolStripMenuItem, "addAsFavoriteToolStripMenuItem");
            this.addAsFavoriteToolStripMenuItem.Click += new System.EventHandler(this.addAsFavoriteToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave
            // 
            this.toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave.MergeIndex = 50;
            this.toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave.Name = "toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave";
            resources.ApplyResources(this.toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave, "toolStripMenuItemSeparatorBetweenAddAsFavoriteAndSave");
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Floppy;
            this.saveToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.saveToolStripMenuItem.MergeIndex = 55;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.SaveAs;
            this.saveAsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.saveAsToolStripMenuItem.MergeIndex = 60;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveInDatabaseToolStripMenuItem
            // 
            this.saveInDatabaseToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.database_save_16;
            this.saveInDatabaseToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.saveInDatabaseToolStripMenuItem.MergeIndex = 62;
            this.saveInDatabaseToolStripMenuItem.Name = "saveInDatabaseToolStripMenuItem";
            resources.ApplyResources(this.saveInDatabaseToolStripMenuItem, "saveInDatabaseToolStripMenuItem");
            this.saveInDatabaseToolStripMenuItem.Click += new System.EventHandler(this.saveInDatabaseToolStripMenuItem_Click);
            // 
            // saveBackupToolStripMenuItem
            // 
            this.saveBackupToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.SaveBackup;
            this.saveBackupToolStripMenuItem.MergeIndex = 65;
            this.saveBackupToolStripMenuItem.Name = "saveBackupToolStripMenuItem";
            resources.ApplyResources(this.saveBackupToolStripMenuItem, "saveBackupToolStripMenuItem");
            this.saveBackupToolStripMenuItem.Click += new System.EventHandler(this.saveBackupToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFilePrint
            // 
            this.toolStripMenuItemFilePrint.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print;
            this.toolStripMenuItemFilePrint.MergeIndex = 70;
            this.toolStripMenuItemFilePrint.Name = "toolStripMenuItemFilePrint";
            resources.ApplyResources(this.toolStripMenuItemFilePrint, "toolStripMenuItemFilePrint");
            this.toolStripMenuItemFilePrint.Click += new System.EventHandler(this.toolStripMenuItemFilePrint_Click);
            // 
            // toolStripSeparatorBetweenBackupAndImport
            // 
            this.toolStripSeparatorBetweenBackupAndImport.MergeIndex = 76;
            this.toolStripSeparatorBetweenBackupAndImport.Name = "toolStripSeparatorBetweenBackupAndImport";
            resources.ApplyResources(this.toolStripSeparatorBetweenBackupAndImport, "toolStripSeparatorBetweenBackupAndImport");
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Export;
            this.exportToolStripMenuItem.MergeIndex = 71;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // importtoolStripMenuItem
            // 
            resources.ApplyResources(this.importtoolStripMenuItem, "importtoolStripMenuItem");
            this.importtoolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Import;
            this.importtoolStripMenuItem.MergeIndex = 75;
            this.importtoolStripMenuItem.Name = "importtoolStripMenuItem";
            this.importtoolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // EditoolStripMenuItem
            // 
            this.EditoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem,
            this.toolStripSeparatorBetweenDeleteAllAndCut,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.copySubTreeToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.findToolStripMenuItem,
            this.toolStripSeparatorBetweenFindAndActions,
            this.actionsToolStripMenuItem,
            this.updateAttributesToolStripMenuItem,
            this.menuItemNodesOverview,
            this.toolStripSeparatorBetweenActionsAndChangePassword,
            this.changePasswordToolStripMenuItem});
            this.EditoolStripMenuItem.MergeIndex = 20;
            this.EditoolStripMenuItem.Name = "EditoolStripMenuItem";
            resources.ApplyResources(this.EditoolStripMenuItem, "EditoolStripMenuItem");
            // 
            // insertToolStripMenuItem
            // 
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
            this.insertToolStripMenuItem.MergeIndex = 10;
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
            this.deleteToolStripMenuItem.MergeIndex = 20;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteAllToolStripMenuItem, "deleteAllToolStripMenuItem");
            this.deleteAllToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.CloseAll;
            this.deleteAllToolStripMenuItem.MergeIndex = 30;
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenDeleteAllAndCut
            // 
            this.toolStripSeparatorBetweenDeleteAllAndCut.MergeIndex = 35;
            this.toolStripSeparatorBetweenDeleteAllAndCut.Name = "toolStripSeparatorBetweenDeleteAllAndCut";
            resources.ApplyResources(this.toolStripSeparatorBetweenDeleteAllAndCut, "toolStripSeparatorBetweenDeleteAllAndCut");
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Cut;
            this.cutToolStripMenuItem.MergeIndex = 40;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Copy;
            this.copyToolStripMenuItem.MergeIndex = 40;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copySubTreeToolStripMenuItem
            // 
            resources.ApplyResources(this.copySubTreeToolStripMenuItem, "copySubTreeToolStripMenuItem");
            this.copySubTreeToolStripMenuItem.MergeIndex = 45;
            this.copySubTreeToolStripMenuItem.Name = "copySubTreeToolStripMenuItem";
            this.copySubTreeToolStripMenuItem.Click += new System.EventHandler(this.copySubTreeToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Paste;
            this.pasteToolStripMenuItem.MergeIndex = 50;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Find;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenFindAndActions
            // 
            this.toolStripSeparatorBetweenFindAndActions.MergeIndex = 65;
            this.toolStripSeparatorBetweenFindAndActions.Name = "toolStripSeparatorBetweenFindAndActions";
            resources.ApplyResources(this.toolStripSeparatorBetweenFindAndActions, "toolStripSeparatorBetweenFindAndActions");
            // 
            // actionsToolStripMenuItem
            // 
            resources.ApplyResources(this.actionsToolStripMenuItem, "actionsToolStripMenuItem");
            this.actionsToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Action;
            this.actionsToolStripMenuItem.MergeIndex = 70;
            this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            // 
            // updateAttributesToolStripMenuItem
            // 
            resources.ApplyResources(this.updateAttributesToolStripMenuItem, "updateAttributesToolStripMenuItem");
            this.updateAttributesToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Edit;
            this.updateAttributesToolStripMenuItem.MergeIndex = 75;
            this.updateAttributesToolStripMenuItem.Name = "updateAttributesToolStripMenuItem";
            // 
            // menuItemNodesOverview
            // 
            this.menuItemNodesOverview.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.EditAll;
            this.menuItemNodesOverview.MergeIndex = 40;
            this.menuItemNodesOverview.Name = "menuItemNodesOverview";
            resources.ApplyResources(this.menuItemNodesOverview, "menuItemNodesOverview");
            this.menuItemNodesOverview.Click += new System.EventHandler(this.menuItemNodesOverview_Click);
            // 
            // toolStripSeparatorBetweenActionsAndChangePassword
            // 
            this.toolStripSeparatorBetweenActionsAndChangePassword.MergeIndex = 80;
            this.toolStripSeparatorBetweenActionsAndChangePassword.Name = "toolStripSeparatorBetweenActionsAndChangePassword";
            resources.ApplyResources(this.toolStripSeparatorBetweenActionsAndChangePassword, "toolStripSeparatorBetweenActionsAndChangePassword");
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.LoginChange;
            this.changePasswordToolStripMenuItem.MergeIndex = 90;
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            resources.ApplyResources(this.changePasswordToolStripMenuItem, "changePasswordToolStripMenuItem");
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparatorBetweenChangeDisplayModeAndRefresh,
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.moveToTreeViewToolStripMenuItem,
            this.moveToGridtoolStripMenuItem,
            this.toolStripSeparatorBetweenCollapseAllAndRefresh,
            this.showDataGridMenuItem,
            this.refreshToolStripMenuItem,
            this.rebuildToolStripMenuItem,
            this.toolStripSeparatorBetweenPasswordAndHistory,
            this.toolStripMenuItemHistoryPrevious,
            this.toolStripMenuItemHistoryNext});
            this.viewToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.viewToolStripMenuItem.MergeIndex = 30;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // toolStripSeparatorBetweenChangeDisplayModeAndRefresh
            // 
            this.toolStripSeparatorBetweenChangeDisplayModeAndRefresh.MergeIndex = 60;
            this.toolStripSeparatorBetweenChangeDisplayModeAndRefresh.Name = "toolStripSeparatorBetweenChangeDisplayModeAndRefresh";
            resources.ApplyResources(this.toolStripSeparatorBetweenChangeDisplayModeAndRefresh, "toolStripSeparatorBetweenChangeDisplayModeAndRefresh");
            // 
            // changeDisplayedModeOfPropertyGridToolStripMenuItem
            // 
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.ChangeDisplayMode;
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem.MergeIndex = 65;
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem.Name = "changeDisplayedModeOfPropertyGridToolStripMenuItem";
            resources.ApplyResources(this.changeDisplayedModeOfPropertyGridToolStripMenuItem, "changeDisplayedModeOfPropertyGridToolStripMenuItem");
            this.changeDisplayedModeOfPropertyGridToolStripMenuItem.Click += new System.EventHandler(this.changeDisplayModeToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.CollapseAll;
            this.collapseAllToolStripMenuItem.MergeIndex = 70;
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            resources.ApplyResources(this.collapseAllToolStripMenuItem, "collapseAllToolStripMenuItem");
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // moveToTreeViewToolStripMenuItem
            // 
            this.moveToTreeViewToolStripMenuItem.MergeIndex = 71;
            this.moveToTreeViewToolStripMenuItem.Name = "moveToTreeViewToolStripMenuItem";
            resources.ApplyResources(this.moveToTreeViewToolStripMenuItem, "moveToTreeViewToolStripMenuItem");
            this.moveToTreeViewToolStripMenuItem.Click += new System.EventHandler(this.moveToPreviousToolStripMenuItem_Click);
            // 
            // moveToGridtoolStripMenuItem
            // 
            this.moveToGridtoolStripMenuItem.MergeIndex = 72;
            this.moveToGridtoolStripMenuItem.Name = "moveToGridtoolStripMenuItem";
            resources.ApplyResources(this.moveToGridtoolStripMenuItem, "moveToGridtoolStripMenuItem");
            this.moveToGridtoolStripMenuItem.Click += new System.EventHandler(this.moveToNextToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenCollapseAllAndRefresh
            // 
            this.toolStripSeparatorBetweenCollapseAllAndRefresh.MergeIndex = 75;
            this.toolStripSeparatorBetweenCollapseAllAndRefresh.Name = "toolStripSeparatorBetweenCollapseAllAndRefresh";
            resources.ApplyResources(this.toolStripSeparatorBetweenCollapseAllAndRefresh, "toolStripSeparatorBetweenCollapseAllAndRefresh");
            // 
            // showDataGridMenuItem
            // 
            resources.ApplyResources(this.showDataGridMenuItem, "showDataGridMenuItem");
            this.showDataGridMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.table_16;
            this.showDataGridMenuItem.MergeIndex = 78;
            this.showDataGridMenuItem.Name = "showDataGridMenuItem";
            this.showDataGridMenuItem.Click += new System.EventHandler(this.showDataGrid_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Update;
            this.refreshToolStripMenuItem.MergeIndex = 80;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // rebuildToolStripMenuItem
            // 
            this.rebuildToolStripMenuItem.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Build;
            this.rebuildToolStripMenuItem.MergeIndex = 90;
            this.rebuildToolStripMenuItem.Name = "rebuildToolStripMenuItem";
            resources.ApplyResources(this.rebuildToolStripMenuItem, "rebuildToolStripMenuItem");
            this.rebuildToolStripMenuItem.Click += new System.EventHandler(this.rebuildToolStripMenuItem_Click);
            // 
            // toolStripSeparatorBetweenPasswordAndHistory
            // 
            this.toolStripSeparatorBetweenPasswordAndHistory.MergeIndex = 100;
            this.toolStripSeparatorBetweenPasswordAndHistory.Name = "toolStripSeparatorBetweenPasswordAndHistory";
            resources.ApplyResources(this.toolStripSeparatorBetweenPasswordAndHistory, "toolStripSeparatorBetweenPasswordAndHistory");
            // 
            // toolStripMenuItemHistoryPrevious
            // 
            resources.ApplyResources(this.toolStripMenuItemHistoryPrevious, "toolStripMenuItemHistoryPrevious");
            this.toolStripMenuItemHistoryPrevious.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.previous_16;
            this.toolStripMenuItemHistoryPrevious.MergeIndex = 110;
            this.toolStripMenuItemHistoryPrevious.Name = "toolStripMenuItemHistoryPrevious";
            this.toolStripMenuItemHistoryPrevious.Click += new System.EventHandler(this.toolStripMenuItemHistoryPrevious_Click);
            // 
            // toolStripMenuItemHistoryNext
            // 
            resources.ApplyResources(this.toolStripMenuItemHistoryNext, "toolStripMenuItemHistoryNext");
            this.toolStripMenuItemHistoryNext.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.next_16;
            this.toolStripMenuItemHistoryNext.MergeIndex = 120;
            this.toolStripMenuItemHistoryNext.Name = "toolStripMenuItemHistoryNext";
            this.toolStripMenuItemHistoryNext.Click += new System.EventHandler(this.toolStripMenuItemHistoryNext_Click);
            // 
            // refreshFrequencyTimer
            // 
            this.refreshFrequencyTimer.Interval = 500;
            this.refreshFrequencyTimer.Tick += new System.EventHandler(this.refreshFrequencyTimer_Tick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip_Closed);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml.gz";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // timerSelectOnTreeView
            // 
            this.timerSelectOnTreeView.Interval = 200;
            this.timerSelectOnTreeView.Tick += new System.EventHandler(this.timerSelectOnTreeView_Tick);
            // 
            // TreeViewAndGridControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer);
            this.Name = "TreeViewAndGridControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.TreeViewAndGridControl_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
