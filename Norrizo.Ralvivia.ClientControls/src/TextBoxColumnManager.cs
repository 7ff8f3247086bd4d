/*
 * Base for columns edited in a text box: it initializes the control, wires its focus, leave, value
 * and height events, and moves values between the box and the column's property node. With a
 * field, values are read and written through the writable field on the property node; without one,
 * the tree node's key is read, and setValueInBuffer writes nothing, leaving key writes to
 * subclasses such as StringKeyManager. Every event handler opens a ReadableUsableTransaction and
 * logs exceptions instead of letting them escape.
 */
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls
{
	internal abstract class TextBoxColumnManager : ColumnManager
	{
		/// <summary>
		/// Null for key columns; every value path below branches on it.
		/// </summary>
		protected Data.Field field;
		/// <summary>
		/// The field converted once into the writable node set, used as the indexer on the property
		/// node.
		/// </summary>
		protected WritableNodeSet.Field wField;

		/// <summary>
		/// allowNull is taken from the field only when one is given; otherwise the base class value
		/// stays.
		/// </summary>
		protected TextBoxColumnManager(Column column, Data.Field field, ITextBoxControl textBoxControl, BaseTransaction transaction)
			: base(column, textBoxControl, transaction)
		{
			this.field = field;
			wField = convertField(field, transaction);
			if (this.field != null)
			{
				allowNull = this.field.GetAllowNull(transaction);
			}
		}
		/// <summary>
		/// Subclass settings come first, then the row control, then the concrete control's GUI; a
		/// TextBoxControl needs rowControl's parent control, so the row control must exist for it.
		/// Events are wired only when the container can be edited.
		/// </summary>
		protected override void initControls(BaseTransaction transaction)
		{
			this.InitTextBoxControl(transaction);
			if (rowControl != null)
			{
				rowControl.Init();
			}
			if (textBox is TextBoxControl)
			{
				((TextBoxControl)textBox).InitGui(rowControl.ParentControl);
			}
			else if (textBox is PasswordControl)
			{
				((PasswordControl)textBox).InitGui();
			}
			if (!this.column.ColumnContainer.AlwaysReadOnly)
			{
				plugTextBox();
			}
		}
		protected abstract void InitTextBoxControl(BaseTransaction transaction);

		private void plugTextBox()
		{
			eventsManager.Register(textBox, "ColumnGotFocus", new EventHandler(textBox_GotFocus));
			eventsManager.Register(textBox, "ColumnLeave", new EventHandler(textBox_Leave));
            eventsManager.Register(textBox, "ColumnValueChanged", new EventHandler(textBox_ValueChanged));
            eventsManager.Register(textBox, "ColumnHeightChanged", new EventHandler(textBox_HeightChanged));
		}
        protected ITextBoxControl textBox
        {
            get
            {
                return (ITextBoxControl)columnDisplayerControl;
            }
        }
		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
            // Skipped once the user has edited or the column does not apply, so a commit never
            // overwrites typing. Outside insertion mode the error is cleared and the buffered
            // value shown again.
            if (!hasBeenEdited && column.Applicable)
			{
				OnAnyDisplayedValueChanged(transaction);
                if (!insertionMode)
                {
                    updateErrorMessage(null, true, transaction);
                    SetDisplayedValue(evaluateValueInBuffer(), transaction);
                }
				updateStateMessages(transaction);
			}
		}
		/// <summary>
		/// The control is reinitialized only once its GUI exists, with blank text in insertion
		/// mode. The expression is refreshed only for an applicable column whose property node is
		/// attached, then the commit logic and Flush run with isBeingInitialized raised, lowered
		/// again in finally even on failure.
		/// </summary>
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
				base.ResetDisplayedValue(transaction);
				initColumnState(transaction);
				if (guiInitialized)
				{
					textBox.Reinit();
                    if (textBox is TextBoxControl && insertionMode)
					{
                        ((TextBoxControl)textBox).DisplayedText = "";
					}
					ResetStyles(transaction);
				}
				// The property node is dereferenced whenever the column applies, so it must exist
				// then.
				if (column.Applicable && !column.GetPropertyNode().IsDetached)
				{
					refreshExpressionValue(transaction);
				}
				isBeingInitialized = true;
				try
				{
					OnTransactionCommitted(transaction);
					Flush();
				}
				finally
				{
					isBeingInitialized = false;
				}
				if (guiInitialized && textBox.ColumnFocused)
				{
					try
					{
						onControlEnter(transaction);
						ResetStyles(transaction);
					}
					catch (Exception exp)
					{
						Tools.Common.Log.CodeError(exp);
					}
				}
		}
        /// <summary>
        /// Reads the value stored in the data node: its key when there is no field, otherwise the
        /// field's value.
        /// </summary>
        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			if (field == null)
			{
                return ((Data.TreeNode)column.GetPropertyNode().Node_).GetKey(transaction);
			}
            return column.GetPropertyNode().Node_.GetValue(field, transaction);
		}
		protected override void setValueInBuffer(BaseTransaction transaction)
		{
			if (column.GetPropertyNode() != null && field != null)
			{
                column.GetPropertyNode()[wField] = DisplayedValue;
			}
		}
		/// <summary>
		/// Key columns never evaluate a default; field columns do so only when the base allows it
		/// and the field has a parsed default.
		/// </summary>
		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			if (field != null)
			{
				return base.shouldEvaluateDefaultValue(transaction) && field.GetParsedDefaultValue(transaction) != null;
			}
			return false;
		}

        public override void Focus()
		{
			textBox.Focus();
		}

        public override void Flush()
        {
            textBox.Flush();
        }

		/// <summary>
		/// Reads the buffered value from the writable property node, through the field or from the
		/// tree node's Key.
		/// </summary>
		protected override object evaluateValueInBuffer()
		{
			if (field != null)
			{
				return column.GetPropertyNode()[wField];
			}
			return ((WritableNodeSet.TreeNode)column.GetPropertyNode()).Key;
		}

		private void textBox_HeightChanged(object sender, EventArgs e)
		{
			try
			{
                column.ColumnContainer.GroupBox.RefreshHeight();
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}

		private void textBox_GotFocus(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					onControlEnter(transaction);
					ResetStyles(transaction);
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		private void textBox_Leave(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					onControlLeave(transaction);
					// After the leave processing, default styles come back when the column still
					// shows its default value, or when a nullable box was left null after being
					// modified.
					if (columnState == ColumnState.DefaultValue || (columnState == ColumnState.Modified && textBox.AllowNull && textBox.NullValueState == NullValueState.Null))
					{
						ResetStyles(transaction);
					}
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		private void textBox_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					onControlValueChanged(transaction);
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}


		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			resetStyle(textBox, transaction);
        }
        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(Tools.Gui.GridPanelRow guiContainer)
        {
            bool isMultiline;
            // More than one line makes the row multiline: a line count of 3 gives true, 1 or 0
            // gives false.
            if (column.TextBoxLinesCount > 1)
                isMultiline = true;
            else
                isMultiline = false;
            DsetaGroupBoxRowControl rowControl =  new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)textBox,
                isMultiline, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
            return rowControl;
        }
	}
}
