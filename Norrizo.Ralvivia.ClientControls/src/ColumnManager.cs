/*
 * An abstract base that keeps one column's value in step across an on-screen control, a
 * propagation buffer and the stored node set. A ColumnState (Unchanged, DefaultValue, Focused,
 * Modified) is moved by onControlEnter, onControlLeave and onControlValueChanged. Edits pass
 * through checkConstraints and then setValueInBuffer, and the row control's modified, mandatory
 * and error tags are refreshed by updateStateMessages and updateErrorMessage. Until
 * initControlsIfNecessary builds the controls, the displayed value lives in virtualDisplayedValue
 * and is pushed to the real control once guiInitialized turns true. Subclasses supply the
 * controls, value access and evaluations through the abstract members.
 */
using System;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Property = Norrizo.Ralvivia.Data.Property;

namespace Norrizo.Ralvivia.ClientControls
{
	public abstract class ColumnManager: IDisposable
	{
		protected const string cstWarningMessage = "No default value defined";

		protected IColumnControl columnDisplayerControl;
		/// <summary>
		/// Created only when the displayer is an IPropertyGridControl, and disposed only if it
		/// exists.
		/// </summary>
		protected ColumnHeaderControl columnHeaderControl;
		/// <summary>
		/// Stays null until AddControlIn receives a GUI container (the PropertyGrid path); the
		/// message and tag methods skip their row work while it is null.
		/// </summary>
		protected DsetaGroupBoxRowControl rowControl;
		protected readonly Column column;
		protected ColumnState columnState;
		protected EventsManager eventsManager = new EventsManager();
		protected MessageManager messageManager;
		/// <summary>
		/// Current critical error caption, null when there is none; while it is non-null,
		/// updateStateMessages does nothing.
		/// </summary>
		protected string error = null;
		/// <summary>
		/// When true, IsMandatory returns false and updateStateMessages leaves the mandatory tag
		/// alone.
		/// </summary>
		protected bool allowNull = false;
		/// <summary>
		/// Buffer value captured on enter and compared on leave to decide whether
		/// ColumnContentsInvalidated is raised.
		/// </summary>
		private object valueOnEnter = null;
		protected bool guiInitialized = false;
		/// <summary>
		/// Holds the displayed value while guiInitialized is false; initControlsIfNecessary replays
		/// it into the real control.
		/// </summary>
		protected object virtualDisplayedValue = null;
		protected bool writeMessages = true;
		/// <summary>
		/// Last modified state sent to the row control, so SetModifiedTag is only called when that
		/// state flips.
		/// </summary>
		private bool hasChanged = false;
		/// <summary>
		/// Until this is true, the first expression result only seeds
		/// lastExpressionEvaluationResult and is not reported as a change.
		/// </summary>
		private bool expressionEvaluationInitialized = false;
		private object lastExpressionEvaluationResult;
		protected bool resetingValues = false;
		protected bool isBeingInitialized = false;
		private bool padlockDisplayed = false;

		/// <summary>
		/// rowControl is still null here, so initColumnState can only choose DefaultValue or
		/// Unchanged, and its updateStateMessages call returns early because the GUI is not
		/// initialized.
		/// </summary>
		protected ColumnManager(Column column, IColumnControl columnDisplayerControl, BaseTransaction transaction)
		{
			this.column = column;
			this.columnDisplayerControl = columnDisplayerControl;
			if (columnDisplayerControl is IPropertyGridControl) columnHeaderControl = new ColumnHeaderControl();
			initColumnState(transaction);
		}

		protected void initColumnState(BaseTransaction transaction)
		{
			// Enregistre l'événement permettant d'être certain que le controle est affiché avant d'être en focus
			Form parentForm = column.ColumnContainer.GroupBox.ParentForm;
			// Registered only when the parent form exists and is not yet active, so the Focused
			// state can be set once the form really shows.
			if (parentForm != null && parentForm != Form.ActiveForm) eventsManager.Register(parentForm, "Activated", new EventHandler(ParentForm_Activated));
		
			// An editable column in insertion mode starts as DefaultValue. Otherwise it is Focused
			// if its row already holds focus, else Unchanged.
			if (insertionMode && (!columnDisplayerControl.AlwaysReadOnly)) columnState = ColumnState.DefaultValue;
			else if ((rowControl != null) && rowControl.ContainsFocus) columnState = ColumnState.Focused;
			else columnState = ColumnState.Unchanged;
			// Cleared first because updateStateMessages returns early whenever an error is stored.
			error = null;
			updateStateMessages(transaction);
		}


		/// <summary>
		/// Le controle est maintenant affiche, l'edition peut débuter
		/// </summary>
		private void ParentForm_Activated(object sender, EventArgs e)
		{
			// Promotes an Unchanged column to Focused if its row has focus once the form is
			// activated; exceptions are logged rather than thrown from the event handler.
			try
			{
				((Form)sender).Activated -= new EventHandler(ParentForm_Activated);
				if ((columnState == ColumnState.Unchanged) && (rowControl != null) && rowControl.ContainsFocus)
				{
					columnState = ColumnState.Focused;
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		public void RestoreFocusOnColumn()
		{
			if ((rowControl != null) && rowControl.ContainsFocus)
			{
				// Assigns the field directly, so ColumnStateChanged is not raised, unlike the
				// ColumnState setter.
				columnState = ColumnState.Focused;
			}
		}

		public ColumnState ColumnState
		{
			get {return columnState;}
			set
			{
				columnState = value;
				// Raised on every assignment, even when the value is unchanged.
				onColumnStateChanged();
			}
		}

		public string Error
		{
			get {return error;}
		}

		public bool IsMandatory(BaseTransaction transaction)
		{
			return (!allowNull) && evaluateIsMandatory(transaction);
		}

		public object BufferedValue
		{
			get
			{
				// Without a property node there is no buffer to read, so the result is null.
				if (column.GetPropertyNode() == null) return null;
				return evaluateValueInBuffer();
			}
		}

		/// <summary>
		/// Renvoit la valeur de la colonne pour le noeud donne, tel qu'il apparaitra dans le PDF obtenu par impression
		/// </summary>
		public virtual string GetPrintableValue(HeapNode roleNode, IWritableNodeBaptizer nodeBaptizer, BaseTransaction transaction)
		{
			// The default ignores its arguments; Convert.ToString turns a null displayed value
			// into an empty string.
			return Convert.ToString(DisplayedValue);
		}

		public object DisplayedValue
		{
			get
			{
				if (guiInitialized) return displayedValue;
				return virtualDisplayedValue;
			}
		}

		public void SetDisplayedValue(object value, BaseTransaction transaction)
		{
			// Before the GUI exists the value is only stored and checked against constraints;
			// afterwards the subclass writes it to the control.
			if (guiInitialized) setDisplayedValue(value, transaction);
			else
			{
				virtualDisplayedValue = value;
				checkConstraints(transaction);
			}
		}

		public virtual bool HasChanged(BaseTransaction transaction)
		{
			// Always false in insertion mode; object.Equals lets a null buffer value match a null
			// stored value.
			return (!insertionMode) && (!Equals(evaluateValueInBuffer(), evaluateValueInNodeSet(transaction)));
		}

		public void AddControlIn(BaseTransaction transaction)
		{
			ColumnContainer columnContainer = (ColumnContainer)column.ColumnContainer;
			GridPanelRow guiContainer = columnContainer.CreateGuiContainer();

			// On est en mode PropertyGrid
			if (guiContainer != null)
			{
				rowControl = createRowControlForPropertyGrid(guiContainer);
				rowControl.SetMessageManager(columnContainer.MessageManager);
			}

			// On est en mode DataGrid
			messageManager = columnContainer.MessageManager;

			// This may do nothing if the column is hidden or its group box is collapsed; the
			// values then stay virtual.
			initControlsIfNecessary();
			if (insertionMode)
			{
				// Set before the default value is pushed, so a later differing formula result
				// counts as a change instead of only seeding the cache.
				expressionEvaluationInitialized = true;
				// On affiche la valeur par défaut
				onControlValueChanged(transaction);
			}
			checkConstraints(transaction);
		}

		public void RefreshControlStyle(BaseTransaction transaction)
		{
			initControlsIfNecessary();
			if (guiInitialized)
			{
				showOrHideROPadlock();
				ResetStyles(transaction);
			}
		}

		public void ClearBuffer(BaseTransaction transaction)
		{
			// Reloads the stored value into the display; in insertion mode there is no stored
			// value and nothing happens.
			if (!insertionMode) SetDisplayedValue(evaluateValueInNodeSet(transaction), transaction);
		}

		public virtual void OnColumnControlValidated(BaseTransaction transaction)
		{
		}

		public virtual void ResetDisplayedValue(BaseTransaction transaction)
		{
			Node node = column.GetPropertyNode();
			if (node == null || node.IsDetached) return;
			// In this base class only the cached formula result is refreshed, and only for an
			// attached node; the displayed value itself is not touched.
			if (column.ParsedFormula != null) lastExpressionEvaluationResult = evaluateExpression(transaction);
		}

		public virtual void Flush()
		{
		}

		/// <summary>
		/// Met a jour les messages en cas de besoin pour les presentations de type PropertyGrid.
		/// Contournement d'un bug, les messages n'apparaissent plus dans le PropertyGrid si la fenetre s'ouvre avant la fenetre parente
		/// </summary>
		public void EnforceUpdateOnMessages(BaseTransaction transaction)
		{
			if (guiInitialized && writeMessages && (rowControl != null))
			{
				rowControl.SetModifiedTag(null, false);
				rowControl.SetMandatoryTag(false);
			}
			// Example: with error "X", error is nulled and then re-set to "X" by
			// updateErrorMessage, which redraws the error tag. updateStateMessages then returns
			// early. With no error, the state tags are rebuilt instead.
			string oldError = error;
			error = null;
			updateErrorMessage(oldError, true, transaction);
			updateStateMessages(transaction);
		}

		/// <summary>
		/// Subclasses may return false to keep the modified tag from being shown.
		/// </summary>
		protected virtual bool displayModifiedMessage
		{
			get { return true; }
		}

		protected void updateStateMessages(BaseTransaction transaction)
		{
			// Tags are drawn only for an applicable, writable, error-free column with built
			// controls and a row.
			if ((error != null) || (!guiInitialized) || (!column.Applicable) || (!writeMessages) || column.ReadOnly || rowControl == null) return;
			if ((!insertionMode) && (displayModifiedMessage))
			{
				bool currentHasChanged = HasChanged(transaction);
				if (hasChanged != currentHasChanged)
				{
					hasChanged = currentHasChanged;
					rowControl.SetModifiedTag(evaluateValueInNodeSet(transaction), hasChanged);
				}
			}
			// The mandatory tag is only meaningful while inserting; outside insertion mode any
			// leftover tag is cleared.
			if (insertionMode)
			{
				bool mandatory = IsMandatory(transaction);
				if ((rowControl.GetMandatoryTag() != mandatory) && (!allowNull)) rowControl.SetMandatoryTag(mandatory);
			}
			else
			{
				if ((rowControl != null) && rowControl.GetMandatoryTag()) rowControl.SetMandatoryTag(false);
			}
		}

		/// <summary>
		/// Critical captions are stored in error and drawn as the error tag; non-critical ones only
		/// set a temporary tag. A null caption clears the tag.
		/// </summary>
		protected void updateErrorMessage(string caption, bool critical, BaseTransaction transaction)
		{
			bool statusOnModifiedToDisplay = false;
			if (critical)
			{
				// True only when no critical error was stored before, so the state tags are
				// refreshed after the first error is set or a clear leaves none.
				statusOnModifiedToDisplay = error == null;
				error = caption;
			}
			if (rowControl == null) return;
			bool hasError = !Equals(caption, null);
			if (critical) rowControl.SetErrorTag(caption, hasError);
			else rowControl.SetTemporaryErrorTag(caption, hasError);
			if (statusOnModifiedToDisplay) updateStateMessages(transaction);
		}

		public void ResetStyles(BaseTransaction transaction)
		{
			if (guiInitialized)
			{
				resetMainControlStyle(transaction);
				resetHeaderStyle(transaction);
			}
		}

		private void resetHeaderStyle(BaseTransaction transaction)
		{
			if (rowControl != null)
			{
				rowControl.ResetHeaderStyle(transaction);
				rowControl.HeaderVisible = column.ComputeVisible(transaction);
			}
		}

		protected void resetStyle(ITextBoxControl control, BaseTransaction transaction)
		{
			bool visible = column.ComputeVisible(transaction);
			// ColumnVisible is written only when visibility actually differs.
			if (control.Visible != visible) control.ColumnVisible = visible;
			if (visible)
			{
				Style style = column.GetStyle(transaction);
				if (style != null)
				{
					// A column still showing its default value gets a clone recolored with
					// DefaultValueForeColor, rather than the style returned by GetStyle.
					if (ColumnState == ColumnState.DefaultValue)
					{
						style = style.Clone();
						style.ForeColor = Column.DefaultValueForeColor;
					}
					control.SetStyle(style);
				}
				// A column with no alignment defined is left-aligned.
				control.TextAlign = column.TextAlignment ?? HorizontalAlignment.Left;
				control.ReadOnly = column.ReadOnly;
			}
		}

		protected void resetStyle(INodeSelectorControl control, BaseTransaction transaction)
		{
			bool visible = column.ComputeVisible(transaction);
			if (visible && !control.Visible) control.Show(); else if (! visible && control.Visible) control.Hide();
			if (visible) control.SetStyle(column.GetStyle(transaction), transaction);
		}

		/// <summary>
		/// A missing or detached property node means the row is being inserted.
		/// </summary>
		protected bool insertionMode
		{
			get
			{
				Node node = column.GetPropertyNode();
				return (node == null) || node.IsDetached;
			}
		}

		protected virtual bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			// A formula takes precedence, so a default value is only evaluated for a column
			// without one that the user has not yet edited.
			return insertionMode && column.Applicable && (!hasBeenEdited) && (column.ParsedFormula == null);
		}

		protected virtual bool shouldEvaluateExpression(BaseTransaction transaction)
		{
			// expressionHasChanged runs first and refreshes lastExpressionEvaluationResult as a
			// side effect, which OnAnyDisplayedValueChanged then displays.
			return (expressionHasChanged(transaction)) || (ColumnState == ColumnState.DefaultValue && column.Applicable && (column.ParsedFormula != null));
		}

		protected bool hasBeenEdited
		{
			// Both Focused and Modified count as edited.
			get { return (columnState != ColumnState.Unchanged) && (columnState != ColumnState.DefaultValue); }
		}

		// Pas juste un cast pour détacher la property de l'info lue en base
		protected Norrizo.Ralvivia.WritableNodeSet.Field convertField(Norrizo.Ralvivia.Data.Field dataField, BaseTransaction transaction)
		{
			// A null field gives null; otherwise the property is converted through the column's
			// writable node set.
			if (dataField == null) return null;
			return (Norrizo.Ralvivia.WritableNodeSet.Field)(column.WritableNodeSet.Convert((Property)dataField));
		}

		protected virtual void onControlEnter(BaseTransaction transaction)
		{
			if (column.GetPropertyNode() == null) return;
			if (ColumnState == ColumnState.Unchanged)
			{
				// A first entry into an inserted row keeps the default value state; into an
				// existing row it only marks the focus.
				if (insertionMode) ColumnState = ColumnState.DefaultValue;
				else ColumnState = ColumnState.Focused;
			}
			else if (ColumnState == ColumnState.DefaultValue)
			{
				// Entering a column that shows a default marks the feature persistent, so the
				// default is kept as a real value, then runs the normal edit path.
				column.GetPropertyNode().MarkFeatureAsPersistent(column.KindFeature as INodeValueIndexer);
				ColumnState = ColumnState.Modified;
				updateStateMessages(transaction);
				onControlValueChanged(transaction);
			}
			valueOnEnter = evaluateValueInBuffer();
			if (rowControl != null) rowControl.AssertIsVisible();
		}

		protected virtual void onControlLeave(BaseTransaction transaction)
		{
			// Entered without a change: the state is recomputed and default or formula evaluation
			// is run again.
			if (ColumnState == ColumnState.Focused)
			{
				initColumnState(transaction);
				OnAnyDisplayedValueChanged(transaction);
			}
			else if (column.GetPropertyNode() != null && !object.Equals(evaluateValueInBuffer(), valueOnEnter))
			{
				// The buffer changed since entry, so dependents are told; the new snapshot keeps a
				// later leave from raising the event again.
				onExpressionInvalidate();
				valueOnEnter = evaluateValueInBuffer();
			}
			// The stored critical error is drawn again on leaving an editable column.
			if ((!column.ReadOnly) && writeMessages && (rowControl != null)) rowControl.SetErrorTag(error, error != null);
		}

		protected virtual bool raiseAnEventOnControlValueChanged
		{
			// Uses object reference inequality, so the event is skipped only when both values are
			// the same instance or both are null.
			get { return BufferedValue != DisplayedValue; }
		}

		protected virtual void onControlValueChanged(BaseTransaction transaction)
		{
			if (!hasBeenEdited)
			{
				// Changes made while the controls are initialized or columns refreshed, or made
				// without a property node, are ignored.
				if ((isBeingInitialized || ((ColumnContainer)column.ColumnContainer).isBeingRefreshingColumns) || (column.GetPropertyNode() == null)) return;
				// An unedited existing row whose display still equals the stored value only asks
				// the container to update this column, without marking it Modified.
				if ((!insertionMode) && Equals(DisplayedValue, evaluateValueInNodeSet(transaction)))
				{
					if (writeMessages && (! isBeingInitialized)) ((ColumnContainer)column.ColumnContainer).RegisterUpdateOnColumn(column);
					return;
				}
			}
			if (columnState != ColumnState.Modified)
			{
				// Set through the field, so ColumnStateChanged is not raised here.
				columnState = ColumnState.Modified;
			}
			if (checkConstraints(transaction))
			{
				try
				{
					if (!raiseAnEventOnControlValueChanged) return;
					setValueInBuffer(transaction);
					updateErrorMessage(null, true, transaction);
				}
				catch (ApplicationErrorException e)
				{
					// A buffer write that throws ApplicationErrorException becomes the column's
					// critical error instead of propagating.
					updateErrorMessage(e.Message, true, transaction);
				}
			}
			// DisplayedValueChanged is raised only while the user's focus is inside this row.
			if ((rowControl != null) && rowControl.ContainsFocus) onDisplayedValueChanged(transaction);
			updateStateMessages(transaction);
		}

		internal void initControlsIfNecessary()
		{
			// Controls are built at most once, and only for a visible column in an expanded group
			// box.
			if (guiInitialized || (!column.Visible) || column.ColumnContainer.GroupBox.IsCollapsed) return;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
			{
				try
				{
					// Suppresses onControlValueChanged while the controls are filled in; the
					// finally block resets it even if initialization throws.
					isBeingInitialized = true;
					if (columnDisplayerControl is DataGridControl) ((DataGridControl)columnDisplayerControl).InitRepositoryItem(column, transaction);
					initControls(transaction);
					if ((rowControl != null) && (!column.ColumnContainer.AlwaysReadOnly)) rowControl.InitHeader(column, transaction);
					// Set before SetDisplayedValue so the stored virtual value goes to the real
					// control rather than back into virtualDisplayedValue.
					guiInitialized = true;
					SetDisplayedValue(virtualDisplayedValue, transaction);
					if (!column.ColumnContainer.AlwaysReadOnly) updateStateMessages(transaction);
				}
				finally
				{
					isBeingInitialized = false;
				}
			}
		}

		protected virtual void showOrHideROPadlock()
		{
			if (rowControl == null) return;
			bool readOnly = column.ReadOnly;
			padlockDisplayed = readOnly;
			// A read-only column drops its error and its modified and error tags and shows the
			// padlock tag.
			if (readOnly)
			{
				error = null;
				rowControl.SetModifiedTag(null, false);
				rowControl.SetErrorTag(null, false);
				rowControl.AddReadonlyTag();
			}
			else
			{
				rowControl.RemoveReadonlyTag();
			}
		}

		/// <summary>
		/// Contrôle les contraintes relatives à la consistance de la valeur.
		/// </summary>
		protected virtual bool checkConstraints(BaseTransaction transaction)
		{
			// The base check only requires the column to be applicable; subclasses may add value
			// checks.
			return column.Applicable;
		}

		protected void refreshExpressionValue(BaseTransaction transaction)
		{
			lastExpressionEvaluationResult = evaluateExpression(transaction);
		}

		private bool expressionHasChanged(BaseTransaction transaction)
		{
			// Example: the first evaluation returns 5 while the cache is null, which seeds the
			// cache and returns false. A later 7 returns true and caches 7, and a further 7
			// returns false. Evaluation errors are logged and count as no change.
			if (!column.Applicable || column.ParsedFormula == null) return false;
			try
			{
				object newValue = evaluateExpression(transaction);
				if (Equals(newValue, lastExpressionEvaluationResult))
				{
					expressionEvaluationInitialized = true;
					return false;
				}
				else if (expressionEvaluationInitialized)
				{
					lastExpressionEvaluationResult = newValue;
					return true;
				}
				else
				{
					expressionEvaluationInitialized = true;
					lastExpressionEvaluationResult = newValue;
					return false;
				}
			}
			catch (ApplicationErrorException e)
			{
				Log.DsetaError(string.Format(Resources.ExpressionEvaluationInColumn, column.FormulaString, NameIndexer(transaction)) + e);
				return false;
			}
		}

		public virtual void OnAnyDisplayedValueChanged(BaseTransaction transaction)
		{
			// Columns whose displayer is always read-only never receive computed or default
			// values.
			if ((columnDisplayerControl != null) && columnDisplayerControl.AlwaysReadOnly) return;
			if (shouldEvaluateExpression(transaction))
			{
				try
				{
					SetDisplayedValue(lastExpressionEvaluationResult, transaction);
					if (checkConstraints(transaction))
					{
						setValueInBuffer(transaction);
						ColumnState = ColumnState.Modified;
						// For GetterExpressionColumnManager the state tags are not refreshed and
						// the feature is not marked persistent.
						if (! (this is GetterExpressionColumnManager))
						{
							updateStateMessages(transaction);
							column.GetPropertyNode().MarkFeatureAsPersistent((INodeValueIndexer)column.KindFeature);
						}
					}
				}
				catch (ApplicationErrorException e)
				{
					Log.DsetaError(string.Format(Resources.ExpressionEvaluationInColumn, column.FormulaString, NameIndexer(transaction)) + e);
				}
			}
			else if (shouldEvaluateDefaultValue(transaction))
			{
				try
				{
					SetDisplayedValue(evaluateDefaultValue(transaction), transaction);
					if (checkConstraints(transaction))
					{
						setValueInBuffer(transaction);
						updateStateMessages(transaction);
						// A default value is marked virtual, so it is not persisted unless the
						// user enters the column (see onControlEnter).
						column.GetPropertyNode().MarkFeatureAsVirtual(column.KindFeature as INodeValueIndexer);
					}
				}
				catch (ApplicationErrorException e)
				{
					Log.DsetaError(string.Format(Resources.DefaultValueEvaluationInColumn, NameIndexer(transaction)) + e);
				}
			}
		}

		public event EventHandler DisplayedValueChanged;
		public event EventHandler ColumnContentsInvalidated;
		public event EventHandler ColumnStateChanged;

		protected void onColumnStateChanged()
		{
			if (ColumnStateChanged != null) ColumnStateChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Keeps DisplayedValueChanged from being raised again while its own handlers are running.
		/// </summary>
		bool lockDisplayedValueChanged = false;

		protected void onDisplayedValueChanged(BaseTransaction transaction)
		{
			if ((!lockDisplayedValueChanged) && (DisplayedValueChanged != null))
			{
				lockDisplayedValueChanged = true;
				DisplayedValueChanged(this, EventArgs.Empty);
				lockDisplayedValueChanged = false;
			}
			// The formula result is re-cached even when the event was suppressed.
			refreshExpressionValue(transaction);
		}

		protected void onExpressionInvalidate()
		{
			if (ColumnContentsInvalidated != null) ColumnContentsInvalidated(this, EventArgs.Empty);
		}

		private bool isDisposed = false;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// isDisposed makes repeated calls harmless; the displayer, header and row controls are
		/// disposed along with the event registrations.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing)
			{
				if (!isDisposed)
				{
					eventsManager.Dispose();
					columnDisplayerControl.Dispose();
					if (columnHeaderControl != null) columnHeaderControl.Dispose();
					if (rowControl != null) rowControl.Dispose();
					isDisposed = true;
				}
			}
		}

		/// <summary>
		/// Called by AddControlIn when the container supplies a PropertyGrid row.
		/// </summary>
		protected abstract DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer);
		public abstract void OnTransactionCommitted(BaseTransaction transaction);
		/// <summary>
		/// Fournit l'indexation du (ou des) PropertyNode(s) contenus dans le noeud de la colonne
		/// </summary>
		public abstract string NameIndexer(BaseTransaction transaction);
		public abstract void Focus();
		/// <summary>
		/// Called once from initControlsIfNecessary, with isBeingInitialized set and inside its own
		/// read transaction.
		/// </summary>
		protected abstract void initControls(BaseTransaction transaction);
		public override string ToString()
		{
			return string.Format("{0} \"{1}\"", GetType().Name, column.Name);
		}
		/// <summary>
		/// Read only after guiInitialized is true; before that, DisplayedValue returns
		/// virtualDisplayedValue.
		/// </summary>
		protected abstract object displayedValue { get; }
		protected abstract void setDisplayedValue(object value, BaseTransaction transaction);
		/// <summary>
		/// Mise à jour du style de la colonne 
		/// </summary>
		/// <param name="transaction"></param>
		protected abstract void resetMainControlStyle(BaseTransaction transaction);
		/// <summary>
		/// Called only after checkConstraints passes; an ApplicationErrorException thrown here is
		/// shown as the column error in onControlValueChanged.
		/// </summary>
		protected abstract void setValueInBuffer(BaseTransaction transaction);
		protected abstract bool evaluateIsMandatory(BaseTransaction transaction);
		/// <summary>
		/// Renvoit le résultat de l'évaluation de l'expression de la colonne
		/// </summary>
		protected abstract object evaluateExpression(BaseTransaction transaction);
		protected abstract object evaluateDefaultValue(BaseTransaction transaction);
		/// <summary>
		/// Compared with evaluateValueInBuffer by HasChanged, and used as the modified tag's
		/// original value.
		/// </summary>
		protected abstract object evaluateValueInNodeSet(BaseTransaction transaction);
		/// <summary>
		/// Renvoit la valeur du noeud correspondante à la colonne dans le buffer de propagation
		/// </summary>
		protected abstract object evaluateValueInBuffer();
	}
}
