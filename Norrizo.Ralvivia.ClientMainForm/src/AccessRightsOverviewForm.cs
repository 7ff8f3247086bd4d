/*
 * Shows which insert, delete and update rights each role contributor kind gets on each mode kind,
 * as derived from the broadcast vertices of a BroadcastWayExplorer. Three combo boxes filter by
 * role, base kind and mode kind, and a null selection in any of them means every candidate is
 * taken. A role change rebuilds the base and mode lists, a base change rebuilds the mode list, and
 * each change then rebuilds the kind rights table, using a fresh ReadableUsableTransaction per
 * event. Entering a row recomputes that row's rights with the same computeRights used for the
 * table and fills a one-row detail grid with one icon per feature. The detail grid is emptied
 * after every table rebuild, after a sort and on the first layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Color = System.Drawing.Color;
using ComboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class AccessRightsOverviewForm : Form
    {
		#region Fields

        /// <summary>
        /// Label for the null entry of all three combos; choosing it leaves SelectedNode null,
        /// which the get...ToProcess methods read as "use every candidate".
        /// </summary>
        private const string cstNullValueText = "(Take all)";

        private TypedRuleSet.TypedRuleSet ruleSet;
        private TreeViewAndGridControl treeViewAndGridControl;
        /// <summary>
        /// Built once in the constructor; later calls into its BroadcastVerticesManager pass the
        /// transaction of the current event.
        /// </summary>
        private BroadcastWayExplorer broadcastWayExplorer;
        private SingleComboBoxControl selectRoleComboBoxControl;
        private SingleComboBoxControl selectBaseKindComboBoxControl;
        private SingleComboBoxControl selectModeKindComboBoxControl;
        /// <summary>
        /// Created and bound once in initKindRightsDataGrid; rebuilds only clear and refill its
        /// rows, so its column names must stay equal to the DataPropertyName values of the designer
        /// columns.
        /// </summary>
        private DataTable kindRightsDataTable;
        /// <summary>
        /// Null until the first row enter, then replaced by a new table on each row enter because
        /// its columns depend on the kind's features.
        /// </summary>
        private DataTable propertyRightsDataTable;

		#endregion Fields

		#region Properties

        private WritableNodeSet.WritableNodeSet writableNodeSet
        {
            get { return ruleSet.WritableNodeSet; }
        }

        /// <summary>
        /// Maps the role combo's selected tree node back to a writable kind through its StringKey;
        /// null when "(Take all)" is selected, which refreshBaseKindComboBoxItems treats as no role
        /// filter.
        /// </summary>
        private WritableNodeSet.Kind selectedRoleContributorKind
        {
            get { return (selectRoleComboBoxControl.SelectedNode != null ? writableNodeSet.FindKind(((WritableNodeSet.TreeNode)selectRoleComboBoxControl.SelectedNode).StringKey) : null); }
        }

		#endregion Properties

		#region Constructors

        public AccessRightsOverviewForm(TypedRuleSet.TypedRuleSet ruleSet, TreeViewAndGridControl treeViewAndGridControl)
        {
            InitializeComponent();

            this.ruleSet = ruleSet;
            this.treeViewAndGridControl = treeViewAndGridControl;

            // Setup order matters: the role combo must be filled and selected before the base kind
            // list is built, because refreshBaseKindComboBoxItems reads
            // selectedRoleContributorKind, and the base combo must exist before the mode combo,
            // because getModeKindsToProcess reads it.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
            {
                this.broadcastWayExplorer = new BroadcastWayExplorer(this.ruleSet, transaction);

                this.selectRoleComboBoxControl = new SingleComboBoxControl(0);
                initRoleComboBoxItems(transaction);

                this.selectBaseKindComboBoxControl = new SingleComboBoxControl(0);
                initBaseKindComboBoxItems(transaction);

                this.selectModeKindComboBoxControl = new SingleComboBoxControl(0);
                initModeKindComboBoxItems(transaction);

                // The handlers are attached only after the initial selections are set, so setting
                // the starting role in initRoleComboBoxItems does not run them here.
                selectRoleComboBoxControl.SelectedNodeChanged += new EventHandler(selectRoleComboBoxControl_SelectedNodeChanged);
                selectBaseKindComboBoxControl.SelectedNodeChanged += new EventHandler(selectBaseKindComboBoxControl_SelectedNodeChanged);
                selectModeKindComboBoxControl.SelectedNodeChanged += new EventHandler(selectModeKindComboBoxControl_SelectedNodeChanged);

                initKindRightsDataGrid();
                initPropertyRightsDataGrid();

                // Hooked after initKindRightsDataGrid, so the first formatting pass already sees
                // the bound bool columns it casts.
                kindRightsDataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(kindRightsDataGrid_CellFormatting);
                kindRightsDataGrid.Sorted += new EventHandler(kindRightsDataGrid_Sorted);

                refreshKindRightsDataGrid(transaction);
            }

            // One-shot handler that clears the selection the bound grid may show when the form
            // first appears.
            this.Layout += new LayoutEventHandler(AccessRightsOverviewForm_Layout);
        }

        #endregion Constructors

		#region Private methods

        /// <summary>
        /// Unsubscribes itself, so later layouts such as resizes keep the user's selection and
        /// detail grid; removal works because the new delegate has the same target and method as
        /// the one added.
        /// </summary>
        void AccessRightsOverviewForm_Layout(object sender, LayoutEventArgs e) 
        {
            kindRightsDataGrid.ClearSelection();
            propertyRightsDataGrid.DataSource = null;
            this.Layout -= new LayoutEventHandler(AccessRightsOverviewForm_Layout);
        }

        /// <summary>
        /// Column types match the designer columns: Image for the insert and delete icons, string
        /// for the "updatable/total" text and bool for the two check boxes.
        /// </summary>
        private void initKindRightsDataGrid()
        {
            foreach (DataGridViewColumn column in kindRightsDataGrid.Columns)
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            kindRightsDataTable = new DataTable();
            kindRightsDataTable.Columns.Add("Role", typeof(string));
            kindRightsDataTable.Columns.Add("Kind", typeof(string));
            kindRightsDataTable.Columns.Add("AllowInsert", typeof(Image));
            kindRightsDataTable.Columns.Add("AllowDelete", typeof(Image));
            kindRightsDataTable.Columns.Add("AllowUpdate", typeof(string));
            kindRightsDataTable.Columns.Add("FullRights", typeof(bool));
            kindRightsDataTable.Columns.Add("ReadOnly", typeof(bool));
            kindRightsDataGrid.DataSource = kindRightsDataTable;
        }

        /// <summary>
        /// At this point propertyRightsDataTable is still null, so the detail grid stays empty
        /// until kindRightsDataGrid_RowEnter binds a real table.
        /// </summary>
        private void initPropertyRightsDataGrid()
        {
            propertyRightsDataGrid.DataSource = propertyRightsDataTable;
        }

        /// <summary>
        /// A new role can remove base kinds from the offered list, so each dependent selection is
        /// reset to null when it is no longer selectable. Base is refreshed before mode because the
        /// mode list is derived from the base kinds in scope.
        /// </summary>
        void selectRoleComboBoxControl_SelectedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
                {
                    refreshBaseKindComboBoxItems(transaction);
                    if (selectBaseKindComboBoxControl.GetSelectableNodes().Contains(selectBaseKindComboBoxControl.SelectedNode) == false)
                        selectBaseKindComboBoxControl.SetSelectedNode(null, transaction);

                    refreshModeKindComboBoxItems(transaction);
                    if (selectModeKindComboBoxControl.GetSelectableNodes().Contains(selectModeKindComboBoxControl.SelectedNode) == false)
                        selectModeKindComboBoxControl.SetSelectedNode(null, transaction);

                    refreshKindRightsDataGrid(transaction);
                }
            }
            catch (Exception exception)
            {
                // The message includes the control's connection details; anything refreshed before
                // the exception keeps its new contents.
                MessageForm.Show(this, "Error", exception, this.treeViewAndGridControl.GetConnectionDetails());
            }
        }

        /// <summary>
        /// Unlike the role handler, this always clears the mode selection after rebuilding the mode
        /// list, so the table shows every mode kind of the new base kind.
        /// </summary>
        void selectBaseKindComboBoxControl_SelectedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
                {
                    refreshModeKindComboBoxItems(transaction);
                    selectModeKindComboBoxControl.SetSelectedNode(null, transaction);
                    refreshKindRightsDataGrid(transaction);
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, "Error", exception, this.treeViewAndGridControl.GetConnectionDetails());
            }
        }

        void selectModeKindComboBoxControl_SelectedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
                {
                    refreshKindRightsDataGrid(transaction);
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, "Error", exception, this.treeViewAndGridControl.GetConnectionDetails());
            }
        }

        /// <summary>
        /// The role combo starts on the data supervisor kind's node instead of "(Take all)".
        /// </summary>
        private void initRoleComboBoxItems(BaseTransaction transaction)
        {
            this.selectRoleComboBoxControl.MainControl.Dock = DockStyle.Fill;
            this.selectRoleComboBoxControl.NullValueText = cstNullValueText;
            // All three combos are initialised on the kind found under the code "Kind"; the items
            // actually offered are set afterwards through UpdateNodes.
            initComboBox(this.selectRoleComboBoxControl, this.writableNodeSet.FindKind("Kind"));
            roleGroupBox.Controls.Add(this.selectRoleComboBoxControl.MainControl);
            refreshRoleComboBoxItems();
            selectRoleComboBoxControl.SetSelectedNode(ruleSet.Global.Kind.DataSupervisor.Node, transaction);
        }

        private void initBaseKindComboBoxItems(BaseTransaction transaction)
        {
            this.selectBaseKindComboBoxControl.MainControl.Dock = DockStyle.Fill;
            this.selectBaseKindComboBoxControl.NullValueText = cstNullValueText;    
            initComboBox(this.selectBaseKindComboBoxControl, this.writableNodeSet.FindKind("Kind"));
            baseKindGroupBox.Controls.Add(this.selectBaseKindComboBoxControl.MainControl);
            
            refreshBaseKindComboBoxItems(transaction);
        }

        private void initModeKindComboBoxItems(BaseTransaction transaction)
        {
            this.selectModeKindComboBoxControl.MainControl.Dock = DockStyle.Fill;
            this.selectModeKindComboBoxControl.NullValueText = cstNullValueText;
            initComboBox(this.selectModeKindComboBoxControl, this.writableNodeSet.FindKind("Kind"));
            modeKindGroupBox.Controls.Add(this.selectModeKindComboBoxControl.MainControl);

            refreshModeKindComboBoxItems(transaction);
        }

        /// <summary>
        /// Passes the tree view control's icon manager, label baptizer, parser and role node so the
        /// combo shows nodes the same way that control does.
        /// </summary>
        private void initComboBox(SingleComboBoxControl singleComboBoxControl, WritableNodeSet.Kind kind)
        {
            singleComboBoxControl.Init(kind, null,
                this.treeViewAndGridControl.GenericIconManager,
                this.treeViewAndGridControl.NodeLabelBaptizer,
                null,
                this.treeViewAndGridControl,
                this.treeViewAndGridControl.Parser,
                ComboBoxBehavior.AlwaysFill, null,
                this.treeViewAndGridControl.WRoleNode,
                true,
                false);
        }

        /// <summary>
        /// Offers the node of every mode kind of every kind that contributes to the Role class.
        /// </summary>
        private void refreshRoleComboBoxItems()
        {
            UniqueList<WritableNodeSet.Node> selectableNodes = new UniqueList<WritableNodeSet.Node>();
            foreach (TypedRuleSet.Kind roleContributorKind in ruleSet.Global.Kind.Role.ContributionLinks.ContributorDsetaClasses.KindsContributors)
            {
                foreach (TypedRuleSet.Kind kind in roleContributorKind.GetAllModeKinds)
                    selectableNodes.Add(kind.Node);
            }
            selectRoleComboBoxControl.UpdateNodes(selectableNodes.ToArray());
        }

        /// <summary>
        /// Offers base kinds only. With a role selected, a base kind is kept only when the explorer
        /// finds at least one broadcast vertex between it and that role; with no role selected,
        /// every base kind is kept.
        /// </summary>
        private void refreshBaseKindComboBoxItems(BaseTransaction transaction)
        {
            List<WritableNodeSet.Node> selectableNodes = new List<WritableNodeSet.Node>();
            WritableNodeSet.Kind roleContributorKind = this.selectedRoleContributorKind;
            foreach (Norrizo.Ralvivia.Data.Kind kind in broadcastWayExplorer.BroadcastVerticesManager.Kinds)
            {
                if (kind.IsBaseKind)
                {
                    if (roleContributorKind == null || broadcastWayExplorer.BroadcastVerticesManager.GetBroadcastVertices(kind, roleContributorKind, transaction).Count > 0)
                    {
                        WritableNodeSet.Node node = writableNodeSet.Convert(RuleSetTools.GetTreeNodeOfKind(kind, transaction));
                        selectableNodes.Add(node);
                    }
                }
                selectBaseKindComboBoxControl.UpdateNodes(selectableNodes.ToArray());
            }
        }

        /// <summary>
        /// The list comes from getModeKindsToProcess, so it depends on the mode combo's current
        /// selection as well as on the base kinds: with a mode selected it holds just that kind,
        /// otherwise the mode kinds of every base kind in scope.
        /// </summary>
        private void refreshModeKindComboBoxItems(BaseTransaction transaction)
        {
            List<WritableNodeSet.Node> selectableNodes = new List<WritableNodeSet.Node>();
            foreach (WritableNodeSet.Kind kind in getModeKindsToProcess())
                selectableNodes.Add((WritableNodeSet.Node)RuleSetTools.GetTreeNodeOfKind(kind, transaction));
            selectModeKindComboBoxControl.UpdateNodes(selectableNodes.ToArray());
        }

        /// <summary>
        /// Returns the selected role kind alone, or, for "(Take all)", every contributor kind of
        /// the Role class looked up by its tree node key.
        /// </summary>
        private UniqueList<WritableNodeSet.Kind> getRoleContributorKindsToProcess()
        {
            UniqueList<WritableNodeSet.Kind> roleContributorKindsToProcess = new UniqueList<WritableNodeSet.Kind>();
            if (selectRoleComboBoxControl.SelectedNode != null)
            {
                WritableNodeSet.TreeNode roleContributorKindTreeNode = (WritableNodeSet.TreeNode)selectRoleComboBoxControl.SelectedNode;
                roleContributorKindsToProcess.Add(writableNodeSet.FindKind(roleContributorKindTreeNode.StringKey));
            }
            else
            {
                foreach (TypedRuleSet.Kind roleContributorKind in ruleSet.Global.Kind.Role.ContributionLinks.ContributorDsetaClasses.KindsContributors)
                {
                    WritableNodeSet.TreeNode roleContributorKindTreeNode = (WritableNodeSet.TreeNode)roleContributorKind.Node;
                    roleContributorKindsToProcess.Add(writableNodeSet.FindKind(roleContributorKindTreeNode.StringKey));
                }
            }
            return roleContributorKindsToProcess;
        }

        /// <summary>
        /// For "(Take all)" this uses the combo's selectable nodes rather than all base kinds, so
        /// the role filter applied in refreshBaseKindComboBoxItems carries through.
        /// </summary>
        private UniqueList<WritableNodeSet.Kind> getBaseKindsToProcess()
        {
            UniqueList<WritableNodeSet.Kind> baseKindsToProcess = new UniqueList<WritableNodeSet.Kind>();
            if (selectBaseKindComboBoxControl.SelectedNode != null)
            {
                WritableNodeSet.TreeNode selectedBaseKindTreeNode = (WritableNodeSet.TreeNode)selectBaseKindComboBoxControl.SelectedNode;
                baseKindsToProcess.Add(writableNodeSet.FindKind(selectedBaseKindTreeNode.StringKey));
            }
            else
            {
                foreach (WritableNodeSet.Node selectableNode in selectBaseKindComboBoxControl.GetSelectableNodes())
                {
                    WritableNodeSet.TreeNode selectedBaseKindTreeNode = (WritableNodeSet.TreeNode)selectableNode;
                    baseKindsToProcess.Add(writableNodeSet.FindKind(selectedBaseKindTreeNode.StringKey));
                }
            }
            return baseKindsToProcess;
        }

        /// <summary>
        /// For "(Take all)" this expands each base kind in scope into all its mode kinds, so the
        /// result depends on both the role and the base kind selections.
        /// </summary>
        private UniqueList<WritableNodeSet.Kind> getModeKindsToProcess()
        {
            UniqueList<WritableNodeSet.Kind> modeKindsToProcess = new UniqueList<WritableNodeSet.Kind>();
            if (selectModeKindComboBoxControl.SelectedNode != null)
            {
                WritableNodeSet.TreeNode selectedModeKindTreeNode = (WritableNodeSet.TreeNode)selectModeKindComboBoxControl.SelectedNode;
                modeKindsToProcess.Add(writableNodeSet.FindKind(selectedModeKindTreeNode.StringKey));
            }
            else
            {
                foreach (Norrizo.Ralvivia.WritableNodeSet.Kind baseKind in getBaseKindsToProcess())
                {
                    foreach (Norrizo.Ralvivia.WritableNodeSet.Kind modeKind in baseKind.GetAllModeKinds())
                        modeKindsToProcess.Add(modeKind);
                }
            }
            return modeKindsToProcess;
        }

        /// <summary>
        /// Rows are the cross product of role kinds and mode kinds; for example two role kinds and
        /// three mode kinds give six rows. RowEnter is detached during the rebuild so that setting
        /// CurrentCell does not compute and show property rights for the first row.
        /// </summary>
        private void refreshKindRightsDataGrid(BaseTransaction transaction)
        {
            kindRightsDataGrid.RowEnter -= new DataGridViewCellEventHandler(kindRightsDataGrid_RowEnter);

            kindRightsDataTable.Clear();

            foreach (WritableNodeSet.Kind roleContributorKind in getRoleContributorKindsToProcess())
            {
                foreach (WritableNodeSet.Kind modeKind in getModeKindsToProcess())
                {
                    // Compute the role allowed rights for the mode kind.
                    DataRow row = kindRightsDataTable.NewRow();
                    // Codes rather than objects are stored; kindRightsDataGrid_RowEnter looks both
                    // kinds up again by these codes with FindKind.
                    row["Role"] = roleContributorKind.Code;
                    row["Kind"] = modeKind.Code;
                    bool allowInsert, allowDelete;
                    UniqueList<IKindFeature> updatableFeatures = new UniqueList<IKindFeature>();
                    UniqueList<IKindFeature> features = new UniqueList<IKindFeature>();
                    computeRights(roleContributorKind, modeKind, out allowInsert, out allowDelete, updatableFeatures, features, transaction);
                    if (allowInsert)
                        row["AllowInsert"] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Insert;
                    else
                        row["AllowInsert"] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.InsertDisabled;
                    if (allowDelete)
                        row["AllowDelete"] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Delete;
                    else
                        row["AllowDelete"] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.DeleteDisabled;
                    // Shown as "updatable/total", for example "3/5" when three of five features
                    // can be updated.
                    row["AllowUpdate"] = (updatableFeatures.Count.ToString() + "/" + features.Count.ToString());
                    // FullRights needs every feature updatable and both insert and delete allowed;
                    // for example "5/5" with insert but no delete gives false. ReadOnly needs no
                    // updatable feature and neither insert nor delete, so the two flags are never
                    // both true.
                    row["FullRights"] = (updatableFeatures.Count == features.Count ? allowInsert != false && allowDelete : false);
                    row["ReadOnly"] = (updatableFeatures.Count == 0 && allowInsert == false && allowDelete == false);
                    kindRightsDataTable.Rows.Add(row);
                }
            }

            // The current cell is moved to the first row, or cleared when the table is empty, and
            // then the selection is removed and the detail grid unbound, so no row looks chosen
            // until the user enters one.
            kindRightsDataTable.AcceptChanges();
            if (kindRightsDataGrid.Rows.Count == 0)
                kindRightsDataGrid.CurrentCell = null;
            else
                kindRightsDataGrid.CurrentCell = kindRightsDataGrid.Rows[0].Cells[0];
            kindRightsDataGrid.ClearSelection();
            propertyRightsDataGrid.DataSource = null;
            kindRightsDataGrid.Refresh();
            
            kindRightsDataGrid.RowEnter += new DataGridViewCellEventHandler(kindRightsDataGrid_RowEnter);
        }

        /// <summary>
        /// Colours every cell of a row from that row's flags: light green for full rights, light
        /// coral for read-only, default colour otherwise. The casts rely on every row having both
        /// bool columns set, which refreshKindRightsDataGrid does.
        /// </summary>
        private void kindRightsDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = kindRightsDataGrid.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            if ((bool)row.Cells["FullRights"].Value)
                cell.Style.BackColor = Color.LightGreen;
            else if ((bool)row.Cells["ReadOnly"].Value)
                cell.Style.BackColor = Color.LightCoral;
            else
                cell.Style.BackColor = Color.Empty;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Sorting moves rows, so the selection is cleared and the detail grid emptied rather than
        /// left showing rights for a row the user did not choose.
        /// </summary>
        void kindRightsDataGrid_Sorted(object sender, EventArgs e)
        {
            kindRightsDataGrid.ClearSelection();
            propertyRightsDataGrid.DataSource = null;
        }

        /// <summary>
        /// Callers pass empty lists. features gets the tree key for tree kinds plus the properties
        /// of all mode kinds of the kind; then every broadcast vertex between the kind and the role
        /// is merged, with insert and delete ORed, so one vertex allowing insert and another
        /// allowing delete yields both true.
        /// </summary>
        private void computeRights(WritableNodeSet.Kind roleContributorKind, WritableNodeSet.Kind kind, out bool allowInsert, out bool allowDelete, UniqueList<IKindFeature> updatableFeatures, UniqueList<IKindFeature> features, BaseTransaction transaction)
        {
            allowInsert = false;
            allowDelete = false;
            if (kind is WritableNodeSet.TreeKind)
                features.Add(((WritableNodeSet.TreeKind)kind).Key.Key_);
            foreach (WritableNodeSet.Kind modeKind in kind.GetAllModeKinds())
            {
                foreach (Norrizo.Ralvivia.Data.Property property in modeKind.Kind_.GetProperties(transaction))
                    features.Add(property);
            }

            foreach (BroadcastVertex broadcastVertex in broadcastWayExplorer.BroadcastVerticesManager.GetBroadcastVertices(kind, roleContributorKind, transaction))
            {
                if (broadcastVertex.AllowInsert)
                    allowInsert = true;
                if (broadcastVertex.AllowDelete)
                    allowDelete = true;
                // Adds the same key object that was put into features, so the later Contains
                // checks in the detail grid match it.
                if (broadcastVertex.IsTreeKeyEditable)
                    updatableFeatures.Add(((WritableNodeSet.TreeKind)kind).Key.Key_);
                foreach (Norrizo.Ralvivia.Data.Field field in broadcastVertex.EditableFields)
                {
                    // Only editable fields, states and triggers that belong to this kind's
                    // features are counted, so the updatable count compares like with like against
                    // the feature count.
                    if (features.Contains(field))
                        updatableFeatures.Add(field);
                }
                foreach (Norrizo.Ralvivia.Data.State state in broadcastVertex.EditableStates)
                {
                    if (features.Contains(state))
                        updatableFeatures.Add(state);
                }
                foreach (Norrizo.Ralvivia.Data.Trigger trigger in broadcastVertex.EditableTriggers)
                {
                    if (features.Contains(trigger))
                        updatableFeatures.Add(trigger);
                }
            }
        }

        /// <summary>
        /// Recomputes the rights of the entered row from its Role and Kind codes and shows them as
        /// a one-row table with one image column per feature: the Update icon when the feature is
        /// updatable, UpdateDisabled otherwise.
        /// </summary>
        private void kindRightsDataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
            {
                DataGridViewRow row = kindRightsDataGrid.Rows[e.RowIndex];
                WritableNodeSet.Kind kind = writableNodeSet.FindKind((string)row.Cells["Kind"].Value);
                WritableNodeSet.Kind roleContributorKind = writableNodeSet.FindKind((string)row.Cells["Role"].Value);

                bool allowInsert, allowDelete;
                UniqueList<IKindFeature> updatableFeatures = new UniqueList<IKindFeature>();
                UniqueList<IKindFeature> features = new UniqueList<IKindFeature>();
                computeRights(roleContributorKind, kind, out allowInsert, out allowDelete, updatableFeatures, features, transaction);

                // Show property rights.
                propertyRightsDataTable = new DataTable();
                propertyRightsDataGrid.DataSource = propertyRightsDataTable;
                DataRow newRow = propertyRightsDataTable.NewRow();
                foreach (IKindFeature feature in features)
                {
                    // Columns are named by feature code; DataTable.Columns.Add throws if two
                    // features return the same code.
                    DataColumn column = propertyRightsDataTable.Columns.Add(feature.GetCode(transaction), typeof(Image));
                    if (updatableFeatures.Contains(feature))
                        newRow[column] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Update;
                    else
                        newRow[column] = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.UpdateDisabled;
                }
                propertyRightsDataTable.Rows.Add(newRow);
                propertyRightsDataTable.AcceptChanges();
                propertyRightsDataGrid.Refresh();
                // Header alignment is set after binding because the grid's columns are generated
                // from the new table when DataSource is assigned.
                foreach (DataGridViewColumn column in propertyRightsDataGrid.Columns)
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Resized on each row enter because the number and names of columns change with
                // the kind.
                propertyRightsDataGrid.AutoResizeRows();
                propertyRightsDataGrid.AutoResizeColumns();
                propertyRightsDataGrid.ClearSelection();
            }
        }

		#endregion Private methods
    }
}
