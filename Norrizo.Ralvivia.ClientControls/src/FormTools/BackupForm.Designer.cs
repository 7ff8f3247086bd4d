using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls.FormTools
{
public partial class BackupForm : Form
{
  private System.ComponentModel.IContainer components = null;

  protected override void Dispose(bool disposing)
  {
      if (disposing && (components != null))
      {
          components.Dispose();
      }
      base.Dispose(disposing);
  }

  #region Composants de Windows Form

  // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
  // Il peut être modifié en utilisant le Concepteur Windows Form. 
  // Ne le modifiez pas en utilisant l'éditeur de code.
  private void InitializeComponent()
  {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxComment = new System.Windows.Forms.TextBox();
      this.checkBoxSaveBeforeChanges = new System.Windows.Forms.CheckBox();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // textBoxComment
      // 
      resources.ApplyResources(this.textBoxComment, "textBoxComment");
      this.textBoxComment.Name = "textBoxComment";
      // 
      // checkBoxSaveBeforeChanges
      // 
      resources.ApplyResources(this.checkBoxSaveBeforeChanges, "checkBoxSaveBeforeChanges");
      this.checkBoxSaveBeforeChanges.Name = "checkBoxSaveBeforeChanges";
      this.checkBoxSaveBeforeChanges.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // BackupForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.checkBoxSaveBeforeChanges);
      this.Controls.Add(this.textBoxComment);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BackupForm";
      this.ResumeLayout(false);
      this.PerformLayout();

  }

  #endregion

  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.TextBox textBoxComment;
  private System.Windows.Forms.CheckBox checkBoxSaveBeforeChanges;
  private System.Windows.Forms.Button buttonCancel;
  private System.Windows.Forms.Button buttonOK;
}
}
