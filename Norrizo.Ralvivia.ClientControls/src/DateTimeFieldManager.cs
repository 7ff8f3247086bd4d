/*
 * Binds one date-time field of a node to a date-time picker control in the column-manager
 * framework. The constructor finds the field's writable-node-set counterpart. That counterpart
 * keys reads and writes of the edited value in the column's property node, while the committed
 * value is read from the underlying node with the data field. initControls sets the display
 * format, bounds and null handling from the field, and registers focus, leave and value-change
 * handlers unless the container is always read-only. Each handler opens a short readable
 * transaction and passes control to the base class's enter, leave and change logic.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;

namespace Norrizo.Ralvivia.ClientControls
{
  class DateTimeFieldManager : ColumnManager
  {
    private readonly DateTimeField field;
    /// <summary>
    /// Writable-node-set counterpart of field; it is the indexer key on the property node in
    /// setValueInBuffer and evaluateValueInBuffer.
    /// </summary>
    private WritableNodeSet.Field wField;
    private IDateTimeControl dateTimeSelector
    {
      // The base class stores the control untyped; this cast relies on the constructor having
      // passed an IDateTimeControl to the base.
      get { return (IDateTimeControl)columnDisplayerControl; }
    }

    public DateTimeFieldManager(Column column, DateTimeField field, IDateTimeControl dateTimeControl, BaseTransaction transaction)
      : base(column, dateTimeControl, transaction)
    {
      this.field = field;
      wField = convertField(this.field, transaction);
      this.allowNull = field.GetAllowNull(transaction);
    }

    protected override void initControls(BaseTransaction transaction)
    {
      if (rowControl !=null)
        rowControl.Init();
      // Format precedence: a non-empty explicit format wins, then date-only, then hour-only, with
      // full date and time as the fallback. A field flagged both date-only and hour-only therefore
      // shows only the date.
      string format = field.GetFormat(transaction);
      if (!string.IsNullOrEmpty(format))
      {
        dateTimeSelector.SetFormat(format);
      }
      else
      if (field.GetDateOnly(transaction))
      {
        dateTimeSelector.SetFormat(Norrizo.Ralvivia.ClientControls.DateTimeControl.Format.Date);
      }
      else if (field.GetHourOnly(transaction))
      {
        dateTimeSelector.SetFormat(Norrizo.Ralvivia.ClientControls.DateTimeControl.Format.Time);
      }
      else
      {
        dateTimeSelector.SetFormat(Norrizo.Ralvivia.ClientControls.DateTimeControl.Format.DateTime);
      }
      dateTimeSelector.ReadOnly = this.column.ReadOnly;
      dateTimeSelector.AllowNull = field.GetAllowNull(transaction);
      // These bounds are the ones setDisplayedValue clamps against.
      dateTimeSelector.MinDateTime = field.GetTrueMinValue(transaction);
      dateTimeSelector.MaxDateTime = field.GetTrueMaxValue(transaction);

      // Handlers are not attached for always read-only containers, so such a column never reacts
      // to focus, leave or edits through this manager.
      if (!this.column.ColumnContainer.AlwaysReadOnly)
      {
        eventsManager.Register(dateTimeSelector, "ColumnGotFocus", new EventHandler(dateTimeSelector_GotFocus));
        eventsManager.Register(dateTimeSelector, "ColumnLeave", new EventHandler(dateTimeSelector_Leave));
        eventsManager.Register(dateTimeSelector, "ColumnValueChanged", new EventHandler(dateTimeSelector_ValueChanged));
      }
    }

    public override void OnTransactionCommitted(BaseTransaction transaction)
    {
      // The early return keeps a user's pending edit from being overwritten by the buffer, and
      // columns that are not applicable are not refreshed at all.
      if (hasBeenEdited || !this.column.Applicable) return;
      this.OnAnyDisplayedValueChanged(transaction);
      // In insertion mode the error message is kept and the displayed value is not reloaded; state
      // messages are refreshed in both modes.
      if (!insertionMode)
      {
        updateErrorMessage(null, true, transaction);
        this.SetDisplayedValue(this.evaluateValueInBuffer(), transaction);
      }
      updateStateMessages(transaction);
    }

    protected override object displayedValue
    {
      get
      {
        return this.dateTimeSelector.Value;
      }
    }

    protected override void setDisplayedValue(object value, BaseTransaction transaction)
    {
      // A null or non-DateTime value becomes null here, skips the range checks and clears the
      // control at the end.
      DateTime? val = value as DateTime?;
      if (val.HasValue)
      {
        // Out-of-range values are clamped and reported rather than shown. With MinDateTime
        // 2000-01-01 and a value of 1999-12-31, the control shows 2000-01-01 and the error quotes
        // both dates; the return skips the final assignment.
        if (val < dateTimeSelector.MinDateTime)
        {
          dateTimeSelector.Value = dateTimeSelector.MinDateTime;
          string message = string.Format(Internationalization.Properties.Resources.ValueLowerThanMin,
                                         value.ToString(),
                                         dateTimeSelector.MinDateTime.ToString());
          updateErrorMessage(message, true, transaction);
          return;
        }
        else if (val > dateTimeSelector.MaxDateTime)
        {
          dateTimeSelector.Value = dateTimeSelector.MaxDateTime;
          string message = string.Format(Internationalization.Properties.Resources.ValueGreaterThanMax,
                                          value.ToString(),
                                          dateTimeSelector.MaxDateTime.ToString());
          updateErrorMessage(message, true, transaction);
          return;
        }
      }
      dateTimeSelector.Value = value as DateTime?;
    }

    #region Implementation of IColumn

    public override string NameIndexer(BaseTransaction transaction)
    {
      // The key is the kind's code and the field's code joined by an underscore.
      return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
    }

    public override void ResetDisplayedValue(BaseTransaction transaction)
    {
      // Order matters: the state is re-initialised before OnTransactionCommitted reloads the
      // value, and styles are only touched once the GUI exists.
      base.ResetDisplayedValue(transaction);
      initColumnState(transaction);
      OnTransactionCommitted(transaction);
      if (!guiInitialized) return;
      ResetStyles(transaction);

      // When the control already has focus, enter handling is replayed and styles are reset again
      // so they match the state that handling leaves.
      if (dateTimeSelector.ColumnFocused)
      {
        onControlEnter(transaction);
        ResetStyles(transaction);
      }
    }

    public override void Focus()
    {
      dateTimeSelector.Focus();
    }

    protected override bool evaluateIsMandatory(BaseTransaction transaction)
    {
      // The column counts as mandatory only while the buffered value is still null, so entering a
      // value clears the flag.
      return field.GetIsMandatory(transaction) && BufferedValue == null;
    }

    protected override object evaluateValueInNodeSet(BaseTransaction transaction)
    {
      // Reads the committed value from the underlying node, whereas evaluateValueInBuffer reads
      // the edited value through wField.
      return column.GetPropertyNode().Node_.GetValue(field,transaction);
    }

    protected override void setValueInBuffer(BaseTransaction transaction)
    {
      column.GetPropertyNode()[wField]= DisplayedValue;
    }

    protected override object evaluateValueInBuffer()
    {
      return column.GetPropertyNode()[wField];
    }

    protected override object evaluateExpression(BaseTransaction transaction)
    {
      // The formula is cast to a date-time role-source expression and evaluated against the
      // container's role node and this column's property node. Without a formula the result is
      // null.
      if (column.ParsedFormula != null)
      {
        return ((DateTimeRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, 
          column.GetPropertyNode(), 
          transaction);
      }
      else
      {
        return null;
      }
    }

    protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
    {
      // Also requires a parsed default, because evaluateDefaultValue casts it and calls Evaluate
      // without a null check.
      return base.shouldEvaluateDefaultValue(transaction) && field.GetParsedDefaultValue(transaction) != null;
    }

    protected override object evaluateDefaultValue(BaseTransaction transaction)
    {
      return ((DateTimeStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
    }
    #endregion

    private void dateTimeSelector_GotFocus(object sender, EventArgs e)
    {
      try
      {
        // Each handler limits a readable transaction to the call and logs any exception instead of
        // letting it escape the UI event.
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

    protected override void resetMainControlStyle(Multithreading.BaseTransaction transaction)
    {
      // A hidden column only has its visibility switched off; style and read-only state are
      // refreshed only while it is visible.
      if (column.ComputeVisible(transaction))
      {
        dateTimeSelector.Visible = true;
        dateTimeSelector.Style = column.GetStyle(transaction);
        dateTimeSelector.ReadOnly = column.ReadOnly;
      }
      else
        dateTimeSelector.Visible = false;
    }
    protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
    {
      // Wraps the header and the date-time control in a group-box row. The control is cast to
      // IPropertyGridControl, so in property-grid use the one given to the constructor must
      // implement it.
      DsetaGroupBoxRowControl control = new DsetaGroupBoxRowControl(columnHeaderControl,
        (IPropertyGridControl)dateTimeSelector,
      false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
      return control;
    }

  }
}
