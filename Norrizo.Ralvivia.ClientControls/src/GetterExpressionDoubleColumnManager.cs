/*
 * Manages a column whose value is computed from an expression and shown as a double in a
 * read-only, right-aligned, nullable text box. initControls configures the control, displays the
 * expression result through the base class, and, for a concrete TextBoxControl, initializes its
 * GUI and the row control. Reading back parses the text: empty text gives null, and text that
 * fails to parse is logged and also gives null.
 */
#region 

using System;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;

using WrNode = Norrizo.Ralvivia.WritableNodeSet.Node;
using Norrizo.Ralvivia.Multithreading;
#endregion

namespace Norrizo.Ralvivia.ClientControls
{
	internal class GetterExpressionDoubleColumnManager : GetterExpressionColumnManager
	{
		
		#region useCase

        private ITextBoxControl control
        {
            get
            {
                return (ITextBoxControl)columnDisplayerControl;
            }
        }

		public GetterExpressionDoubleColumnManager(Column column, 
            ITextBoxControl textBoxControl,
			BaseTransaction transaction)	
			: base(column, textBoxControl, transaction)
		{
		}

		protected override void initControls(BaseTransaction transaction)
		{
			control.ReadOnly = true;
			control.AllowNull = true;
			control.TextAlign = HorizontalAlignment.Right;

			// The control's flags are set before the value is written, so the value is shown in
			// the read-only, right-aligned box.
			SetDisplayedValue( evaluateExpression(transaction), transaction);

            TextBoxControl textBoxControl = control as TextBoxControl;
            if (textBoxControl != null)
            {
                textBoxControl.InitGui(rowControl.ParentControl);

                rowControl.Init();
            }
		}
        
		protected override object displayedValue
		{
			get
			{
                string value = this.control.Value;
                if ((value == null) || (value == ""))
                    return null;
                else if ( value == double.MinValue.ToString() )
                    return double.MinValue;
                else if (value == double.MaxValue.ToString())
                    return double.MaxValue;
                else
				{
					try
					{
						return double.Parse(value);
					}
					catch (Exception exception)
					{
						// A parse failure reads as null, so the caller sees unparseable text as an
						// empty value.
						Log.DsetaDebug(exception.ToString());
						return null;
					}
				}
			}
		}

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // Both ToString here and double.Parse in the getter use the current culture, so text
            // written here is read back in the same format.
            if (value == null)
                this.control.Value = null;
            else                
                this.control.Value = value.ToString();
        }

		public override void Focus()
		{
			this.control.Focus();
		}

		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			resetStyle(this.control, transaction);
		}

		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			// The group box is cast to DsetaPropertyGroupBox, and the cast throws if the container
			// holds another type.
			DsetaGroupBoxRowControl rowControl
				= new DsetaGroupBoxRowControl(columnHeaderControl, 
                    (IPropertyGridControl)this.control, 
					false, 
					(DsetaPropertyGroupBox)column.ColumnContainer.GroupBox,
					guiContainer);
			
			return rowControl;
		}

		#endregion
	}
}
