/*
 * Shows the Kind of an OnlyInsertor's current node as a DevExpress image combo box cell in a grid
 * row group. Init must run first: it stores the insertor, takes its container's group box as the
 * row group and registers this control there; before that onlyInsertor is null and refreshes do
 * nothing. RefreshOnlySelector rebuilds the editor in one update batch, copying font and read-only
 * state from the group, clearing the items and writing the committed Kind into the cell.
 */
using System.Windows.Forms;
using System.Drawing;

using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.Ralvivia.ClientControls
{
	internal class DataGridOnlyInsertorControl : DataGridControl,
      IOnlyInsertorControl {
        public static string cstNullValueText = "";
        private static Image imageAdd = Norrizo.Ralvivia.ClientControls.Properties.Resources.Add;
        private OnlyInsertor onlyInsertor;

        /// <summary>
        /// If false, blocked on a given mode
        /// </summary>
        private bool canSelectAnotherOnlyMode = false;

        public OnlyInsertor OnlyInsertor {
            get {return onlyInsertor;}
        }

        /// <summary>
        /// Initializes the class and private members
        /// </summary>
        public DataGridOnlyInsertorControl(MessageManager messageManager) {
            repositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
        }

        /// <summary>
        /// Reads and writes the cell through the grid, not a field; the setter skips SetValue when
        /// the Kind is unchanged, so repeated refreshes do not rewrite it.
        /// </summary>
        public Kind Value {
            get {
                return (Kind)dataGrid.GetValue(this);
            }
            set {
                if (Value != value) {
                    dataGrid.SetValue(this, value);
                }
            }
        }

        private void setHeaderStyle(OnlyInsertor onlyInsertor) {

            repositoryItem.BeginUpdate();

            DataGridColumn column = dataGridRowColumnGroup.GetDataGridColumn(this);
            DataGridTools.SetStyle(column.DataGridColumnGroup.GraphicBand.Style, repositoryItem);

            repositoryItem.EndUpdate();
        }

        private void refreshComboBox() {

            if (onlyInsertor != null && onlyInsertor.IsInit) {
                 repositoryItem.BeginUpdate();

                repositoryItem.Appearance.Font = dataGridRowColumnGroup.HeaderFont;
                repositoryItem.ReadOnly = dataGridRowColumnGroup.ReadOnly;

                ((RepositoryItemImageComboBox)repositoryItem).Items.Clear();

                SetCommittedValue();


                repositoryItem.EndUpdate();
            }
        }

        /// <summary>
        /// A current node that is not deleted supplies its Kind. Otherwise the first combo item is
        /// used, but from refreshComboBox the items were just cleared, so Count is 0 and Value is
        /// left as it was.
        /// </summary>
        private void SetCommittedValue() {

            if (onlyInsertor.CurrentNode != null && !onlyInsertor.CurrentNode.IsDeleted) {
                Value = onlyInsertor.CurrentNode.Kind;
            }
            else {
                if (((RepositoryItemImageComboBox)repositoryItem).Items.Count > 0) {
                    ImageComboBoxItem imageComboBoxItem = ((RepositoryItemImageComboBox)repositoryItem).Items[0];

                    Value = (Kind)imageComboBoxItem.Value;
                }
            }
        }

        private bool thumbnailAbortCallback() {
            return false;
        }

        public ContentAlignment HeaderTextAlign {
            set {}
        }

        public string HeaderText {
            set {}
        }

        /// <summary>
        /// The field starts false and is not assigned in this class, so this returns false.
        /// </summary>
        public bool CanSelectAnotherOnlyMode {
            get {
                return canSelectAnotherOnlyMode;
            }
        }

        public void RefreshOnlySelector(BaseTransaction transaction) {
            refreshComboBox();
        }

        public void Init(OnlyInsertor onlyInsertor, BaseTransaction transaction) {

            this.onlyInsertor      = onlyInsertor;
            dataGridRowColumnGroup = (DataGridRowColumnsGroup)this.onlyInsertor.ColumnContainer.GroupBox;

            dataGridRowColumnGroup.RegisterDataGridControl(this, this.onlyInsertor);
        }

        public override object GetValue() {
            return Value;
        }

	    /// <summary>
	    /// Reports false; the editor's own read-only flag is set from the row group in
	    /// refreshComboBox.
	    /// </summary>
	    public bool ReadOnly {
            get {
                return false;
            }
        }

        public override int GetBestFitWidth() {
            return -1; 
        }
	}
}
