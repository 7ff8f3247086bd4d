/*
 * Binds a boolean data field to a check-box control inside a column. Values are read from and
 * written to a buffer on the column's property node, keyed by the writable counterpart of the
 * field, while the committed node value is read through the data field itself. Each control event
 * opens a short read transaction and passes it to the base class's enter, leave and value-changed
 * logic, which calls back into the overrides here to move values between control and buffer.
 * Formula and default values are evaluated as boolean expressions.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using System.ComponentModel;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Windows.Forms;
using Norrizo.Ralvivia.Internationalization;
using BoolField = Norrizo.Ralvivia.Data.BoolField;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class BoolFieldManager : ColumnManager
    {
		
		/// <summary>
		/// Data-model field, used for metadata (null allowed, mandatory, codes, default) and for
		/// reading the committed value.
		/// </summary>
		private readonly BoolField field;
		
		/// <summary>
		/// Writable counterpart of field; it is the indexer key for every buffer read and write
		/// below.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.Field wField;

		
		private IBoolControl checkBox { get { return (IBoolControl) columnDisplayerControl; } }
		
		
		
		public BoolFieldManager(Column column, BoolField field, IBoolControl checkBoxControl, BaseTransaction transaction)
			: base(column, checkBoxControl, transaction)
		{
			this.field = field;
			
			wField = convertField(this.field,transaction);
			
			// Captured once here and handed to the control in initControls, so the control knows
			// whether it may hold a null value.
			allowNull = field.GetAllowNull(transaction);
		}
		
		
		
		protected override void initControls(BaseTransaction transaction)
		{
			
			checkBox.InitControls(allowNull,column.ReadOnly);
			checkBox.SetToolTip(column.ToolTipCaption,messageManager.ToolTip);
			
			if (rowControl != null)
				
				rowControl.Init();
			
			// If the column is not applicable, the checkBox stays empty
			if (column.Applicable)
				checkBox.Value = column.GetPropertyNode()[wField] as bool?;
			
			// Handlers are attached only when the container can be edited, so an always read-only
			// container never pushes control changes to the buffer.
			if (!column.ColumnContainer.AlwaysReadOnly)
			{
				eventsManager.Register(checkBox, "ColumnGotFocus", new EventHandler(checkBox_GotFocus));
				eventsManager.Register(checkBox, "ColumnLeave", new EventHandler(checkBox_Leave));
				eventsManager.Register(checkBox, "ColumnValueChanged", new EventHandler(checkBox_CheckStateChanged));
			}
		}

		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			// A pending user edit is left alone so a commit does not overwrite it; otherwise the
			// error is cleared before the control is reloaded from the buffer.
			if (!hasBeenEdited && column.Applicable)
			{
				OnAnyDisplayedValueChanged(transaction);
				
				updateErrorMessage(null,true,transaction);
				SetDisplayedValue(evaluateValueInBuffer(),transaction);
				updateStateMessages(transaction);
			}
		}
		
		
		protected override object displayedValue
		{
			get
			{
				return checkBox.Value;
			}
		}
		
		
		protected override void setDisplayedValue(object value,BaseTransaction transaction)
		{
			// The as cast turns any non-boolean value into null, leaving the control empty rather
			// than throwing.
			checkBox.Value = value as bool?;
		}

		
		/// <summary>
		/// For a kind code "Order" and a field code "Paid" this returns "Order_Paid".
		/// </summary>
		public override string NameIndexer(BaseTransaction transaction)
			=> field.Kind.GetCode(transaction)+"_"+field.GetCode(transaction);

		
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);
			
			initColumnState(transaction);
			
			OnTransactionCommitted(transaction);
			
			if (guiInitialized)
			{
				ResetStyles(transaction);
				
				// If the column is focused, we update it
				if (checkBox.ColumnFocused)
				{ 
					// The Enter event won't be raised, so it is simulated here
					onControlEnter(transaction);
					ResetStyles(transaction);
				}
			}
		}

		
       public override void Focus()
        {
			checkBox.Focus();
		}
		
		
	protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			// A mandatory field counts as unfilled only while the buffer holds null; once true or
			// false is set, the requirement is met.
			return field.GetIsMandatory(transaction)
				&& BufferedValue == null;
		}
		
		
		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
			=> column.GetPropertyNode().Node_.GetValue(field,transaction);
		
		
		protected override void setValueInBuffer(BaseTransaction transaction)
			=> column.GetPropertyNode()[wField] = DisplayedValue;
		
		
		protected override object evaluateValueInBuffer() 
			=> column.GetPropertyNode()[wField];

		
		protected override object evaluateExpression(BaseTransaction transaction)
			=> ((BoolRoleSourceExpression)column.ParsedFormula)?.Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode()
				, transaction);
		
		
		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
			=> base.shouldEvaluateDefaultValue(transaction)
				&& ((Data.Attribute)field).GetParsedDefaultValue(transaction) != null;

		
		protected override object evaluateDefaultValue(BaseTransaction transaction)
			=> ((BoolStaticExpression) ((Data.Attribute) field).GetParsedDefaultValue(transaction)).Evaluate(transaction);
		
		
		
		
		/// <summary>
		/// Exceptions are logged, not rethrown, so a failure does not escape the UI event.
		/// </summary>
		private void checkBox_GotFocus(object sender, System.EventArgs e)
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
		
		private void checkBox_Leave(object sender, System.EventArgs e)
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

		void checkBox_CheckStateChanged(object sender, EventArgs e)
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
			var colVisible = column.ComputeVisible(transaction);
			checkBox.Visible = colVisible;
			
			// ReadOnly is pushed to the control only while the column is visible.
			if (colVisible)
				checkBox.ReadOnly = column.ReadOnly;
		}
		
		
			
		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{	
			var rowControl = new DsetaGroupBoxRowControl(
				columnHeaderControl,
			(IPropertyGridControl)checkBox,
				false,
				(DsetaPropertyGroupBox) column.ColumnContainer.GroupBox,
				guiContainer) ;
			
			return rowControl;
		}
    }
}
