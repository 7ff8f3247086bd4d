namespace Norrizo.Ralvivia.RuleSetMigration
{
  partial class MinorUpdaterForm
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

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinorUpdaterForm));
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.labelStepName = new System.Windows.Forms.Label();
      this.treeViewInformations = new System.Windows.Forms.TreeView();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.textBoxProgress = new System.Windows.Forms.TextBox();
      this.buttonAbort = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // progressBar
      // 
      this.progressBar.AccessibleDescription = null;
      this.progressBar.AccessibleName = null;
      resources.ApplyResources(this.progressBar, "progressBar");
      this.progressBar.BackgroundImage = null;
      this.progressBar.Font = null;
      this.progressBar.Maximum = 0;
      this.progressBar.Name = "progressBar";
      this.progressBar.Step = 1;
      this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      // 
      // labelStepName
      // 
      this.labelStepName.AccessibleDescription = null;
      this.labelStepName.AccessibleName = null;
      resources.ApplyResources(this.labelStepName, "labelStepName");
      this.labelStepName.Font = null;
      this.labelStepName.Name = "labelStepName";
      // 
      // treeViewInformations
      // 
      this.treeViewInformations.AccessibleDescription = null;
      this.treeViewInformations.AccessibleName = null;
      resources.ApplyResources(this.treeViewInformations, "treeViewInformations");
      this.treeViewInformations.BackgroundImage = null;
      this.treeViewInformations.Font = null;
      this.treeViewInformations.ImageList = this.imageList;
      this.treeViewInformations.Name = "treeViewInformations";
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "Info");
      this.imageList.Images.SetKeyName(1, "Warning");
      this.imageList.Images.SetKeyName(2, "CodeError");
      this.imageList.Images.SetKeyName(3, "DsetaError");
      this.imageList.Images.SetKeyName(4, "Step");
      // 
      // textBoxProgress
      // 
      this.textBoxProgress.AccessibleDescription = null;
      this.textBoxProgress.AccessibleName = null;
      resources.ApplyResources(this.textBoxProgress, "textBoxProgress");
      this.textBoxProgress.BackgroundImage = null;
      this.textBoxProgress.Font = null;
      this.textBoxProgress.Name = "textBoxProgress";
      this.textBoxProgress.ReadOnly = true;
      // 
      // buttonAbort
      // 
      this.buttonAbort.AccessibleDescription = null;
      this.buttonAbort.AccessibleName = null;
      resources.ApplyResources(this.buttonAbort, "buttonAbort");
      this.buttonAbort.BackgroundImage = null;
      this.buttonAbort.Font = null;
      this.buttonAbort.Name = "buttonAbort";
      this.buttonAbort.UseVisualStyleBackColor = true;
      this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.AccessibleDescription = null;
      this.buttonClose.AccessibleName = null;
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.BackgroundImage = null;
      this.buttonClose.Font = null;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // MinorUpdaterForm
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.buttonAbort);
      this.Controls.Add(this.textBoxProgress);
      this.Controls.Add(this.treeViewInformations);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.labelStepName);
      this.Controls.Add(this.progressBar);
      this.Font = null;
      this.Name = "MinorUpdaterForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    public System.Windows.Forms.ProgressBar progressBar;
    public System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.Label labelStepName;
    public System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.TreeView treeViewInformations;
    private System.Windows.Forms.TextBox textBoxProgress;
    private System.Windows.Forms.ImageList imageList;
  }
}
