/*
 * Wraps a text box with a null-state check box and an overlay picture, so one column value can be
 * edited, marked as null or shown as a formatted number. Typed text passes through onKeyPress
 * filtering and onTextChanged into notFormattedValue, which Value returns unless the check box is
 * in the Null state. On Validated the text is reformatted with Format and the caret is
 * repositioned. The inner editor lives in textBoxBaseValue and can be swapped between a
 * BufferedTextBox and a MaskedTextBox, with its handlers re-registered through eventsManager. The
 * flags beingFormatted and checkBoxModifiedByTextBox, and the saved previousNonNullValue, keep
 * code-driven text and check box changes from overwriting each other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
	public partial class TextBoxControl
		: UserControl
		, ITextBoxControl, IPropertyGridControl
	{
		#region Singleton instances
		/// <summary>
		/// Read once from the current culture when the type loads, so a later culture change is not
		/// seen. The currency separators are used, not the number ones.
		/// </summary>
		private static string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        private static string groupSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

		private ImageList imageList
		{
			get
			{
				return ImagesRessourcesManager.ImageListForTextBoxControl;
			}
		}
		#endregion

		#region Publics accessors
		[System.ComponentModel.Browsable(false)]
		public NullValueCheckBox CheckBoxIsNull
		{
			get
			{
				return checkBoxIsNull;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public NullValueState NullValueState
		{
			get
			{
				return CheckBoxIsNull.NullValueState;
			}			
		}

		[System.ComponentModel.Browsable(false)]
		public string Value
		{
			// When nulls are not allowed the check box is ignored. Otherwise a Null state yields
			// null even if the editor still holds text.
			get
			{
				if (AllowNull == false)
					return notFormattedValue;

		        if (checkBoxIsNull.NullValueState == NullValueState.NotNull)
					return notFormattedValue;

				return null;
			}
			// A null value only flips the check box to Null and stores null below. Any clearing of
			// the text comes from the check box's state-change handler.
			set
			{
                if (value == null)
		        {
		            checkBoxIsNull.NullValueState = NullValueState.Null;
		        }
                else
                {
                    checkBoxIsNull.NullValueState = NullValueState.NotNull;
                    // While focused, the caret keeps its distance from the end of the text.
                    // Example: text "1234" with the caret at 2 keeps a distance of 2, so for value
                    // "12345" the caret lands at 5-2=3.
                    if(ColumnFocused)
                    {
                        int selectionStart = (textBoxBaseValue.Text.Length - textBoxBaseValue.SelectionStart);
                        try
                        {
                            // Set so that onTextChanged does not replace notFormattedValue with
                            // the formatted text.
                            beingFormatted = true;
                            textBoxBaseValue.Text = formattedValue(value);
                        }
                        finally
                        {
                            beingFormatted = false;
                        }
						// Math.Max clamps to 0 when the value is shorter than the distance kept
						// from the end.
						textBoxBaseValue.SelectionStart = Math.Max(0, value.Length - selectionStart);
                    }
                    else
                    {
                        try
                        {
                            textBoxBaseValue.Text = formattedValue(value);
                        }
                        finally
                        {
                            beingFormatted = false;
                        }
                    }
                }
			    
                // Assigned after the text so that the raw value wins even when onTextChanged
                // stored the displayed text in the unfocused branch.
                notFormattedValue = value;
				// Shows or hides the null overlay picture to match the new state.
				setTextBoxBackColor();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool AllowNull
		{
			get
			{
				return allowNull;
			}
			set
			{
				// The check box is visible exactly when nulls are allowed. The early return skips
				// work when both already match.
				if (checkBoxIsNull.Visible == value && allowNull == value)
					return;

				allowNull = value;
		        checkBoxIsNull.Visible = value;
			}
		}

        [System.ComponentModel.Browsable(false)]
        public string DisplayedText
        {
            get
            {
                return textBoxBaseValue.Text;
            }
            set
            {
                textBoxBaseValue.Text = value;
            }
        }

		[System.ComponentModel.Browsable(false)]
		public int MaxLength
		{
			get
			{
				return textBoxBaseValue.MaxLength;
			}
			set
			{
				textBoxBaseValue.MaxLength = value;
			}
		}

		[System.ComponentModel.DisplayName("Mask")]
		[System.ComponentModel.Description("The input mask to use in the textBox at run time.")]
		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Browsable(true)]
		public string Mask
		{
			get
			{
				// Returns null while the editor is a plain text box.
				if (textBoxBaseValue is MaskedTextBox)
				{
					return ((MaskedTextBox)textBoxBaseValue).Mask;
				}
				return null;
			}
			set
			{
				// With a masked editor already in place, the mask is simply replaced, even by
				// null.
				if (textBoxBaseValue is MaskedTextBox)
				{
					((MaskedTextBox)textBoxBaseValue).Mask = value;
					return;
				}

				// A null mask on a plain text box is a no-op, so no swap happens.
				if (value == null)
					return;

				// Only single-line editors are swapped to a MaskedTextBox. When LinesCount is
				// above 1 the plain box is kept and the mask is only logged.
				if (linesCount == 1)
				{
					switchToMaskTextBox();
					((MaskedTextBox)textBoxBaseValue).Mask = value;
				}
				else
				{
					Log.CodeDebug("Mask ignored on multiline textBox columns.");
				}
			}
		}

		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Description("The format used for numeric fields (int/double/decimal).")]
		[System.ComponentModel.Browsable(true)]
		public string Format
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}

		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				return textBoxBaseValue.ReadOnly;
			}
			set
			{
				if (ReadOnly != value)
				{
					textBoxBaseValue.ReadOnly = value;
					// The check box follows read-only, so a read-only field cannot be toggled to
					// null.
					checkBoxIsNull.Enabled = !value;
				}
			}
		}

		private int linesCount = 1;
		[System.ComponentModel.Description("Determines whether or not the textBox is multiline and set its heigth")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DisplayName("LinesCount")]
		[System.ComponentModel.Category("Dseta")]
		public int LinesCount
		{
			get
			{
				return linesCount;
			}
			set
			{
				// Stored first because refreshLinesCount and formatCarriageReturns read the field.
				linesCount = value;
				// A masked editor is swapped back to a plain box only when more than one line is
				// wanted. With one line the method returns before the TextBox casts below, which
				// would throw on a MaskedTextBox.
				if (textBoxBaseValue is TextBox == false)
				{
					if (value == 1)
						return;
					
					switchToTextBox();
				}

				// Multiline with AcceptsReturn lets Enter insert a newline; the height is then
				// recomputed from the count.
				var isMultiline = value > 1;
				((TextBox)textBoxBaseValue).Multiline = isMultiline;
				((TextBox)textBoxBaseValue).AcceptsReturn = isMultiline;
				refreshLinesCount();
			}
		}

		/// <summary>
		/// Kept apart from the editor's own BackColor because setTextBoxBackColor reapplies it to
		/// whichever editor is current.
		/// </summary>
		private Color columnBackColor = SystemColors.Window;
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Back Color of the TextBox")]
		[System.ComponentModel.DisplayName("BackColor")]
		[System.ComponentModel.Category("Dseta")]
		public Color ColumnBackColor
		{
			get
			{
				return columnBackColor;
			}
			set
			{
				columnBackColor = value;
				setTextBoxBackColor();
			}
		}

		[System.ComponentModel.DisplayName("ForeColor")]
		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Fore Color of the TextBox")]
		public Color ColumnForeColor
		{
			get
			{
				return textBoxBaseValue.ForeColor;
			}
			set
			{
				textBoxBaseValue.ForeColor = value;
			}
		}

		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Description("Font of the TextBox")]
		[System.ComponentModel.DisplayName("Font")]
		[System.ComponentModel.Browsable(true)]
		public Font ColumnFont
		{
			get
			{
				return textBoxBaseValue.Font;
			}
			set
			{
				textBoxBaseValue.Font = value;
				// The control's height follows the editor's, which can change with the font on a
				// single-line box.
				if (Height != textBoxBaseValue.Height)
				{
					Height = textBoxBaseValue.Height;
				}
			}
		}

		[System.ComponentModel.DisplayName("TextAlign")]
		[System.ComponentModel.Category("Dseta")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Alignment of the TextBox' content.")]
		public HorizontalAlignment TextAlign
		{
			get
			{
				// Both editor types expose TextAlign, but not through TextBoxBase, so each is cast
				// in turn. Any other type throws.
				if (textBoxBaseValue is TextBox)
				{
					return ((TextBox)textBoxBaseValue).TextAlign;
				}
				else if (textBoxBaseValue is MaskedTextBox)
				{
					return ((MaskedTextBox)textBoxBaseValue).TextAlign;
				}
				else throw new NotImplementedException("Unexpected type of TextBoxBase.");
			}
			set
			{
				if (textBoxBaseValue is TextBox)
				{
					((TextBox)textBoxBaseValue).TextAlign = value;
				}
				else if (textBoxBaseValue is MaskedTextBox)
				{
					((MaskedTextBox)textBoxBaseValue).TextAlign = value;
				}
				else throw new NotImplementedException("Unexpected type of TextBoxBase.");
  			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ColumnFocused
		{
			get
			{
				return ContainsFocus;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ColumnVisible
		{
			get
			{
				return Visible;
			}
			set
			{
				// Hiding collapses the height to 0 before Visible is cleared. Showing again
				// recomputes the height through refreshLinesCount.
				if (ColumnVisible && value == false)
				{
					Height = 0;
				}
				else if (ColumnVisible == false && value == true)
				{
					refreshLinesCount();
				}

				Visible = value;
			}
		}
		#endregion

		#region Privates accessors
		private int selectionStart
		{
			get
			{
				return textBoxBaseValue.SelectionStart;
			}
		}

		private int selectionLength
		{
			get
			{
				return textBoxBaseValue.SelectionLength;
			}
		}

#endregion

#region Publics

		public TextBoxControl()
		{
			InitializeComponent();
			
			eventsManager = new EventsManager();
			textBox.DisplayMessageIfEmpty(null, false);
			// Every later access goes through textBoxBaseValue, because the designer's textBox may
			// be replaced by a swap.
			textBoxBaseValue = textBox;
			eventsManager.Register(textBox, "PasteDone", new EventHandler(onPasteDone));
			eventsManager.Register(textBox, "KeyDown", new KeyEventHandler(textBox_KeyDown));
		}

		public TextBoxControl(MessageManager messageManager, ColumnNumericType numericType, bool maskCharacters, TextBoxAdditionalFeature feature) : this(messageManager, numericType, maskCharacters)
		{
			// The feature only acts when InitGui is called later, which adds a browse button for a
			// file or a folder.
			additionalFeature = feature;
		}

		/// <summary>
		/// The NullValueStateChanged handler is attached only on this constructor path. A control
		/// built with the parameterless constructor does not clear or restore text when the check
		/// box changes.
		/// </summary>
		public TextBoxControl(MessageManager messageManager, ColumnNumericType numericType, bool maskCharacters) : this()
		{
			checkBoxIsNull.UseToolTip(messageManager.ToolTip);
			this.messageManager = messageManager;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			columnNumericType = numericType;
			textBoxBaseValue.WordWrap = true;
			
			//Mise en place des événements.
			eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_NullValueStateChanged));

			// Both PasswordChar and UseSystemPasswordChar are set; the switch methods copy both,
			// so masking survives an editor swap.
			if (maskCharacters)
			{
				if(textBoxBaseValue is TextBox)
				{
					((TextBox)textBoxBaseValue).PasswordChar = '*';
					((TextBox)textBoxBaseValue).UseSystemPasswordChar = true;
				}
				else if (textBoxBaseValue is MaskedTextBox)
				{
					((MaskedTextBox)textBoxBaseValue).PasswordChar = '*';
					((MaskedTextBox)textBoxBaseValue).UseSystemPasswordChar = true;
				}
				else
				{
					throw new NotImplementedException("Unexpected type of TextBoxBase.");
				}
			}
		}

		/// <summary>
		/// Clears the raw value and the text saved for restoreOldValue, and marks the field
		/// unedited. The displayed text is left unchanged.
		/// </summary>
		public void Reinit()
		{
			notFormattedValue = null;
			previousNonNullValue = "";
			hasBeenEdited = false;
			refreshLinesCount();
		}

		public void InitTextBoxValidation(bool allowNegativeValues, bool allowDecimals, bool allowExponent, string featureType)
		{
			// allowNegativeValues lets '-' through isValidKeyChar on numeric columns.
			this.allowNegativeValues = allowNegativeValues;
			this.allowDecimals = allowDecimals;
			this.allowExponent = allowExponent;
			this.featureType = featureType;
		}

		/// <summary>
		/// Casts the current editor to MaskedTextBox, so it may only run while a masked editor is
		/// in place, as LinesCount ensures. On top of the shared handlers added in
		/// switchTextBoxBaseTypes, this adds the paste, text and buffered handlers that the
		/// designer wires on textBox.
		/// </summary>
		private void switchToTextBox()
		{
			var clone = new BufferedTextBox();

			clone.TextAlign = ((MaskedTextBox)textBoxBaseValue).TextAlign;
			clone.PasswordChar = ((MaskedTextBox)textBoxBaseValue).PasswordChar;
			clone.UseSystemPasswordChar = ((MaskedTextBox)textBoxBaseValue).UseSystemPasswordChar;

			eventsManager.Register(clone, "PasteDone", new EventHandler(onPasteDone));
			eventsManager.Register(clone, "TextChanged", new EventHandler(onTextChanged));
			eventsManager.Register(clone, "BufferedTextChanged", new EventHandler(onValueChanged));

			switchTextBoxBaseTypes(textBoxBaseValue, clone);
		}

		/// <summary>
		/// MaskedTextBox has no buffered event, so TextChanged drives onValueChanged too.
		/// ColumnValueChanged then fires on every change instead of after BufferDelay.
		/// </summary>
		private void switchToMaskTextBox()
		{
			var clone = new MaskedTextBox();
			clone.TextAlign = ((TextBox)textBoxBaseValue).TextAlign;
			clone.PasswordChar = ((TextBox)textBoxBaseValue).PasswordChar;
			clone.UseSystemPasswordChar = ((TextBox)textBoxBaseValue).UseSystemPasswordChar;

			eventsManager.Register(clone, "TextChanged", new EventHandler(onTextChanged));
			eventsManager.Register(clone, "TextChanged", new EventHandler(onValueChanged));

			switchTextBoxBaseTypes(textBoxBaseValue, clone);
		}

		/// <summary>
		/// Copies layout, text and appearance, puts the clone in place of the source in the same
		/// parent and disposes the source. BringToFront keeps the null overlay above the new
		/// editor, and TabIndex 0 keeps the editor first in tab order, ahead of the check box at 2.
		/// </summary>
		private void switchTextBoxBaseTypes(TextBoxBase source, TextBoxBase clone)
		{
			clone.Bounds = source.Bounds;
			clone.Anchor = source.Anchor;
			clone.Text = source.Text;
			clone.Font = source.Font;
			clone.BackColor = source.BackColor;
			clone.ForeColor = source.ForeColor;
			clone.ReadOnly = source.ReadOnly;
			var parent = source.Parent;
			parent.Controls.Remove(source);
			parent.Controls.Add(clone);
			clone.TabIndex = 0;
			pictureBoxTextBox.BringToFront();
			source.Dispose();

			//Mise en place des événements.
			eventsManager.Register(clone, "DoubleClick", new EventHandler(onDoubleClick));
			eventsManager.Register(clone, "Validated", new EventHandler(onValidated));
			eventsManager.Register(clone, "Leave", new EventHandler(onLeave));
			eventsManager.Register(clone, "KeyPress", new KeyPressEventHandler(onKeyPress));
			eventsManager.Register(clone, "Enter", new EventHandler(onGotFocus));

			//Mise en place de la référence
			textBoxBaseValue = clone;
		}
#endregion

#region Events

		/// <summary>
		/// Raised by refreshLinesCount whenever it actually resizes the editor.
		/// </summary>
		public event EventHandler ColumnHeightChanged;

		public event KeyPressEventHandler ColumnKeyPress;

		public event EventHandler ColumnValueChanged;

		public event EventHandler ColumnGotFocus;

		public event EventHandler ColumnLeave;

		public event EventHandler ColumnValidated;
#endregion

#region Components Events
		/// <summary>
		/// The keypad decimal key is swallowed and replaced by the culture separator through
		/// SendKeys, so it types ',' in comma cultures. It is registered only on the designer's
		/// textBox.
		/// </summary>
		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Decimal)
			{
				e.SuppressKeyPress=true;
				SendKeys.Send(decimalSeparator);
			}
		}
        /// <summary>
        /// The user has click on checkbox nullvalue
        /// </summary>
		private void checkBoxIsNull_NullValueStateChanged(object sender, EventArgs e)
		{
			try
			{
				// Only a user click, while the check box has focus, counts as an edit. Focus then
				// returns to the editor, which runs onGotFocus.
				if (checkBoxIsNull.Focused)
				{
					hasBeenEdited = true;
					textBoxBaseValue.Focus();
				}

				//On rafraichit le background.
				setTextBoxBackColor();

				// Set by onKeyPress when typing turned the field NotNull. The flag is consumed
				// here and the text is left alone, so the typed character is not overwritten by a
				// restore.
				if (checkBoxModifiedByTextBox)
				{
					checkBoxModifiedByTextBox = false;
					return;
				}
					
				// Going Null stashes the text for a later restore and empties the box. Going
				// NotNull restores the stash and selects it.
				if (checkBoxIsNull.NullValueState == NullValueState.Null)
				{
					previousNonNullValue = textBoxBaseValue.Text;
					textBoxBaseValue.Text = "";
				}
				else
				{
					restoreOldValue();
                    textBoxBaseValue.SelectionLength = textBoxBaseValue.Text.Length;                    
				}
				
				// Listeners are told about every state change that was not started by typing.
				onValueChanged(sender, e);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

        /// <summary>
        /// The user is typing a character in the value_textbox
        /// </summary>
		private void onKeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Rejected characters are marked Handled, so the editor never inserts them, even
				// when read-only.
				if (!isValidKeyChar(e.KeyChar))
				{
					e.Handled = true;
					return;
				}

				if (ReadOnly)
					return;

				if (!hasBeenEdited)
				{
					hasBeenEdited = true;
				}

				// Typing into a null field first makes it NotNull, and the flag tells the state
				// handler to keep the typed text. Ctrl+Space instead brings back the value saved
				// when the field went null.
				if (checkBoxIsNull.NullValueState == NullValueState.Null && !ReadOnly)
				{
					checkBoxModifiedByTextBox = true;
					checkBoxIsNull.NullValueState = NullValueState.NotNull;
					
					//Restitution de l'ancienne valeur dans le TextBox.
					if(e.KeyChar == ' ' && ModifierKeys == Keys.Control)
					{
						restoreOldValue();
					}
				}
				
				if (ColumnKeyPress != null)
				//On passe le résultat aux personnes intéressées.
					ColumnKeyPress(sender, e);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// On numeric columns, letters, symbols and punctuation are refused, with exceptions: one
		/// 'e' or 'E' when the text has none, one decimal separator when absent, and '-' if
		/// negatives are allowed. Control keys such as backspace pass. Example: with "1,5" in a
		/// comma culture, a second ',' is refused, and '+' is a symbol so it is always refused.
		/// </summary>
		private bool isValidKeyChar(char c)
		{
            if(columnNumericType != ColumnNumericType.None)
            {
                if ((char.IsLetter(c) && !((c == 'E' || c == 'e') && !textBoxBaseValue.Text.ToLower().Contains("e")))
                    || char.IsSymbol (c) 
                    || (char.IsPunctuation (c) && !(c == decimalSeparator [0] && !textBoxBaseValue.Text.Contains (decimalSeparator)) && !(c == '-' && allowNegativeValues)))
                    return false;
            }
            // Int columns then refuse the decimal separator as well.
            if (columnNumericType == ColumnNumericType.Int)
			{
				if(c == decimalSeparator [0])
					return false;
			}
			return true;
		}

		private void onGotFocus(object sender, EventArgs e)
		{
			try
			{
				// Shows the raw value while editing, so the user never edits the formatted text.
				textBoxBaseValue.Text = notFormattedValue;
				bool imageForNullValueWasClicked = false;
				// The overlay is hidden on entry. imageForNullValueClicked stays true while
				// ColumnGotFocus handlers run, so a background refresh they trigger keeps it
				// hidden; it is then reset.
				if (!ReadOnly && pictureBoxTextBox.Visible)
				{
					pictureBoxTextBox.Hide();
					imageForNullValueClicked = true;
					imageForNullValueWasClicked = true;
				}
				
				if (!ReadOnly)
				{
					//La première fois, il faut que je sélectionne tout.
					textBoxBaseValue.SelectionStart = 0;
					// Selecting all means the first keystroke replaces the whole value.
					textBoxBaseValue.SelectionLength = textBoxBaseValue.Text.Length;
				}		

				if (ColumnGotFocus != null)
					ColumnGotFocus(this, EventArgs.Empty);

				if (imageForNullValueWasClicked)
				{
					imageForNullValueClicked = false;
				}
				refreshLinesCount();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void onLeave(object sender, EventArgs e)
		{
			try
			{
				if (ColumnLeave != null)
					ColumnLeave(this, EventArgs.Empty);
				// Runs after the listeners, so the overlay reappears if the field is still null.
				setTextBoxBackColor();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		protected void onValueChanged(object sender, EventArgs e)
		{
			// Multiline line breaks are normalized before listeners see the value.
			formatCarriageReturns();
			if (ColumnValueChanged != null)
				ColumnValueChanged(this, EventArgs.Empty);
		}
		
		protected void onTextChanged(object sender, EventArgs e)
		{
            // On numeric columns, when the group separator is not '.', every '.' becomes the
            // decimal separator. Example: with ',' as the decimal separator, typing "3.5" yields
            // "3,5". Setting Text here raises this handler again, and the second pass finds no
            // '.'.
            if(columnNumericType != ColumnNumericType.None && groupSeparator != "."){
            	// get decimal separator of dseta and french decimal separator . and comma ,
                textBoxBaseValue.Text = textBoxBaseValue.Text.Replace(".", decimalSeparator);
            }
			// The raw value follows the text except while code is writing formatted text.
			if (!beingFormatted)
			{
				notFormattedValue = textBoxBaseValue.Text;
			}
		}

		private void onValidated(object sender, EventArgs e)
		{
			try
			{
				// on formate le texte quand on quitte le champ
                formatNumericField(textBoxBaseValue.Text);

				if (ColumnValidated != null)
					ColumnValidated(this,EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void onPasteDone(object sender, EventArgs e)
		{
			// Length after the paste = current text + clipboard − selection replaced. Example: 8
			// characters with 2 selected and a 5-character clipboard gives 11, which is over a
			// MaxLength of 10 and raises a warning tag. The paste itself is not undone here.
			var newLength = textBoxBaseValue.Text.Length + Clipboard.GetText().Length - textBoxBaseValue.SelectionLength;
			if (newLength > textBoxBaseValue.MaxLength)
			{
				string message = string.Format(Resources.StringFieldColumnCannotPaste, Clipboard.GetText());
				message = StringTools.FormatStringForToolTip(message, 300);
				messageManager.SetWarningTag(this, message, true);
			}
		}

		private void onDoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Double-clicking a null field makes it NotNull and brings back the saved text.
				if (checkBoxIsNull.NullValueState == NullValueState.Null)
				{
					checkBoxIsNull.NullValueState = NullValueState.NotNull;
					restoreOldValue();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}
		#endregion

#region Privates

		/// <summary>
		/// Force le changement de taille du contrôle en fonction du nombre de lignes souhaité par le développeur.
		/// </summary>
		private void refreshLinesCount()
		{
			//La valeur du textBox n'a plus de sens, il faut la recalculer.
			var textBoxBaseHeight = ColumnFont.Height + 1;
			
			if (linesCount > 1)
			{
				var newHeightToInit = textBoxBaseHeight * linesCount + textBoxBaseValue.Margin.Vertical;
				if (textBoxBaseValue.Height != newHeightToInit)
				{
					textBox.Height = newHeightToInit;
					if (ColumnHeightChanged != null)
					{
						ColumnHeightChanged(this, EventArgs.Empty);
					}
				}
			}
			else
			{
				var newSizeToInit = textBoxBaseHeight+textBoxBaseValue.Margin.Vertical;
				if (textBoxBaseValue.Height != newSizeToInit)
				{
					this.Height = textBoxBaseValue.Bottom;
					textBoxBaseValue.Height = textBoxBaseHeight+textBoxBaseValue.Margin.Vertical;
					if (ColumnHeightChanged != null)
					{
						ColumnHeightChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Met à jour la couleur de fond.
		/// </summary>
		private void setTextBoxBackColor()
		{
			// The overlay tiles a null-marker image over the editor only when nulls are allowed,
			// the state is Null and no overlay click or focus entry is in progress. The read-only
			// image is chosen from the editor's ReadOnly.
			textBoxBaseValue.BackColor = columnBackColor;

			pictureBoxTextBox.BringToFront();
			if (imageForNullValueClicked || checkBoxIsNull.NullValueState == NullValueState.NotNull || !AllowNull)
			{
				pictureBoxTextBox.Hide();
			}
			else
			{
				pictureBoxTextBox.BorderStyle = BorderStyle.None;
				pictureBoxTextBox.BackColor = textBoxBaseValue.BackColor;
				if(textBoxBaseValue.ReadOnly)
				{
					pictureBoxTextBox.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
				}
				else
				{
					pictureBoxTextBox.BackgroundImage = imageList.Images["BackroundNull"];
				}

				pictureBoxTextBox.BackgroundImageLayout = ImageLayout.Tile;
				pictureBoxTextBox.Show();
			}
		}

		/// <summary>
		/// Harmonise les retours chariot du texte multiligne avec ceux de l'environnement.
		/// </summary>
		private void formatCarriageReturns()
		{
			// Single-line text is left alone.
			if (linesCount <= 1)
				return;

			// Inserts '\r' before every '\n' not already preceded by '\r' or a backslash. Trace:
			// "a\nb" finds index 1 and becomes "a\r\nb"; the next search from 2 finds '\n' after
			// '\r' and skips it, then the loop ends on -1.
			if (Environment.NewLine == "\r\n")
			{
				var text = textBoxBaseValue.Text;
				var index = -1;
				do
				{
					index = text.IndexOf("\n", index + 1);
					if (index > 0)
					{
						var previousChar = text.Substring(index - 1, 1);
						if (previousChar != "\\" && previousChar != "\r")
						{
							text = text.Insert(index, "\r");
						}
					}
				}
				while (index > 0);

				// Written back only when something changed. Flush is called only while the editor
				// is the designer's BufferedTextBox.
				if (textBoxBaseValue.Text != text)
				{
					textBoxBaseValue.Text = text;
					if (textBox == textBoxBaseValue)
					{
						textBox.Flush();
					}
				}
			}
			else if (Environment.NewLine == "\n")
			{
				// Where newlines are "\n", CRLF pairs collapse to LF.
				textBoxBaseValue.Text = textBoxBaseValue.Text.Replace("\r\n", "\n");
				if (textBox == textBoxBaseValue)
				{
					textBox.Flush();
				}
			}
		}
#endregion

/// <summary>
/// Holds every handler registered outside the designer and is disposed in Dispose.
/// </summary>
private EventsManager eventsManager;
private MessageManager messageManager;
private bool allowNull;
private string format;
private TextBoxBase textBoxBaseValue;
private bool allowNegativeValues;
private bool allowDecimals;
private bool allowExponent;
private string featureType;

/// <summary>
/// Text saved when the field goes Null; restoreOldValue writes it back.
/// </summary>
private string previousNonNullValue = "";
/// <summary>
/// Set by onKeyPress right before it flips the check box. It tells the state handler to skip the
/// clear or restore once.
/// </summary>
private bool checkBoxModifiedByTextBox = false;
private Control mainControl = null;
protected bool hasBeenEdited = false;
/// <summary>
/// While true, setTextBoxBackColor keeps the null overlay hidden.
/// </summary>
private bool imageForNullValueClicked = false;
private ColumnNumericType columnNumericType = ColumnNumericType.None;

private string toolTip = null;

private TextBoxAdditionalFeature additionalFeature = TextBoxAdditionalFeature.None;

/// <summary>
/// Raw text before Format is applied. Value returns it, and onGotFocus writes it back into the
/// editor.
/// </summary>
private string notFormattedValue = null;
		
/// <summary>
/// True while code writes formatted text, so onTextChanged leaves notFormattedValue alone.
/// </summary>
private bool beingFormatted = false;

/// <summary>
/// Parses with NumberStyles.Any and the current culture, then formats with Format. An empty Format,
/// a None type or unparsable input returns the input unchanged. Example: a Decimal column, Format
/// "N2" and input "1234.5" under en-US give "1,234.50".
/// </summary>
private string formattedValue(string input)
{
	var output = input;
	if (!string.IsNullOrEmpty(Format))
	{
		switch(columnNumericType)
		{
		case ColumnNumericType.Int:
			int integer;
			if (int.TryParse(input, NumberStyles.Any, null, out integer))
			{
                output = integer.ToString(Format);
            }
			break;
		case ColumnNumericType.Decimal:
			decimal dec;
			if (decimal.TryParse(input, NumberStyles.Any, null, out dec))
			{
                output = dec.ToString(Format);
            }
			break;
		case ColumnNumericType.Double:
			double dbl;
			if (double.TryParse(input, NumberStyles.Any, null, out dbl))
			{
                output = dbl.ToString(Format);
            }
			break;
		}
	}
	return output;
}

/// <summary>
/// Looks at the character before the caret, or the first one when the caret is at 0. If that
/// character and the next are the same decimal or group separator, or a typed space sits before a
/// non-breaking-space group separator, the duplicate is removed and the caret kept. Otherwise the
/// text is reformatted.
/// </summary>
private void formatNumericField(string input)
{
	beingFormatted = true;
	try
	{
		var isAtBeginning = textBoxBaseValue.SelectionStart == 0;
		if (textBoxBaseValue.TextLength > 0)
		{
			int index = isAtBeginning ? 0 : textBoxBaseValue.SelectionStart - 1;
			char separator = textBoxBaseValue.Text[index];
			if (textBoxBaseValue.Text.Length > index + 1
				&& ((textBoxBaseValue.Text[index + 1] == separator
					&& (separator == decimalSeparator[0] || separator == groupSeparator[0]))
					||
					(textBoxBaseValue.Text[index + 1] == groupSeparator[0]
						&& groupSeparator == "\u00A0"
						&& separator == ' ')))
			{
				var selectionStart = textBoxBaseValue.SelectionStart;
				textBoxBaseValue.Text = textBoxBaseValue.Text.Substring(0, index) + textBoxBaseValue.Text.Substring(index + 1);
				textBoxBaseValue.SelectionStart = selectionStart;
			}
			else
			{
				var newInput = formattedValue(input);
				if (newInput != input)
				{
					//The conversion went well.
					var previousTextWasAtEnd = textBoxBaseValue.SelectionStart == textBoxBaseValue.Text.Length;
					// The caret follows the same occurrence of the character it was after.
					// Example: "1234567" with the caret at 7 and Format "N0" under en-US: the
					// character is '7' with one hit, the new text "1,234,567" has its first '7' at
					// 8, so the caret goes to 9.
					var nbHits = this.nbHits(separator, textBoxBaseValue.Text, 0, index + 1);
					textBoxBaseValue.Text = newInput;
					var pos = indexOfHitsNumber(separator, textBoxBaseValue.Text, 0, textBoxBaseValue.Text.Length, nbHits);
					// If that occurrence is gone, the caret goes to the end when it was at the
					// end, and to 0 otherwise.
					textBoxBaseValue.SelectionStart = isAtBeginning ? 0 : (pos == -1 ? (previousTextWasAtEnd ? textBoxBaseValue.Text.Length : 0) : pos + 1);
				}
			}
		}
	}
	finally
	{
		beingFormatted = false;
	}
}

/// <summary>
/// Counts c in the half-open range [begin, end).
/// </summary>
private int nbHits(char c, string s, int begin, int end)
{
	int nbHits = 0;
	for (int i = begin; i < end; i++)
	{
		if (s[i] == c)
		{
			nbHits++;
		}
	}
	return nbHits;
}

/// <summary>
/// Index of the nbHits-th c in [begin, end), or -1 when there are fewer. An nbHits of 0 always
/// gives -1.
/// </summary>
private int indexOfHitsNumber(char c, string s, int begin, int end, int nbHits)
{
	int nbHit = 0;
	for (int i = begin; i < end; i++)
	{
		if (s[i] == c)
		{
			nbHit++;
			if (nbHit == nbHits)
				return i;
		}
	}
	return -1;
}

private void pictureBoxTextBox_Click(object sender, EventArgs e)
{
	try
	{
		// imageForNullValueClicked is held true while Focus runs, so onGotFocus and any background
		// refresh keep the overlay hidden.
		if (textBoxBaseValue.ReadOnly == false)
		{
			pictureBoxTextBox.Hide();
			imageForNullValueClicked=true;
			textBoxBaseValue.Focus();
			imageForNullValueClicked=false;
		}

	}
	catch (Exception ex)
	{
		Log.CodeError(ex);
	}
}

private void restoreOldValue()
{
	// A numeric column with nothing saved gets zero, formatted with Format when one is set. Other
	// columns get the saved text back.
	if (columnNumericType != ColumnNumericType.None && (previousNonNullValue ?? "") == "")
	{
		textBoxBaseValue.Text = !string.IsNullOrEmpty(Format) ? 0.ToString(Format) : "0";
	}
	else
	{
		textBoxBaseValue.Text = previousNonNullValue;
	}
	textBoxBaseValue.SelectionStart = 0;
	// The selection covers the saved text's length, so a zero filler ends up unselected. With
	// nothing saved, listeners are notified directly.
	textBoxBaseValue.SelectionLength = previousNonNullValue.Length;
	if (previousNonNullValue.Length == 0)
	{
		onValueChanged(this, EventArgs.Empty);
	}
}
/// <summary>
/// Adds a vertical scroll bar to multiline boxes through the designer's textBox. Then, depending on
/// the feature chosen at construction, adds the file or folder browse button.
/// </summary>
public void InitGui(Control parentControl)
{
	if (linesCount > 1)
	{
		((TextBox)textBox).ScrollBars = ScrollBars.Vertical;	
	}
	if (additionalFeature == TextBoxAdditionalFeature.FileBrowserButton)
	{
		initFileChooser(parentControl);
	}
	else if (additionalFeature == TextBoxAdditionalFeature.FolderBrowserButton)
	{
		initDirectoryChooser(parentControl);
	}
}
		
public void SetStyle(Style style)
{
	ColumnForeColor = style.ForeColor;
	// The back color is changed only when the style carries one. The height is recomputed because
	// the font may have changed it.
	if (style.BackColor.HasValue)
	{
		ColumnBackColor = style.BackColor.Value;
	}
	ColumnFont = style.Font;
	refreshLinesCount();
}

public void Flush()
{
	//Force la valeur Texte à être ré-écrite.
	textBox.Flush();
}

private const int cstMaxLinesCount = 10;

[System.ComponentModel.Browsable(false)]
public bool AlwaysReadOnly
{
	get
	{
		return false;
	}
}
		
/// <summary>
/// Returns Value, so a null state is reported as null.
/// </summary>
public object GetValue()
{
	return Value;
}
		
public Control GetControl()
{
	return this;
}

public Control GetControlForMessages()
{
	return this;
}

/// <summary>
/// The current editor is disposed explicitly; editors replaced earlier were disposed at swap time.
/// Each browse button is disposed through its own helper.
/// </summary>
protected override void Dispose(bool disposing)
{
	if (disposing)
	{
		if (eventsManager != null)
		{
			eventsManager.Dispose();
		}
		if (mainControl != null)
		{
			mainControl.Dispose();
		}
		if (textBoxBaseValue != null)
		{
			textBoxBaseValue.Dispose();
		}
		disposeFileChooser();
		disposeDirectoryChooser();
		if (components != null)
		{
			components.Dispose();
		}
	}
	base.Dispose(disposing);
}
#region DirectoryChooser
private Button buttonBrowseDirectory = null;
private string previousDirectory = null;
/// <summary>
/// The button is added beside the editor, anchored top-right and sized to it. It is re-laid out
/// every time the editor's size changes.
/// </summary>
private void initDirectoryChooser(Control parent)
{
	buttonBrowseDirectory = new Button();
	buttonBrowseDirectory.Text = "...";
	messageManager.SetToolTip(buttonBrowseDirectory, Resources.BrowseForFolder);
	buttonBrowseDirectory.Cursor = Cursors.Hand;
	textBoxBaseValue.Parent.Controls.Add(buttonBrowseDirectory);
	buttonBrowseDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	refreshButtonSizeAndLayout(buttonBrowseDirectory);

	//Création des événements 
	eventsManager.Register(textBoxBaseValue, "SizeChanged", new EventHandler(textBoxBaseValue_SizeChanged_DirectoryChooser));
	eventsManager.Register(buttonBrowseDirectory, "Click", new EventHandler(buttonBrowseDirectory_Click));
}

private void textBoxBaseValue_SizeChanged_DirectoryChooser(object sender, EventArgs e)
{
	try
	{
		refreshButtonSizeAndLayout(buttonBrowseDirectory);
	}
	catch (Exception ex)
	{
		Log.CodeError(ex);
	}
}

private void buttonBrowseDirectory_Click(object sender, EventArgs e)
{
	try 
	{
		using (FolderBrowserDialog dialog = new FolderBrowserDialog())
		{
			dialog.Description = toolTip;
			// The starting folder is the last chosen one if any, else the current text. An
			// ArgumentException from SelectedPath falls back to the name of the MyComputer special
			// folder.
			if (!string.IsNullOrEmpty(previousDirectory))
			{
				dialog.SelectedPath = previousDirectory;
			}
			else if (!string.IsNullOrEmpty(textBoxBaseValue.Text))
			{
				try
				{
					dialog.SelectedPath = textBoxBaseValue.Text;
				}
				catch (ArgumentException)
				{
					dialog.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();
				}
			}
			DialogResult result = dialog.ShowDialog(this.FindForm());
			if (result == DialogResult.OK)
			{
				// Focus comes first, so Value's focused branch keeps the caret; going through
				// Value also clears the null state.
				textBoxBaseValue.Focus();
				Value = dialog.SelectedPath;
			}
		}

	}
	catch (Exception ex)
	{
		Log.CodeError(ex);
	}

}

/// <summary>
/// The button is 1.2 times the editor height wide, and the editor shrinks to leave room for it plus
/// 29 pixels. Example: height 20 gives width 24; a control width of 277 gives right 224, an overlay
/// width of 222 and the button at x 227.
/// </summary>
private void refreshButtonSizeAndLayout(Button button)
{
	int textBoxHeight = textBoxBaseValue.Height;
	// Nothing is moved while the button already matches the editor height.
	if(button.Height != textBoxHeight)
	{
		int buttonWidth = (int)(textBoxHeight * 1.2);
		var right = Width - buttonWidth - 29;
		textBoxBaseValue.Width = right;
		pictureBoxTextBox.Width = right - 2;
		button.Font = textBoxBaseValue.Font;
		button.TextAlign = ContentAlignment.MiddleCenter;
		button.Size = new Size(buttonWidth, textBoxHeight);
		button.Location = new Point(right + 3, 0);
	}

}

private void disposeDirectoryChooser()
{
	if (buttonBrowseDirectory != null)
	{
		buttonBrowseDirectory.Dispose();
		buttonBrowseDirectory = null;	
	}
}
#endregion
#region FileChooser
private Button buttonBrowseFile = null;
private string previousFile = null;

/// <summary>
/// Same layout and wiring as the folder chooser, but with a file dialog.
/// </summary>
private void initFileChooser(Control parent)
{
	buttonBrowseFile = new Button();
	buttonBrowseFile.Text = "...";
	messageManager.SetToolTip(buttonBrowseFile, Resources.BrowseForFile);
	buttonBrowseFile.Cursor = Cursors.Hand;
	textBoxBaseValue.Parent.Controls.Add(buttonBrowseFile);
	buttonBrowseFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	refreshButtonSizeAndLayout(buttonBrowseFile);

	//Création des événements 
	eventsManager.Register(textBoxBaseValue, "SizeChanged", new EventHandler(textBoxBaseValue_SizeChanged_FileChooser));
	eventsManager.Register(buttonBrowseFile, "Click", new EventHandler(buttonBrowseFile_Click));
}

private void textBoxBaseValue_SizeChanged_FileChooser(object sender, EventArgs e)
{
	try 
	{
		refreshButtonSizeAndLayout(buttonBrowseFile);

	}
	catch (Exception ex)
	{
		Log.CodeError(ex);
	}
}

private void buttonBrowseFile_Click(object sender, EventArgs e)
{
	try 
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Title = Resources.BrowseForFile;
			string directory;
			// Path.GetDirectoryName throws ArgumentException on malformed paths, which falls back
			// to the MyComputer name. The folder is used only if it exists.
			try
			{
				directory = Path.GetDirectoryName(textBoxBaseValue.Text);
			}
			catch (ArgumentException)
			{
				directory = Environment.SpecialFolder.MyComputer.ToString();
			}
			if (!string.IsNullOrEmpty(textBoxBaseValue.Text) && Directory.Exists(directory))
			{
				dialog.InitialDirectory = directory;
			}

			// The file name is preset only when a previous file is known and the current text
			// names an existing file.
			if (!string.IsNullOrEmpty(previousFile) && File.Exists(textBoxBaseValue.Text))
			{
				dialog.FileName = previousFile;
			}
			DialogResult result = dialog.ShowDialog(this.FindForm());
			if (result == DialogResult.OK)
			{
				textBoxBaseValue.Focus();
				Value = dialog.FileName;
			}
		}

	}
	catch (Exception ex)
	{
		Log.CodeError(ex);
	}
}

private void disposeFileChooser()
{
	if (buttonBrowseFile != null)
	{
		buttonBrowseFile.Dispose();
		// Nulled so that a second Dispose call skips it.
		buttonBrowseFile = null;	
	}
}
#endregion
	}
}
