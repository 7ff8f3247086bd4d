/*
 * Extends DevExpress's focused-row event arguments with DataGridRow wrappers for the previous and
 * the new focused row. Each wrapper stays null when its handle cannot be resolved.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.EventArguments
{
    public class FocusedRowChangedArgs : FocusedRowChangedEventArgs
    {
        public readonly DataGridRow PreviouslyFocusedRow = null;
        public readonly DataGridRow FocusedRow = null;

        public FocusedRowChangedArgs(DsetaDataGrid dataGrid, AdvBandedGridView advancedBandedGridView, FocusedRowChangedEventArgs e)
            : base(e.PrevFocusedRowHandle, e.FocusedRowHandle)
        {
            // The previous row also needs a non-null DataRow behind its handle, while the focused
            // row only needs a valid handle.
            if (advancedBandedGridView.IsValidRowHandle(e.PrevFocusedRowHandle) && advancedBandedGridView.GetDataRow(e.PrevFocusedRowHandle) != null)
            {
                this.PreviouslyFocusedRow = dataGrid.GetDataGridRow(e.PrevFocusedRowHandle);
            }
            
            if (advancedBandedGridView.IsValidRowHandle(e.FocusedRowHandle))
            {
                this.FocusedRow = dataGrid.GetDataGridRow(e.FocusedRowHandle);
            }
        }
    }
}
