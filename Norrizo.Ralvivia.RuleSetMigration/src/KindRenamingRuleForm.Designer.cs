namespace Norrizo.Ralvivia.RuleSetMigration
{
	partial class KindRenamingRuleForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxRule = new System.Windows.Forms.GroupBox();
            this.textBoxNewCode = new System.Windows.Forms.TextBox();
            this.labelNewCode = new System.Windows.Forms.Label();
            this.textBoxOldCode = new System.Windows.Forms.TextBox();
            this.labelOldCode = new System.Windows.Forms.Label();
            this.groupBoxRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Exit;
            this.buttonCancel.Location = new System.Drawing.Point(303, 102);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Close;
            this.buttonOK.Location = new System.Drawing.Point(207, 102);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxRule
            // 
            this.groupBoxRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRule.Controls.Add(this.textBoxNewCode);
            this.groupBoxRule.Controls.Add(this.labelNewCode);
            this.groupBoxRule.Controls.Add(this.textBoxOldCode);
            this.groupBoxRule.Controls.Add(this.labelOldCode);
            this.groupBoxRule.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRule.Name = "groupBoxRule";
            this.groupBoxRule.Size = new System.Drawing.Size(379, 77);
            this.groupBoxRule.TabIndex = 11;
            this.groupBoxRule.TabStop = false;
            this.groupBoxRule.Text = "Kind Renaming Rule";
            // 
            // textBoxOldCode
            // 
            this.textBoxOldCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOldCode.Location = new System.Drawing.Point(63, 19);
            this.textBoxOldCode.Name = "textBoxOldCode";
            this.textBoxOldCode.Size = new System.Drawing.Size(308, 20);
            this.textBoxOldCode.TabIndex = 1;
            // 
            // labelOldCode
            // 
            this.labelOldCode.AutoSize = true;
            this.labelOldCode.Location = new System.Drawing.Point(6, 22);
            this.labelOldCode.Name = "labelOldCode";
            this.labelOldCode.Size = new System.Drawing.Size(51, 13);
            this.labelOldCode.TabIndex = 0;
            this.labelOldCode.Text = "Old Code";
            // 
            // textBoxNewCode
            // 
            this.textBoxNewCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewCode.Location = new System.Drawing.Point(63, 45);
            this.textBoxNewCode.Name = "textBoxNewCode";
            this.textBoxNewCode.Size = new System.Drawing.Size(308, 20);
            this.textBoxNewCode.TabIndex = 3;
            // 
            // labelNewCode
            // 
            this.labelNewCode.AutoSize = true;
            this.labelNewCode.Location = new System.Drawing.Point(6, 48);
            this.labelNewCode.Name = "labelNewCode";
            this.labelNewCode.Size = new System.Drawing.Size(57, 13);
            this.labelNewCode.TabIndex = 2;
            this.labelNewCode.Text = "New Code";
            // 
            // KindRenamingRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 137);
            this.Controls.Add(this.groupBoxRule);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximumSize = new System.Drawing.Size(1000, 171);
            this.MinimumSize = new System.Drawing.Size(413, 171);
            this.Name = "KindRenamingRuleForm";
            this.Text = "Kind Renaming Rule";
            this.groupBoxRule.ResumeLayout(false);
            this.groupBoxRule.PerformLayout();
            this.ResumeLayout(false);
		}

		#endregion

		private KindRenamingRule kindRenamingRule;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBoxRule;
		private System.Windows.Forms.Label labelOldCode;
		private System.Windows.Forms.TextBox textBoxOldCode;
        private System.Windows.Forms.TextBox textBoxNewCode;
        private System.Windows.Forms.Label labelNewCode;
	}
}
