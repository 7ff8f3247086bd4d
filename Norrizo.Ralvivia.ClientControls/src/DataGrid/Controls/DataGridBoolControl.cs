/*
 * Binds a nullable boolean grid column to a check-box editor. The constructor creates that editor
 * and registers a value-changed handler through eventsManager. When the user toggles a cell, the
 * handler writes the editor value through Value into the grid and then raises ColumnValueChanged.
 * InitControls sets null support and read-only state on the same editor, and all Value reads and
 * writes go through dataGrid for this control.
 */
using Norrizo.Ralvivia.ClientControls.DataGrid;
using Norrizo.Tools.Gui;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridBoolControl : DataGridControl, IBoolControl
    {

        /// <summary>
        /// The grayed (third) check state stands for null. Enabling it also sets ValueGrayed to
        /// null, so an indeterminate box yields null; disabling it leaves ValueGrayed as it was.
        /// </summary>
        private bool AllowNull
        {
            get
            {
                return ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repositoryItem).AllowGrayed;
            }
            set
            {
                if (value == true)
                {
                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repositoryItem).AllowGrayed = true;
                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repositoryItem).ValueGrayed = null;
                }
                else
                {
                    ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repositoryItem).AllowGrayed = false;
                }
            }
        }

        private AppearanceObject appearance = null;

        public DataGridBoolControl(MessageManager messageManager)
        {
            // Created here so that every member that casts repositoryItem to a check editor finds
            // that type.
            repositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            eventsManager.Register(repositoryItem, "EditValueChanged", new EventHandler(repositoryItem_EditValueChanged));
        }

        private void repositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Assumes the sender is a CheckEdit whose EditValue is a boxed bool or null. Any
                // other value makes a cast throw; the catch logs it, and ColumnValueChanged is
                // then not raised.
                CheckEdit checkEdit = (CheckEdit)sender;
                // The value is stored in the grid before ColumnValueChanged subscribers run, so
                // they read the new value.
                Value = (bool?)checkEdit.EditValue;

                if (ColumnValueChanged != null)
                {
                    ColumnValueChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError("error on EditValueChanged in DataGridBoolControl", ex);
            }
        }

        public AppearanceObject Appearance => appearance;
        

        public override int GetBestFitWidth()
        {
            // Returns the fixed value -1 instead of a measured width.
            return -1;
        }

        public bool Focus()
        {
            return dataGrid.Focus(this);
        }

        public bool ColumnFocused
        {
            get
            {
                return dataGrid.IsFocused(this);
            }
        }

        public bool Visible
        {
            get
            {
                // Always reports visible, and the setter ignores any assigned value.
                return true;
            }
            set
            {
                //not implemented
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

        public void InitControls(bool allowNull, bool columnReadOnly)
        {
            // Null support is applied first, then read-only state; both settings land on the same
            // editor instance.
            AllowNull = allowNull;
            ReadOnly = columnReadOnly;
        }
        
        public void SetToolTip(string caption, ExtendedToolTip toolTip)
        {
        }

        public bool? Value
        {
            get
            {
                object value = dataGrid.GetValue(this);
                // The grid value is unboxed as bool?: null passes through, and a non-boolean value
                // throws InvalidCastException.
                return (bool?)value;
            }
            set
            {
                // Compares with the current grid value and writes only on a change. Assigning the
                // same value, including null over null, never reaches SetValue.
                if (Value != value)
                    dataGrid.SetValue(this, value);
            }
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

        public override object GetValue()
        {
            return Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // appearance is released and cleared only when disposing from code, and the base
                // Dispose is called only in that same branch.
                if (appearance != null)
                {
                    appearance.Dispose();
                    appearance = null;
                }
                base.Dispose(disposing);
            }
        }

       
    }
}
