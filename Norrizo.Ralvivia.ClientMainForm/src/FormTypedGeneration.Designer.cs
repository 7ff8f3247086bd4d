namespace Norrizo.Ralvivia.ClientMainForm
{
	partial class FormTypedGeneration
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormTypedGeneration ) );
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonChooseFolder = new System.Windows.Forms.Button();
			this.GenerateFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.labelFolder = new System.Windows.Forms.Label();
			this.textBoxNameSpace = new System.Windows.Forms.TextBox();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
			this.groupBoxNamespace = new System.Windows.Forms.GroupBox();
			this.checkBoxNamespace = new System.Windows.Forms.CheckBox();
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).BeginInit();
			this.groupBoxNamespace.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources( this.buttonCancel, "buttonCancel" );
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError( this.buttonCancel, resources.GetString( "buttonCancel.Error" ) );
			this.buttonCancel.Font = null;
			this.errorProvider.SetIconAlignment( this.buttonCancel, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "buttonCancel.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.buttonCancel, ( (int)( resources.GetObject( "buttonCancel.IconPadding" ) ) ) );
			this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources( this.buttonOK, "buttonOK" );
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError( this.buttonOK, resources.GetString( "buttonOK.Error" ) );
			this.buttonOK.Font = null;
			this.errorProvider.SetIconAlignment( this.buttonOK, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "buttonOK.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.buttonOK, ( (int)( resources.GetObject( "buttonOK.IconPadding" ) ) ) );
			this.buttonOK.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Ok;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
			// 
			// buttonChooseFolder
			// 
			this.buttonChooseFolder.AccessibleDescription = null;
			this.buttonChooseFolder.AccessibleName = null;
			resources.ApplyResources( this.buttonChooseFolder, "buttonChooseFolder" );
			this.buttonChooseFolder.BackgroundImage = null;
			this.errorProvider.SetError( this.buttonChooseFolder, resources.GetString( "buttonChooseFolder.Error" ) );
			this.buttonChooseFolder.Font = null;
			this.errorProvider.SetIconAlignment( this.buttonChooseFolder, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "buttonChooseFolder.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.buttonChooseFolder, ( (int)( resources.GetObject( "buttonChooseFolder.IconPadding" ) ) ) );
			this.buttonChooseFolder.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
			this.buttonChooseFolder.Name = "buttonChooseFolder";
			this.buttonChooseFolder.UseVisualStyleBackColor = true;
			this.buttonChooseFolder.Click += new System.EventHandler( this.buttonChooseFolder_Click );
			// 
			// GenerateFolderBrowserDialog
			// 
			resources.ApplyResources( this.GenerateFolderBrowserDialog, "GenerateFolderBrowserDialog" );
			// 
			// labelFolder
			// 
			this.labelFolder.AccessibleDescription = null;
			this.labelFolder.AccessibleName = null;
			resources.ApplyResources( this.labelFolder, "labelFolder" );
			this.errorProvider.SetError( this.labelFolder, resources.GetString( "labelFolder.Error" ) );
			this.labelFolder.Font = null;
			this.errorProvider.SetIconAlignment( this.labelFolder, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "labelFolder.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.labelFolder, ( (int)( resources.GetObject( "labelFolder.IconPadding" ) ) ) );
			this.labelFolder.Name = "labelFolder";
			// 
			// textBoxNameSpace
			// 
			this.textBoxNameSpace.AccessibleDescription = null;
			this.textBoxNameSpace.AccessibleName = null;
			resources.ApplyResources( this.textBoxNameSpace, "textBoxNameSpace" );
			this.textBoxNameSpace.BackgroundImage = null;
			this.errorProvider.SetError( this.textBoxNameSpace, resources.GetString( "textBoxNameSpace.Error" ) );
			this.textBoxNameSpace.Font = null;
			this.errorProvider.SetIconAlignment( this.textBoxNameSpace, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "textBoxNameSpace.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.textBoxNameSpace, ( (int)( resources.GetObject( "textBoxNameSpace.IconPadding" ) ) ) );
			this.textBoxNameSpace.Name = "textBoxNameSpace";
			this.textBoxNameSpace.TextChanged += new System.EventHandler( this.nameSpaceTextBox_TextChanged );
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.AccessibleDescription = null;
			this.textBoxFolder.AccessibleName = null;
			resources.ApplyResources( this.textBoxFolder, "textBoxFolder" );
			this.textBoxFolder.BackgroundImage = null;
			this.textBoxFolder.DataBindings.Add( new System.Windows.Forms.Binding( "Text", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "TypedClassGenerationFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged ) );
			this.errorProvider.SetError( this.textBoxFolder, resources.GetString( "textBoxFolder.Error" ) );
			this.textBoxFolder.Font = null;
			this.errorProvider.SetIconAlignment( this.textBoxFolder, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "textBoxFolder.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.textBoxFolder, ( (int)( resources.GetObject( "textBoxFolder.IconPadding" ) ) ) );
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.Text = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.TypedClassGenerationFolder;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources( this.errorProvider, "errorProvider" );
			// 
			// groupBoxNamespace
			// 
			this.groupBoxNamespace.AccessibleDescription = null;
			this.groupBoxNamespace.AccessibleName = null;
			resources.ApplyResources( this.groupBoxNamespace, "groupBoxNamespace" );
			this.groupBoxNamespace.BackgroundImage = null;
			this.groupBoxNamespace.Controls.Add( this.textBoxNameSpace );
			this.errorProvider.SetError( this.groupBoxNamespace, resources.GetString( "groupBoxNamespace.Error" ) );
			this.groupBoxNamespace.Font = null;
			this.errorProvider.SetIconAlignment( this.groupBoxNamespace, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "groupBoxNamespace.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.groupBoxNamespace, ( (int)( resources.GetObject( "groupBoxNamespace.IconPadding" ) ) ) );
			this.groupBoxNamespace.Name = "groupBoxNamespace";
			this.groupBoxNamespace.TabStop = false;
			// 
			// checkBoxNamespace
			// 
			this.checkBoxNamespace.AccessibleDescription = null;
			this.checkBoxNamespace.AccessibleName = null;
			resources.ApplyResources( this.checkBoxNamespace, "checkBoxNamespace" );
			this.checkBoxNamespace.BackgroundImage = null;
			this.errorProvider.SetError( this.checkBoxNamespace, resources.GetString( "checkBoxNamespace.Error" ) );
			this.checkBoxNamespace.Font = null;
			this.errorProvider.SetIconAlignment( this.checkBoxNamespace, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "checkBoxNamespace.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.checkBoxNamespace, ( (int)( resources.GetObject( "checkBoxNamespace.IconPadding" ) ) ) );
			this.checkBoxNamespace.Name = "checkBoxNamespace";
			this.checkBoxNamespace.UseVisualStyleBackColor = true;
			this.checkBoxNamespace.CheckedChanged += new System.EventHandler( this.checkBoxNamespace_CheckedChanged );
			// 
			// FormTypedGeneration
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add( this.checkBoxNamespace );
			this.Controls.Add( this.groupBoxNamespace );
			this.Controls.Add( this.labelFolder );
			this.Controls.Add( this.buttonChooseFolder );
			this.Controls.Add( this.textBoxFolder );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.Font = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTypedGeneration";
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).EndInit();
			this.groupBoxNamespace.ResumeLayout( false );
			this.groupBoxNamespace.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonChooseFolder;
		private System.Windows.Forms.FolderBrowserDialog GenerateFolderBrowserDialog;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.TextBox textBoxNameSpace;
		private System.Windows.Forms.TextBox textBoxFolder;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.GroupBox groupBoxNamespace;
		private System.Windows.Forms.CheckBox checkBoxNamespace;
	}
}
