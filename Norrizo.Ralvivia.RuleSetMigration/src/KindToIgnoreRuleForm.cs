/*
 * Dialog that edits the kind code of an IgnoreOneKindNodesRule in place. The constructor loads the
 * rule's current KindCode into the text box. OK writes the text back into that same rule object
 * and closes. Cancel closes without touching it, so the caller reads Rule afterwards either way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	public class KindToIgnoreRuleForm : Form
	{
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxRule = new System.Windows.Forms.GroupBox();
            this.textBoxKindCode = new System.Windows.Forms.TextBox();
            this.labelKindCode = new System.Windows.Forms.Label();
            this.groupBoxRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Exit;
            this.buttonCancel.Location = new System.Drawing.Point(297, 74);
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
            this.buttonOK.Location = new System.Drawing.Point(201, 74);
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
            this.groupBoxRule.Controls.Add(this.textBoxKindCode);
            this.groupBoxRule.Controls.Add(this.labelKindCode);
            this.groupBoxRule.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRule.Name = "groupBoxRule";
            this.groupBoxRule.Size = new System.Drawing.Size(373, 49);
            this.groupBoxRule.TabIndex = 11;
            this.groupBoxRule.TabStop = false;
            this.groupBoxRule.Text = "Kind To Ignore Rule";
            // 
            // textBoxKindCode
            // 
            this.textBoxKindCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKindCode.Location = new System.Drawing.Point(63, 19);
            this.textBoxKindCode.Name = "textBoxKindCode";
            this.textBoxKindCode.Size = new System.Drawing.Size(302, 20);
            this.textBoxKindCode.TabIndex = 1;
            // 
            // labelKindCode
            // 
            this.labelKindCode.AutoSize = true;
            this.labelKindCode.Location = new System.Drawing.Point(6, 22);
            this.labelKindCode.Name = "labelKindCode";
            this.labelKindCode.Size = new System.Drawing.Size(56, 13);
            this.labelKindCode.TabIndex = 0;
            this.labelKindCode.Text = "Kind Code";
            // 
            // KindToIgnoreRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 105);
            this.Controls.Add(this.groupBoxRule);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximumSize = new System.Drawing.Size(1007, 143);
            this.MinimumSize = new System.Drawing.Size(407, 143);
            this.Name = "KindToIgnoreRuleForm";
            this.Text = "Kind To Ignore Rule";
            this.groupBoxRule.ResumeLayout(false);
            this.groupBoxRule.PerformLayout();
            this.ResumeLayout(false);

		}
		private Button buttonCancel;
		private Button buttonOK;
		private GroupBox groupBoxRule;
		private Label labelKindCode;
		private TextBox textBoxKindCode;
		
        private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// The rule instance passed in, edited directly rather than copied.
	    /// </summary>
	    private IgnoreOneKindNodesRule ignoreOneKindNodesRule;
		public IgnoreOneKindNodesRule Rule 
		{ 
			get { return ignoreOneKindNodesRule; }
		}

        public KindToIgnoreRuleForm(IgnoreOneKindNodesRule ignoreOneKindNodesRule)
		{
			InitializeComponent();
			
			this.ignoreOneKindNodesRule = ignoreOneKindNodesRule;

			textBoxKindCode.Text = ignoreOneKindNodesRule.KindCode;
        }
		
		/// <summary>
		/// Stores the text exactly as typed, with no validation, then closes the dialog.
		/// </summary>
		void buttonOK_Click(object sender, EventArgs e)
		{		
			ignoreOneKindNodesRule.KindCode = textBoxKindCode.Text;
			
			Close();
		}
		
		void buttonCancel_Click(object sender, EventArgs e)
		{			
			Close();
		}
	}
}
