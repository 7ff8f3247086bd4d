/*
 * Lets the user edit the Information text of an InformationRule in a dialog. The constructor
 * copies the rule's text into the rich text box. OK writes the box back to the rule and closes,
 * while Cancel closes without writing, so the rule stays as it was. Rule returns the same instance
 * that was passed in, so the caller sees the edits through its own reference.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Represents the form used to update an updating rule of the informations type.
	/// </summary>
	public class InformationRuleForm : Form
	{
		#region Private attributes

		/// <summary>
		/// The updating rule.
		/// </summary>
		private InformationRule informationRule;
		/// <summary>
		/// Button cancel
		/// </summary>
		private Button buttonCancel;
		/// <summary>
		/// Button OK
		/// </summary>
        private Button buttonOK;
        private GroupBox groupBoxRule;
        /// <summary>
        /// Holds the working copy of the rule's text until OK is pressed.
        /// </summary>
        private RichTextBox richTextBox;
        private Label labelInformations;

		#endregion

		#region Public properties

		/// <summary>
		/// The rule edited by this user interface.
		/// </summary>
		public InformationRule Rule
		{
			get
			{
				return informationRule;
			}
		}

		#endregion
 
		#region Constructor

		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="informationRule"></param>
		public InformationRuleForm(InformationRule informationRule)
		{
			// This must run first, because it creates richTextBox, which is filled from the rule
			// just after.
			InitializeComponent();
	
			this.informationRule = informationRule;
            richTextBox.Text = informationRule.Information;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// OK button clic handler.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">The event.</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            // This is the only place the edited text reaches the rule; closing the window any
            // other way discards the edits.
            informationRule.Information = richTextBox.Text;

            Close();	
		}

		/// <summary>
		/// CANCEL load button clic handler.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">The event.</param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();	
		}

		#endregion
    
		#region Compoment designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxRule = new System.Windows.Forms.GroupBox();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.labelInformations = new System.Windows.Forms.Label();
            this.groupBoxRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Image = global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Exit;
            this.buttonCancel.Location = new System.Drawing.Point(295, 229);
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
            this.buttonOK.Location = new System.Drawing.Point(199, 229);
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
            this.groupBoxRule.Controls.Add(this.richTextBox);
            this.groupBoxRule.Controls.Add(this.labelInformations);
            this.groupBoxRule.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRule.Name = "groupBoxRule";
            this.groupBoxRule.Size = new System.Drawing.Size(371, 204);
            this.groupBoxRule.TabIndex = 11;
            this.groupBoxRule.TabStop = false;
            this.groupBoxRule.Text = "Informations Rule";
            // 
            // richTextBox
            // 
			                this.richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                | System.Windows.Forms.AnchorStyles.Left) 
			                | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox.Location = new System.Drawing.Point(76, 19);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(289, 179);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            // 
            // labelInformations
            // 
            this.labelInformations.AutoSize = true;
            this.labelInformations.Location = new System.Drawing.Point(6, 16);
            this.labelInformations.Name = "labelInformations";
            this.labelInformations.Size = new System.Drawing.Size(64, 13);
            this.labelInformations.TabIndex = 0;
            this.labelInformations.Text = "Informations";
            // 
            // InformationRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 264);
            this.Controls.Add(this.groupBoxRule);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MinimumSize = new System.Drawing.Size(405, 298);
            this.Name = "InformationsRuleForm";
            this.Text = "Informations Rule";
            this.groupBoxRule.ResumeLayout(false);
            this.groupBoxRule.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
