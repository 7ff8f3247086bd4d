using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public partial class TreeViewAndGridPreferencesControl : UserControl, IDisposable
    {
        private System.ComponentModel.IContainer components = null;


        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewAndGridPreferencesControl));
            this.comboBoxModifiedContentBehavior = new System.Windows.Forms.ComboBox();
            this.groupBoxModifiedContent = new System.Windows.Forms.GroupBox();
            this.groupBoxDataGridBehavior = new System.Windows.Forms.GroupBox();
            this.comboBoxDataGridOrientation = new System.Windows.Forms.ComboBox();
            this.labelDGOrientation = new System.Windows.Forms.Label();
            this.comboBoxDataGridBehavior = new System.Windows.Forms.ComboBox();
            this.numericUpDownEllipseTreeNodesThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEllipseWhenTooManyNodes = new System.Windows.Forms.CheckBox();
            this.checkBoxShowServiceInTab = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.buttonDeleteColor = new System.Windows.Forms.Button();
            this.buttonUpdateColor = new System.Windows.Forms.Button();
            this.buttonInsertColor = new System.Windows.Forms.Button();
            this.groupBoxStatesColors = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableStatesColors = new System.Windows.Forms.CheckBox();
            this.labelDelete = new System.Windows.Forms.Label();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.labelInsert = new System.Windows.Forms.Label();
            this.checkBoxAcceptTabInExpressions = new System.Windows.Forms.CheckBox();
            this.groupBoxModifiedContent.SuspendLayout();
            this.groupBoxDataGridBehavior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEllipseTreeNodesThreshold)).BeginInit();
            this.groupBoxStatesColors.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxModifiedContentBehavior
            // 
            resources.ApplyResources(this.comboBoxModifiedContentBehavior, "comboBoxModifiedContentBehavior");
            this.comboBoxModifiedContentBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModifiedContentBehavior.FormattingEnabled = true;
            this.comboBoxModifiedContentBehavior.Name = "comboBoxModifiedContentBehavior";
            this.comboBoxModifiedContentBehavior.SelectedIndexChanged += new System.EventHandler(this.comboBoxModifiedContentBehaviour_SelectedIndexChanged);
            // 
            // groupBoxModifiedContent
            // 
            resources.ApplyResources(this.groupBoxModifiedContent, "groupBoxModifiedContent");
            this.groupBoxModifiedContent.Controls.Add(this.comboBoxModifiedContentBehavior);
            this.groupBoxModifiedContent.Name = "groupBoxModifiedContent";
            this.groupBoxModifiedContent.TabStop = false;
            // 
            // groupBoxDataGridBehavior
            // 
            resources.ApplyResources(this.groupBoxDataGridBehavior, "groupBoxDataGridBehavior");
            this.groupBoxDataGridBehavior.Controls.Add(this.comboBoxDataGridOrientation);
            this.groupBoxDataGridBehavior.Controls.Add(this.labelDGOrientation);
            this.groupBoxDataGridBehavior.Controls.Add(this.comboBoxDataGridBehavior);
            this.groupBoxDataGridBehavior.Name = "groupBoxDataGridBehavior";
            this.groupBoxDataGridBehavior.TabStop = false;
            // 
            // comboBoxDataGridOrientation
            // 
            resources.ApplyResources(this.comboBoxDataGridOrientation, "comboBoxDataGridOrientation");
            this.comboBoxDataGridOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataGridOrientation.FormattingEnabled = true;
            this.comboBoxDataGridOrientation.Name = "comboBoxDataGridOrientation";
            this.comboBoxDataGridOrientation.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataGridOrientation_SelectedIndexChanged);
            // 
            // labelDGOrientation
            // 
            resources.ApplyResources(this.labelDGOrientation, "labelDGOrientation");
            this.labelDGOrientation.Name = "labelDGOrientation";
            // 
            // comboBoxDataGridBehavior
            // 
            resources.ApplyResources(this.comboBoxDataGridBehavior, "comboBoxDataGridBehavior");
            this.comboBoxDataGridBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataGridBehavior.FormattingEnabled = true;
            this.comboBoxDataGridBehavior.Name = "comboBoxDataGridBehavior";
            this.comboBoxDataGridBehavior.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataGridBehavior_SelectedIndexChanged);
            // 
            // numericUpDownEllipseTreeNodesThreshold
            // 
            this.numericUpDownEllipseTreeNodesThreshold.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "EllipseTreeNodesThreshold", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.numericUpDownEllipseTreeNodesThreshold, "numericUpDownEllipseTreeNodesThreshold");
            this.numericUpDownEllipseTreeNodesThreshold.Name = "numericUpDownEllipseTreeNodesThreshold";
            this.numericUpDownEllipseTreeNodesThreshold.Value = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.EllipseTreeNodesThreshold;
            this.numericUpDownEllipseTreeNodesThreshold.ValueChanged += new System.EventHandler(this.numericUpDownEllipseTreeNodesThreshold_ValueChanged);
            // 
            // checkBoxEllipseWhenTooManyNodes
            // 
            resources.ApplyResources(this.checkBoxEllipseWhenTooManyNodes, "checkBoxEllipseWhenTooManyNodes");
            this.checkBoxEllipseWhenTooManyNodes.Checked = true;
            this.checkBoxEllipseWhenTooManyNodes.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.EllipseWhenTooManyNodes;
            this.checkBoxEllipseWhenTooManyNodes.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "EllipseWhenTooManyNodes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxEllipseWhenTooManyNodes.Name = "checkBoxEllipseWhenTooManyNodes";
            this.checkBoxEllipseWhenTooManyNodes.UseVisualStyleBackColor = true;
            this.checkBoxEllipseWhenTooManyNodes.CheckedChanged += new System.EventHandler(this.checkBoxEllipseWhenTooManyNodes_CheckedChanged);
            // 
            // checkBoxShowServiceInTab
            // 
            resources.ApplyResources(this.checkBoxShowServiceInTab, "checkBoxShowServiceInTab");
            this.checkBoxShowServiceInTab.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.ShowServiceInTab;
            this.checkBoxShowServiceInTab.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "ShowServiceInTab", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowServiceInTab.Name = "checkBoxShowServiceInTab";
            this.checkBoxShowServiceInTab.UseVisualStyleBackColor = true;
            this.checkBoxShowServiceInTab.CheckedChanged += new System.EventHandler(this.checkBoxShowServiceInTab_CheckedChanged);
            // 
            // buttonDeleteColor
            // 
            resources.ApplyResources(this.buttonDeleteColor, "buttonDeleteColor");
            this.buttonDeleteColor.BackColor = System.Drawing.Color.Red;
            this.buttonDeleteColor.Name = "buttonDeleteColor";
            this.buttonDeleteColor.UseVisualStyleBackColor = false;
            this.buttonDeleteColor.Click += new System.EventHandler(this.buttonDeleteColor_Click);
            // 
            // buttonUpdateColor
            // 
            resources.ApplyResources(this.buttonUpdateColor, "buttonUpdateColor");
            this.buttonUpdateColor.BackColor = System.Drawing.Color.SkyBlue;
            this.buttonUpdateColor.Name = "buttonUpdateColor";
            this.buttonUpdateColor.UseVisualStyleBackColor = false;
            this.buttonUpdateColor.Click += new System.EventHandler(this.buttonUpdateColor_Click);
            // 
            // buttonInsertColor
            // 
            resources.ApplyResources(this.buttonInsertColor, "buttonInsertColor");
            this.buttonInsertColor.BackColor = System.Drawing.Color.Chartreuse;
            this.buttonInsertColor.Name = "buttonInsertColor";
            this.buttonInsertColor.UseVisualStyleBackColor = false;
            this.buttonInsertColor.Click += new System.EventHandler(this.buttonInsertColor_Click);
            // 
            // groupBoxStatesColors
            // 
            resources.ApplyResources(this.groupBoxStatesColors, "groupBoxStatesColors");
            this.groupBoxStatesColors.Controls.Add(this.checkBoxEnableStatesColors);
            this.groupBoxStatesColors.Controls.Add(this.labelDelete);
            this.groupBoxStatesColors.Controls.Add(this.labelUpdate);
            this.groupBoxStatesColors.Controls.Add(this.labelInsert);
            this.groupBoxStatesColors.Controls.Add(this.buttonInsertColor);
            this.groupBoxStatesColors.Controls.Add(this.buttonDeleteColor);
            this.groupBoxStatesColors.Controls.Add(this.buttonUpdateColor);
            this.groupBoxStatesColors.Name = "groupBoxStatesColors";
            this.groupBoxStatesColors.TabStop = false;
            // 
            // checkBoxEnableStatesColors
            // 
            resources.ApplyResources(this.checkBoxEnableStatesColors, "checkBoxEnableStatesColors");
            this.checkBoxEnableStatesColors.Checked = true;
            this.checkBoxEnableStatesColors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableStatesColors.Name = "checkBoxEnableStatesColors";
            this.checkBoxEnableStatesColors.UseVisualStyleBackColor = true;
            this.checkBoxEnableStatesColors.CheckedChanged += new System.EventHandler(this.checkBoxEnableStatesColors_CheckedChanged);
            // 
            // labelDelete
            // 
            resources.ApplyResources(this.labelDelete, "labelDelete");
            this.labelDelete.Name = "labelDelete";
            // 
            // labelUpdate
            // 
            resources.ApplyResources(this.labelUpdate, "labelUpdate");
            this.labelUpdate.Name = "labelUpdate";
            // 
            // labelInsert
            // 
            resources.ApplyResources(this.labelInsert, "labelInsert");
            this.labelInsert.Name = "labelInsert";
            // 
            // checkBoxAcceptTabInExpressions
            // 
            resources.ApplyResources(this.checkBoxAcceptTabInExpressions, "checkBoxAcceptTabInExpressions");
            this.checkBoxAcceptTabInExpressions.Name = "checkBoxAcceptTabInExpressions";
            this.checkBoxAcceptTabInExpressions.UseVisualStyleBackColor = true;
            this.checkBoxAcceptTabInExpressions.CheckedChanged += new System.EventHandler(this.checkBoxAcceptTabInExpressions_CheckedChanged);
            // 
            // TreeViewAndGridPreferencesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxAcceptTabInExpressions);
            this.Controls.Add(this.groupBoxStatesColors);
            this.Controls.Add(this.checkBoxShowServiceInTab);
            this.Controls.Add(this.groupBoxDataGridBehavior);
            this.Controls.Add(this.numericUpDownEllipseTreeNodesThreshold);
            this.Controls.Add(this.checkBoxEllipseWhenTooManyNodes);
            this.Controls.Add(this.groupBoxModifiedContent);
            this.MinimumSize = new System.Drawing.Size(240, 300);
            this.Name = "TreeViewAndGridPreferencesControl";
            this.groupBoxModifiedContent.ResumeLayout(false);
            this.groupBoxDataGridBehavior.ResumeLayout(false);
            this.groupBoxDataGridBehavior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEllipseTreeNodesThreshold)).EndInit();
            this.groupBoxStatesColors.ResumeLayout(false);
            this.groupBoxStatesColors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public Norrizo.Ralvivia.Communication.ModifiedContentBehavior ModifiedContentBehavior
        {
            get
            {
               return (Norrizo.Ralvivia.Communication.ModifiedContentBehavior)((ComboBoxItem)comboBoxModifiedContentBehavior.SelectedItem).Tag;
            }
        }
        public DataGridBehavior DataGridBehavior
        {
            get
            {
                return (DataGridBehavior)((ComboBoxItem)comboBoxDataGridBehavior.SelectedItem).Tag;
            }
        }

        public System.Windows.Forms.Orientation DataGridOrientation
        {
            get
            {
                return (System.Windows.Forms.Orientation)comboBoxDataGridOrientation.SelectedItem;
            }
        }

        public bool EllipseWhenTooManyNodes
        {
            get
            {
                return checkBoxEllipseWhenTooManyNodes.Checked;
            }
        }
        public int EllipseTreeNodesTreshold
        {
            get
            {
                return (int)numericUpDownEllipseTreeNodesThreshold.Value;
            }
        }
        public bool ShowServiceInTab
        {
            get
            {
                return checkBoxShowServiceInTab.Checked;
            }
        }

        public bool EnableStatusColors
        {
            get
            {
                return checkBoxEnableStatesColors.Checked;
            }
        }

        public bool AcceptTabInExpressions
        {
            get { return checkBoxAcceptTabInExpressions.Checked; }
        }

        public Color InsertColor
        {
            get { return this.buttonInsertColor.BackColor; }
        }

        public Color UpdateColor
        {
            get { return this.buttonUpdateColor.BackColor; }
        }

        public Color DeleteColor
        {
            get { return this.buttonDeleteColor.BackColor; }
        }
        #endregion

        private System.Windows.Forms.ComboBox comboBoxModifiedContentBehavior;
        private System.Windows.Forms.GroupBox groupBoxModifiedContent;
        private System.Windows.Forms.CheckBox checkBoxEllipseWhenTooManyNodes;
        private System.Windows.Forms.NumericUpDown numericUpDownEllipseTreeNodesThreshold;
        private System.Windows.Forms.GroupBox groupBoxDataGridBehavior;
        private System.Windows.Forms.ComboBox comboBoxDataGridBehavior;
        private System.Windows.Forms.CheckBox checkBoxShowServiceInTab;
        private System.Windows.Forms.ComboBox comboBoxDataGridOrientation;
        private System.Windows.Forms.Label labelDGOrientation;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button buttonDeleteColor;
        private System.Windows.Forms.Button buttonUpdateColor;
        private System.Windows.Forms.Button buttonInsertColor;
        private System.Windows.Forms.GroupBox groupBoxStatesColors;
        private System.Windows.Forms.Label labelDelete;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.Label labelInsert;
        private System.Windows.Forms.CheckBox checkBoxEnableStatesColors;
        private System.Windows.Forms.CheckBox checkBoxAcceptTabInExpressions;
    }
}
