namespace ExternalFunctions
{
    partial class ChooseCancelOrContinueForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseCancelOrContinueForm));
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonCancelAlways = new System.Windows.Forms.Button();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.buttonContinueAlways = new System.Windows.Forms.Button();
            this.buttonCancelAll = new System.Windows.Forms.Button();
            this.groupBoxMessage = new System.Windows.Forms.GroupBox();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.buttonCancel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonCancelAlways, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonContinue, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonContinueAlways, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonCancelAll, 2, 1);
            this.tableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 60);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Image = global::ExternalFunctions.Properties.Resources.close_1_16;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonCancelAlways
            // 
            resources.ApplyResources(this.buttonCancelAlways, "buttonCancelAlways");
            this.buttonCancelAlways.Image = global::ExternalFunctions.Properties.Resources.close_1_add_16;
            this.buttonCancelAlways.Name = "buttonCancelAlways";
            this.buttonCancelAlways.UseVisualStyleBackColor = true;
            this.buttonCancelAlways.Click += new System.EventHandler(this.buttonCancelAlways_Click);
            // 
            // buttonContinue
            // 
            resources.ApplyResources(this.buttonContinue, "buttonContinue");
            this.buttonContinue.Image = global::ExternalFunctions.Properties.Resources.next_16;
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // buttonContinueAlways
            // 
            resources.ApplyResources(this.buttonContinueAlways, "buttonContinueAlways");
            this.buttonContinueAlways.Image = global::ExternalFunctions.Properties.Resources.next_add_16;
            this.buttonContinueAlways.Name = "buttonContinueAlways";
            this.buttonContinueAlways.UseVisualStyleBackColor = true;
            this.buttonContinueAlways.Click += new System.EventHandler(this.buttonContinueAlways_Click);
            // 
            // buttonCancelAll
            // 
            this.buttonCancelAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancelAll, "buttonCancelAll");
            this.buttonCancelAll.Image = global::ExternalFunctions.Properties.Resources.abort;
            this.buttonCancelAll.Name = "buttonCancelAll";
            this.buttonCancelAll.UseVisualStyleBackColor = true;
            this.buttonCancelAll.Click += new System.EventHandler(this.buttonCancelAll_Click);
            // 
            // groupBoxMessage
            // 
            resources.ApplyResources(this.groupBoxMessage, "groupBoxMessage");
            this.groupBoxMessage.Controls.Add(this.textBoxMessage);
            this.groupBoxMessage.Name = "groupBoxMessage";
            this.groupBoxMessage.TabStop = false;
            // 
            // labelQuestion
            // 
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Name = "labelQuestion";
            // 
            // ChooseCancelOrContinueForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelAll;
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.groupBoxMessage);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCancelOrContinueForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupBoxMessage.ResumeLayout(false);
            this.groupBoxMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonCancelAlways;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.Button buttonContinueAlways;
        private System.Windows.Forms.Button buttonCancelAll;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxMessage;
        private System.Windows.Forms.Label labelQuestion;
    }
}
