/*
 * Wraps a DataGridColumn in a banded grid column, choosing its sort behaviour from the column's
 * data type. Plain value types keep the default sort, Node and Kind columns sort by the text shown
 * in the cell, and every other type cannot be sorted. Show and Hide keep the owning band visible
 * only while it has at least one visible column.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Norrizo.Ralvivia.ClientControls.DataGrid
{
    public class DsetaBandedGridColumn : BandedGridColumn, IDataGridColumn
    {
        public readonly DataGridColumn DataGridColumn;

        public DsetaBandedGridColumn(DataGridColumn dataGridColumn)
        {
            DataGridColumn = dataGridColumn;

            // For example, a DateTime column keeps ColumnSortMode.Default, while a Node column,
            // whose values are objects, is sorted by its display text.
            if (DataGridColumn.DataType == typeof(String) ||
                DataGridColumn.DataType == typeof(int) ||
                DataGridColumn.DataType == typeof(double) ||
                DataGridColumn.DataType == typeof(DateTime) ||
                DataGridColumn.DataType == typeof(bool))
            {
                SortMode = ColumnSortMode.Default;
            }
            else if (DataGridColumn.DataType == typeof(WritableNodeSet.Node) ||
                     DataGridColumn.DataType == typeof(WritableNodeSet.Kind))
            {
                SortMode = ColumnSortMode.DisplayText;
                OptionsColumn.AllowSort = DefaultBoolean.True;
            }
            else 
            {
                OptionsColumn.AllowSort = DefaultBoolean.False;
            }
        }

        #region Implement IDataGridColumn
        /// <summary>
        /// The explicit implementation passes straight through to the grid column's own FieldName.
        /// </summary>
        string IDataGridColumn.FieldName
        {
            get { return FieldName; }
            set { FieldName = value; }
        }

        public void Show()
        {
            Visible = true;
            // The column is made visible first, so the count already includes it and the band is
            // always shown.
            if (OwnerBand.Columns.VisibleColumnCount > 0)
            {
                OwnerBand.Visible = true;
            }       
        }

        public void Hide()
        {
            Visible = false;
            // Hiding the last visible column also hides its band, so an empty band is not shown.
            if (OwnerBand.Columns.VisibleColumnCount == 0)
            {
                OwnerBand.Visible = false;
            }
        }
        #endregion

        public override string ToString()
        {
            return "BandedGridColumn '" + Name + "'";
        }

        public void SetToolTip(string description)
        {
            ToolTip = description;
        }
    }
}
