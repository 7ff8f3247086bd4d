namespace Norrizo.Ralvivia.ClientMainForm
{
    partial class CheckLoginConsistencyForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckLoginConsistencyForm));
            this.comboBoxRoles = new System.Windows.Forms.ComboBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.groupBoxRoleToCheck = new System.Windows.Forms.GroupBox();
            this.groupBoxRoleToCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxRoles
            // 
            resources.ApplyResources(this.comboBoxRoles, "comboBoxRoles");
            this.comboBoxRoles.FormattingEnabled = true;
            this.comboBoxRoles.Name = "comboBoxRoles";
            // 
            // buttonCheck
            // 
            resources.ApplyResources(this.buttonCheck, "buttonCheck");
            this.buttonCheck.Image = Properties.Resources.LoginCheck;
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Image = Properties.Resources.Exit;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // groupBoxRoleToCheck
            // 
            resources.ApplyResources(this.groupBoxRoleToCheck, "groupBoxRoleToCheck");
            this.groupBoxRoleToCheck.Controls.Add(this.comboBoxRoles);
            this.groupBoxRoleToCheck.Name = "groupBoxRoleToCheck";
            this.groupBoxRoleToCheck.TabStop = false;
            // 
            // CheckLoginConsistencyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRoleToCheck);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonCheck);
            this.Name = "CheckLoginConsistencyForm";
            this.groupBoxRoleToCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxRoles;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.GroupBox groupBoxRoleToCheck;
    }
}
