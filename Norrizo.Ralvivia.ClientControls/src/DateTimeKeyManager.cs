/*
 * Edits a column whose value is the date-time key of a tree node, through an IDateTimeControl.
 * initControls sets up the control's format and read-only state and the key's min and max bounds.
 * Unless the container is always read-only, it also subscribes to focus, leave and value-changed
 * events. Each of those handlers opens its own ReadableUsableTransaction on the column's node set
 * and passes it to the base-class hooks. The value sits in three places: the control
 * (displayedValue / setDisplayedValue), the writable tree node's Key (the buffer), and the
 * data-layer tree node's key (the node set). After a commit, an unedited, applicable column is
 * reloaded from the buffer.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.ClientControls
{
    using System;

    using Norrizo.Ralvivia.WritableNodeSet;
    using Norrizo.Tools.Gui;
    using Norrizo.Tools.Common;
    using DateTimeKey = Norrizo.Ralvivia.Data.DateTimeKey;

    internal class DateTimeKeyManager : ColumnManager
    {
        /// <summary>
        /// Source of the allowed range, read through a transaction in initControls.
        /// </summary>
        private readonly DateTimeKey key;

        /// <summary>
        /// The base class keeps the control as columnDisplayerControl. This casts it back to the
        /// date-time interface given to the constructor.
        /// </summary>
        private IDateTimeControl dateTimeSelector
        {
            get { return (IDateTimeControl)columnDisplayerControl; }
        }

        public DateTimeKeyManager(Column column, DateTimeKey key, IDateTimeControl dateTimeControl, BaseTransaction transaction)
            : base(column, dateTimeControl, transaction)
        {
            this.key = key;
        }
        
        /// <summary>
        /// Bounds are copied into the selector once, here. setDisplayedValue later compares against
        /// these stored values, not the key.
        /// </summary>
        protected override void initControls(BaseTransaction transaction)
        {
            if (rowControl != null)
            {
                rowControl.Init();
            }
            DateTimeControl.Format format = DateTimeControl.Format.DateTime;
            dateTimeSelector.SetFormat(format);
            dateTimeSelector.ReadOnly = column.ReadOnly;
            dateTimeSelector.AllowNull = false;
            dateTimeSelector.MinDateTime = key.GetMinValue(transaction);
            dateTimeSelector.MaxDateTime = key.GetMaxValue(transaction);
            // For an always-read-only container no handler is wired, so focus and value changes
            // never reach onControlEnter, onControlLeave or onControlValueChanged.
            if (!column.ColumnContainer.AlwaysReadOnly)
            {
                eventsManager.Register(dateTimeSelector, "ColumnGotFocus", new EventHandler(dateTimeSelector_GotFocus));
                eventsManager.Register(dateTimeSelector, "ColumnLeave", new EventHandler(dateTimeSelector_Leave));
                eventsManager.Register(dateTimeSelector, "ColumnValueChanged", new EventHandler(dateTimeSelector_ValueChanged));                                
            }                        
        }

        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // Columns the user has edited are skipped, so their pending input is not overwritten
            // by the committed buffer. In insertion mode the error reset and buffer reload are
            // also skipped, but state messages are still updated.
            if (hasBeenEdited == false && column.Applicable == true)
            {
                OnAnyDisplayedValueChanged(transaction);
                if (insertionMode == false)
                {
                    // The old error is cleared first because setDisplayedValue may set a new one
                    // when it clamps the value.
                    updateErrorMessage(null, true, transaction);
                    SetDisplayedValue(evaluateValueInBuffer(), transaction);
                }
                updateStateMessages(transaction);                                     
            }
        }

        protected override object displayedValue
        {
            get { return dateTimeSelector.Value; }
        }

        /// <summary>
        /// Out-of-range dates are clamped and reported instead of shown. With a minimum of
        /// 2000-01-01, a value of 1999-05-01 puts the minimum in the control and records a
        /// ValueLowerThanMin message holding both dates, then returns. Any value that is not a
        /// DateTime, null included, falls through and the control is set to null.
        /// </summary>
        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            DateTime? dateTimeValue = value as DateTime?;
            if (dateTimeValue != null)
            {
                if (dateTimeValue.Value < dateTimeSelector.MinDateTime)
                {
                    dateTimeSelector.Value = dateTimeSelector.MinDateTime;
                    string errorMessage = string.Format(Internationalization.Properties.Resources.ValueLowerThanMin, value.ToString(), dateTimeSelector.MinDateTime.ToString());
                    updateErrorMessage(errorMessage, true, transaction);
                    return;
                }
                if (dateTimeValue.Value > dateTimeSelector.MaxDateTime)
                {
                    dateTimeSelector.Value = dateTimeSelector.MaxDateTime;
                    string errorMessage = string.Format(Internationalization.Properties.Resources.ValueGreaterThanMax, value.ToString(), dateTimeSelector.MaxDateTime.ToString());
                    updateErrorMessage(errorMessage, true, transaction);
                    return;
                }                
            }            
            dateTimeSelector.Value = value as DateTime?;
        }

        public override string NameIndexer(BaseTransaction transaction)
        {
            // The column name is made identifier-compliant and then suffixed with "_DateTimeKey".
            return StringTools.ToIdentifierCompliant(column.Name) + "_DateTimeKey";
        }

        /// <summary>
        /// Order matters: base reset, column state re-initialised, then a reload from the buffer
        /// through OnTransactionCommitted, then styles. If the control already has focus, the enter
        /// logic is run again and styles reset once more so that focus-time styling applies.
        /// </summary>
        public override void ResetDisplayedValue(BaseTransaction transaction)
        {
            base.ResetDisplayedValue(transaction);
            initColumnState(transaction);
            OnTransactionCommitted(transaction);            
            if (guiInitialized)
            {
                ResetStyles(transaction);
                if (dateTimeSelector.ColumnFocused)
                {
                    base.onControlEnter(transaction);
                    ResetStyles(transaction);
                }
            }          
        }

        public override void Focus()
        {
            dateTimeSelector.Focus();
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // The column counts as mandatory exactly when the buffered key is null.
            return BufferedValue == null;
        }

        /// <summary>
        /// Reads the committed key through the Data.TreeNode view of the property node.
        /// evaluateValueInBuffer reads the writable node's Key instead. Both give null when the
        /// column has no property node.
        /// </summary>
        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            if (column.GetPropertyNode() != null)
            {
                return ((Norrizo.Ralvivia.Data.TreeNode)column.GetPropertyNode().Node_).GetKey(transaction);
            }
            return null;
        }

        /// <summary>
        /// Writes the displayed value into the writable node's Key. Without a property node nothing
        /// is stored.
        /// </summary>
        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            if (column.GetPropertyNode() != null)
            {
                ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)column.GetPropertyNode()).Key = DisplayedValue;
            }
        }

        protected override object evaluateValueInBuffer()
        {
            if (column.GetPropertyNode() != null)
            {
                return ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)column.GetPropertyNode()).Key;
            }
            return null;
        }

        /// <summary>
        /// A parsed formula is expected to be a DateTimeRoleSourceExpression. It is evaluated
        /// against the container's role node and the column's property node.
        /// </summary>
        protected override object evaluateExpression(BaseTransaction transaction)
        {
            if (column.ParsedFormula != null)
            {
                return ((DateTimeRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            }
            return null;
        }

        /// <summary>
        /// Together with evaluateDefaultValue, this means a date-time key column never gets a
        /// default value.
        /// </summary>
        protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
        {
            return false;
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            return null;
        }
        
        /// <summary>
        /// This and the two handlers below each open and dispose their own transaction. Any
        /// exception is logged, so it does not propagate out of the control event.
        /// </summary>
        private void dateTimeSelector_GotFocus(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
                {
                    onControlEnter(transaction);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void dateTimeSelector_Leave(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
                {
                    onControlLeave(transaction);
                }                
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void dateTimeSelector_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
                {
                    onControlValueChanged(transaction);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            // Style and read-only state are refreshed only for visible columns; a hidden column
            // just has its control hidden.
            if (column.ComputeVisible(transaction))
            {
                dateTimeSelector.Visible = true;
                dateTimeSelector.Style = column.GetStyle(transaction);
                dateTimeSelector.ReadOnly = column.ReadOnly;
            }
            else
            {
                dateTimeSelector.Visible = false;
            }
        }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
        {
            // The control must also implement IPropertyGridControl, and the container's group box
            // must be a DsetaPropertyGroupBox, or these casts throw.
            return new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)dateTimeSelector, false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
        }
    }
}
