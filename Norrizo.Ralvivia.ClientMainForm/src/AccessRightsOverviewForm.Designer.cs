namespace Norrizo.Ralvivia.ClientMainForm
{
    partial class AccessRightsOverviewForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessRightsOverviewForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kindRightsDataGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.roleGroupBox = new System.Windows.Forms.GroupBox();
            this.baseKindGroupBox = new System.Windows.Forms.GroupBox();
            this.modeKindGroupBox = new System.Windows.Forms.GroupBox();
            this.propertyRightsDataGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowInsert = new System.Windows.Forms.DataGridViewImageColumn();
            this.AllowDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.AllowUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullRights = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ReadOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kindRightsDataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRightsDataGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // kindRightsDataGrid
            // 
            this.kindRightsDataGrid.AccessibleDescription = null;
            this.kindRightsDataGrid.AccessibleName = null;
            this.kindRightsDataGrid.AllowUserToAddRows = false;
            this.kindRightsDataGrid.AllowUserToDeleteRows = false;
            this.kindRightsDataGrid.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.kindRightsDataGrid, "kindRightsDataGrid");
            this.kindRightsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kindRightsDataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.kindRightsDataGrid.BackgroundImage = null;
            this.kindRightsDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.kindRightsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kindRightsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Role,
            this.Kind,
            this.AllowInsert,
            this.AllowDelete,
            this.AllowUpdate,
            this.FullRights,
            this.ReadOnly});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.kindRightsDataGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.kindRightsDataGrid.Font = null;
            this.kindRightsDataGrid.MultiSelect = false;
            this.kindRightsDataGrid.Name = "kindRightsDataGrid";
            this.kindRightsDataGrid.ReadOnly = true;
            this.kindRightsDataGrid.RowHeadersVisible = false;
            this.kindRightsDataGrid.RowTemplate.ReadOnly = true;
            this.kindRightsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.roleGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.baseKindGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.modeKindGroupBox, 2, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // roleGroupBox
            // 
            this.roleGroupBox.AccessibleDescription = null;
            this.roleGroupBox.AccessibleName = null;
            resources.ApplyResources(this.roleGroupBox, "roleGroupBox");
            this.roleGroupBox.BackgroundImage = null;
            this.roleGroupBox.Font = null;
            this.roleGroupBox.Name = "roleGroupBox";
            this.roleGroupBox.TabStop = false;
            // 
            // baseKindGroupBox
            // 
            this.baseKindGroupBox.AccessibleDescription = null;
            this.baseKindGroupBox.AccessibleName = null;
            resources.ApplyResources(this.baseKindGroupBox, "baseKindGroupBox");
            this.baseKindGroupBox.BackgroundImage = null;
            this.baseKindGroupBox.Font = null;
            this.baseKindGroupBox.Name = "baseKindGroupBox";
            this.baseKindGroupBox.TabStop = false;
            // 
            // modeKindGroupBox
            // 
            this.modeKindGroupBox.AccessibleDescription = null;
            this.modeKindGroupBox.AccessibleName = null;
            resources.ApplyResources(this.modeKindGroupBox, "modeKindGroupBox");
            this.modeKindGroupBox.BackgroundImage = null;
            this.modeKindGroupBox.Font = null;
            this.modeKindGroupBox.Name = "modeKindGroupBox";
            this.modeKindGroupBox.TabStop = false;
            // 
            // propertyRightsDataGrid
            // 
            this.propertyRightsDataGrid.AccessibleDescription = null;
            this.propertyRightsDataGrid.AccessibleName = null;
            this.propertyRightsDataGrid.AllowUserToAddRows = false;
            this.propertyRightsDataGrid.AllowUserToDeleteRows = false;
            this.propertyRightsDataGrid.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.propertyRightsDataGrid, "propertyRightsDataGrid");
            this.propertyRightsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.propertyRightsDataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.propertyRightsDataGrid.BackgroundImage = null;
            this.propertyRightsDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.propertyRightsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propertyRightsDataGrid.Font = null;
            this.propertyRightsDataGrid.MultiSelect = false;
            this.propertyRightsDataGrid.Name = "propertyRightsDataGrid";
            this.propertyRightsDataGrid.ReadOnly = true;
            this.propertyRightsDataGrid.RowHeadersVisible = false;
            this.propertyRightsDataGrid.RowTemplate.ReadOnly = true;
            this.propertyRightsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.kindRightsDataGrid);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.propertyRightsDataGrid);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // Role
            // 
            this.Role.DataPropertyName = "Role";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Role.DefaultCellStyle = dataGridViewCellStyle1;
            this.Role.FillWeight = 50F;
            resources.ApplyResources(this.Role, "Role");
            this.Role.Name = "Role";
            this.Role.ReadOnly = true;
            // 
            // Kind
            // 
            this.Kind.DataPropertyName = "Kind";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Kind.DefaultCellStyle = dataGridViewCellStyle2;
            this.Kind.FillWeight = 90F;
            resources.ApplyResources(this.Kind, "Kind");
            this.Kind.Name = "Kind";
            this.Kind.ReadOnly = true;
            // 
            // AllowInsert
            // 
            this.AllowInsert.DataPropertyName = "AllowInsert";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AllowInsert.DefaultCellStyle = dataGridViewCellStyle3;
            this.AllowInsert.FillWeight = 30F;
            resources.ApplyResources(this.AllowInsert, "AllowInsert");
            this.AllowInsert.Name = "AllowInsert";
            this.AllowInsert.ReadOnly = true;
            // 
            // AllowDelete
            // 
            this.AllowDelete.DataPropertyName = "AllowDelete";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AllowDelete.DefaultCellStyle = dataGridViewCellStyle4;
            this.AllowDelete.FillWeight = 30F;
            resources.ApplyResources(this.AllowDelete, "AllowDelete");
            this.AllowDelete.Name = "AllowDelete";
            this.AllowDelete.ReadOnly = true;
            // 
            // AllowUpdate
            // 
            this.AllowUpdate.DataPropertyName = "AllowUpdate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AllowUpdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.AllowUpdate.FillWeight = 30F;
            resources.ApplyResources(this.AllowUpdate, "AllowUpdate");
            this.AllowUpdate.Name = "AllowUpdate";
            this.AllowUpdate.ReadOnly = true;
            // 
            // FullRights
            // 
            this.FullRights.DataPropertyName = "FullRights";
            resources.ApplyResources(this.FullRights, "FullRights");
            this.FullRights.Name = "FullRights";
            this.FullRights.ReadOnly = true;
            this.FullRights.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ReadOnly
            // 
            this.ReadOnly.DataPropertyName = "ReadOnly";
            resources.ApplyResources(this.ReadOnly, "ReadOnly");
            this.ReadOnly.Name = "ReadOnly";
            this.ReadOnly.ReadOnly = true;
            // 
            // AccessRightsOverviewForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "AccessRightsOverviewForm";
            ((System.ComponentModel.ISupportInitialize)(this.kindRightsDataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyRightsDataGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView kindRightsDataGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox roleGroupBox;
        private System.Windows.Forms.GroupBox baseKindGroupBox;
        private System.Windows.Forms.GroupBox modeKindGroupBox;
        private System.Windows.Forms.DataGridView propertyRightsDataGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Role;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kind;
        private System.Windows.Forms.DataGridViewImageColumn AllowInsert;
        private System.Windows.Forms.DataGridViewImageColumn AllowDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowUpdate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FullRights;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ReadOnly;
    }
}
