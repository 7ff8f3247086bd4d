namespace Norrizo.Ralvivia.ClientControls
{
	partial class TextBoxControl
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.textBox = new Norrizo.Tools.Gui.BufferedTextBox();
			this.checkBoxIsNull = new NullValueCheckBox();
			this.pictureBoxTextBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTextBox)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.BufferDelay = 150;
			this.textBox.ForeColor = System.Drawing.SystemColors.GrayText;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(251, 20);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "Type filtering text here";
			this.textBox.BufferedTextChanged += new System.EventHandler(this.onValueChanged);
			this.textBox.TextChanged += new System.EventHandler(this.onTextChanged);
			this.textBox.DoubleClick += new System.EventHandler(this.onDoubleClick);
			this.textBox.Enter += new System.EventHandler(this.onGotFocus);
			this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onKeyPress);
			this.textBox.Leave += new System.EventHandler(this.onLeave);
			this.textBox.Validated += new System.EventHandler(this.onValidated);
			// 
			// checkBoxIsNull
			// 
			this.checkBoxIsNull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxIsNull.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxIsNull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.checkBoxIsNull.Location = new System.Drawing.Point(257, 0);
			this.checkBoxIsNull.MinimumSize = new System.Drawing.Size(14, 14);
			this.checkBoxIsNull.Name = "checkBoxIsNull";
			this.checkBoxIsNull.NullValueState = NullValueState.NotNull;
			this.checkBoxIsNull.Size = new System.Drawing.Size(20, 20);
			this.checkBoxIsNull.TabIndex = 2;
			this.checkBoxIsNull.TabStop = false;
			this.checkBoxIsNull.Enter += new System.EventHandler(this.onGotFocus);
			this.checkBoxIsNull.Leave += new System.EventHandler(this.onLeave);
			this.checkBoxIsNull.Validated += new System.EventHandler(this.onValidated);
			// 
			// pictureBoxTextBox
			// 
			this.pictureBoxTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxTextBox.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxTextBox.Location = new System.Drawing.Point(1, 1);
			this.pictureBoxTextBox.Name = "pictureBoxTextBox";
			this.pictureBoxTextBox.Size = new System.Drawing.Size(249, 18);
			this.pictureBoxTextBox.TabIndex = 1;
			this.pictureBoxTextBox.TabStop = false;
			this.pictureBoxTextBox.Visible = false;
			this.pictureBoxTextBox.Click += new System.EventHandler(this.pictureBoxTextBox_Click);
			// 
			// TextBoxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxIsNull);
			this.Controls.Add(this.pictureBoxTextBox);
			this.Controls.Add(this.textBox);
			this.MinimumSize = new System.Drawing.Size(30, 0);
			this.Name = "TextBoxControl";
			this.Size = new System.Drawing.Size(277, 20);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTextBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Norrizo.Tools.Gui.BufferedTextBox textBox;
		private System.Windows.Forms.PictureBox pictureBoxTextBox;
		private NullValueCheckBox checkBoxIsNull;
	}
}
