/*
 * Modal logon dialog that takes a user name and password and hands them to
 * Impersonation.Impersonate. The dialog closes with OK only when impersonation succeeds. Otherwise
 * it stays open and shows an error marker beside the OK button, which is cleared as soon as the
 * user name is edited. Any exception from the handlers is shown in a MessageForm rather than
 * escaping the dialog.
 */
using System;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls;

namespace Norrizo.Ralvivia.Downloader
{
    class Logon32Form : Form
    {
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private Button buttonCancel;
        private Button buttonOK;
        private Label labelUserName;
        private Label label2;
        private Label labelDescription;
        private GroupBox groupBoxAuthentification;
        private PictureBox pictureBox1;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Releases the designer's component container, which owns the error provider, before the
        /// base form disposes.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logon32Form));
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelUserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxAuthentification = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxAuthentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.Name = "labelUserName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // groupBoxAuthentification
            // 
            resources.ApplyResources(this.groupBoxAuthentification, "groupBoxAuthentification");
            this.groupBoxAuthentification.Controls.Add(this.labelUserName);
            this.groupBoxAuthentification.Controls.Add(this.label2);
            this.groupBoxAuthentification.Controls.Add(this.textBoxUserName);
            this.groupBoxAuthentification.Controls.Add(this.textBoxPassword);
            this.groupBoxAuthentification.Name = "groupBoxAuthentification";
            this.groupBoxAuthentification.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // Logon32Form
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxAuthentification);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Logon32Form";
            this.groupBoxAuthentification.ResumeLayout(false);
            this.groupBoxAuthentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public Logon32Form()
        {
            InitializeComponent();
            // Starts as Cancel, so closing the window any way other than a successful OK (Cancel
            // button, Escape, close box) reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired only to the user name box: editing the name removes the "Wrong login or password"
        /// marker left by a failed attempt.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                errorProvider.SetError(buttonOK, null);
            }
            catch (Exception ex)
            {
                Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, ex.Message, ex);
            }
        }

        /// <summary>
        /// OK is enabled only while the password is non-empty, so an empty password can never be
        /// submitted.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.buttonOK.Enabled = !string.IsNullOrEmpty(textBoxPassword.Text);
            }
            catch (Exception ex)
            {
                Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, ex.Message, ex);
            }
        }

        /// <summary>
        /// On success the result is set to OK before Close so the caller sees it; on failure the
        /// form stays open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Impersonation.Impersonate(this, textBoxUserName.Text, textBoxPassword.Text))
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    errorProvider.SetError(buttonOK, "Wrong login or password");
                }
            }
            catch (Exception ex)
            {
                Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, ex.Message, ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
