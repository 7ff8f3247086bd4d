/*
 * Binds a file field holding image bytes to an icon picker control. Displayed values are byte
 * arrays read from and written to a buffer on the column's property node, keyed by the writable
 * counterpart of the field. Formula and default evaluation are switched off. Edits are handled
 * here rather than in the base class: a change marks a focused column as modified, copies the
 * image to the buffer, and refreshes the error and state tags. Leaving the control only
 * invalidates expressions after an edit.
 */
using System;
using System.Drawing;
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
using FileField = Norrizo.Ralvivia.Data.FileField;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class IconFieldManager : ColumnManager
    {
		
		private readonly FileField field;
		/// <summary>
		/// Converted with as, so it is null if convertField returns another type; it keys the
		/// buffer indexer.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.FileField wField;

		
		private IIconControl iconPicker { get { return (IIconControl)columnDisplayerControl; } }
		
		
		
		public IconFieldManager(Column column, FileField field, IIconControl iconPicker, BaseTransaction transaction)
			: base(column, iconPicker, transaction)
		{
			this.field = field;
			wField = convertField(this.field, transaction) as Norrizo.Ralvivia.WritableNodeSet.FileField;
			allowNull = field.GetAllowNull(transaction);
		}
		
		
		
		protected override void initControls(BaseTransaction transaction)
		{
			iconPicker.Label = column.Name;
			iconPicker.SetToolTip(column.ToolTipCaption,messageManager.ToolTip);

			// The control is filled from the buffer before the handlers below are registered, so
			// this initial load does not reach the change handler.
			SetDisplayedValue( evaluateValueInBuffer(),transaction);
			iconPicker.AllowUpdate = ! column.ReadOnly;
			iconPicker.AllowNull = field.GetAllowNull(transaction);
			if (!column.ColumnContainer.AlwaysReadOnly)
			{
				eventsManager.Register(iconPicker, "ImageFocused", new EventHandler(iconPicker_GotFocus));
				eventsManager.Register(iconPicker, "ImageLeave", new EventHandler(iconPicker_Leave));
				eventsManager.Register(iconPicker, "ImageChanged", new EventHandler(iconPicker_ImageChanged));
			}
			// Only a concrete IconControl gets the group box background colour and triggers row
			// control initialisation.
			if (iconPicker is IconControl)
			{
				((IconControl) iconPicker).BackColor = column.ColumnContainer.GroupBox.BackColor;
				rowControl.Init();
			
			}
			
		}

		
		/// <summary>
		/// Hides the base method of the same name: onControlValueChanged calls this version, while
		/// OnTransactionCommitted calls the base one explicitly.
		/// </summary>
		protected void updateStateMessages(BaseTransaction transaction)
		{
			if (!guiInitialized || messageManager == null  // not initied yet
				|| column.GetPropertyNode() == null || rowControl == null
			)
				return;
			
			
			if (columnState == ColumnState.Unchanged)
				rowControl.SetModifiedTag(null, false);
			else
			{
				// In insertion mode the modified tag is not touched at all.
				if (!insertionMode)
				{
					var nodeValue = evaluateValueInNodeSet(transaction);
					// The flag compares the displayed image with the committed node value.
					if (DisplayedValue != null)
					{
						string msg;
						if (nodeValue == null)
							msg = "null";
						else if (((byte[])nodeValue).Length >= 1024)
						{
							msg = ((1024 + ((byte[])nodeValue).Length) / 1024 - 1) + " MBytes image";
						}
						else
							msg = ((byte[])nodeValue).Length + " Bytes image";
						rowControl.SetModifiedTag(msg, !DisplayedValue.Equals(nodeValue));
					}
					else
						rowControl.SetModifiedTag("Image", ! (nodeValue == null));
				}
			}
			// Refresh Mandatory tag
			if (column.GetPropertyNode().IsDetached)
				rowControl.SetMandatoryTag( IsMandatory(transaction));
		}
		
		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			return field.GetIsMandatory(transaction)
				&& BufferedValue == null;
		}
		
		
		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
			=> column.GetPropertyNode().Node_.GetValue(field,transaction);
		
		
		protected override object evaluateValueInBuffer() 
			=> column.GetPropertyNode()[wField];

		
		protected override void setValueInBuffer(BaseTransaction transaction)
			=> column.GetPropertyNode()[wField] = DisplayedValue as byte[];

		
		protected override bool displayModifiedMessage => true;

		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			
			if (!hasBeenEdited && column.Applicable)
			{
				OnAnyDisplayedValueChanged(transaction);
				// In insertion mode the error and the displayed image are left as they are, and
				// only the state tags are refreshed.
				if(!insertionMode)
				{
					updateErrorMessage(null,true,transaction);
					SetDisplayedValue(evaluateValueInBuffer(),transaction);
				}
				base.updateStateMessages(transaction);
			}
		}
		
		
		protected override object displayedValue
		{
			get
			{
				return iconPicker.Value;
			}
		}
		
		
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
			iconPicker.Value = (byte[])value;
		}

		
		public override string NameIndexer(BaseTransaction transaction)
			=> field.Kind.GetCode(transaction)+"_"+field.GetCode(transaction);

		
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);

			initColumnState(transaction);
			
			if (guiInitialized)
			{
				// The control is reinitialised before styles are reset and before
				// OnTransactionCommitted reloads the value.
				iconPicker.Reinit();
				ResetStyles(transaction);
			}
			
			OnTransactionCommitted(transaction);
			
			if (guiInitialized)
			{
				// If the column is focused, we update it
				if (iconPicker.ColumnFocused)
				{ 
					// The Enter event won't be raised, so it is simulated here
					onControlEnter(transaction);
					ResetStyles(transaction);
				}
				
			}
		}

		
       public override void Focus()
        {
			iconPicker.Focus();
		}
		
       
       protected override bool shouldEvaluateExpression(BaseTransaction transaction)
       {
       		// Expression evaluation is disabled here and default evaluation just below, and
       		// evaluateExpression returns null.
       		return false;
       }
       
       
       protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
       		=> false;

       
       protected override object evaluateExpression(BaseTransaction transaction)
       {
       		return null;
       }
       
       
       protected override object evaluateDefaultValue(BaseTransaction transaction)
       {
       		// Expects the parsed default to be an ObjectStaticExpression; if no default is set,
       		// the Evaluate call throws.
       		return ((ObjectStaticExpression) ((Data.Attribute) field).GetParsedDefaultValue(transaction)).Evaluate(transaction);
       }
       
       
       
       
		/// <summary>
		/// Opens a short read transaction for the base enter logic; exceptions are logged so they
		/// do not escape the UI event.
		/// </summary>
		private void iconPicker_GotFocus(object sender, System.EventArgs e)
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
		
		private void iconPicker_Leave(object sender, System.EventArgs e)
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
		
		
		void iconPicker_ImageChanged(object sender, System.EventArgs e)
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

		
		
		
		/// <summary>
		/// Replaces the base leave handling: only an edited control invalidates expressions.
		/// </summary>
		protected override void onControlLeave(BaseTransaction transaction)
		{
			if (hasBeenEdited) 
			{
				onExpressionInvalidate();
			}
		}
		
		
		protected override void onControlValueChanged(BaseTransaction transaction)
		{
			// Returns at once unless hasBeenEdited is set.
			if (!hasBeenEdited) return;
			
			if (ColumnState == ColumnState.Focused )
				ColumnState = ColumnState.Modified;
			
			try
			{
				// == on object compares references, so this returns early only when both are the
				// same instance or both are null; equal bytes in separate arrays are still
				// written.
				if (BufferedValue == DisplayedValue)
					return;
				

				// The buffer is written first so the following notifications and the modified tag
				// see the new image.
				setValueInBuffer(transaction);
				onDisplayedValueChanged(transaction);
				updateErrorMessage(null,true,transaction);
				updateStateMessages(transaction);
			}
			catch (Exception ex)
			{
				// On failure the message goes to the column's error and into a message form naming
				// the field code; nothing is rethrown.
				updateErrorMessage(ex.Message,true,transaction);
				MessageForm.Show(null,"Updating image "+wField.Code(transaction)+" failed",ex,null,field.Kind.NodeSet,column.ColumnContainer.NodeDisplayer); 
			}
		}
		
		
		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			var colVisible = column.ComputeVisible(transaction);
			iconPicker.Visible = colVisible;
			
			iconPicker.HeaderStyle = column.GetHeaderStyle(transaction);
			iconPicker.Alignment = column.HeaderTextAlignment;
			// readOnly holds the negated column flag, which is the value AllowUpdate should take;
			// it is assigned only when it differs.
			var readOnly = !column.ReadOnly;
			if (iconPicker.AllowUpdate != readOnly)
				iconPicker.AllowUpdate= readOnly;
			
		}
		
		
			
		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{	
			var rowControl = new DsetaGroupBoxRowControl(
				null,
				(IPropertyGridControl) iconPicker,
				true,
				(DsetaPropertyGroupBox) column.ColumnContainer.GroupBox,
				guiContainer);
			
			
			return rowControl;
		}
    }
}
