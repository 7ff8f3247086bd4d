/*
 * Binds a file field that holds image bytes to an image control in a property grid. Edits are
 * written to the property node's buffer through a writable counterpart of the field. Comparisons
 * and reloads read the underlying node through the original field. Unless the container is always
 * read-only, initControls hooks the control's focus, leave and change events by name. Each handler
 * opens its own transaction and forwards to the enter, leave or value-changed logic. Row tags
 * report whether the buffered image differs from the stored one and how large the stored one is.
 */
#region 

using System;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;

using BaseTransaction = Norrizo.Ralvivia.Multithreading.BaseTransaction;
using Norrizo.Ralvivia.Multithreading;
#endregion

namespace Norrizo.Ralvivia.ClientControls
{
	internal class ImageFieldManager : ColumnManager
	{
		private WritableNodeSet.FileField wField;
		readonly private FileField field;
        private IImageControl imageControl
        {
            get
            {
                return (IImageControl)columnDisplayerControl;
            }
        }

		public ImageFieldManager(Column column, 
		                               FileField field,
                                       IImageControl imageControl,
									   BaseTransaction transaction)
            : base(column, imageControl, transaction)
		{
			eventsManager = new EventsManager();
			this.field = field;
			// With as, wField becomes null if convertField returns something other than a writable
			// FileField.
			wField = convertField(this.field, transaction) as WritableNodeSet.FileField;
			allowNull = field.GetAllowNull(transaction);
		}
		
		protected override void initControls(BaseTransaction transaction)
		{
			this.imageControl.Label = column.Name;
            this.imageControl.SetDescription(column.ToolTipCaption, messageManager.ToolTip);
				
			SetDisplayedValue( evaluateValueInBuffer(), transaction);

            this.imageControl.AllowUpdate = !column.ReadOnly;
            this.imageControl.AllowNull = allowNull;
		   
			if (!column.ColumnContainer.AlwaysReadOnly)
				{		
				// Events are bound by their string names, so these strings must match event names
				// on the image control.
				eventsManager.Register(this.imageControl, "ImageFocused", new EventHandler(this.imagePicker_GotFocus));
				eventsManager.Register(this.imageControl, "ImageLeave", new EventHandler(this.imagePicker_Leave));
				eventsManager.Register(this.imageControl, "ImageChanged", new EventHandler(this.imagePicker_ImageChanged));
				
				}

			// Only a concrete ImageControl gets the group box background and row initialization.
			if (this.imageControl is ImageControl)
            {
				((ImageControl)this.imageControl).BackColor = this.column.ColumnContainer.GroupBox.BackColor;
                this.rowControl.Init();
            }
		}
		

		protected void updateStateMessages(BaseTransaction transaction)
		{
		    // Nothing is tagged until the GUI is initialized and a message manager, property node
		    // and row control all exist.
		    if (!guiInitialized
                || (messageManager == null) 
		        || (column.GetPropertyNode() == null)
                || (rowControl == null)
		        ) 
				return; 

		    if (columnState == ColumnState.Unchanged)
		    {
                rowControl.SetModifiedTag(null, false);
		    }
            else if (!insertionMode)
            {
                object nodeValue = evaluateValueInNodeSet(transaction);

                if (DisplayedValue != null)
                {
                    string modifiedMessage;
                    if (nodeValue == null )
                        modifiedMessage = "null";
                    else
                    {
                        // Sizes of 1024 bytes or more are shown in whole kilobytes, truncated. For
                        // example, 2500 bytes gives (1024 + 2500) / 1024 - 1 = 3 - 1 = 2, so "2
                        // KBytes image". A size of 1023 gives "1023 Bytes image".
                        if (((byte[])nodeValue).Length >= 1024)
                        {
                            int kbyte = (1024 + ((byte[])nodeValue).Length) / 1024 - 1;
                            modifiedMessage = kbyte + " KBytes image";
                        }
                        else
                        {
                            modifiedMessage = ((byte[])nodeValue).Length + " Bytes image";
                        }
                    }
                    // Equals on byte arrays compares references, not contents, so the modified
                    // flag is set whenever the displayed array is a different object from the
                    // stored one.
                    rowControl.SetModifiedTag(modifiedMessage, !DisplayedValue.Equals(nodeValue));
                }
                else
                {
                    // With no displayed image, the row counts as modified if the node still stores
                    // one.
                    rowControl.SetModifiedTag("Image", nodeValue != null);
                }
            }

		    // The mandatory tag is only updated for nodes that are not detached.
		    if (!column.GetPropertyNode().IsDetached)
		    {
                rowControl.SetMandatoryTag( IsMandatory(transaction));
		    }

		}

		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			// A mandatory field stops being flagged as mandatory once the buffer holds any value.
			return field.GetIsMandatory(transaction) && BufferedValue == null;
		}

		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			return column.GetPropertyNode().Node_.GetValue(field, transaction);
		}

		protected override object evaluateValueInBuffer()
		{
			return column.GetPropertyNode()[wField];
		}

		protected override void setValueInBuffer(BaseTransaction transaction)
		{
			// A displayed value that is not a byte array is buffered as null.
			column.GetPropertyNode()[wField] = DisplayedValue as byte[];
		}

		protected override bool displayModifiedMessage 
		{	
			get	{return true;}
		}

		public override void OnTransactionCommitted(BaseTransaction transaction)
		{		
			// Returns without refreshing when the user has edited the value or the column is not
			// applicable. Otherwise, outside insertion mode, it clears the error and reloads the
			// display from the node set.
			if (hasBeenEdited || !column.Applicable)
				return;

			OnAnyDisplayedValueChanged(transaction);

			if( !insertionMode )
			{
				updateErrorMessage(null, true, transaction);
				SetDisplayedValue(evaluateValueInNodeSet(transaction), transaction);
			}

            if (guiInitialized)
                this.imageControl.RefreshHeight();
			base.updateStateMessages(transaction);
		}


		protected override object displayedValue
		{
			get 
			{
				return this.imageControl.Value;
			}
			
		}

		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
            this.imageControl.Value = (byte[])value;
		}

		public override string NameIndexer(BaseTransaction transaction)
		{
			return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
		}
		
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			// Restyling and the commit refresh run after the column state is reinitialized. If
			// focus is still inside the control, the enter logic runs again and styles are reset a
			// second time.
			base.ResetDisplayedValue(transaction);

			initColumnState(transaction);
            if (guiInitialized)
            {
                this.imageControl.Reinit();
				ResetStyles(transaction);
            }
			this.OnTransactionCommitted(transaction);
			if (guiInitialized && imageControl.ColumnFocused)
			{
				base.onControlEnter(transaction);
				ResetStyles(transaction);
			}

		}

		public override void Focus()
		{
			this.imageControl.Focus();
		}

			
		/// <summary>
		/// Together with the next override, this keeps expression and default-value evaluation from
		/// being triggered for images.
		/// </summary>
		protected override bool shouldEvaluateExpression(BaseTransaction transaction)
		{
			return false;
		}

		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			return false;
		}

		protected override object evaluateExpression(BaseTransaction transaction)
		{
			return null;
		}

		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			// The parsed default must be an ObjectStaticExpression, or the cast throws.
			return ((ObjectStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
		}

		private void imagePicker_GotFocus(object sender, System.EventArgs e)
		{
			try
			{
				// Each event gets its own transaction, disposed by using. Exceptions are logged
				// rather than allowed to reach the WinForms event loop.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					this.onControlEnter(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		private void imagePicker_Leave(object sender, System.EventArgs e)
		{
			
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					this.onControlLeave(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		private void imagePicker_ImageChanged(object sender, System.EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					this.onControlValueChanged(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}


		protected override void onControlLeave(BaseTransaction transaction)
		{			
			// Leaving the control only invalidates the expression when the value was edited.
			if (hasBeenEdited)
				this.onExpressionInvalidate();
		}

		protected override void onControlValueChanged(BaseTransaction transaction)
		{
			// The group box height is refreshed on every change, including changes made before any
			// edit, because a new image can change the row's size.
			this.column.ColumnContainer.GroupBox.RefreshHeight();
			if (!hasBeenEdited)
				return;

			if (ColumnState == ColumnState.Focused)
				ColumnState = ColumnState.Modified;
			
			try
			{
				// == on object values compares references, so a new array with the same bytes
				// still continues to the buffer write.
				if (BufferedValue == DisplayedValue)
					return;

				// Order: write the buffer, notify listeners, clear the error, then refresh this
				// class's row tags. On failure the error is recorded and shown in a message form.
				this.setValueInBuffer(transaction);
				this.onDisplayedValueChanged(transaction);
				this.updateErrorMessage(null, true, transaction);
				this.updateStateMessages(transaction);
			}
			catch (Exception exception)
			{
				this.updateErrorMessage(exception.Message, true, transaction);
				MessageForm.Show(null, "Updating image " + wField.Code(transaction) + " failed", 
                    exception, null, field.Kind.NodeSet, column.ColumnContainer.NodeDisplayer);
			}
		}

		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
            bool visible = this.column.ComputeVisible(transaction);
            this.imageControl.Visible = visible;
            
			this.imageControl.HeaderStyle
				= this.column.GetHeaderStyle(transaction);
			
            this.imageControl.Alignment
				= this.column.HeaderTextAlignment;

			bool allowEdit = !this.column.ReadOnly;
			// AllowUpdate is only assigned when it differs from the column's current editability.
			if (this.imageControl.AllowUpdate != allowEdit)
                this.imageControl.AllowUpdate = allowEdit;

        }

		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			// Unlike text columns, the row is built without a header control.
			DsetaGroupBoxRowControl rowControl
				= new DsetaGroupBoxRowControl(null, 
                    (IPropertyGridControl)this.imageControl, 
					true, 
					(DsetaPropertyGroupBox)column.ColumnContainer.GroupBox,
					guiContainer);
			
			return rowControl;
		}
	}
}
