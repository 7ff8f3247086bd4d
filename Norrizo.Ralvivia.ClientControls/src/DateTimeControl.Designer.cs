namespace Norrizo.Ralvivia.ClientControls {
	partial class DateTimeControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeControl));
			this.pictureBoxDateTime = new System.Windows.Forms.PictureBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.dateEdit = new DevExpress.XtraEditors.DateEdit();
			this.checkBoxIsNull = new NullValueCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDateTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxDateTime
			// 
			this.pictureBoxDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxDateTime.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxDateTime.Location = new System.Drawing.Point(1, 1);
			this.pictureBoxDateTime.Name = "pictureBoxDateTime";
			this.pictureBoxDateTime.Size = new System.Drawing.Size(373, 18);
			this.pictureBoxDateTime.TabIndex = 3;
			this.pictureBoxDateTime.TabStop = false;
			this.pictureBoxDateTime.Visible = false;
			this.pictureBoxDateTime.Click += new System.EventHandler(this.pictureBoxDateTime_Click);
			this.pictureBoxDateTime.DoubleClick += new System.EventHandler(this.pictureBoxDateTime_DoubleClick);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "BackroundNull");
			this.imageList.Images.SetKeyName(1, "BackroundNullClicked");
			this.imageList.Images.SetKeyName(2, "BackroundNullReadOnly");
			// 
			// dateEdit
			// 
			this.dateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dateEdit.EditValue = null;
			this.dateEdit.Location = new System.Drawing.Point(0, 0);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dateEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit.Size = new System.Drawing.Size(376, 20);
			this.dateEdit.TabIndex = 5;
			this.dateEdit.Popup += new System.EventHandler(this.onPopup);
			this.dateEdit.EditValueChanged += new System.EventHandler(this.onValueChanged);
			this.dateEdit.Enter += new System.EventHandler(this.onGotFocus);
			this.dateEdit.Leave += new System.EventHandler(this.onLeave);
			this.dateEdit.Validated += new System.EventHandler(this.onValidated);
			// 
			// checkBoxIsNull
			// 
			this.checkBoxIsNull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxIsNull.AutoSize = true;
			this.checkBoxIsNull.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxIsNull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.checkBoxIsNull.Location = new System.Drawing.Point(382, 0);
			this.checkBoxIsNull.MinimumSize = new System.Drawing.Size(14, 14);
			this.checkBoxIsNull.Name = "checkBoxIsNull";
			this.checkBoxIsNull.NullValueState = NullValueState.NotNull;
			this.checkBoxIsNull.Size = new System.Drawing.Size(20, 20);
			this.checkBoxIsNull.TabIndex = 4;
			this.checkBoxIsNull.TabStop = false;
			this.checkBoxIsNull.Enter += new System.EventHandler(this.onGotFocus);
			this.checkBoxIsNull.Leave += new System.EventHandler(this.onLeave);
			this.checkBoxIsNull.Validated += new System.EventHandler(this.onValidated);
			// 
			// DateTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxIsNull);
			this.Controls.Add(this.pictureBoxDateTime);
			this.Controls.Add(this.dateEdit);
			this.Name = "DateTimeControl";
			this.Size = new System.Drawing.Size(402, 20);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDateTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBoxDateTime;
		private NullValueCheckBox checkBoxIsNull;
		private DevExpress.XtraEditors.DateEdit dateEdit;
	}
}
