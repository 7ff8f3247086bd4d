/*
 * Shows the result of the column's expression as read-only text that may be null. initControls
 * fills the control once from evaluateExpression. Only when the control is a concrete
 * TextBoxControl does it build its GUI inside the row control's parent and initialise the row.
 * Display and style go straight to the ITextBoxControl.
 */
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.Properties;
using Norrizo.Tools.Gui;


namespace Norrizo.Ralvivia.ClientControls
{
    internal class GetterExpressionStringColumnManager : GetterExpressionColumnManager
    {
        private ITextBoxControl control
        {
            get { return (ITextBoxControl)columnDisplayerControl; }
        }

        public GetterExpressionStringColumnManager(Column column, ITextBoxControl textBoxControl, BaseTransaction transaction)
            : base(column, textBoxControl, transaction)
        {
        }

        protected override void initControls(BaseTransaction transaction)
        {
			control.ReadOnly = true;
			control.AllowNull = true;

			// The value is set once here; it is not recomputed by this class.
			SetDisplayedValue(evaluateExpression(transaction), transaction);

			// Other ITextBoxControl implementations skip GUI building and row initialisation.
			if (control is TextBoxControl)
			{
				((TextBoxControl)control).InitGui(rowControl.ParentControl);
				rowControl.Init();
			}
        }

        protected override object displayedValue
        {
            get { return control.Value; }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // A value that is not a string is shown as null.
            control.Value = value as string;
        }

        public override void Focus()
        {
            control.Focus();
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            resetStyle(control, transaction);
        }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
        {
            DsetaGroupBoxRowControl rowControl = 
                new DsetaGroupBoxRowControl(
                columnHeaderControl, (IPropertyGridControl)control, 
                false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
            return rowControl;
        }
    }
}
