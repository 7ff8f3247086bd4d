/*
 * A data-grid column control that exposes its repository item editor, its row column group and a
 * best-fit width; InitRepositoryItem sets the editor up from a column inside a transaction.
 */
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IDataGridControl : IColumnControl {
        void InitRepositoryItem(IColumn column, BaseTransaction transaction);

        RepositoryItem RepositoryItem { get; }

        DataGridRowColumnsGroup DataGridRowColumnGroup { get; }
        int GetBestFitWidth();
    }
}
