/*
 * A column manager that shows the result of a column's getter expression in a read-only date-time
 * control. initControls sets the full date-and-time format, read-only mode and null support, sets
 * up the header only for editable containers, shows the evaluated value and then initialises the
 * row control. The control property casts the base class's columnDisplayerControl, so the
 * constructor must receive an IDateTimeControl.
 */
using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;


namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Summary description for GetterExpressionColumnManager_Date.
	/// </summary>
	internal class GetterExpressionDateTimeColumnManager : GetterExpressionColumnManager
	{
        private IDateTimeControl control
        {
            // Casts on every access; this works because the constructor passes dateTimeControl to
            // the base, which stores it as columnDisplayerControl.
            get { return (IDateTimeControl)columnDisplayerControl; }
        }

        public GetterExpressionDateTimeColumnManager(Column             column,
                                                     IDateTimeControl   dateTimeControl,
                                                     BaseTransaction    transaction)
            : base(column, dateTimeControl, transaction)
		{
		}

        protected override void initControls(BaseTransaction transaction)
        {
            //on initialise le controle IDateTimeControl
            DateTimeControl.Format dateTimeControlGreatestFormat = DateTimeControl.Format.DateTime;

            control.SetFormat(dateTimeControlGreatestFormat);
            control.ReadOnly = true;
            control.AllowNull = true;
            // The header is set up only when the container is not always read-only and a row
            // control exists.
            if (!column.ColumnContainer.AlwaysReadOnly && rowControl != null)
            {
                rowControl.InitHeader(column, transaction);
            }
            // The value is shown after AllowNull is set, so a null expression result is accepted.
            SetDisplayedValue(evaluateExpression(transaction), transaction);
            if (rowControl != null)
            {
                rowControl.Init();
            }
        }

        protected override object displayedValue
        {
            get
            {
                return control.Value;
            }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // The as cast turns null and any non-DateTime value into a null DateTime?, which
            // AllowNull lets the control accept.
            control.Value = value as DateTime?;
        }

        public override void Focus()
        {
            control.Focus();
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            // The style is applied only while visible; a hidden control keeps its previous style.
            if (column.ComputeVisible(transaction)) 
            {
                control.Visible = true;
                control.Style = column.GetStyle(transaction);
            } 
            else 
            {
                control.Visible = false;
            }
        }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(Norrizo.Tools.Gui.GridPanelRow guiContainer)
        {
            
            // The control must also implement IPropertyGridControl and the container's GroupBox
            // must be a DsetaPropertyGroupBox, otherwise InvalidCastException is thrown.
            DsetaGroupBoxRowControl res = new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)control, false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
            
            return res;
        }

    }
}
