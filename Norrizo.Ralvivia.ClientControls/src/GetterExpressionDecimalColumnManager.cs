/*
 * Shows the result of an expression as a read-only, right-aligned decimal in a text box. The base
 * class holds the column, the control and the transaction. This subclass fills the control once in
 * initControls from evaluateExpression. Afterwards it converts between the box text and decimal
 * values through displayedValue and setDisplayedValue. Text that is empty or that fails to parse
 * reads back as null rather than raising an error.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using System.Windows.Forms;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Class managing a column controling a decimal expression, that is evaluated for each line each time
    /// the columns it uses change.
    /// <p/>
    /// Rq: This column can't be an input column.It's only an output column being the result of expression evaluation.
    /// </summary>
    class GetterExpressionDecimalColumnManager: GetterExpressionColumnManager
    {
        /// <summary>
        /// Treats the base class's columnDisplayerControl as a text box; the constructor hands the
        /// base a text box, so the cast holds for objects built here.
        /// </summary>
        private ITextBoxControl control
        {
            get { return (ITextBoxControl)columnDisplayerControl; }
        }

        public GetterExpressionDecimalColumnManager(
            Column column,
            ITextBoxControl textBoxControl,
            BaseTransaction transaction) : base(column, textBoxControl, transaction)
        {
        }

        protected override void initControls(BaseTransaction transaction)
        {
            // Read-only because the value only ever comes from evaluating the expression;
            // AllowNull lets a null result show as an empty box.
            control.ReadOnly = true;
            control.AllowNull = true;
            control.TextAlign = HorizontalAlignment.Right;
            // The first value is shown straight away, computed in the same transaction used to
            // initialise the controls.
            SetDisplayedValue(evaluateExpression(transaction), transaction);
            // Only a TextBoxControl gets its GUI set up against the row control's parent and its
            // row initialised; other ITextBoxControl kinds are left unchanged here.
            if (control is TextBoxControl)
            {
                ((TextBoxControl)control).InitGui(rowControl.ParentControl);
                rowControl.Init();
            }
        }

        protected override object displayedValue
        {
            get
            {
                // Null text and empty text both read back as null, so a cleared box means no
                // value.
                if ((control.Value ?? "") == "")
                    return null;
                // The two extremes are matched by their ToString text first; setDisplayedValue
                // writes values with ToString, so a stored limit compares equal here.
                if (control.Value == decimal.MinValue.ToString())
                    return decimal.MinValue;
                if (control.Value == decimal.MaxValue.ToString())
                    return decimal.MaxValue;
                else
                    try
                    {
                        // decimal.Parse and ToString both use the current culture, so text written
                        // by setDisplayedValue parses back; text such as abc throws and lands in
                        // the catch below.
                        return decimal.Parse(control.Value);
                    }
                    catch (Exception e)
                    {
                        // A parse failure is logged at debug level and reported as null instead of
                        // reaching the caller.
                        Log.DsetaDebug(e.ToString());
                        return null;
                    }
            }
        }

        protected override void setDisplayedValue(
            object value,
            BaseTransaction transaction)
        {
            // Null clears the box; any other value is stored as its ToString text, so 12.50m shows
            // as 12.50 under an English culture.
            if (value == null)
                control.Value = null;
            else
                control.Value = value.ToString();
        }

        public override void Focus()
        {
            control.Focus();
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            resetStyle(control, transaction);
        }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(
            GridPanelRow guiContainer)
        {
            // Pairs the header control with this text box inside the column's group box; the cast
            // requires the text box to also implement IPropertyGridControl.
            DsetaGroupBoxRowControl rowControl=new DsetaGroupBoxRowControl(
                columnHeaderControl, (IPropertyGridControl)control, false,
                (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
            return rowControl;
        }
    }
}
