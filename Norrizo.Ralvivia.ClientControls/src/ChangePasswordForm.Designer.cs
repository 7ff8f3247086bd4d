namespace Norrizo.Ralvivia.ClientControls
{
    partial class ChangePasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (this.messageManager != null)
                {
                    if (this.messageManager.ToolTip != null)
                    {
                        this.messageManager.ToolTip.Dispose();
                    }

                    this.messageManager.Dispose();
                    this.messageManager = null;
                }

                if (this.eventsManager != null)
                {
                    this.eventsManager.Dispose();
                    this.eventsManager = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fakeControlConfirmPwd = new System.Windows.Forms.Label();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.panelNewPwd = new System.Windows.Forms.Panel();
            this.fakeControlForNewPass = new System.Windows.Forms.Label();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.textBoxOldPassword = new System.Windows.Forms.TextBox();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fakeControlOldPwd = new System.Windows.Forms.Label();
            this.labelOldPassword = new System.Windows.Forms.Label();
            this.labelLogin = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelNewPwd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.panelNewPwd, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxLogin, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxOldPassword, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxNewPassword, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxConfirmPassword, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelLogin, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fakeControlConfirmPwd);
            this.panel2.Controls.Add(this.labelConfirmPassword);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // fakeControlConfirmPwd
            // 
            resources.ApplyResources(this.fakeControlConfirmPwd, "fakeControlConfirmPwd");
            this.fakeControlConfirmPwd.Name = "fakeControlConfirmPwd";
            // 
            // labelConfirmPassword
            // 
            resources.ApplyResources(this.labelConfirmPassword, "labelConfirmPassword");
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            // 
            // panelNewPwd
            // 
            this.panelNewPwd.Controls.Add(this.fakeControlForNewPass);
            this.panelNewPwd.Controls.Add(this.labelNewPassword);
            resources.ApplyResources(this.panelNewPwd, "panelNewPwd");
            this.panelNewPwd.Name = "panelNewPwd";
            // 
            // fakeControlForNewPass
            // 
            resources.ApplyResources(this.fakeControlForNewPass, "fakeControlForNewPass");
            this.fakeControlForNewPass.Name = "fakeControlForNewPass";
            // 
            // labelNewPassword
            // 
            resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.Name = "labelNewPassword";
            // 
            // textBoxLogin
            // 
            resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.ReadOnly = true;
            this.textBoxLogin.TabStop = false;
            // 
            // textBoxOldPassword
            // 
            resources.ApplyResources(this.textBoxOldPassword, "textBoxOldPassword");
            this.textBoxOldPassword.Name = "textBoxOldPassword";
            this.textBoxOldPassword.UseSystemPasswordChar = true;
            // 
            // textBoxNewPassword
            // 
            resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.UseSystemPasswordChar = true;
            this.textBoxNewPassword.TextChanged += new System.EventHandler(this.textBoxNewPassword_TextChanged);
            this.textBoxNewPassword.Leave += new System.EventHandler(this.textBoxNewPassword_Leave);
            // 
            // textBoxConfirmPassword
            // 
            resources.ApplyResources(this.textBoxConfirmPassword, "textBoxConfirmPassword");
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fakeControlOldPwd);
            this.panel1.Controls.Add(this.labelOldPassword);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // fakeControlOldPwd
            // 
            resources.ApplyResources(this.fakeControlOldPwd, "fakeControlOldPwd");
            this.fakeControlOldPwd.Name = "fakeControlOldPwd";
            // 
            // labelOldPassword
            // 
            resources.ApplyResources(this.labelOldPassword, "labelOldPassword");
            this.labelOldPassword.Name = "labelOldPassword";
            // 
            // labelLogin
            // 
            resources.ApplyResources(this.labelLogin, "labelLogin");
            this.labelLogin.Name = "labelLogin";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ChangePasswordForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelNewPwd.ResumeLayout(false);
            this.panelNewPwd.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelLogin;
        private System.Windows.Forms.Label labelOldPassword;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.TextBox textBoxOldPassword;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.TextBox textBoxConfirmPassword;
        private System.Windows.Forms.Label labelConfirmPassword;
        private System.Windows.Forms.Panel panelNewPwd;
        private System.Windows.Forms.Label fakeControlForNewPass;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label fakeControlConfirmPwd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label fakeControlOldPwd;
        private Norrizo.Tools.Gui.MessageManager messageManager;
        private Norrizo.Tools.Common.EventsManager eventsManager;
    }
}
