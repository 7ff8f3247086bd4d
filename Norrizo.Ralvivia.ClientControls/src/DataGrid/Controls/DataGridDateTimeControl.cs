/*
 * Shows a nullable date, date-and-time or time-only column in the grid, backed by one of two
 * lazily created editors. InitRepositoryItem reads the column's DateTimeField settings and calls
 * SetFormat. SetFormat points the shared repositoryItem at either the date editor or the time
 * editor and sets its display pattern, and that choice decides how MinDateTime, MaxDateTime and
 * AllowNull behave afterwards. Value reads and writes the cell through dataGrid, and the edit
 * handler copies an editor's value into Value before raising ColumnValueChanged. Dispose releases
 * whichever of the two editors was actually created.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using DevExpress.XtraEditors;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridDateTimeControl : DataGridControl, IDateTimeControl
    {
        private IColumn column = null;

        /// <summary>
        /// Created on first use, so a column builds only the editor kind its format needs. Later
        /// SetFormat calls reuse this same instance.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit
        {
            get
            {
                if (_repositoryItemDateEdit == null)
                {
                    _repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
                }
                return _repositoryItemDateEdit;
            }
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit
        {
            get
            {
                if (_repositoryItemTimeEdit == null)
                {
                    _repositoryItemTimeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
                }
                return _repositoryItemTimeEdit;
            }
        }

        private bool enabled = true;

        /// <summary>
        /// Backing fields for the lazy editors. Dispose checks these fields directly, so it never
        /// creates an editor just to dispose it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _repositoryItemDateEdit = null;

        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit _repositoryItemTimeEdit = null;

        /// <summary>
        /// Cached because the editors expose AllowNullInput as a DefaultBoolean, not a plain flag.
        /// The AllowNull getter returns this field without reading the editor.
        /// </summary>
        private bool allowNull = true;

        public DataGridDateTimeControl()
        {
        }

        private void repositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender's type decides which editor's EditValue is read. For any other
                // sender, Value is left unchanged but ColumnValueChanged is still raised.
                if (sender is DevExpress.XtraEditors.DateEdit)
                {
                    DevExpress.XtraEditors.DateEdit dateEdit = (DevExpress.XtraEditors.DateEdit)sender;
                    // EditValue is unboxed as DateTime?. A value of another type throws; the catch
                    // logs it, and ColumnValueChanged is skipped.
                    Value = (DateTime?)dateEdit.EditValue;
                }
                else if (sender is DevExpress.XtraEditors.TimeEdit)
                {
                    DevExpress.XtraEditors.TimeEdit timeEdit = (DevExpress.XtraEditors.TimeEdit)sender;
                    Value = (DateTime?)timeEdit.EditValue;
                }

                if (ColumnValueChanged != null)
                {
                    ColumnValueChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError("error on EditValueChanged in DataGridDateTimeControl", ex);
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Maps Enabled onto the editor's ReadOnly flag, the same flag the ReadOnly
                // property writes. The enabled field remembers only what was last assigned through
                // this property.
                repositoryItem.ReadOnly = !value;
                enabled = value;
            }
        }

        public DateTime? Value
        {
            get
            {
                object value = dataGrid.GetValue(this);
                return (DateTime?)value;
            }
            set
            {
                // Nullable comparison treats null as equal to null, and any difference in ticks
                // counts as a change, so only real changes reach SetValue.
                if (Value != value)
                {
                    dataGrid.SetValue(this, value);
                }
            }
        }

        public bool ColumnFocused
        {
            get
            {
                return dataGrid.IsFocused(this);
            }
        }

        public bool Focus()
        {
            return dataGrid.Focus(this);
        }

        public Style Style
        {
            set
            {
                // BeginUpdate and EndUpdate bracket the style change so the editor applies it as
                // one update.
                repositoryItem.BeginUpdate();
                DataGridTools.SetStyle(value, repositoryItem);
                repositoryItem.EndUpdate();
            }
        }

        public bool ReadOnly
        {
            get
            {
                return repositoryItem.ReadOnly;
            }
            set
            {
                repositoryItem.ReadOnly = value;
            }
        }

        public DateTime MinDateTime
        {
            get
            {
                // A date editor returns its own limit, a time editor returns the fixed
                // DateTimeField bound, and any other editor type throws NotImplementedException.
                if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).MinValue;
                }
                else if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit)
                {
                    return DateTimeField.MinValue;
                }

                throw new NotImplementedException();
            }
            set
            {
                // Only a date editor stores a limit. For a time editor the assigned value is
                // dropped, and the getter keeps returning DateTimeField.MinValue.
                if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).MinValue = value;
                }
            }
        }

        public DateTime MaxDateTime
        {
            get
            {
                if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).MaxValue;
                }
                else if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit)
                {
                    return DateTimeField.MaxValue;
                }

                throw new NotImplementedException();
            }
            set
            {
                // As with MinDateTime, a time editor ignores the assigned maximum and keeps
                // reporting DateTimeField.MaxValue.
                if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).MaxValue = value;
                }
            }
        }

        public bool AllowNull
        {
            get
            {
                return allowNull;
            }
            set
            {
                // On a date editor, the clear button is shown exactly when null is allowed; a time
                // editor only gets AllowNullInput.
                if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    if (value)
                    {
                        ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    }
                    else
                    {
                        ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                    }
                    ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).ShowClear = value;

                }
                else if (repositoryItem is DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit)
                {
                    if (value)
                    {
                        ((DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit)repositoryItem).AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    }
                    else
                    {
                        ((DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit)repositoryItem).AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
                else
                {
                    // Thrown before allowNull is assigned, so the cached flag keeps its old value
                    // when the editor type is not one of the two handled.
                    throw new NotImplementedException();
                }

                allowNull = value;
            }
        }

        public void SetFormat(DateTimeControl.Format format)
        {
            // Date and DateTime both use the date editor and differ only in display pattern, while
            // Time switches to the time editor. For example, 09:05:07 is shown as 09:05.07 by the
            // Time pattern, and the DateTime pattern ends the same way.
            if (format == DateTimeControl.Format.Date)
            {
                //format solo data
                repositoryItem = repositoryItemDateEdit;
                // BeginInit is called after repositoryItem is reassigned, so it targets the editor
                // just selected.
                repositoryItem.BeginInit();
                repositoryItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repositoryItem.DisplayFormat.FormatString = "yyyy/MM/dd";
            }
            else if (format == DateTimeControl.Format.DateTime)
            {
                repositoryItem = repositoryItemDateEdit;
                repositoryItem.BeginInit();
                repositoryItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repositoryItem.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm.ss";
            }
            else if (format == DateTimeControl.Format.Time)
            {
                repositoryItem = repositoryItemTimeEdit;
                repositoryItem.BeginInit();
                repositoryItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repositoryItem.DisplayFormat.FormatString = "HH:mm.ss";
            }
            else
            {
                throw new NotImplementedException();
            }

            // EndInit runs only once dataGridRowColumnGroup is set. InitRepositoryItem assigns
            // that field before calling SetFormat, so on that path the BeginInit above is matched.
            if (dataGridRowColumnGroup != null)
            {
                repositoryItem.EndInit();
            }
        }
      
        public void SetFormat(string customFormat)
        {
            // A custom pattern always uses the date editor, even if it shows only time fields.
            // Unlike the enum overload, it ends initialization unconditionally.
            repositoryItem = repositoryItemDateEdit;
            repositoryItem.BeginInit();
            repositoryItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItem.DisplayFormat.FormatString = customFormat;
            repositoryItem.EndInit();
        }
        
        public bool Visible
        {
            get
            {
                return true;
            }
            set
            {
                //not implemented
            }
        }

        public bool HeaderVisible
        {
            get
            {
                // Always reports a visible header, and the setter ignores any assigned value.
                return true;
            }
            set
            {
                //not implemented
            }
        }        

        public void ResetHeaderStyle()
        {
        }

        public void InitHeader(Column column)
        {
        }

        public event EventHandler ColumnGotFocus;

        private void onColumnGotFocus()
        {
            if (ColumnGotFocus != null)
                ColumnGotFocus(this, EventArgs.Empty);
        }

        public event EventHandler ColumnLeave;

        private void onColumnLeave()
        {
            if (ColumnLeave != null)
                ColumnLeave(this, EventArgs.Empty);
        }

        public event EventHandler ColumnValueChanged;

        private void onColumnValueChanged()
        {
            if (ColumnValueChanged != null)
                ColumnValueChanged(this, EventArgs.Empty);
        }

        //INIT ITEM

        public override void InitRepositoryItem(IColumn column, BaseTransaction transaction)
        {
            // Assigned before any SetFormat call so that the enum overload closes its BeginInit
            // with EndInit.
            dataGridRowColumnGroup = (DataGridRowColumnsGroup)column.ColumnContainer.GroupBox;
            this.column = column;
            // Choice order: with no DateTimeField the format is DateTime, and a non-null custom
            // format string comes next. Otherwise date-only gives Date, hour-only gives Time, and
            // anything else gives DateTime. If date-only and hour-only are both true, Date wins
            // because it is tested first.
            DateTimeField dtf = ((Column)column).KindFeature as DateTimeField;
            if (dtf == null)
            {
                SetFormat(DateTimeControl.Format.DateTime);
            }
            else if (dtf.GetFormat(transaction) != null)
            {
                SetFormat(dtf.GetFormat(transaction));
            }
            else
            {
                DateTimeControl.Format format;
                if (dtf.GetDateOnly(transaction))
                {
                    format = DateTimeControl.Format.Date;
                }
                else if (dtf.GetHourOnly(transaction))
                {
                    format = DateTimeControl.Format.Time;
                }
                else
                {
                    format = DateTimeControl.Format.DateTime;
                }
                SetFormat(format);
            }

            // Empty null text makes null cells appear blank.
            repositoryItem.NullText = "";

            // Called last, so the base sees repositoryItem after SetFormat has chosen and
            // formatted the editor.
            base.InitRepositoryItem(column, transaction);
        }

        public override object GetValue()
        {
            return Value;
        }

        protected override void Dispose(bool disposing)
        {
            // isDisposed keeps the editors from being released twice, while the base Dispose is
            // reached on every call.
            if (!isDisposed)
            {
                if (disposing)
                {
                    if (_repositoryItemDateEdit != null)
                    {
                        _repositoryItemDateEdit.Dispose();
                    }
                    if (_repositoryItemTimeEdit != null)
                    {
                        _repositoryItemTimeEdit.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
