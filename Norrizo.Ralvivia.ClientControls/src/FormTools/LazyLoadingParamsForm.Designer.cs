namespace Norrizo.Ralvivia.ClientControls.FormTools {
	partial class LazyLoadingParamsForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LazyLoadingParamsForm));
			this.lazyLoadingParamsControl = new Norrizo.Ralvivia.ClientControls.ControlTools.LazyLoadingParamsControl();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lazyLoadingParamsControl
			// 
			this.lazyLoadingParamsControl.AccessibleDescription = null;
			this.lazyLoadingParamsControl.AccessibleName = null;
			resources.ApplyResources(this.lazyLoadingParamsControl, "lazyLoadingParamsControl");
			this.lazyLoadingParamsControl.BackgroundImage = null;
			this.lazyLoadingParamsControl.Font = null;
			this.lazyLoadingParamsControl.Name = "lazyLoadingParamsControl";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.Font = null;
			this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleDescription = null;
			this.buttonOk.AccessibleName = null;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.BackgroundImage = null;
			this.buttonOk.Font = null;
			this.buttonOk.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// LazyLoadingParamsForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.lazyLoadingParamsControl);
			this.Font = null;
			this.Icon = null;
			this.Name = "LazyLoadingParamsForm";
			this.ResumeLayout(false);
		}

		private Norrizo.Ralvivia.ClientControls.ControlTools.LazyLoadingParamsControl lazyLoadingParamsControl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
	}
}
