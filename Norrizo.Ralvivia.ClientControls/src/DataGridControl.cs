/*
 * An abstract base for editors hosted in a DevExpress data grid. Subclasses supply GetValue and
 * create repositoryItem. InitRepositoryItem links the editor to its column's
 * DataGridRowColumnsGroup and registers it there, and only after that do dataGrid and GetControl
 * resolve. The best-fit width is the rendered width of the value text in the repository item's
 * font. Dispose frees the repository item and eventsManager once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetConstraints;
using DevExpress.XtraEditors.Repository;

namespace Norrizo.Ralvivia.ClientControls
{
    public abstract class DataGridControl : IDataGridControl
    {
        protected DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem;
        protected Tools.Common.EventsManager eventsManager = new Tools.Common.EventsManager();
        protected DataGridRowColumnsGroup dataGridRowColumnGroup;
        protected bool isDisposed = false;

        public abstract object GetValue();

        /// <summary>
        /// Valid only after InitRepositoryItem has set the group; before that, accessing it throws.
        /// </summary>
        protected DsetaDataGrid dataGrid
        {
            get
            {
                return this.dataGridRowColumnGroup.DataGrid;
            }
        }

        public virtual void InitRepositoryItem(IColumn column, BaseTransaction transaction)
        {
            // Assumes the column's GroupBox is a DataGridRowColumnsGroup, so the cast throws
            // otherwise; overrides must call this base method for the group to be set.
            this.dataGridRowColumnGroup = (DataGridRowColumnsGroup)column.ColumnContainer.GroupBox;
            this.dataGridRowColumnGroup.RegisterDataGridControl(this, column);
        }

        public RepositoryItem RepositoryItem
        {
            get
            {
                return repositoryItem;
            }
        }

        public DataGridRowColumnsGroup DataGridRowColumnGroup
        {
            get
            {
                return dataGridRowColumnGroup;
            }
        }

        public virtual int GetBestFitWidth()
        {
            // -1 means no repository item exists yet to supply a font.
            if (this.repositoryItem == null)
            {
                return -1;
            }
            // A null value is measured as an empty string; for example, a value of 42 is measured
            // as the text "42".
            string valueText = (this.GetValue() ?? "").ToString();
            return TextRenderer.MeasureText(valueText, this.repositoryItem.Appearance.Font).Width;
        }

        /// <summary>
        /// Always true, because grid editors report themselves read-only regardless of the column.
        /// </summary>
        public bool AlwaysReadOnly
        {
            get
            {
                return true;
            }
        }

        public Control GetControl()
        {
            return this.dataGrid;
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!this.isDisposed)
                {
                    if (this.repositoryItem != null)
                    {
                        this.repositoryItem.Dispose();
                    }
                    this.eventsManager.Dispose();
                    this.isDisposed = true;
                }
            }
        }

        #endregion
    }
}
