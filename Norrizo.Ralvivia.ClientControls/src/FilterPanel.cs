/*
 * Shows a tree of FilterComboBox nodes as a grid of image combo boxes and raises FilterChanged
 * when the user picks a value in one. CreateAllComboBoxes clears the grid and walks the tree depth
 * first. Each displayed node takes one cell, with its column equal to its depth among displayed
 * nodes. The node's selected choice is stored in the DataTable cell and its editor in
 * comboBoxesByLocation. The grid event handlers read that map to give each cell its own editor, to
 * style read-only cells, and to move focus back off cells that have no combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using ImageComboBoxItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;


namespace Norrizo.Ralvivia.ClientControls
{  


	internal partial class FilterPanel : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing delegate for FilterChanged. Subscribers receive the chosen ComboBoxChoice as the
        /// sender, not this panel.
        /// </summary>
        private EventHandler _filterChanged;
        public event EventHandler FilterChanged
        {
            add { _filterChanged += value; }
            remove { _filterChanged -= value; }
        }
        
        private readonly EventsManager eventsManager;
        private DataTable dataTable = new DataTable();
        /// <summary>
        /// Editors keyed by data-source row index and then column index. A cell with no entry is
        /// empty: the tree walk left it blank, and focus is not allowed to stay on it.
        /// </summary>
        private Dictionary<int, Dictionary<int, DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox>> comboBoxesByLocation = new Dictionary<int, Dictionary<int, DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox>>();
        public readonly FilterManager FilterManager;
        /// <summary>
        /// Used to parse column field names, which are always the column index written as an
        /// integer string.
        /// </summary>
        public static System.Globalization.CultureInfo CultureInfo = new System.Globalization.CultureInfo("en-GB");

        
        /// <summary>
        /// Root of the tree rendered by the last call to CreateAllComboBoxes.
        /// </summary>
        private FilterComboBox rootComboBox = null;


        /// <summary>
        /// FilterManager must be created before cleanData runs, because cleanData reads
        /// FilterManager.IconManager to size the image list.
        /// </summary>
        public FilterPanel(IActiveConnection connection, FontFamily fontFamily, float fontSize, SubVertex coreVertex)
        {
            InitializeComponent();
            eventsManager = new EventsManager();
            FilterManager = new FilterManager(connection, fontFamily, fontSize, coreVertex, this);
            // Applies the manager's default font to every appearance of the view, so rows and
            // cells match the combo box fonts set in createComboBox.
            foreach (DevExpress.Utils.AppearanceObject appearance in this.gridView.Appearance)
            {
                DataGridTools.SetFont(FilterManager.DefaultFont, appearance);
            }

            this.cleanData();

            // Handlers are attached by event name through eventsManager. eventsManager is disposed
            // in Dispose.
            eventsManager.Register(this.gridView, "CustomRowCellEdit", new CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit));
            eventsManager.Register(this.gridView, "FocusedRowChanged", new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged));
            eventsManager.Register(this.gridView, "FocusedColumnChanged", new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView_FocusedColumnChanged));
            eventsManager.Register(this.gridView, "RowCellStyle", new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle));
            
        }


        /// <summary>
        ///  Clean the control
        /// </summary>
        private void cleanData()
        {
            this.comboBoxesByLocation.Clear();
            // The data source is detached before the columns and the table are cleared, and
            // reattached after them, so the grid never binds to a half-cleared table.
            this.gridControl.DataSource = null;
            this.gridView.Columns.Clear();
            this.dataTable.Clear();
            this.dataTable.Rows.Clear();
            this.dataTable.Columns.Clear();
            // The image list is rebuilt on every clean, so images and their indexes from an
            // earlier tree are dropped. createComboBox refills the list from the choices.
            this.imageListFilter.Dispose();
            this.imageListFilter = new ImageList();
            int iconSize = DrawingTools.GetIconSize(this.FilterManager.IconManager.IconSize); 
            this.imageListFilter.ImageSize = new Size(iconSize, iconSize);
            this.imageListFilter.ColorDepth = ColorDepth.Depth32Bit;
            this.gridControl.DataSource = this.dataTable;
        }

        /// <summary>
        ///  Cancel selection of not-filled cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            try
            {
                // Grid row handles are mapped to DataTable row indexes, because
                // comboBoxesByLocation is keyed by data-source position.
                int rowIndex = this.gridView.GetDataSourceRowIndex(this.gridView.FocusedRowHandle);
                if (e.FocusedColumn == null)
                {
                    return;
                }
                // Field names are column indexes, so "2" gives column 2.
                int columnIndex = int.Parse(e.FocusedColumn.FieldName, CultureInfo);
                if (this.isCellEmpty(rowIndex, columnIndex))
                {
                    // Landing on an empty cell returns focus to the previous column, so focus
                    // stays on cells that hold a combo box.
                    this.gridView.FocusedColumn = e.PrevFocusedColumn;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return;
            }
        }

        /// <summary>
        ///  Cancel selection of not-filled cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Uses the new row handle with the current column. If that cell is empty, the row
                // change is undone.
                int rowIndex = this.gridView.GetDataSourceRowIndex(e.FocusedRowHandle);
                if (this.gridView.FocusedColumn == null)
                {
                    return;
                }
                int columnIndex = int.Parse(this.gridView.FocusedColumn.FieldName, CultureInfo);
                if (this.isCellEmpty(rowIndex, columnIndex))
                {
                    this.gridView.FocusedRowHandle = e.PrevFocusedRowHandle;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return;
            }
        }

        /// <summary>
        ///  Use saved repository items rather it createds new ones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                // Gives each cell its own saved combo box instead of a shared column editor, since
                // one column mixes combos from different tree nodes.
                var repositoryItem = this.getRepositoryItem(e.RowHandle, e.Column.FieldName);
                if (repositoryItem != null)
                {
                    e.RepositoryItem = repositoryItem;
                }
                else
                {
                    // Empty cells keep the default editor but are made read-only and unfocusable,
                    // so nothing can be typed into them.
                    e.RepositoryItem.ReadOnly = true;
                    e.RepositoryItem.AllowFocused = false;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return;
            }
            
        }

        /// <summary>
        /// Keep the style of combobox
        /// </summary>
        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                var repositoryItem = this.getRepositoryItem(e.RowHandle, e.Column.FieldName);
                // Combo boxes made read-only in createComboBox (Ignored choices) lend their
                // read-only appearance to the whole cell.
                if (repositoryItem != null && repositoryItem.ReadOnly)
                {
                    e.Appearance.Assign(repositoryItem.AppearanceReadOnly);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return;
            }
        }

        /// <summary>
        /// Return saved repositoryItem = ComboBox
        /// </summary>
        /// <param name="rowHandle"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox getRepositoryItem(int rowHandle, string fieldName)
        {
            // Returns null when the cell has no saved combo box, which the callers treat as an
            // empty cell.
            int rowIndex = this.gridView.GetDataSourceRowIndex(rowHandle);
            int columnIndex = int.Parse(fieldName, CultureInfo);
            if (this.comboBoxesByLocation.ContainsKey(rowIndex) && this.comboBoxesByLocation[rowIndex].ContainsKey(columnIndex))
            {
                return this.comboBoxesByLocation[rowIndex][columnIndex];
            }
            return null;
        }

        private void comboBox_EditValueChanged(object sender, EventArgs e)
        {

            try
            {
                // The sender is the in-place editor built from a saved repository item. Its
                // EditValue is a ComboBoxChoice because createComboBox stores each choice as the
                // item Value. Any cast failure is logged and swallowed, like the other handlers
                // here.
                var comboBoxEdit = (ImageComboBoxEdit)sender;
                var choice = (ComboBoxChoice)comboBoxEdit.EditValue;
                if (_filterChanged != null)
                {
                    _filterChanged(choice, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return;
            }

        }



        /// <summary>
        /// Check the cell is selectable
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool isCellEmpty(int rowIndex, int columnIndex)
        {
            // A cell is empty if its row has no map, or if its row map has no entry for the
            // column.
            if (!this.comboBoxesByLocation.ContainsKey(rowIndex))
            {
                return true;
            }
            if (!this.comboBoxesByLocation[rowIndex].ContainsKey(columnIndex))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set height to grid based on the number of rows
        /// </summary>
        public void RefreshHeight()
        {
            // With no rows the control collapses to zero height and hides itself.
            if (this.gridView.RowCount == 0)
            {
                this.Height = 0;
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
                // A RowHeight of -1 is replaced with 19 pixels, so the height sum below has a
                // concrete value.
                if (this.gridView.RowHeight == -1)
                {
                    this.gridView.RowHeight = 19;
                }

                int rowHeight = this.gridView.RowHeight;
                // For example, with 3 rows of 19 pixels and a separator height of 0, this gives 57
                // + 3 = 60. The control's vertical margin is then added.
                int gridHeight = this.gridView.DataRowCount * rowHeight + (this.gridView.RowCount - this.gridView.RowSeparatorHeight);
                this.Height = gridHeight + this.gridControl.Margin.Vertical;
            }
        }

        /// <summary>
        /// Rebuilds the whole grid from rootComboBox. The begin and end calls bracket the rebuild
        /// so the grid does not refresh on each row or column added, and they close in reverse
        /// order. RefreshHeight runs last, once the view reflects the new rows.
        /// </summary>
        public void CreateAllComboBoxes(FilterComboBox rootComboBox)
        {
            this.rootComboBox = rootComboBox;
            this.gridControl.BeginUpdate();
            this.gridView.BeginInit();
            this.gridView.BeginDataUpdate();
            this.dataTable.BeginLoadData();

            cleanData();
            this.createNextComboBoxes(this.rootComboBox, 0, 0);

            this.dataTable.EndLoadData();
            this.gridView.EndDataUpdate();
            this.gridView.EndInit();
            this.gridControl.EndUpdate();

            this.RefreshHeight();
        }

        /// <summary>
        /// Places filterComboBox and its descendants starting at the given row and column, and
        /// returns the next free row. For example, a displayed root A with displayed leaf children
        /// B and C gives A at (0,0), B at (0,1) and C at (1,1). The returned row is 2, and cell
        /// (1,0) stays empty.
        /// </summary>
        private int createNextComboBoxes(FilterComboBox filterComboBox, int currentRowNumber, int currentColumnNumber)
        {
            // A hidden node takes no cell. Its children are placed at the same column, and the row
            // counter is threaded through them.
            if (!filterComboBox.IsDisplayed())
            {
                foreach (var nextFilterComboBox in filterComboBox.NextComboBoxes)
                {
                    currentRowNumber = this.createNextComboBoxes(nextFilterComboBox, currentRowNumber, currentColumnNumber);
                }
            }
            else
            {
                // Columns and rows can only grow by one at a time. Depth rises by one per level
                // and rows advance by at most one per leaf, so these calls never skip an index.
                addColumnIfNecessary(currentColumnNumber);
                addRowIfNecessary(currentRowNumber);

                // create combobox and save it
                var comboBox = this.createComboBox(filterComboBox);
                // The cell value is the selected ComboBoxChoice, which matches the column type set
                // in addColumnIfNecessary.
                this.dataTable.Rows[currentRowNumber][currentColumnNumber] = filterComboBox.SelectedChoice;
                this.addRepositoryItem(currentRowNumber, currentColumnNumber, comboBox);

                // newRow records whether any child subtree moved down a row. If none did (no
                // children, or only hidden ones with nothing displayed), this node ends its row
                // itself, so its next sibling starts on a fresh row.
                bool newRow = false;
                foreach (var nextFilterComboBox in filterComboBox.NextComboBoxes)
                {
                    int newRowNumber = this.createNextComboBoxes(nextFilterComboBox, currentRowNumber, currentColumnNumber + 1);
                    newRow = newRow || currentRowNumber != newRowNumber;
                    currentRowNumber = newRowNumber;
                }
                if (!newRow)
                {
                    currentRowNumber++;
                }
            }
            return currentRowNumber;
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox createComboBox(FilterComboBox filterComboBox)
        {
            var comboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            // Added to the control's repository so the grid can use it as a cell editor.
            this.gridControl.RepositoryItems.Add(comboBox);

            DataGridTools.SetFont(FilterManager.DefaultFont, comboBox);
            DataGridTools.SetFont(FilterManager.DefaultFont, comboBox.AppearanceDropDown);

            // All combo boxes share one image list, so one image index serves every combo that
            // offers the same choice key.
            comboBox.SmallImages = this.imageListFilter;
            foreach (var choice in filterComboBox.Items)
            {
                var item = new ImageComboBoxItem();
                item.Description = choice.Label;
                // The item value is the ComboBoxChoice itself. comboBox_EditValueChanged depends
                // on this when it casts EditValue.
                item.Value = choice;

                // Images are keyed by choice.UniqueKey, so a choice that appears in many combo
                // boxes adds its image only once.
                if (!this.imageListFilter.Images.ContainsKey(choice.UniqueKey))
                {
                    // Missing image - let's check whether we can repair it
                    //  e.g. it has disappeared from the list: image exists in choice.Image object
                    Image image = choice.Image;
                    // When the choice has no image, ImageIndex keeps its default and the item
                    // shows no image.
                    if (image != null)
                    {
                        this.imageListFilter.Images.Add(choice.UniqueKey, image);
                        item.ImageIndex = this.imageListFilter.Images.IndexOfKey(choice.UniqueKey);
                    }
                }
                else
                {
                    item.ImageIndex = this.imageListFilter.Images.IndexOfKey(choice.UniqueKey);
                }
                comboBox.Items.Add(item);
            }
            // ignored -> readonly
            if (filterComboBox.SelectedChoice.ChoiceType == ComboBoxChoice.ChoiceTypes.Ignored)
            {
                // A selected choice of type Ignored locks the combo box. gridView_RowCellStyle
                // then gives the cell the read-only look.
                comboBox.ReadOnly = true;
                comboBox.AllowFocused = false;
            }
            // This combo box reports its own edits, which reach subscribers through FilterChanged.
            eventsManager.Register(comboBox, "EditValueChanged", new EventHandler(this.comboBox_EditValueChanged));
            return comboBox;
        }

        private void addRepositoryItem(int currentRowNumber, int currentColumnNumber, DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox comboBox)
        {
            // Only the first combo box stored at a cell is kept. Later ones for the same cell are
            // not recorded in the map.
            if (!this.comboBoxesByLocation.ContainsKey(currentRowNumber))
            {
                this.comboBoxesByLocation.Add(currentRowNumber, new Dictionary<int, DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox>() { });
            }
            if (!this.comboBoxesByLocation[currentRowNumber].ContainsKey(currentColumnNumber))
            {
                this.comboBoxesByLocation[currentRowNumber].Add(currentColumnNumber, comboBox);
            }
        }

        /// <summary>
        /// Add column if does not exist
        /// </summary>
        /// <param name="currentColumnNumber"></param>
        private void addColumnIfNecessary(int currentColumnNumber)
        {
            // A column is added only when it is the next index. Its Name and FieldName are the
            // index as a string, which the handlers parse back. An index beyond the next one
            // throws.
            if (this.dataTable.Columns.Count == currentColumnNumber)
            {
                this.dataTable.Columns.Add(currentColumnNumber.ToString(), typeof(ComboBoxChoice));
                var column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.Name = currentColumnNumber.ToString();
                column.FieldName = currentColumnNumber.ToString();
                column.Visible = true;
                column.VisibleIndex = currentColumnNumber;
                this.gridView.Columns.Add(column);
            }
            else if (this.dataTable.Columns.Count < currentColumnNumber)
            {
                throw new ApplicationException("Column missing");
            }
        }
        /// <summary>
        /// Add row if not exist
        /// </summary>
        /// <param name="currentRowNumber"></param>
        private void addRowIfNecessary(int currentRowNumber)
        {
            // Same rule as for columns: only the next row index is appended, and a gap throws.
            if (this.dataTable.Rows.Count == currentRowNumber)
            {
                var row = this.dataTable.NewRow();
                this.dataTable.Rows.Add(row);
            }
            else if (this.dataTable.Rows.Count < currentRowNumber)
            {
                throw new ApplicationException("Row missing");
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Clearing the delegate drops every FilterChanged subscriber once the panel is
                // disposed.
                this.eventsManager.Dispose();
                this._filterChanged = null;

                this.FilterManager.Dispose();

                this.dataTable.Dispose();
                // The saved combo boxes are disposed cell by cell, and then the maps are emptied.
                foreach(var comboBoxesByColumn in this.comboBoxesByLocation.Values)
                {
                    foreach (var comboBox in comboBoxesByColumn.Values)
                    {
                        comboBox.Dispose();
                    }
                    comboBoxesByColumn.Clear();
                }
                this.comboBoxesByLocation.Clear();
            }
            base.Dispose(disposing);
        }
        #endregion  
    
    }
}
