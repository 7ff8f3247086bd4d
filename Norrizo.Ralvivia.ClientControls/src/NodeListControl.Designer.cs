namespace Norrizo.Ralvivia.ClientControls
{
    partial class NodeListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxListBox = new System.Windows.Forms.PictureBox();
            this.nullValueCheckBox = new NullValueCheckBox();
            this.imagesSuppliedListBox = new Norrizo.Tools.Gui.ImagesSuppliedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxListBox
            // 
            this.pictureBoxListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxListBox.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxListBox.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxListBox.Name = "pictureBoxListBox";
            this.pictureBoxListBox.Size = new System.Drawing.Size(104, 18);
            this.pictureBoxListBox.TabIndex = 2;
            this.pictureBoxListBox.TabStop = false;
            this.pictureBoxListBox.Visible = false;
            // 
            // nullValueCheckBox
            // 
            this.nullValueCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nullValueCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.nullValueCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.nullValueCheckBox.Enabled = false;
            this.nullValueCheckBox.Location = new System.Drawing.Point(114, 0);
            this.nullValueCheckBox.MinimumSize = new System.Drawing.Size(14, 14);
            this.nullValueCheckBox.Name = "nullValueCheckBox";
            this.nullValueCheckBox.NullValueState = NullValueState.Null;
            this.nullValueCheckBox.Size = new System.Drawing.Size(20, 20);
            this.nullValueCheckBox.TabIndex = 1;
            this.nullValueCheckBox.TabStop = false;
            this.nullValueCheckBox.Visible = false;
            // 
            // imagesSuppliedListBox
            // 
            this.imagesSuppliedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imagesSuppliedListBox.AutoEllipsis = false;
            this.imagesSuppliedListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imagesSuppliedListBox.FormattingEnabled = true;
            this.imagesSuppliedListBox.ItemHeight = 16;
            this.imagesSuppliedListBox.Location = new System.Drawing.Point(0, 0);
            this.imagesSuppliedListBox.Name = "imagesSuppliedListBox";
            this.imagesSuppliedListBox.Size = new System.Drawing.Size(106, 4);
            this.imagesSuppliedListBox.TabIndex = 0;
            // 
            // NodeListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxListBox);
            this.Controls.Add(this.nullValueCheckBox);
            this.Controls.Add(this.imagesSuppliedListBox);
            this.Name = "NodeListControl";
            this.Size = new System.Drawing.Size(132, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxListBox)).EndInit();
            this.ResumeLayout(false);
        }

        private Norrizo.Tools.Gui.ImagesSuppliedListBox imagesSuppliedListBox;
        private NullValueCheckBox nullValueCheckBox;
        private System.Windows.Forms.PictureBox pictureBoxListBox;
    }
}
