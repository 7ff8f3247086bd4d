/*
 * Binds one string field holding an expression to an expression editor control, and adds
 * intellisense in two floating popups: a suggestion list (the helper) and a signature tooltip.
 * Keystrokes drive the popups through flags. KeyDown records what is wanted, KeyPress swallows or
 * filters the typed character, and KeyUp acts on the flags, either at once or by restarting a
 * timer. The popups and timers are built in initHelperAndToolTip, which has to run before
 * initExpressionControl subscribes to their events. Suggestions come from an IntellisenseAnalyser,
 * whose signature filter here hides some signatures and caches each verdict. Values move between
 * the control, a buffer on the column's property node (keyed by wField) and the committed node
 * set, and syntax errors become column error messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Ralvivia.Internationalization;
using Color = System.Drawing.Color;
using Column = Norrizo.Ralvivia.ClientControls.Column;
using Field = Norrizo.Ralvivia.WritableNodeSet.Field;
using FontStyle = System.Drawing.FontStyle;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
	#region ExpressionFieldManager

	/// <summary>
	/// Column manager for one expression string field. It owns the helper popup, the tooltip popup
	/// and their timers, and releases them in Dispose.
	/// </summary>
	public class ExpressionFieldManager : ColumnManager
	{

		#region Fields

		/// <summary>
		/// Field definition used for its kind and code, its mandatory and null rules, its minimum
		/// length and its default value.
		/// </summary>
		Data.StringField field;
		/// <summary>
		/// Converted form of field, used as the indexer key when reading and writing the property
		/// node's buffered value.
		/// </summary>
		Field wField;
		TypedRuleSet.TypedRuleSet ruleSet;
		HeapNode roleNode;

		// Intellisense
		bool isInit = false;

		/// <summary>
		/// Set in initHelperAndToolTip from whether the field's kind is a rule set kind. While
		/// false, no helper, tooltip or context menu suggestions are produced.
		/// </summary>
		bool intellisenseAvailable;

		/// <summary>
		/// Caches for isSignatureVisible, so that each signature is judged once per manager
		/// instance. Forbidden signatures are rejected before the caches are consulted and are
		/// never stored.
		/// </summary>
		private IndexedCollection<Signature> visibleSignatures = new IndexedCollection<Signature>();
		private IndexedCollection<Signature> notVisibleSignatures = new IndexedCollection<Signature>();

		// Helper
		NoActivationForm floatingForm;
		/// <summary>
		/// Set by KeyDown when Ctrl+Space has already been acted on, so that the following KeyPress
		/// marks the space as handled and it does not reach the text.
		/// </summary>
		bool eventNeedHandle;
		/// <summary>
		/// Request from KeyDown to refresh the helper. KeyUp consumes it, and KeyPress may cancel
		/// it.
		/// </summary>
		bool eventUpdateHelper;
		Timer timerHelper;
		/// <summary>
		/// Immediatly makes KeyUp act at once; Delayed restarts the matching timer so that the
		/// popup appears only after typing pauses.
		/// </summary>
		enum delayType { Immediatly, Delayed };
		delayType helperDisplayDelay;

		// Tooltip
		bool eventUpdateToolTip;
		/// <summary>
		/// Reset on every KeyDown and set once KeyUp has dealt with the tooltip, so the tooltip is
		/// handled at most once per key press.
		/// </summary>
		bool eventUpdateToolTipUsed = false;
		Timer timerToolTip;
		delayType tooltipDisplayDelay;
		/// <summary>
		/// Delays the tooltip for the helper's selected item. Its Tag carries the ExpressionHelper
		/// that raised the selection change.
		/// </summary>
		Timer timerHelperToolTip;

		// Misc.
		ExpressionHelper expressionHelper;
		/// <summary>
		/// Set by the mouse wheel handler so that the Leave raised when focus moves to the helper
		/// does not close it. closeHelper clears it again.
		/// </summary>
		bool keepHelperVisible;
		/// <summary>
		/// Cursor position captured when the helper or context menu opens. calculReplacementString
		/// splits the text at this position.
		/// </summary>
		int startCursor;
		IntellisenseAnalyser analyser;
		Font defaultFont = FontManager.GetFont("Courier New", 10f, FontStyle.Regular);
		/// <summary>
		/// Rebuilt by updateContextDefinition. manageTooltip reuses whatever definition was built
		/// last without rebuilding it.
		/// </summary>
		ExpressionContextDefinition contextDefinition;
		NoActivationForm floattingTooltip;
		ExpressionToolTip expressionToolTip;

		/// <summary>
		/// The base class's displayer control, cast to the expression control interface.
		/// </summary>
		private IExpressionControl expressionControl
		{
			get { return (IExpressionControl)columnDisplayerControl; }
		}

		#endregion

		#region constructor
		/// <summary>
		/// Stores its dependencies and builds the analyser on the node set's expression parser.
		/// Popups and timers are not created here but later in initControls.
		/// </summary>
		public ExpressionFieldManager(TypedRuleSet.TypedRuleSet ruleSet, HeapNode roleNode, Column column, Data.StringField field, IExpressionControl expressionControl, BaseTransaction transaction)
			: base(column, expressionControl, transaction)
		{
			this.ruleSet = ruleSet;
			this.roleNode = roleNode;
			this.field = field;
			wField = convertField(field, transaction);
			// Whether an empty value is accepted; checkConstraints reads it.
			this.allowNull = field.GetAllowNull(transaction);

			analyser = new IntellisenseAnalyser(ruleSet.WritableNodeSet.ExpressionParser);
			// Routes the analyser's signature filtering through isSignatureVisible.
			eventsManager.Register(analyser, "CustomFilterSignature", new EventHandler<FilterSignatureEventArgs>(analyser_CustomFilterSignature));
		}

		/// <summary>
		/// Sets the verdict and marks the event handled. If the check throws, the exception is
		/// logged and the event arguments are left as the analyser set them.
		/// </summary>
		void analyser_CustomFilterSignature(object sender, FilterSignatureEventArgs e)
		{
			try
			{
				e.Visible = isSignatureVisible(e.Signature);
				e.Handled = true;
			}
			catch(Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		/// <summary>
		/// Decides whether a signature may be suggested. Forbidden signatures are always hidden.
		/// Cached verdicts are reused. Contributors whose kind code is "Administrator" see
		/// everything else. For other contributors, a signature that returns a kind is hidden when
		/// that kind has an inheritance layer, or when it is a rule set kind other than the role,
		/// root and SQL service info kinds. For example, a non-administrator looking at a signature
		/// that returns a kind with an inheritance layer gets false, and the signature goes into
		/// notVisibleSignatures. Signatures with no returned kind are visible.
		/// </summary>
		private bool isSignatureVisible(Signature signature)
		{
			// we deny forbidden signatures
			if (signature.Category == FunctionCategory.Forbidden)
				return false;
			
			// we accept already tested signatures
			if (visibleSignatures.Contains(signature))
				return true;
			
			// we deny already tested signatures
			if (notVisibleSignatures.Contains(signature))
				return false;

			// we test signature
			if (roleNode.Contributor.Kind.Code != "Administrator")
			{
				// These three kind codes are exempt from the rule set kind exclusion below.
				string code_role = ruleSet.Global.Kind.Role.Code;
				string code_root = ruleSet.Global.Kind.Root.Code;
				string code_sqlServiceInfo = ruleSet.Global.Kind.SqlServiceInfo.Code;

				// if function returns something
				if (signature.ReturnedType.Kind != null)
				{
					string kindCode = signature.ReturnedType.Kind.Code;

					// for specifics kind
					if (ruleSet.Root.Config.InheritanceLayer(kindCode) != null)
					{
						notVisibleSignatures.Add(signature);
						return false;
					}

					// for all rulesets kind except role, root and sql service info
					if (kindCode != code_role && kindCode != code_root && kindCode != code_sqlServiceInfo &&
					   ruleSet.Root.Config.Kind(kindCode).IsRuleSetKind
					   )
					{
						notVisibleSignatures.Add(signature);
						return false;
					}
				}
			}
			
			// function is valid
			visibleSignatures.Add(signature);
			return true;
		}
		#endregion

		#region Initializing

		/// <summary>
		/// Runs its body only once, because initColumnHeaderControl can also call it. Containers
		/// that are always read-only skip the popups and event wiring entirely, so none of the
		/// popup fields are created for them.
		/// </summary>
		protected override void initControls(BaseTransaction transaction)
		{
			if (!isInit) // can be invoked by initColumnHeaderControl
			{
				isInit = true;

				expressionControl.ReadOnly = column.ReadOnly;

				if (!column.ColumnContainer.AlwaysReadOnly)
				{
					// Must come before initExpressionControl, which subscribes to the timers and
					// forms created here.
					initHelperAndToolTip(transaction);
					initExpressionControl();

					// rowcontrol ...
					if (rowControl != null)
					{
						rowControl.Init();
					}

					// refresh height ...
					expressionControl.RefreshHeight();
				}
			}
		}

		/// <summary>
		/// Creates the helper and tooltip popups, each a NoActivationForm owned by the group box's
		/// parent form, together with their three timers. Everything starts hidden with no pending
		/// requests.
		/// </summary>
		private void initHelperAndToolTip(BaseTransaction transaction)
		{
			// easy ...
			string kindCode = field.Kind.GetCode(transaction);
			// Intellisense is enabled only when the field's kind is a rule set kind.
			bool isGlobalConfigAccessible = ruleSet.Root.Config.Kind(kindCode).IsRuleSetKind;
			intellisenseAvailable = isGlobalConfigAccessible;

			// 1 - Helper ...
			eventNeedHandle = false;

			Form form = column.ColumnContainer.GroupBox.ParentForm;

			// 1.1 - timerHelper ...
			timerHelper = new Timer();
			// In Delayed mode the helper appears 200 ms after the last key up, because each key up
			// restarts this timer.
			timerHelper.Interval = 200;
			helperDisplayDelay = delayType.Immediatly;
			
			// 1.2 - floatingForm ...
            floatingForm = new NoActivationForm(form);
			floatingForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			floatingForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			// 1.3 - expressionHelper ...
			expressionHelper = new ExpressionHelper(column.GetStyle(transaction));
			floatingForm.Controls.Add(expressionHelper);
			floatingForm.ShowInTaskbar = false;

			// The popup form is set up to show nothing yet: the helper is hidden, the final border
			// style is None, its position is set by hand from code, and the helper fills the form.
			startCursor = 0;

			expressionHelper.Hide();
			floatingForm.FormBorderStyle = FormBorderStyle.None;
			floatingForm.StartPosition = FormStartPosition.Manual;
			expressionHelper.Dock = DockStyle.Fill;

			eventUpdateHelper = false;
			keepHelperVisible = false;

			// 1.4 - timerHelperToolTip ...
			timerHelperToolTip = new Timer();
			// Pause, in ms, after the helper's selection changes before the selected item's
			// tooltip is shown.
			timerHelperToolTip.Interval = 500;

			// 2 - Tooltip ...
			tooltipDisplayDelay = delayType.Immediatly;

			// 2.1 - timerToolTip ...
			timerToolTip = new Timer();
			// Delay, in ms, for tooltips requested in Delayed mode.
			timerToolTip.Interval = 350;

			// 2.2 - floattingTooltip ...
			floattingTooltip = new NoActivationForm(form);

			// 2.3 - expressionToolTip ...
			expressionToolTip = new ExpressionToolTip(new List<Signature>(), column.GetStyle(transaction));
			// The tooltip popup mirrors the helper setup: borderless, placed by hand and hidden
			// until displayExpressionToolTip shows it.
			expressionToolTip.Font = SystemFonts.StatusFont;
			floattingTooltip.Controls.Add(expressionToolTip);

			expressionToolTip.Hide();
			floattingTooltip.FormBorderStyle = FormBorderStyle.None;
			floattingTooltip.StartPosition = FormStartPosition.Manual;
			floattingTooltip.ShowInTaskbar = false;
			expressionToolTip.Dock = DockStyle.Fill;

			eventUpdateToolTip = false;
		}

		/// <summary>
		/// Wires the timers, control, popup and context menu events through eventsManager. Focus,
		/// key, value and validation events are subscribed only when the control is the concrete
		/// ExpressionControl.
		/// </summary>
		private void initExpressionControl()
        {
			// Events handling ...

			// 0.1 - TextBoxes generics ...
			eventsManager.Register(timerHelperToolTip, "Tick", new EventHandler(timerHelperToolTip_Tick));
			eventsManager.Register(timerToolTip, "Tick", new EventHandler(timerToolTip_Tick));
			eventsManager.Register(timerHelper, "Tick", new EventHandler(timerHelper_Tick));

			// 0.2 - TextBox propertyGrid ...
			if (expressionControl is ExpressionControl)
			{
				ExpressionControl control = (ExpressionControl)expressionControl;

				eventsManager.Register(control, "HeightChanged", new EventHandler(expressionControl_HeightChanged));
				eventsManager.Register(control, "ColumnGotFocus", new EventHandler(expressionControl_GotFocus));
				eventsManager.Register(control, "ColumnLeave", new EventHandler(expressionControl_Leave));
				eventsManager.Register(control, "ValueChanged", new EventHandler(expressionControl_ValueChanged));
				eventsManager.Register(control, "ColumnValidated", new EventHandler(expressionControl_Validated));
				eventsManager.Register(control, "KeyDown", new KeyEventHandler(expressionControl_KeyDown));
				eventsManager.Register(control, "KeyPress", new KeyPressEventHandler(expressionControl_KeyPress));
				eventsManager.Register(control, "KeyUp", new KeyEventHandler(expressionControl_KeyUp));
				eventsManager.Register(control, "ContextMenu_Opening", new EventHandler(expressionControl_ContextMenu_Opening));
				eventsManager.Register(control, "CheckedByUser", new EventHandler(expressionControl_CheckedByUser));
				eventsManager.Register(control, "AnyControl_Click", new EventHandler(expressionControl_Click));
				eventsManager.Register(control, "CheckStringRequest", new EventHandler(propertyGridExpressionControl_CheckStringRequest));

			}

			// 0.4 - ExpressionHelper ...
			eventsManager.Register(expressionHelper, "OnHelperValueChosen", new EventHandler(OnValueChosenManually));
			eventsManager.Register(expressionHelper, "OnSelectedIndexChanged", new EventHandler(expressionHelper_OnSelectedIndexChanged));
			eventsManager.Register(expressionHelper, "CloseHelper", new EventHandler(OnHelperClose));

			// 0.5 - FloattingForm floatingForm ...
			eventsManager.Register(floatingForm, "Deactivate", new EventHandler(floattingForm_Deactivate));

			// 0.6 - Floatting tooltip ...
			eventsManager.Register(floattingTooltip, "Activated", new EventHandler(floattingTooltip_Activated));

			// 0.7 - ExpressionToolTip ...
			eventsManager.Register(expressionToolTip, "TooltipResized", new EventHandler(expressionToolTip_TooltipResized));

			// 0.8 - ToolStrip ...
			eventsManager.Register(expressionControl, "EventShowIntelliSense", new EventHandler(toolstripMenuItemShowIntellisense_Click));
			eventsManager.Register(expressionControl, "EventShowExpressionToolTip", new EventHandler(toolstripMenuItemShowSignatures_Click));
			eventsManager.Register(expressionControl, "EventContextElementClick", new EventHandler<ContextElementArgs>(toolstripMenuItemContextElement_Click));
		}

		/// <summary>
		/// A default value is evaluated only when a parsed default exists, because
		/// evaluateDefaultValue casts it and calls it without a null check.
		/// </summary>
		protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
		{
			if (field == null)
				return false;

			return base.shouldEvaluateDefaultValue(transaction) && field.GetParsedDefaultValue(transaction) != null;
		}

		#endregion

		#region ColumnManager's overridings

		/// ///////////////////////////////////////////////////////////////////////////
		////    Values in GUI
		/// ///////////////////////////////////////////////////////////////////////////

		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			// Refreshes the column only when it has not been edited and is applicable. Outside
			// insertion mode it also clears the error message and reloads the displayed text from
			// the buffer.
			if (!hasBeenEdited)
			{
				if (column.Applicable)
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
		}

		protected override object displayedValue
		{
			get { return expressionControl.Value; }
		}

		/// <summary>
		/// Acts only when the text actually differs. If the buffer is empty after the change, the
		/// new text is pushed into it and the column is marked Modified. For example, with an empty
		/// buffer, setting "a+b" writes "a+b" to the buffer.
		/// </summary>
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
			if (expressionControl.Value != (string)value)
			{
				expressionControl.Value = (string)value;
				if (evaluateValueInBuffer() == null)
				{
					setValueInBuffer(transaction);
					columnState = ColumnState.Modified;
				}
			}
		}

		/// <summary>
		/// Built from the kind code and field code: kind "K" with field "F" gives "K_F".
		/// </summary>
		public override string NameIndexer(BaseTransaction transaction)
		{
			return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
		}

		/// <summary>
		/// Resets the base state, reloads the control from the buffer and replays the commit
		/// refresh. If the control was still being edited, it then runs the focus entry logic
		/// again.
		/// </summary>
		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);
			initColumnState(transaction);

			if (guiInitialized)
			{
				expressionControl.Reinit(((string)evaluateValueInBuffer()));
				ResetStyles(transaction);
			}

			OnTransactionCommitted(transaction);

			Trace.WriteLine("expression control currently edited = " + expressionControl.CurrentlyEdited);

			// CurrentlyEdited is set while the helper is open and cleared by closeHelper.
			if (guiInitialized && expressionControl.CurrentlyEdited)
			{
				try
				{
					onControlEnter(transaction);
					ResetStyles(transaction);
				}
				catch (Exception exception)
				{
					Log.CodeError(exception);
				}
			}
		}

		/// <summary>
		/// Applies the computed visibility and the style to the control, then lets the row control
		/// refresh its header style.
		/// </summary>
		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			bool visible =	column.ComputeVisible(transaction);
			expressionControl.Visible = visible;

			Style style = column.GetStyle(transaction);
			expressionControl.Style = style;

			if (rowControl != null)
			{
				rowControl.ResetHeaderStyle(transaction);
			}
		}

		public override void Focus()
		{
			expressionControl.Focus();
		}
		#endregion

		#region private methods
		/// <summary>
		/// Rebuilds the context definition only when there is a property node and intellisense is
		/// on; otherwise the previous definition, possibly null, stays in use.
		/// </summary>
		private void updateContextDefinition()
		{
			if (column.GetPropertyNode() != null && intellisenseAvailable)
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					ExpressionFieldContextDefBuilder fieldBuilder =
						new ExpressionFieldContextDefBuilder(ruleSet, field, column.GetPropertyNode(),
							transaction);
					contextDefinition = fieldBuilder.contextDefinition;
				}
			}
		}

		/// <summary>
		/// Analyses the text before the cursor and opens, completes or leaves closed the helper.
		/// With a single candidate and user invocation, the word is completed inline, but only when
		/// the last word is a non-empty, case-insensitive proper prefix of it: last word "sub" with
		/// sole key "Substring" becomes "Substring". Automatic invocation with a single candidate
		/// shows the list unless the candidate equals the last word. Two or more candidates always
		/// show the list, and zero candidates leave the helper closed.
		/// </summary>
		private void ManageHelperAndFindSuggestions(bool invokedByUser)
		{
			using (new ReadableUsableTransaction(ruleSet.WritableNodeSet.NodeSet))
			{
				if (intellisenseAvailable)
				{
					// Recorded so that a later choice from the helper replaces text at this same
					// position.
					startCursor = expressionControl.GetCursorPosition();
					string input = expressionControl.getStringBeforeCursorAt(startCursor);

					updateContextDefinition();
					IntellisenseAnalysis analysis = analyser.Analyse(input, contextDefinition);

					// Any open helper is closed first, so a stale list is not left on screen when
					// no candidates remain.
					closeHelper();
					if (analysis.IntellisenseSignatures.Keys.Count == 1)
					{
						if (invokedByUser)
						{
							if (analysis.IntellisenseSignatures.Keys[0] != analysis.LastWord &&
								analysis.IntellisenseSignatures.Keys[0].ToLower().StartsWith(analysis.LastWord.ToLower()) &&
								analysis.LastWord.Length > 0)
							{
								calculReplacementString(analysis.IntellisenseSignatures.Keys[0], analysis.LastWord);
							}
						}
						else
						{
							if (analysis.IntellisenseSignatures.Keys[0] != analysis.LastWord)
							{
								displayExpressionHelper(analysis);
							}
						}
					}
					else if (analysis.IntellisenseSignatures.Keys.Count > 0)
					{
						displayExpressionHelper(analysis);
					}
				}
			}
		}

		/// <summary>
		/// Positions and shows the helper list near the word being typed. It closes any parameter
		/// tooltip, but a helper tooltip stays open.
		/// </summary>
		private void displayExpressionHelper(IntellisenseAnalysis intellisenseResult)
		{
			expressionControl.CurrentlyEdited = true;
			if (expressionToolTip.Visible && !expressionToolTip.isHelperTooltip)
			{
				closeTooltip();
			}

			// form location ...
			Point location = expressionControl.GetFormLocation();
			// Anchors at the control's position for the character just before the last word, then
			// moves left by the icon width so that the item text lines up with the typed text.
			location.Offset(expressionControl.PositionAt(intellisenseResult.Expression.Length - 1 - intellisenseResult.LastWord.Length));
			location.Offset(-1 * expressionHelper.ListOfExpression.ImageList.ImageSize.Width, 0);
			floatingForm.Location = location;

			// Hides and empties the old helper before filling it, so that its size reflects the
			// new candidates before the position is adjusted below.
			expressionHelper.Hide();
			closeHelper();
			expressionHelper.UpdateHelper(intellisenseResult);

			// normalize position
			Rectangle workingArea = column.ColumnContainer.GroupBox.GetWorkingArea();
			// When the list would overflow the working area, it is shifted left to fit on the
			// right edge, or placed above the line on the bottom edge by moving up its own height
			// plus one font height.
			if (location.X + expressionHelper.Width > workingArea.Right)
			{
				location.X = workingArea.Right - expressionHelper.Width;
			}
			if (location.Y + expressionHelper.Height > workingArea.Bottom)
			{
				location.Y = location.Y - expressionHelper.Height - expressionControl.Font.Height;
			}

			// Set the bounds and show ...
			Size size = expressionHelper.Size;

			floatingForm.SetBounds(
				location.X,
				location.Y,
				size.Width,
				size.Height);

			expressionHelper.Show();
			expressionControl.Show(floatingForm);

			// handle later resizing
			if (expressionHelper.Size != size)
			{
				expressionHelper.Hide();
				expressionControl.Hide(floatingForm);
				floatingForm.SetBounds(
					location.X,
					location.Y,
					size.Width,
					size.Height);
				expressionHelper.Show();
				expressionControl.Show(floatingForm);
			}

			// Scrolling stays blocked while the popup is open; closeHelper allows it again.
			column.ColumnContainer.ForbidScrolling();

			// Subscribed only while the helper is open; closeHelper unsubscribes it.
			eventsManager.Register(expressionControl, "AnyControl_MouseWheel", new MouseEventHandler(expressionControl_MouseWheel));

			// Deactivated so that Enter and Escape reach the helper instead of the form's buttons.
			// closeHelper reactivates them once no popup remains.
			expressionControl.DesactivateAcceptButton();
			expressionControl.DesactivateCancelButton();

			eventsManager.Register(expressionControl, "FormDesactivated", new EventHandler(expressionControl_OnDesactivated));
		}

		#region ToolTip

		/// <summary>
		/// Shows the signature tooltip for the function the cursor is inside, using the context
		/// definition built last. A KeyNotFoundException from the analysis is logged at debug
		/// level, and nothing is shown.
		/// </summary>
		private void manageTooltip()
		{
			if (intellisenseAvailable)
			{
				// preparation ...
				string input = expressionControl.getStringBeforeCursorAt(expressionControl.GetCursorPosition());

				// analysis ...
				IntellisenseAnalysis analysis;
				try
				{
					analysis = analyser.Analyse(input, contextDefinition);
				}
				catch (KeyNotFoundException exception)
				{
					Log.CodeDebug(exception);
					return;
				}

				// tootip ...
				if (analysis.LastFunctionAnalysis != null)
				{
					displayExpressionToolTip(analysis.LastFunctionAnalysis.TooltipSignatures, analysis.LastFunctionAnalysis.ArgumentNumber, false);
				}
			}
		}

		/// <summary>
		/// Shows the signature tooltip in one of two modes. Helper mode places it beside the
		/// helper's selected item and needs a selection. Parameter mode highlights the current
		/// argument and places it under the control's method position. Parameter mode closes the
		/// helper first.
		/// </summary>
		private void displayExpressionToolTip(IEnumerable<Signature> validSignatures, int attributeNumber, bool isHelperTooltip)
		{
			if (!isHelperTooltip)
			{
				closeHelper();
			}

			// update toolTip ...
			if (isHelperTooltip)
			{
				// check for selectedItem ...
				if (expressionHelper.ListOfExpression.SelectedIndex == -1)
				{
					// No selected item in the helper means there is nothing to describe, so
					// nothing is shown.
					return;
				}

				// update position ...
				Rectangle rectangle = expressionHelper.ListOfExpression.RectangleToScreen(expressionHelper.ListOfExpression.GetItemRectangle(expressionHelper.ListOfExpression.SelectedIndex));
				Point formLocation = new Point(rectangle.Right + expressionToolTip.Margin.Left, rectangle.Top);
				// When the list has more items than it shows, a scrollbar is present and the
				// tooltip moves right by its width.
				if (expressionHelper.ListOfExpression.Items.Count > ExpressionHelper.CstNumberOfElementVisible)
				{
					formLocation.Offset(ExpressionHelper.CstScrollbarWidth, 0);
				}

				// update toolTip
				expressionToolTip.UpdateToolTipWithSignatureFromHelper(validSignatures);

				// normalize position ...
				Rectangle workingArea = column.ColumnContainer.GroupBox.GetWorkingArea();
				// On right overflow the tooltip flips to the left side of the item; on bottom
				// overflow it is pulled up to sit on the working area's bottom edge.
				if (formLocation.X + expressionToolTip.Width > workingArea.Right)
				{
					formLocation.X = rectangle.Left - expressionToolTip.Width - expressionToolTip.Margin.Right;
				}
				if (formLocation.Y + expressionToolTip.Height > workingArea.Bottom)
				{
					formLocation.Y = workingArea.Bottom - expressionToolTip.Height;
				}

				// form location
				floattingTooltip.Location = formLocation;
			}
			else
			{
				// update toolTip
				expressionToolTip.UpdateToolTipWithParamNumber(validSignatures, attributeNumber + 1);

				// update position
				updateToolTipPosition();
			}
			
			// Refreshed before its size is copied, so the popup form takes the updated content
			// size.
			expressionToolTip.Refresh();

			// show (after size update) ... 
			floattingTooltip.Size = expressionToolTip.Size;

			expressionToolTip.Show();
			expressionControl.Show(floattingTooltip);

			// forbid scrolling ...
			column.ColumnContainer.ForbidScrolling();

			// keep focu on textBox & desactivate cancelButton
			expressionControl.DesactivateCancelButton();

			// wait for form desactivation ...
			eventsManager.Register(expressionControl, "FormDesactivated", new EventHandler(expressionControl_OnDesactivated));
		}

		/// <summary>
		/// Places the tooltip at the control's method tooltip location, lowered by a third of the
		/// font height (a font height of 15 gives 5 px). The position is then clamped by
		/// DrawingTools against the popup. The chosen point is also returned.
		/// </summary>
		private Point updateToolTipPosition()
		{
			// compute optimal location
			Point optimalLocation = expressionControl.GetFormLocation();
			optimalLocation.Offset(expressionControl.MethodToolTipLocation);
			optimalLocation.Y += expressionControl.Font.Height / 3;
			optimalLocation.X = DrawingTools.NormalizeLeftBound(optimalLocation.X, floattingTooltip);
			optimalLocation.Y = DrawingTools.NormalizeTopBound(optimalLocation.Y, floattingTooltip);

			// update location
			floattingTooltip.Location = optimalLocation;

			return optimalLocation;
		}
		#endregion

		/// <summary>
		/// Replaces the word ending at startCursor with replacementString, drops the word after the
		/// current cursor, and puts the cursor at the end of the inserted text. For example, with
		/// "abc sub|str + 1", word "sub" and replacement "Substring", the result is "abc Substring
		/// + 1" with the cursor at 13. If wordToReplace is longer than the text before startCursor,
		/// Substring throws; both callers catch and log that.
		/// </summary>
		private void calculReplacementString(string replacementString, string wordToReplace)
		{
			// replace the word by replacementString...
			string replacementField = expressionControl.getStringBeforeCursorAt(startCursor);

			replacementField = replacementField.Substring(0, replacementField.Length - wordToReplace.Length);
			replacementField += replacementString;
			int newCursorPos = replacementField.Length;

			int wordAfterCursorlength = expressionControl.GetWordAfterCursor().Length;
			replacementField += expressionControl.getStringAfterCursorAt(startCursor).Remove(0, wordAfterCursorlength);

			// The new text goes through SetDisplayedValue inside a read transaction, so the buffer
			// update in setDisplayedValue applies.
			using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
			{
				SetDisplayedValue(replacementField, usableTransaction);
			}

			expressionControl.PutCursorAt(newCursorPos);
		}

		/// <summary>
		/// Inserts the helper's selected value in place of the last word, then closes the helper.
		/// If a delayed helper refresh is still pending, that refresh runs instead, and nothing is
		/// inserted.
		/// </summary>
		private void OnValueChosenManually(object sender, EventArgs e)
		{
			if (timerHelper.Enabled)
			{
				timerHelper_Tick(this, EventArgs.Empty);
			}
			else
			{
				try
				{
					string input = expressionControl.getStringBeforeCursorAt(startCursor);

					string lastWord = analyser.CalcLastWord(input);

					// Choose the value in the helper
					calculReplacementString(expressionHelper.Value, lastWord);
				}
				catch(Exception exception)
				{
					Log.CodeError(exception);
				}
				closeHelper();
			}
		}

		/// <summary>
		/// Used when a separator key is typed while the helper is open: the highlighted suggestion
		/// is committed only if one is selected.
		/// </summary>
		private void ExpressionModified_WhenHelperVisible()
		{
			if (expressionHelper.ListOfExpression.SelectedIndex == -1)
			{
				return; // none selected
			}

			OnValueChosenManually(this, EventArgs.Empty);
		}


		/// <summary>
		/// Can be called at any time. The popup-specific teardown runs only when the helper is
		/// visible. The mouse wheel unsubscription, clearing keepHelperVisible and re-allowing
		/// scrolling happen on every call.
		/// </summary>
		private void closeHelper()
		{
			if (floatingForm.Visible)
			{
				expressionControl.CurrentlyEdited = false;

				timerHelperToolTip.Stop();
				expressionControl.Hide(floatingForm);

				// A helper tooltip closes with the helper, while a parameter tooltip is left open.
				if (floattingTooltip.Visible && expressionToolTip.isHelperTooltip)
				{
					closeTooltip();
				}

				// The Accept and Cancel buttons come back only when no tooltip popup remains open.
				if (!floattingTooltip.Visible)
				{
					expressionControl.ReactivateCancelButton();
					expressionControl.ReactivateAcceptButton();
				}

				if (expressionControl is ExpressionControl)
				{
					((ExpressionControl)expressionControl).FormDesactivated -= expressionControl_OnDesactivated;
				}
			}

			if (expressionControl is ExpressionControl)
			{
				((ExpressionControl)expressionControl).AnyControl_MouseWheel -= expressionControl_MouseWheel;
			}

			keepHelperVisible = false;

			column.ColumnContainer.AllowScrolling();
		}

		/// <summary>
		/// Always clears a pending tooltip request. The popup-specific teardown runs only when the
		/// tooltip is visible. The Cancel button returns only if the helper is also hidden; the
		/// Accept button is not touched here.
		/// </summary>
		private void closeTooltip()
		{
			eventUpdateToolTip = false;

			if (floattingTooltip.Visible)
			{
				expressionControl.Hide(floattingTooltip);
				if (!floatingForm.Visible)
				{
					expressionControl.ReactivateCancelButton();
				}

				if (expressionControl is ExpressionControl)
				{
					((ExpressionControl)expressionControl).FormDesactivated -= expressionControl_OnDesactivated;
				}

				column.ColumnContainer.AllowScrolling();
			}
		}

		/// <summary>
		/// Captures the cursor, closes both popups and rebuilds the context definition before the
		/// menu entries are generated from it.
		/// </summary>
		void expressionControl_ContextMenu_Opening(object sender, System.EventArgs e)
		{
			startCursor = expressionControl.GetCursorPosition();
			closeHelper();
			closeTooltip();
			updateContextDefinition();

			updateContextMenu();
		}

		/// <summary>
		/// Rebuilds the control's context menu. When intellisense is on, it adds a show-helper
		/// entry, a show-signatures entry when the cursor is inside a function, and one entry per
		/// context suggestion under a title that matches the situation.
		/// </summary>
		void updateContextMenu()
		{
			try
			{
				expressionControl.clearToolStripOfContext();

				// helper Suggestions ...
				if (intellisenseAvailable)
				{
					string input = expressionControl.getStringBeforeCursor();

					// context menu suggestion...
					List<Signature> suggestions = analyser.GetContextSignatures(input, contextDefinition);

					// add separator
					expressionControl.AddContextMenuSeparator();

					// show intellisense ...
					expressionControl.AddShowIntellisenseMenu("Show expression helper (CTRL+SPACE)", Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info, Color.White, null, true);

					// show signatures ...
					IntellisenseAnalysis analysis = analyser.Analyse(input, contextDefinition);
					if (analysis.LastFunctionAnalysis != null)
					{
						expressionControl.AddShowExpressionToolTip("Show signature(s) of function '" + analysis.LastFunctionAnalysis.FunctionName + "' (CTRL+SHIFT+SPACE)", 
							Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info, Color.White, null, true);
					}

					if (suggestions.Count > 0)
					{
						expressionControl.AddContextMenuSeparator();

						string title;

						if (analysis.LastFunctionAnalysis != null)
						{
							title = "Suggestion(s) to start function " + analysis.LastFunctionAnalysis.FunctionName + " :";
						}
						else if (input.Length == 0)
						{
							title = "Suggestion(s) to begin the expression :";
						}
						else
						{
							title = "Suggestions to start expressions :";
						}

						expressionControl.AddContextMenu(title, Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Favorites, null, title, false);
					}

					// iteration over each signature
					foreach (Signature signature in suggestions)
					{
						// When the current input is static, a suggestion is offered as a paste;
						// otherwise it is offered as the start of an expression. Either way,
						// clicking it runs toolstripMenuItemContextElement_Click.
						if (analysis.IsCurrentInputStatic)
						{
							expressionControl.AddContextElementMenu("Paste '" + signature.Name + "'", Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Idea, null, new ContextElementArgs(signature.Name, analysis), true);
						}
						else
						{
							expressionControl.AddContextElementMenu("Start with '" + signature.Name + "'", Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Idea, null, new ContextElementArgs(signature.Name, analysis), true);
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		void toolstripMenuItemShowSignatures_Click(object sender, EventArgs e)
		{
			manageTooltip();
		}

		void toolstripMenuItemShowIntellisense_Click(object sender, EventArgs e)
		{
			ManageHelperAndFindSuggestions(true);
		}

		/// <summary>
		/// Replaces the last word of the analysis captured when the menu was built with the chosen
		/// name. Errors are logged rather than propagated.
		/// </summary>
		void toolstripMenuItemContextElement_Click(object sender, ContextElementArgs e)
		{
			try
			{
				calculReplacementString(e.Name, e.IntellisenseResult.LastWord);
			}
			catch (Exception exp)
			{
				Log.CodeError("Error occured during paste", exp);
			}
		}

		#endregion

		#region expressionControl events...

		/// <summary>
		/// Resizes the group box to the new control height and scrolls the row into view only while
		/// the control holds focus.
		/// </summary>
		void expressionControl_HeightChanged(object sender, EventArgs e)
		{
			try
			{
				column.ColumnContainer.GroupBox.RefreshHeight();
				if ((rowControl != null) && (expressionControl.GetControl().ContainsFocus))
				{
					rowControl.AssertIsVisible();
				}
			}
			catch (Exception exp)
			{
				Log.CodeError(exp);
			}
		}

		/// <summary>
		/// Marks the field persistent on the property node, then runs the base entry logic and
		/// resets styles.
		/// </summary>
		void expressionControl_GotFocus(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					Node node = column.GetPropertyNode();
					if (node != null)
						node.MarkFeatureAsPersistent(field);

					onControlEnter(transaction);
					ResetStyles(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		void expressionControl_Leave(object sender, EventArgs e)
		{
			try
			{
				// keepHelperVisible is set when the mouse wheel moves focus to the helper; in that
				// case the helper must stay open through this Leave.
				if (!keepHelperVisible)
				{
					closeHelper();
				}

				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					closeTooltip();
					onControlLeave(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		void expressionControl_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					onControlValueChanged(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		/// <summary>
		/// onDisplayedValueChanged runs here only when the syntax check reports an error.
		/// </summary>
		void expressionControl_Validated(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					if (!checkExpressionString(transaction))
						onDisplayedValueChanged(transaction);
				}
			}
			catch (Exception exception)
			{
				Log.CodeError(exception);
			}
		}

		/// <summary>
		/// After a user check, the field is marked persistent and the column Modified, unless the
		/// column is still initializing.
		/// </summary>
		void expressionControl_CheckedByUser(object sender, EventArgs e)
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
			{
				checkExpressionString(transaction);
			}

			if (!isBeingInitialized)
			{
				// calculations from buffer ...
				Node node = column.GetPropertyNode();
				if (node != null)
					node.MarkFeatureAsPersistent(field);
				columnState = ColumnState.Modified;
			}
		}


		void propertyGridExpressionControl_CheckStringRequest(object sender, EventArgs e)
		{
			// easy to update isApplicable and displayedValue ...
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
			{
				checkExpressionString(transaction);
			}
		}

		/// <summary>
		/// Routes keys according to which popup is open: parameter tooltip, helper, or neither.
		/// Paste is handled first in every state. Most branches only set flags that KeyPress and
		/// KeyUp act on.
		/// </summary>
		void expressionControl_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				eventUpdateToolTipUsed = false;

				// Ctrl+V and Shift+Insert close both popups, paste through the control, and
				// suppress the key so that the default paste does not also run.
				if (e.KeyCode == Keys.V && (e.Modifiers & Keys.Control) != 0 || e.KeyCode == Keys.Insert && (e.Modifiers & Keys.Shift) != 0)
				{
					// update isApplicable
					closeHelper();
					closeTooltip();

					// cf. ExpressionControl.OnHandleCreated(...) for comments about the following line
					expressionControl.TextPaste();
					e.SuppressKeyPress = true;
				}

				else if (expressionToolTip.Visible && !expressionToolTip.isHelperTooltip)
				{
					// Manage ToolTips
					if (e.KeyCode == Keys.Up)
					{
						expressionToolTip.ChangeForPreviousSignature();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Down)
					{
						expressionToolTip.ChangeForNextSignature();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Escape)
					{
						closeTooltip();
					}
					else if (e.KeyCode == Keys.Space && Control.ModifierKeys == Keys.Control)
					{
						eventNeedHandle = true;
						ManageHelperAndFindSuggestions(true);
					}
					else if (e.KeyCode == Keys.Space && (Control.ModifierKeys & Keys.Control) != Keys.None)
					{
						closeTooltip();
					}
					else if (!expressionControl.IsInFunction())
					{
						closeTooltip();
					}
				}
				else if (expressionHelper.Visible)
				{
					// Manage helper
					if (e.KeyCode == Keys.Space && (Control.ModifierKeys & Keys.Control) != Keys.None)
					{
						eventNeedHandle = true;
						OnValueChosenManually(sender, EventArgs.Empty);
					}
					else if (e.KeyCode == Keys.Return)
					{
						OnValueChosenManually(sender, EventArgs.Empty);
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
					else if (e.KeyCode == Keys.Tab)
					{
						OnValueChosenManually(sender, EventArgs.Empty);
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
					else if (e.KeyCode == Keys.Escape)
					{
						closeHelper();
					}
					else if (e.KeyCode == Keys.PageUp)
					{
						expressionHelper.SelectPreviousPageElement();
					}
					else if (e.KeyCode == Keys.PageDown)
					{
						expressionHelper.SelectNextPageElement();
					}
					else if (e.KeyCode == Keys.Up)
					{
						expressionHelper.SelectPreviousElement();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Down)
					{
						expressionHelper.SelectNextElement();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
					{
						closeHelper();
					}
					else if (e.KeyValue == 53)
					{
						closeHelper();
						ExpressionModified_WhenHelperVisible();
						eventUpdateToolTip = true;
						tooltipDisplayDelay = delayType.Immediatly;
					}
					else if (e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey)
					{
						eventUpdateHelper = true;
						helperDisplayDelay = delayType.Delayed;
					}
				}
				else
				{
					// No more helper ...
					if (e.KeyCode == Keys.Space && Control.ModifierKeys == Keys.Control)
					{
						eventNeedHandle = true;
						ManageHelperAndFindSuggestions(true);
					}
					else if (e.KeyCode == Keys.Space && (Control.ModifierKeys & Keys.Control) != Keys.None)
					{
						eventUpdateToolTip = true;
						helperDisplayDelay = delayType.Immediatly;
					}
					else if (e.KeyCode == Keys.Decimal || (e.KeyCode == Keys.OemPeriod && e.Modifiers == Keys.Shift))
					{
						eventUpdateHelper = true;
						helperDisplayDelay = delayType.Immediatly;
					}
					else if (e.KeyValue == 53)
					{
						eventUpdateToolTip = true;
						helperDisplayDelay = delayType.Immediatly;
					}
				}
			}
			catch (Exception exp)
			{
				Log.CodeError(exp);
			}
		}

		void expressionControl_Click(object sender, System.EventArgs e)
		{
			closeHelper();
			closeTooltip();
		}

		/// <summary>
		/// Each selection change closes the tooltip and restarts the 500 ms timer, so only a
		/// settled selection gets a tooltip.
		/// </summary>
		void expressionHelper_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			closeTooltip();
			timerHelperToolTip.Tag = (ExpressionHelper)sender;
			timerHelperToolTip.Stop();
			timerHelperToolTip.Start();
		}

		/// <summary>
		/// Closes both popups only when no form of the application is active any more.
		/// </summary>
		void expressionControl_OnDesactivated(object sender, System.EventArgs e)
		{
			Form activeForm = Form.ActiveForm;
			if (activeForm == null)
			{
				closeHelper();
				closeTooltip();
			}
		}

		/// <summary>
		/// Swallows the character after a handled Ctrl+Space. During a pending helper refresh, a
		/// character that is not a letter, digit, underscore or control character commits any
		/// visible selection. It then cancels the refresh and closes the helper, except for '.' and
		/// character code 8, which keep the refresh pending.
		/// </summary>
		void expressionControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (eventNeedHandle)
			{
				e.Handled = true;
			}

			eventNeedHandle = false;

			if (eventUpdateHelper)
			{
				if (!Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_' && !Char.IsControl(e.KeyChar))
				{
					if (expressionHelper.Visible)
					{
						ExpressionModified_WhenHelperVisible();
					}

					if (e.KeyChar != 8 && e.KeyChar != '.')
					{
						eventUpdateHelper = false;
						closeHelper();
					}
				}
			}
		}

		/// <summary>
		/// Acts on the flags set during KeyDown and KeyPress: it refreshes the helper at once or
		/// through timerHelper, and it shows or refreshes the tooltip at most once per key press.
		/// </summary>
		void expressionControl_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Output the helper
				if (eventUpdateHelper)
				{
					// Let the timer catch up and in the helper and get displayed
					if (helperDisplayDelay == delayType.Delayed)
					{
						timerHelper.Stop();
						timerHelper.Start();
					}
					else
					{
						ManageHelperAndFindSuggestions(false);
					}
					
					eventUpdateHelper = false;
				}

				if (!eventUpdateToolTipUsed)
				{
					if (eventUpdateToolTip)
					{
						if (tooltipDisplayDelay == delayType.Delayed)
						{
							timerToolTip.Stop();
							timerToolTip.Start();
						}
						else
						{
							manageTooltip();
						}
						eventUpdateToolTip = false;

						eventUpdateToolTipUsed = true;
						e.SuppressKeyPress = true; // to avoid & character sent to the control!
					}
					else if (expressionToolTip.Visible)
					{
						closeTooltip();
						manageTooltip();
						updateToolTipPosition();

						eventUpdateToolTipUsed = true;
						// prevent ctrl+e deleting characters
						e.SuppressKeyPress = true;
					}
				}
			}
			catch (ApplicationErrorException exception)
			{
				Log.DsetaError(exception);
			}
			catch (Exception exp)
			{
				Log.CodeError(exp);
			}
		}

		void OnHelperClose(object sender, System.EventArgs e)
		{
			closeHelper();
		}

		/// <summary>
		/// Hides the popup, matches its size to the tooltip control, and shows it again only if it
		/// was visible before.
		/// </summary>
		void expressionToolTip_TooltipResized(object sender, System.EventArgs e)
		{
			bool visible = floattingTooltip.Visible;
			expressionControl.Hide(floattingTooltip);
			floattingTooltip.Width = expressionToolTip.Width;
			floattingTooltip.Height = expressionToolTip.Height;

			if (visible)
				expressionControl.Show(floattingTooltip);
		}

		/// <summary>
		/// Fires once, and only shows the tooltip while the helper is still visible. It reads the
		/// helper stored in the timer's Tag by expressionHelper_OnSelectedIndexChanged.
		/// </summary>
		void timerHelperToolTip_Tick(object sender, System.EventArgs e)
		{
			timerHelperToolTip.Stop();
			if (expressionHelper.Visible)
			{
				ExpressionHelper helper = (ExpressionHelper)timerHelperToolTip.Tag;
				List<Signature> signatures = helper.GetSelectedSignatures();

				displayExpressionToolTip(signatures, 0, true);
			}
		}

		void timerHelper_Tick(object sender, System.EventArgs e)
		{
			timerHelper.Stop();
			ManageHelperAndFindSuggestions(false);
		}

		void timerToolTip_Tick(object sender, System.EventArgs e)
		{
			timerToolTip.Stop();
			manageTooltip();
		}

		/// <summary>
		/// Moves focus to the helper so that it receives the wheel. keepHelperVisible stops the
		/// resulting Leave from closing it.
		/// </summary>
		void expressionControl_MouseWheel(object sender, MouseEventArgs e)
		{
			// keep helper open & mousewheel focus
			keepHelperVisible = true;
			closeTooltip();
			expressionHelper.Focus();
		}

		/// <summary>
		/// The tooltip popup must not keep activation, so it is handed back to the control's form.
		/// </summary>
		void floattingTooltip_Activated(object sender, System.EventArgs e)
		{
			expressionControl.ActivateForm();
		}

		/// <summary>
		/// Losing activation on the helper popup reactivates the control's form and closes the
		/// helper.
		/// </summary>
		void floattingForm_Deactivate(object sender, EventArgs e)
		{
			// should not happen in normal situation, sledgehammer !!!
			expressionControl.ActivateForm();
			closeHelper();
		}

		#endregion

		#region expression management

		/// <summary>
		/// An empty value outside insertion mode, where null is not allowed, fails with a message
		/// built from the field's minimum length. All other cases defer to the base checks.
		/// </summary>
		protected override bool checkConstraints(BaseTransaction transaction)
		{
			if (DisplayedValue == null)
			{
				if (!insertionMode && !allowNull)
				{
					int minLength = field.GetMinLength(transaction);
					updateErrorMessage(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.StringEnterAValue, minLength), true, transaction);
					return false;
				}
			}

			return base.checkConstraints(transaction);
		}

		private bool checkExpressionString(BaseTransaction transaction)
		{
			try
			{
				if(DisplayedValue != null) // Sledgehammer !!!
					column.ExpressionParser.CheckSyntax((string)DisplayedValue);
				return true;
			}
			catch (Norrizo.Ralvivia.Expression.Parsing.SyntacticParsingException exception)
			{
				string[] lines = expressionControl.Value.Split('\n');

				string lineElements;
				if (lines.Length >= exception.Line)
				{
					lineElements = lines[exception.Line - 1];
					if (lineElements.Length >= exception.Column - 1)
					{
						lineElements = lineElements.Insert(exception.Column - 1, "[!]");
					}

					lineElements = "l." + exception.Line + ": " + lineElements;
				}
				else
				{
					lineElements = "(" + exception.Line + ", " + exception.Column + ")";
				}

				updateErrorMessage(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExpressionUnexpectedSyntaxException, exception.Message + ":" + Environment.NewLine + lineElements), true, transaction);
				return false;
			}
			catch (Data.ApplicationErrorException)
			{
				return true;
			}
		}

		/// <summary>
		/// The field counts as mandatory only while the buffer holds no value.
		/// </summary>
		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			return field.GetIsMandatory(transaction) && BufferedValue == null;
		}

		/// <summary>
		/// The committed value is read from the property node, and an empty string is returned as
		/// null.
		/// </summary>
		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			Object value = column.GetPropertyNode().Node_.GetValue(field, transaction);

			if ((string)value != "")
			{
                return value;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Writes the displayed text into the property node's buffer under wField.
        /// </summary>
        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            column.GetPropertyNode()[wField] = DisplayedValue;
        }

        /// <summary>
        /// Returns null when there is no property node or the buffered text is empty, so callers
        /// see one form of emptiness.
        /// </summary>
        protected override object evaluateValueInBuffer()
        {
            if (column.GetPropertyNode() != null)
            {
                Object value = column.GetPropertyNode()[wField];

                if ((string)value != "")
                {
                    return value;
                }
            }

            return null;
        }

		/// <summary>
		/// Compares committed and buffered text, treating null and empty as equal. Committed null
		/// with buffer "" gives false; "a" against "b" gives true. Insertion mode never reports a
		/// change.
		/// </summary>
		public override bool HasChanged(BaseTransaction transaction)
		{
			if (insertionMode)
				return false;

			string committedValue = (string)evaluateValueInNodeSet(transaction);
			string bufferValue = (string)evaluateValueInBuffer();

			if (string.IsNullOrEmpty(committedValue) != string.IsNullOrEmpty(bufferValue))
				return true;

			if (string.IsNullOrEmpty(committedValue))
				return false;

			return !committedValue.Equals(bufferValue);
		}

		/// <summary>
		/// The parsed formula is cast to StringRoleSourceExpression and evaluated against the
		/// container's role node and the property node. Without a formula, the result is null.
		/// </summary>
		protected override object evaluateExpression(BaseTransaction transaction)
		{
			if (column.ParsedFormula != null)
			{
				return ((StringRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
			}
			else
			{
				return null; // may happen when a ExpressionException is being thrown at instanciation-time
			}
		}

		/// <summary>
		/// Relies on shouldEvaluateDefaultValue having checked that a parsed default exists before
		/// this cast.
		/// </summary>
		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			return ((StringStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the signature caches, popup forms, timers and popup controls that were created.
		/// The null checks cover containers that never built the popups, and the base class
		/// disposes last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{

				// managed code ...

				visibleSignatures.Dispose();
				notVisibleSignatures.Dispose();

				if (floatingForm != null)
				{
					floatingForm.Dispose();
				}

				if (timerHelper != null)
				{
					timerHelper.Dispose();
				}

				if (timerHelperToolTip != null)
				{
					timerHelperToolTip.Dispose();
				}

				if (timerToolTip != null)
				{
					timerToolTip.Dispose();
				}

				if (expressionHelper != null)
				{
					expressionHelper.Dispose();
				}

				if (floattingTooltip != null)
				{
					floattingTooltip.Dispose();
				}

				if (expressionToolTip != null)
				{
					expressionToolTip.Dispose();
				}

				analyser = null;		
	
			}

			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Builds the property grid row around the header and displayer controls, using the
		/// container's group box.
		/// </summary>
		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			return new DsetaGroupBoxRowControl(
			columnHeaderControl, (IPropertyGridControl)columnDisplayerControl, true,
			(DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
		}

		public delegate void EventToolStripContextElementClick(string contextElement);
	}
	#endregion
}
