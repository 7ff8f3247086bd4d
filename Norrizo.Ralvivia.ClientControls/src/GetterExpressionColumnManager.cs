/*
 * Builds the managers for columns whose value is computed by a getter expression instead of being
 * edited and stored, plus a manager for columns shown as a trigger button. Two factory methods
 * pick a manager subclass and a matching control from the column's GetterExpressionCategory: one
 * set of controls for the property grid, another for the data grid. Getter managers keep no value
 * of their own. Buffer writes are empty and the buffer, node-set and default-value reads throw, so
 * the displayed value comes from evaluating the expression whenever the column is visible, and
 * again after each commit. The button manager shows a trigger, asks for confirmation when the
 * column defines one, and hands clicks to the column container.
 */
using System;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Shared base for read-only computed columns: subclasses supply only the control handling,
	/// while the evaluation, change tracking and naming here are common to all of them.
	/// </summary>
	abstract class GetterExpressionColumnManager : ColumnManager
	{
		#region Factory methods

		/// <summary>
		/// Maps each category to a property-grid control; for example Decimal gets a TextBoxControl
		/// typed Decimal with Format copied from the column, while String gets an untyped text box
		/// with no Format set. An unknown category throws NotImplementedException.
		/// </summary>
		public static GetterExpressionColumnManager NewForPropertyGrid(Column column, MessageManager messageManager, BaseTransaction transaction)
		{
			switch(column.GetterExpressionCategory)
			{
				case GetterExpressionCategory.Bool:
					return new GetterExpressionBoolColumnManager(column, new BoolControl(), transaction);

				case GetterExpressionCategory.DateTime:
					return new GetterExpressionDateTimeColumnManager(column, new DateTimeControl(messageManager.ToolTip), transaction);

				case GetterExpressionCategory.Double:
				{
					TextBoxControl c;
                    c = new TextBoxControl(messageManager, ColumnNumericType.Double, false);
                    c.Format = column.Format;
                    return new GetterExpressionDoubleColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.Decimal:
				{
					TextBoxControl c;
                    c = new TextBoxControl(messageManager, ColumnNumericType.Decimal, false);
                    c.Format = column.Format;
                    return new GetterExpressionDecimalColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.Int:
				{
					TextBoxControl c;
                    c = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
                    c.Format = column.Format;
                    return new GetterExpressionIntColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.NodeList:
					return new GetterExpressionNodeListColumnManager(column, new NodeListControl(messageManager.ToolTip), transaction);

				case GetterExpressionCategory.SingleNode:
					return new GetterExpressionSingleNodeColumnManager(column, new SingleComboBoxControl(), transaction);

				case GetterExpressionCategory.String:
					return new GetterExpressionStringColumnManager(column, new TextBoxControl(messageManager, ColumnNumericType.None, false), transaction);

				default:
					throw new NotImplementedException("Unknown GetterExpression dataType");
			}
		}

		/// <summary>
		/// Same mapping as NewForPropertyGrid but with data-grid controls; the NodeList and
		/// SingleNode controls also receive the icon manager, and the DateTime control gets no
		/// tooltip.
		/// </summary>
		public static GetterExpressionColumnManager NewForDataGrid(Column column, MessageManager messageManager, ViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			switch(column.GetterExpressionCategory)
			{
				case GetterExpressionCategory.Bool:
					return new GetterExpressionBoolColumnManager(column, new DataGridBoolControl(messageManager), transaction);

				case GetterExpressionCategory.DateTime:
					return new GetterExpressionDateTimeColumnManager(column, new DataGridDateTimeControl(), transaction);

				case GetterExpressionCategory.Double:
				{
					DataGridTextBoxControl c;
                    c = new DataGridTextBoxControl(messageManager, ColumnNumericType.Double, false);
                    c.Format = column.Format;
                    return new GetterExpressionDoubleColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.Decimal:
				{
					DataGridTextBoxControl c;
                    c = new DataGridTextBoxControl(messageManager, ColumnNumericType.Decimal,false);
                    c.Format = column.Format;
                    return new GetterExpressionDecimalColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.Int:
				{
					DataGridTextBoxControl c;
                    c = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
                    c.Format = column.Format;
                    return new GetterExpressionIntColumnManager(column, c, transaction);
				}

				case GetterExpressionCategory.NodeList:
					return new GetterExpressionNodeListColumnManager(column, new DataGridNodeListControl(messageManager, viewDisplayerIconManager), transaction);

				case GetterExpressionCategory.SingleNode:
					return new GetterExpressionSingleNodeColumnManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);

				case GetterExpressionCategory.String:
					return new GetterExpressionStringColumnManager(column, new DataGridTextBoxControl(messageManager, ColumnNumericType.None, false), transaction);

				default:
					throw new NotImplementedException("Unknown GetterExpression dataType");
			}
		}

		/// <summary>
		/// writeMessages is turned off for every getter column, whichever category it has.
		/// </summary>
		protected GetterExpressionColumnManager(Column column, IColumnControl columnDisplayerControl, BaseTransaction transaction) : base(column, columnDisplayerControl, transaction)
		{
			writeMessages = false;
		}

		#endregion //Factory methods

		#region ControlStates

		/// <summary>
		/// Any commit is handled as a possible change of the displayed value, because there is no
		/// buffer whose change could be detected instead.
		/// </summary>
		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			OnAnyDisplayedValueChanged(transaction);
		}		

		/// <summary>
		/// Order: base reset first, then the same refresh a commit triggers, then styles, so styles
		/// are computed after the value is refreshed.
		/// </summary>
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);
			OnTransactionCommitted(transaction);
			ResetStyles(transaction);
		}

		public abstract override void Focus();

		#endregion //ControlStates

		#region Serialization

		/// <summary>
		/// For a column name, the identifier-compliant form of that name is returned with
		/// "_GetterExpression" appended, keeping it apart from other managers of the same column.
		/// </summary>
		public override string NameIndexer(BaseTransaction transaction)
		{
			return StringTools.ToIdentifierCompliant(column.Name) + "_GetterExpression";
		}

		#endregion //Seriaization

		/// <summary>
		/// Nothing to store: the value is never edited.
		/// </summary>
		protected override void setValueInBuffer(BaseTransaction transaction)
		{}

		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			return false;
		}

		/// <summary>
		/// Sealed so every subclass evaluates the same way. The expression is evaluated against the
		/// column's property node when GetPropertyNode returns one, and that node's Kind is used;
		/// when it returns null, the column's own Kind is used and the node argument is null.
		/// </summary>
		protected sealed override object evaluateExpression(BaseTransaction transaction)
		{
			Norrizo.Ralvivia.WritableNodeSet.Node propertyHolderNode = column.GetPropertyNode(); 
			Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode = column.ColumnContainer.RoleNode;
			Norrizo.Ralvivia.WritableNodeSet.Kind propertyHolderKind = (propertyHolderNode != null ? propertyHolderNode.Kind : column.Kind);
			return column.ExpressionParser.EvaluateGetterExpression(propertyHolderKind, column.GetterExpressionCode, roleNode, propertyHolderNode, false, transaction);  
		}


		/// <summary>
		/// Always false, so a computed column never counts as a pending edit.
		/// </summary>
		public override bool HasChanged(BaseTransaction transaction)
		{
			return false; //Value computed without buffers
		}

		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			return false; //shouldEvaluateExpression decides
		}


		/// <summary>
		/// Evaluation is gated on visibility: a hidden column is not evaluated and false is
		/// returned. A visible one is refreshed here as a side effect before true is returned, with
		/// no check of whether the transaction is read-only.
		/// </summary>
		protected override bool shouldEvaluateExpression(BaseTransaction transaction)
		{
			bool result = column.ComputeVisible(transaction);
			if (result)
			{
				refreshExpressionValue(transaction); //Getter expression columns should be evaluated even if transaction is readOnly

			}
			return result;
		}

		/// <summary>
		/// This read and the two below throw; for these managers the value comes only from
		/// evaluateExpression.
		/// </summary>
		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected override object evaluateValueInBuffer()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}


	/// <summary>
	/// Getter column whose value is shown in a bool control.
	/// </summary>
	internal class GetterExpressionBoolColumnManager : GetterExpressionColumnManager
	{
		#region Construction

		/// <summary>
		/// This cast holds because the constructor accepts only an IBoolControl as the displayer
		/// control.
		/// </summary>
		private IBoolControl control
		{
			get { return (IBoolControl)columnDisplayerControl; }
		}

		public GetterExpressionBoolColumnManager(Column column, IBoolControl boolControl, BaseTransaction transaction) : base(column, boolControl, transaction)
		{
		}

		#endregion Construction

		#region ControlManipulation

		/// <summary>
		/// The control and its tooltip are set up first, then the row control if one exists, and
		/// the expression is evaluated directly so a value shows at once.
		/// </summary>
		protected override void initControls(BaseTransaction transaction)
		{
			control.InitControls(true, true);
			control.SetToolTip(column.ToolTipCaption, messageManager.ToolTip);			

			if (rowControl != null)
				rowControl.Init();

			SetDisplayedValue(evaluateExpression(transaction), transaction);
		}

		protected override object displayedValue
		{
			get 
			{
				return control.Value;
			}
		}

		/// <summary>
		/// Anything that is not a bool, null included, is shown as an empty value.
		/// </summary>
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
			control.Value = value as bool?;
		}

		public override void Focus()
		{
			control.Focus();
		}

		/// <summary>
		/// Visible is written only when it differs from the computed visibility, so an unchanged
		/// state triggers no update.
		/// </summary>
		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			bool visible = column.ComputeVisible(transaction);
			if (control.Visible != visible)
				control.Visible = visible;
		}

		/// <summary>
		/// The property-grid row gets the column header control next to the bool control.
		/// </summary>
		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			return new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)control, false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
		}


		#endregion ControlManipulation
	}



	/// <summary>
	/// Manages a column shown as a button that fires a trigger; its value is the trigger itself and
	/// never changes.
	/// </summary>
	internal class ButtonTriggerManager : ColumnManager
	{
		#region Fields & Properties
		
		private readonly Trigger trigger;
		/// <summary>
		/// Writable counterpart of the trigger, converted once in the constructor and passed to
		/// ClickAndSend on each click.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.Trigger wTrigger;

		#endregion Fields & Properties

		private IButtonTriggerControl buttonControl
		{
			get { return (IButtonTriggerControl)columnDisplayerControl; }
		}

		public ButtonTriggerManager(Column column, Trigger trigger, IButtonTriggerControl buttonControl, BaseTransaction transaction) : base(column, buttonControl, transaction)
		{
			this.trigger = trigger;
			wTrigger = (Norrizo.Ralvivia.WritableNodeSet.Trigger) column.WritableNodeSet.Convert(trigger);
			allowNull = true;
		}

		/// <summary>
		/// The button is enabled unless the column is read-only, and a column icon is turned into a
		/// bitmap for it. The Enter handler and tooltip are added only when the container is not
		/// always read-only.
		/// </summary>
		protected override void initControls(BaseTransaction transaction)
		{
			buttonControl.Enabled = !column.ReadOnly;
			eventsManager.Register(buttonControl, "ButtonTrigged", new EventHandler(button_Click));
			if (rowControl != null)
				rowControl.Init();

			buttonControl.InitCaption(column);

			if(column.Icon != null)
			{
				System.Drawing.Icon icon = ((ColumnContainer) column.ColumnContainer).iconManager.GetIcon(column.Icon.Node, transaction);
				buttonControl.ButtonImage = icon.ToBitmap();
			}
			if(!column.ColumnContainer.AlwaysReadOnly)
			{
				eventsManager.Register(buttonControl, "Enter", new EventHandler(buttonControl_Enter));
				buttonControl.SetToolTip(column.ToolTipCaption, messageManager);
			}
		}

		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			return false;
		}

		/// <summary>
		/// The node-set, buffer and displayed values are all the trigger field itself.
		/// </summary>
		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			return trigger; 
		}

		protected override object evaluateValueInBuffer()
		{
			return trigger;
		}

		protected override void setValueInBuffer(BaseTransaction transaction)
		{}

		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			OnAnyDisplayedValueChanged(transaction);
		}

		protected override object displayedValue 
		{
			get 
			{
				return trigger;
			}
		}

		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{}

		#region Serialization

		/// <summary>
		/// Built from codes: a kind code "K" and a trigger code "T" give "K_T".
		/// </summary>
		public override string NameIndexer(BaseTransaction transaction)
		{
			return trigger.Kind.GetCode(transaction) + "_" + trigger.GetCode(transaction);
		}

		#endregion //Serialization

		/// <summary>
		/// Same order as the getter columns: base reset, displayed-value notification, then styles.
		/// </summary>
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);
			OnAnyDisplayedValueChanged(transaction);
			ResetStyles(transaction);
		}

		public override void Focus()
		{			
			buttonControl.Focus();
		}

		/// <summary>
		/// The button has no expression or default value, so both checks return false and the
		/// matching evaluate methods are not needed.
		/// </summary>
		protected override bool shouldEvaluateExpression(BaseTransaction transaction)
		{
			return false;
		}

		protected override object evaluateExpression(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			return false;
		}

		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// When the column has a confirmation text, a Yes/No dialog is opened over the sender's
		/// form, and No stops the click. Otherwise the container sends the converted trigger with
		/// the property node and column name. Any exception is shown to the user in a message form
		/// instead of being rethrown.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
		{
			if(column.Confirmation != null)
			{
				MessageFormDialogResult dialogResult = SimpleMessageForm.Show(((IColumnControl)sender).GetControl().FindForm(), "Confirmation", column.Confirmation, MessageFormLevel.Question, MessageFormButtons.YesNo);
				if(dialogResult == MessageFormDialogResult.No)
					return;
			}

			try
			{
				((ColumnContainer)column.ColumnContainer).ClickAndSend(wTrigger, column.GetPropertyNode(), column.Name);
			}
			catch(Exception exc)
			{
				MessageForm.Show(null, Norrizo.Ralvivia.Internationalization.Properties.Resources.InternalErrorTitle, exc);
			}
		}

		/// <summary>
		/// Failures here are only logged, so entering the button never shows an error.
		/// </summary>
		private void buttonControl_Enter(object sender, EventArgs e)
		{
			try
			{
				rowControl.AssertIsVisible();
			}
			catch(Exception exc)
			{
				Log.CodeError(exc);
			}
		}

		/// <summary>
		/// Style, alignment and enabled state are applied only while the button is visible. Enabled
		/// is written only when it equals readOnly, meaning it is out of step with the column.
		/// </summary>
		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			bool visible = column.ComputeVisible(transaction);
			buttonControl.SetVisible(visible);
			if (visible)
			{
				buttonControl.Style = column.GetStyle(transaction);
				buttonControl.Alignment = column.TextAlignment;
				bool readOnly = column.ReadOnly;
				if(buttonControl.Enabled == readOnly)
					buttonControl.Enabled = !readOnly;
				
			}			
		}

		/// <summary>
		/// Unlike the bool manager, no header control is passed for the button row.
		/// </summary>
		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			return new DsetaGroupBoxRowControl(null, (IPropertyGridControl)buttonControl, false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
		}

	}
}
