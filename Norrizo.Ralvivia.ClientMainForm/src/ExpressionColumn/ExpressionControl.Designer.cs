namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
    partial class ExpressionControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAcceptTab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAcceptEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxValue = new Norrizo.Tools.Gui.ExtendedRichTextBox();
            this.pictureBoxTextBox = new System.Windows.Forms.PictureBox();
            this.panelNullButton = new System.Windows.Forms.Panel();
            this.checkBoxIsNull = new Norrizo.Ralvivia.ClientControls.NullValueCheckBox();
            this.timerCheckerBuffer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTextBox)).BeginInit();
            this.panelNullButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAcceptTab,
            this.toolStripMenuItemAcceptEnter,
            this.toolStripSeparator1,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(197, 120);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemAcceptTab
            // 
            this.toolStripMenuItemAcceptTab.CheckOnClick = true;
            this.toolStripMenuItemAcceptTab.Name = "toolStripMenuItemAcceptTab";
            this.toolStripMenuItemAcceptTab.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemAcceptTab.Text = "Accept tab character";
            // 
            // toolStripMenuItemAcceptEnter
            // 
            this.toolStripMenuItemAcceptEnter.Checked = true;
            this.toolStripMenuItemAcceptEnter.CheckOnClick = true;
            this.toolStripMenuItemAcceptEnter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemAcceptEnter.Name = "toolStripMenuItemAcceptEnter";
            this.toolStripMenuItemAcceptEnter.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemAcceptEnter.Text = "Accept enter character";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Cut;
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.ShortcutKeyDisplayString = "Ctrl + X";
            this.toolStripMenuItemCut.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemCut.Text = "Cut";
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Copy;
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeyDisplayString = "Ctrl + C";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemCopy.Text = "Copy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Paste;
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.ShortcutKeyDisplayString = "Ctrl + V";
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemPaste.Text = "Paste";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.AcceptsTab = true;
            this.textBoxValue.AutoWordSelection = true;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxValue.ContextMenuStrip = this.contextMenuStrip;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(3, 0);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.textBoxValue.MinimumSize = new System.Drawing.Size(24, 24);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.textBoxValue.Size = new System.Drawing.Size(665, 320);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.Text = "";
            // 
            // pictureBoxTextBox
            // 
            this.pictureBoxTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxTextBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTextBox.Location = new System.Drawing.Point(5, 3);
            this.pictureBoxTextBox.Name = "pictureBoxTextBox";
            this.pictureBoxTextBox.Size = new System.Drawing.Size(657, 316);
            this.pictureBoxTextBox.TabIndex = 8;
            this.pictureBoxTextBox.TabStop = false;
            this.pictureBoxTextBox.Visible = false;
            this.pictureBoxTextBox.Click += new System.EventHandler(this.pictureBoxTextBox_Click);
            // 
            // panelNullButton
            // 
            this.panelNullButton.Controls.Add(this.checkBoxIsNull);
            this.panelNullButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelNullButton.Location = new System.Drawing.Point(668, 0);
            this.panelNullButton.Name = "panelNullButton";
            this.panelNullButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panelNullButton.Size = new System.Drawing.Size(24, 320);
            this.panelNullButton.TabIndex = 11;
            // 
            // checkBoxIsNull
            // 
            this.checkBoxIsNull.AutoSize = true;
            this.checkBoxIsNull.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxIsNull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxIsNull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIsNull.Location = new System.Drawing.Point(5, 0);
            this.checkBoxIsNull.MinimumSize = new System.Drawing.Size(14, 14);
            this.checkBoxIsNull.Name = "checkBoxIsNull";
            this.checkBoxIsNull.NullValueState = Norrizo.Ralvivia.ClientControls.NullValueState.NotNull;
            this.checkBoxIsNull.Size = new System.Drawing.Size(19, 320);
            this.checkBoxIsNull.TabIndex = 10;
            this.checkBoxIsNull.TabStop = false;
            this.checkBoxIsNull.Leave += new System.EventHandler(this.onLeave);
            // 
            // timerCheckerBuffer
            // 
            this.timerCheckerBuffer.Interval = 500;
            this.timerCheckerBuffer.Tick += new System.EventHandler(this.timerCheckerBuffer_Tick);
            // 
            // ExpressionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxTextBox);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.panelNullButton);
            this.Name = "ExpressionControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(695, 320);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTextBox)).EndInit();
            this.panelNullButton.ResumeLayout(false);
            this.panelNullButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAcceptTab;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAcceptEnter;
        private Norrizo.Tools.Gui.ExtendedRichTextBox textBoxValue;
        private System.Windows.Forms.PictureBox pictureBoxTextBox;
        private Norrizo.Ralvivia.ClientControls.NullValueCheckBox checkBoxIsNull;
        private System.Windows.Forms.Panel panelNullButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.Timer timerCheckerBuffer;
    }
}
