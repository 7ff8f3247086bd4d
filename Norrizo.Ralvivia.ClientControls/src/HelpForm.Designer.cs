namespace Norrizo.Ralvivia.ClientControls
{
	partial class HelpForm
	{
		private System.Windows.Forms.Label labelDseta;
		private System.Windows.Forms.PictureBox pictureBoxNorrizoLogo;
		private System.Windows.Forms.LinkLabel linkLabelNorrizo;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelPhone;
		private System.Windows.Forms.Label labelFrance;
		private System.Windows.Forms.Label labelPostalCode;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.Label labelNorrizo;
		private System.Windows.Forms.Label labelMail;
		private System.Windows.Forms.Label labelFax;
		private System.Windows.Forms.LinkLabel linkContact;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
			this.labelDseta = new System.Windows.Forms.Label();
			this.pictureBoxNorrizoLogo = new System.Windows.Forms.PictureBox();
			this.linkLabelNorrizo = new System.Windows.Forms.LinkLabel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.linkContact = new System.Windows.Forms.LinkLabel();
			this.labelMail = new System.Windows.Forms.Label();
			this.labelFax = new System.Windows.Forms.Label();
			this.labelPhone = new System.Windows.Forms.Label();
			this.labelFrance = new System.Windows.Forms.Label();
			this.labelPostalCode = new System.Windows.Forms.Label();
			this.labelAddress = new System.Windows.Forms.Label();
			this.labelNorrizo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorrizoLogo)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelDseta
			// 
			this.labelDseta.AccessibleDescription = null;
			this.labelDseta.AccessibleName = null;
			resources.ApplyResources(this.labelDseta, "labelDseta");
			this.labelDseta.Name = "labelDseta";
			// 
			// pictureBoxNorrizoLogo
			// 
			this.pictureBoxNorrizoLogo.AccessibleDescription = null;
			this.pictureBoxNorrizoLogo.AccessibleName = null;
			resources.ApplyResources(this.pictureBoxNorrizoLogo, "pictureBoxNorrizoLogo");
			this.pictureBoxNorrizoLogo.BackgroundImage = null;
			this.pictureBoxNorrizoLogo.Font = null;
			this.pictureBoxNorrizoLogo.Image = Properties.Resources.LogoNorrizo;
			this.pictureBoxNorrizoLogo.ImageLocation = null;
			this.pictureBoxNorrizoLogo.Name = "pictureBoxNorrizoLogo";
			this.pictureBoxNorrizoLogo.TabStop = false;
			// 
			// linkLabelNorrizo
			// 
			this.linkLabelNorrizo.AccessibleDescription = null;
			this.linkLabelNorrizo.AccessibleName = null;
			resources.ApplyResources(this.linkLabelNorrizo, "linkLabelNorrizo");
			this.linkLabelNorrizo.Font = null;
			this.linkLabelNorrizo.Name = "linkLabelNorrizo";
			this.linkLabelNorrizo.TabStop = true;
			this.linkLabelNorrizo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNorrizo_LinkClicked);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Font = null;
			this.buttonOK.Image = Properties.Resources.Apply;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel1.BackgroundImage = null;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.linkContact);
			this.panel1.Controls.Add(this.labelMail);
			this.panel1.Controls.Add(this.labelFax);
			this.panel1.Controls.Add(this.labelPhone);
			this.panel1.Controls.Add(this.labelFrance);
			this.panel1.Controls.Add(this.labelPostalCode);
			this.panel1.Controls.Add(this.labelAddress);
			this.panel1.Controls.Add(this.labelNorrizo);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// linkContact
			// 
			this.linkContact.AccessibleDescription = null;
			this.linkContact.AccessibleName = null;
			resources.ApplyResources(this.linkContact, "linkContact");
			this.linkContact.Font = null;
			this.linkContact.Name = "linkContact";
			this.linkContact.TabStop = true;
			this.linkContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContact_LinkClicked);
			// 
			// labelMail
			// 
			this.labelMail.AccessibleDescription = null;
			this.labelMail.AccessibleName = null;
			resources.ApplyResources(this.labelMail, "labelMail");
			this.labelMail.Name = "labelMail";
			// 
			// labelFax
			// 
			this.labelFax.AccessibleDescription = null;
			this.labelFax.AccessibleName = null;
			resources.ApplyResources(this.labelFax, "labelFax");
			this.labelFax.Name = "labelFax";
			// 
			// labelPhone
			// 
			this.labelPhone.AccessibleDescription = null;
			this.labelPhone.AccessibleName = null;
			resources.ApplyResources(this.labelPhone, "labelPhone");
			this.labelPhone.Name = "labelPhone";
			// 
			// labelFrance
			// 
			this.labelFrance.AccessibleDescription = null;
			this.labelFrance.AccessibleName = null;
			resources.ApplyResources(this.labelFrance, "labelFrance");
			this.labelFrance.Font = null;
			this.labelFrance.Name = "labelFrance";
			// 
			// labelPostalCode
			// 
			this.labelPostalCode.AccessibleDescription = null;
			this.labelPostalCode.AccessibleName = null;
			resources.ApplyResources(this.labelPostalCode, "labelPostalCode");
			this.labelPostalCode.Font = null;
			this.labelPostalCode.Name = "labelPostalCode";
			// 
			// labelAddress
			// 
			this.labelAddress.AccessibleDescription = null;
			this.labelAddress.AccessibleName = null;
			resources.ApplyResources(this.labelAddress, "labelAddress");
			this.labelAddress.Font = null;
			this.labelAddress.Name = "labelAddress";
			// 
			// labelNorrizo
			// 
			this.labelNorrizo.AccessibleDescription = null;
			this.labelNorrizo.AccessibleName = null;
			resources.ApplyResources(this.labelNorrizo, "labelNorrizo");
			this.labelNorrizo.Name = "labelNorrizo";
			// 
			// HelpForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.pictureBoxNorrizoLogo);
			this.Controls.Add(this.linkLabelNorrizo);
			this.Controls.Add(this.labelDseta);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorrizoLogo)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
