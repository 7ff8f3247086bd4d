namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    partial class EllipsisNodesDisplayer
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EllipsisNodesDisplayer));
            this.listView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.bufferedTextBox = new Norrizo.Tools.Gui.BufferedTextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUnckeckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.CheckBoxes = true;
            resources.ApplyResources(this.listView, "listView");
            this.listView.Name = "listView";
            this.listView.SmallImageList = this.imageList;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.List;
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView_ItemCheck);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            this.listView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonCheckAll);
            this.panelTop.Controls.Add(this.buttonUncheckAll);
            this.panelTop.Controls.Add(this.bufferedTextBox);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // buttonCheckAll
            // 
            resources.ApplyResources(this.buttonCheckAll, "buttonCheckAll");
            this.buttonCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCheckAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonCheckAll.FlatAppearance.BorderSize = 0;
            this.buttonCheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            // 
            // buttonUncheckAll
            // 
            resources.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
            this.buttonUncheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonUncheckAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonUncheckAll.FlatAppearance.BorderSize = 0;
            this.buttonUncheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonUncheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            // 
            // bufferedTextBox
            // 
            resources.ApplyResources(this.bufferedTextBox, "bufferedTextBox");
            this.bufferedTextBox.BufferDelay = 150;
            this.bufferedTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bufferedTextBox.Name = "bufferedTextBox";
            this.bufferedTextBox.BufferedTextChanged += new System.EventHandler(this.bufferedTextBox_BufferedTextChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCheckAll,
            this.menuItemUnckeckAll});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // menuItemCheckAll
            // 
            resources.ApplyResources(this.menuItemCheckAll, "menuItemCheckAll");
            this.menuItemCheckAll.Name = "menuItemCheckAll";
            this.menuItemCheckAll.Click += new System.EventHandler(this.menuItemCheckAll_Click);
            // 
            // menuItemUnckeckAll
            // 
            resources.ApplyResources(this.menuItemUnckeckAll, "menuItemUnckeckAll");
            this.menuItemUnckeckAll.Name = "menuItemUnckeckAll";
            this.menuItemUnckeckAll.Click += new System.EventHandler(this.menuItemUnckeckAll_Click);
            // 
            // EllipsisNodesDisplayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Name = "EllipsisNodesDisplayer";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panelTop;
        private Norrizo.Tools.Gui.BufferedTextBox bufferedTextBox;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemCheckAll;
        private System.Windows.Forms.ToolStripMenuItem menuItemUnckeckAll;
    }
}
