/*
 * Edits a single string value that is shown as a clickable hyperlink and can optionally be null. A
 * buffered text box holds the editable text. A link label laid over it shows the same value and,
 * when the control is read-only or Ctrl is held, launches it as a process. A null-value check box
 * switches between null and text, saving the last non-null text in previousNonNullValue so it can
 * be brought back. A picture box tiled with a null background image covers the text whenever the
 * value is null. Focus, leave, validation, value and height changes of the child controls are
 * re-raised as the Column* events, so a host sees one control instead of four.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.ClientControls
{
    public class HyperlinkControl : UserControl, IHyperlinkControl, IPropertyGridControl
    {
        private BufferedTextBox textBox;
        private LinkLabel linkLabel;
        private NullValueCheckBox checkBoxIsNull;
        private PictureBox pictureBoxTextBox;
        /// <summary>
        /// Holds the subscription of onPasteDone to the text box's PasteDone event and is disposed
        /// together with the control.
        /// </summary>
        private EventsManager eventsManager;
        private MessageManager messageManager;

        private IContainer components = null;
        private Color columnBackColor = SystemColors.Window;
        /// <summary>
        /// Text saved when the check box switches to Null and written back by restoreOldValue. It
        /// starts empty and Reinit empties it again.
        /// </summary>
        private string previousNonNullValue = "";
        /// <summary>
        /// One-shot flag set by onKeyPress just before it clears the null state, so that the
        /// state-changed handler skips its clear/restore step for that single change. The handler
        /// resets the flag itself.
        /// </summary>
        private bool checkBoxModifiedByTextBox = false;
        /// <summary>
        /// Set by the first keystroke or by a user toggle of the null check box; only Reinit clears
        /// it.
        /// </summary>
        protected bool hasBeenEdited = false;
        /// <summary>
        /// True only while the null overlay is being dismissed by a user click or focus, so that
        /// setTextBoxBackColor, if it runs during the resulting focus events, does not show the
        /// overlay again.
        /// </summary>
        private bool imageForNullValueClicked = false;

        public HyperlinkControl(MessageManager messageManager)
        {
            InitializeComponent();
            this.messageManager = messageManager;
            this.eventsManager = new EventsManager();

            // Oversized pastes are detected through the text box's PasteDone event rather than by
            // checking key input.
            eventsManager.Register(this.textBox, "PasteDone", new EventHandler(this.onPasteDone));

            // Replaces the designer's link label text, so the link shows nothing until Value is
            // set.
            linkLabel.Text = "";
            textBox.DisplayMessageIfEmpty("", false);
        }

        #region Component Designer generated code
        /// <summary>
        /// Controls are added picture box first, so the z-order from front to back is overlay,
        /// check box, link label, text box; the link label therefore covers the text box until
        /// focus sends it back. The text box reports value changes through BufferedTextChanged, not
        /// TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new BufferedTextBox();
            this.linkLabel = new LinkLabel();
            this.checkBoxIsNull = new NullValueCheckBox();
            this.pictureBoxTextBox = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBox.BufferDelay = 150;
            this.textBox.ForeColor = SystemColors.GrayText;
            this.textBox.Location = new Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(172, 20);
            this.textBox.TabIndex = 0;
            this.textBox.Text = "Type filtering text here";
            this.textBox.Validated += new EventHandler(this.onValidated);
            this.textBox.DoubleClick += new EventHandler(this.onDoubleClick);
            this.textBox.BufferedTextChanged += new EventHandler(this.onValueChanged);
            this.textBox.Leave += new EventHandler(this.onLeave);
            this.textBox.Enter += new EventHandler(this.onGotFocus);
            this.textBox.KeyPress += new KeyPressEventHandler(this.onKeyPress);
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.linkLabel.BackColor = Color.Transparent;
            this.linkLabel.Location = new Point(3, 3);
            this.linkLabel.Margin = new Padding(3);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new Size(166, 14);
            this.linkLabel.TabIndex = 1;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "linkLabel";
            this.linkLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            this.linkLabel.MouseDown += new MouseEventHandler(this.linkLabel_MouseDown);
            // 
            // checkBoxIsNull
            // 
            this.checkBoxIsNull.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.checkBoxIsNull.BackColor = Color.Transparent;
            this.checkBoxIsNull.BackgroundImageLayout = ImageLayout.Center;
            this.checkBoxIsNull.Location = new Point(178, 0);
            this.checkBoxIsNull.MinimumSize = new Size(14, 14);
            this.checkBoxIsNull.Name = "checkBoxIsNull";
            this.checkBoxIsNull.NullValueState = NullValueState.NotNull;
            this.checkBoxIsNull.Size = new Size(20, 20);
            this.checkBoxIsNull.TabIndex = 3;
            this.checkBoxIsNull.TabStop = false;
            this.checkBoxIsNull.Validated += new EventHandler(this.onValidated);
            this.checkBoxIsNull.Leave += new EventHandler(this.onLeave);
            this.checkBoxIsNull.NullValueStateChanged += new EventHandler(this.checkBoxIsNull_NullValueStateChanged);
            this.checkBoxIsNull.Enter += new EventHandler(this.onGotFocus);
            // 
            // pictureBoxTextBox
            // 
            this.pictureBoxTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBoxTextBox.BackColor = Color.Transparent;
            this.pictureBoxTextBox.Location = new Point(1, 1);
            this.pictureBoxTextBox.Name = "pictureBoxTextBox";
            this.pictureBoxTextBox.Size = new Size(170, 18);
            this.pictureBoxTextBox.TabIndex = 4;
            this.pictureBoxTextBox.TabStop = false;
            this.pictureBoxTextBox.Visible = false;
            this.pictureBoxTextBox.Click += new EventHandler(this.pictureBoxTextBox_Click);
            // 
            // HyperlinkControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxTextBox);
            this.Controls.Add(this.checkBoxIsNull);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.textBox);
            this.Name = "HyperlinkControl";
            this.Size = new Size(198, 20);
            ((ISupportInitialize)(this.pictureBoxTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events
        #region Column | HyperlinkControl
        /// <summary>
        /// Backing delegate for LinkClicked; it is raised only from executeAction, before the
        /// process is started.
        /// </summary>
        private EventHandler linkClickedEvent;
        /// <summary>
        /// Occurs when the user clicks the link.
        /// </summary>
        public event EventHandler LinkClicked
        {
            add { linkClickedEvent += value; }
            remove { linkClickedEvent -= value; }
        }

        /// <summary>
        /// A click follows the link only when the control is read-only or Ctrl is the exact
        /// modifier state; otherwise the click just moves focus into the text box for editing. An
        /// ApplicationErrorException from executeAction is shown to the user, and any other
        /// exception is only logged.
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.ReadOnly || ModifierKeys == Keys.Control)
                {
                    executeAction();
                }
                else
                {
                    textBox.Focus();
                }
            }
            catch (ApplicationErrorException aex)
            {
                MessageForm.Show(this.FindForm(), aex.Message, aex);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Uses the same condition as the click handler, but focuses the text box already on mouse
        /// press, so editing starts before the click completes.
        /// </summary>
        private void linkLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!this.ReadOnly && ModifierKeys != Keys.Control)
                {
                    textBox.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion
        #region Event checkBoxIsNull_NullValueStateChanged
        /// <summary>
        /// The steps run in order: mark the edit and move focus if the user toggled the box,
        /// refresh the overlay, then either consume the keystroke flag or clear or restore the
        /// text. Example: the text is "abc" and the user checks Null, so previousNonNullValue
        /// becomes "abc", the text becomes "", and listeners are notified with Value null.
        /// </summary>
        private void checkBoxIsNull_NullValueStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Focus tells a user toggle apart from changes made in code through Value,
                // onKeyPress or onDoubleClick.
                if (checkBoxIsNull.Focused)
                {
                    this.hasBeenEdited = true;
                    this.textBox.Focus();
                }

                this.setTextBoxBackColor();

                // When a keystroke cleared the null state, the text is left as it is so the typed
                // character lands in the text box, and no value-changed event is raised here.
                if (checkBoxModifiedByTextBox)
                {
                    checkBoxModifiedByTextBox = false;
                    return;
                }

                if (checkBoxIsNull.NullValueState == NullValueState.Null)
                {
                    this.previousNonNullValue = this.textBox.Text;
                    this.textBox.Text = "";
                }
                else
                {
                    this.restoreOldValue();
                    textBox.SelectionLength = textBox.Text.Length;
                }
                // Raised directly so that listeners see the new null or restored value right after
                // the toggle.
                this.onValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion

        #region Column | HyperlinkControl
        /// <summary>
        /// Mirrors Value into the link label, which receives null while the value is null, and
        /// marks the link as not visited so a changed target looks fresh. The delegate is copied to
        /// a local before the null check.
        /// </summary>
        protected void onValueChanged(object sender, EventArgs e)
        {
            linkLabel.Text = this.Value;
            linkLabel.LinkVisited = false;
            EventHandler valueChangedCall = this.columnValueChanged;
            if (valueChangedCall != null)
            {
                valueChangedCall(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Shared by the text box and the check box; both forward as ColumnValidated.
        /// </summary>
        private void onValidated(object sender, EventArgs e)
        {
            try
            {
                EventHandler validatedCall = this.columnValidated;
                if (validatedCall != null)
                {
                    validatedCall(this, EventArgs.Empty);
                }

            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        #region Event onKeyPress
        /// <summary>
        /// In an editable control, typing while the value is null switches back to NotNull through
        /// the keystroke flag, and the key itself is not suppressed. Ctrl+Space additionally brings
        /// back the saved text.
        /// </summary>
        private void onKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (this.ReadOnly)
                {
                    return;
                }

                if (!this.hasBeenEdited)
                {
                    this.hasBeenEdited = true;
                }

                if ((this.checkBoxIsNull.NullValueState == NullValueState.Null) && !ReadOnly)
                {
                    checkBoxModifiedByTextBox = true;
                    checkBoxIsNull.NullValueState = NullValueState.NotNull;
                    if ((e.KeyChar == ' ') && (ModifierKeys == Keys.Control))
                    {
                        restoreOldValue();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion

        #region Event onGotFocus
        /// <summary>
        /// When editable, the link label goes behind the text box so the text can be edited. If the
        /// null overlay was showing, it is hidden, and the flag is held only while ColumnGotFocus
        /// handlers run. When read-only, all text is selected. ColumnHeightChanged is raised last.
        /// </summary>
        private void onGotFocus(object sender, EventArgs e)
        {
            try
            {
                if (!this.ReadOnly)
                {
                    linkLabel.SendToBack();
                }

                bool imageWasShown = false;
                if (!this.ReadOnly && pictureBoxTextBox.Visible)
                {
                    pictureBoxTextBox.Hide();
                    this.imageForNullValueClicked = true;
                    imageWasShown = true;
                }

                if (this.ReadOnly)
                {
                    this.textBox.SelectionStart = 0;
                    this.textBox.SelectionLength = this.textBox.Text.Length;
                }
                EventHandler gotFocusCall = this.columnGotFocus;
                if (gotFocusCall != null)
                    gotFocusCall(this, EventArgs.Empty);

                if (imageWasShown)
                {
                    this.imageForNullValueClicked = false;
                }

                this.refreshHeight();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion
        #region Event onLeave
        /// <summary>
        /// Puts the link label back in front so the value shows as a link again.
        /// setTextBoxBackColor then re-evaluates the overlay, which reappears if the value is still
        /// null.
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            try
            {
                if (!this.ReadOnly)
                {
                    linkLabel.BringToFront();
                }

                EventHandler leaveCall = this.columnLeave;
                if (leaveCall != null)
                {
                    leaveCall(this, EventArgs.Empty);
                }

                this.setTextBoxBackColor();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion
        #region Event onPasteDone
        /// <summary>
        /// Estimates the length after the paste as current length plus clipboard length minus the
        /// selected text that the paste replaces. Example: 8 characters with 3 selected and a
        /// 10-character clipboard give 15, which with MaxLength 12 raises a warning tag. Only the
        /// warning is set; the text is not changed here.
        /// </summary>
        private void onPasteDone(object sender, EventArgs e)
        {
            int estimatedLength = this.textBox.Text.Length + Clipboard.GetText().Length - this.textBox.SelectionLength;

            if (estimatedLength > this.textBox.MaxLength)
            {
                string message = String.Format(Resources.StringFieldColumnCannotPaste, Clipboard.GetText());
                message = StringTools.FormatStringForToolTip(message, 300);
                this.messageManager.SetWarningTag(this, message, true); 
            }
        }
        #endregion
        #region Event onDoubleClick
        /// <summary>
        /// A double click on a null value returns it to NotNull and brings back the saved text.
        /// </summary>
        private void onDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxIsNull.NullValueState == NullValueState.Null)
                {
                    checkBoxIsNull.NullValueState = NullValueState.NotNull;
                    this.restoreOldValue();
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Clicking the overlay of an editable control hides it and focuses the text box. The flag
        /// is set only for the duration of the Focus call, so focus handlers leave the overlay
        /// hidden.
        /// </summary>
        private void pictureBoxTextBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.textBox.ReadOnly)
                {
                    pictureBoxTextBox.Hide();
                    this.imageForNullValueClicked = true;
                    this.textBox.Focus();
                    this.imageForNullValueClicked = false;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        #endregion
        #endregion
        #region Public methods
        #region InitTextBoxValidation
        /// <summary>
        /// Always throws NotSupportedException; the arguments are ignored.
        /// </summary>
        public void InitTextBoxValidation(bool allowNegativeValues, bool allowDecimals, bool allowExponent, String featureType)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Public properties
        #region Value
        /// <summary>
        /// Returns null only when AllowNull is true and the check box is not NotNull, which
        /// includes any state other than Null. When AllowNull is false, the text is returned
        /// whatever the check box shows.
        /// </summary>
        [Browsable(false)]
        public String Value
        {
            get
            {
                if (this.AllowNull == false)
                {
                    return textBox.Text;
                }
                if (checkBoxIsNull.NullValueState == NullValueState.NotNull)
                {
                    return textBox.Text;
                }
                return null;
            }
            // Setting null only switches the check box to Null, and the text box content is not
            // touched here. A non-null value updates both the text box and the link label. While
            // focused, the caret is placed at value.Length minus the number of characters after
            // the current SelectionStart, but never below 0.
            set
            {
                if (value == null)
                {
                    checkBoxIsNull.NullValueState = NullValueState.Null;
                }
                else
                {
                    checkBoxIsNull.NullValueState = NullValueState.NotNull;
                    this.textBox.Text = value;
                    this.linkLabel.Text = value;
                    if (this.ContainsFocus)
                    {
                        int noSelectionLength = textBox.Text.Length - textBox.SelectionStart;
                        textBox.SelectionStart = Math.Max(0, value.Length - noSelectionLength);
                    }
                }

                this.setTextBoxBackColor(); 
            }
        }
        #endregion

        #region Reinit
        /// <summary>
        /// Resets only the saved text and the edit flag; the current value and the null state stay
        /// as they are.
        /// </summary>
        public void Reinit()
        {
            this.previousNonNullValue = "";
            this.hasBeenEdited = false;
        }
        #endregion

        #region Flush
        public void Flush()
        {
            textBox.Flush();
        }
        #endregion

        #region HasFocus
        /// <summary>
        /// Indicates wether this control contains the focus or not.
        /// </summary>
        public bool ColumnFocused
        {
            get
            {
                return ContainsFocus;
            }
        }

        #endregion
        #region AllowNull
        /// <summary>
        /// Kept next to the check box's visibility: null is offered to the user exactly when the
        /// check box is visible.
        /// </summary>
        private bool allowNull;

        /// <summary>
        /// Inherited attribute, define wether null values are authorized or not.
        /// </summary>
        [Browsable(false)]
        public bool AllowNull
        {
            get
            {
                return this.allowNull;
            }
            set
            {
                // Returns early only when both the field and the check box visibility already
                // match, so a mismatch between the two is repaired on the next set.
                if ((checkBoxIsNull.Visible == value) && (this.allowNull == value))
                    return;
                this.allowNull = value;
                this.checkBoxIsNull.Visible = value;
            }
        }
        #endregion
        #region NullValueState
        /// <summary>
        /// Is the value Null or NotNull, or still unknown (multiple values for instance).
        /// </summary>
        [Browsable(false)]
        public NullValueState NullValueState
        {
            // Read straight from the check box, even when AllowNull is false.
            get
            {
                return this.checkBoxIsNull.NullValueState;
            }
        }
        #endregion
        #region MaxLength
        [Browsable(false)]
        public Int32 MaxLength
        {
            get
            {
                return textBox.MaxLength;
            }
            set
            {
                textBox.MaxLength = value;
            }
        }
        #endregion
        #region LinesCount
        /// <summary>
        /// Always one line; assignments are ignored. Mask and Format below likewise always return
        /// null and ignore assignments.
        /// </summary>
        [Browsable(false)]
        public Int32 LinesCount
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }
        #endregion
        #region Mask
        [Browsable(false)]
        public String Mask
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion
        #region Format
        [Browsable(false)]
        public String Format
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion
        #region ReadOnly
        /// <summary>
        /// Indicates wether this control is read only or not.
        /// </summary>
        [Browsable(true)]
        [Category("Ralvivia")]
        public Boolean ReadOnly
        {
            // The read-only state is stored only in the text box's ReadOnly property.
            get
            {
                return textBox.ReadOnly;

            }
            // The link tooltip is set on every assignment, but the layout changes only when the
            // value actually changes. Read-only hides the text box behind the link label. Editable
            // shows the text box and keeps the link label in front only while the control is not
            // focused.
            set
            {
                if (value == false)
                {
                    messageManager.SetToolTip(linkLabel, Resources.FollowTheLinkShortcut);
                }
                else
                {
                    messageManager.SetToolTip(linkLabel, null);
                }

                if (ReadOnly != value)
                {
                    textBox.ReadOnly = value;
                    checkBoxIsNull.Enabled = !value;

                    if (value)
                    {
                        linkLabel.BringToFront();
                        textBox.Hide();
                        textBox.SendToBack();
                    }
                    else
                    {
                        textBox.Show();
                        if (this.ContainsFocus)
                        {
                            linkLabel.SendToBack();
                        }
                        else
                        {
                            linkLabel.BringToFront();
                        }
                    }
                }
            }
        }
        #endregion
        #region ColumnVisible
        /// <summary>
        ///  Determines whether the control is visible or not.
        /// </summary>
        [Browsable(false)]
        public Boolean ColumnVisible
        {
            // Height is zeroed on hiding and restored to the text box height on showing, and only
            // on a real transition. Visible is assigned after the height.
            get
            {
                return this.Visible;
            }
            set
            {
                if (ColumnVisible && !value)
                {
                    this.Height = 0;
                }
                else if (!ColumnVisible && value)
                {
                    this.Height = textBox.Height;
                }
                this.Visible = value;
            }
        }
        #endregion
        #region TextAlign
        /// <summary>
        /// Gets or sets a value indicating whether the text should be aligned on the right, centered, or on the left of the control.
        /// </summary>
        [DisplayName("TextAlign")]
        [Description("Alignment of the TextBox' content.")]
        [Browsable(true)]
        [Category("Ralvivia")]
        public HorizontalAlignment TextAlign
        {
            get { return this.textBox.TextAlign; }
            set { this.textBox.TextAlign = value; }
        }
        #endregion
        #endregion
        #region Public events
        #region Event ColumnGotFocus
        /// <summary>
        /// Raised from onGotFocus; the delegate for ColumnLeave below is raised from onLeave.
        /// </summary>
        private EventHandler columnGotFocus;

        /// <summary>
        /// Raised when the control grabs focus.
        /// </summary>
        public event EventHandler ColumnGotFocus
        {
            add { columnGotFocus += value; }
            remove { columnGotFocus -= value; }
        }
        #endregion
        #region Event ColumnLost
        private EventHandler columnLeave;

        /// <summary>
        /// Raised when the control loses focus.
        /// </summary>
        public event EventHandler ColumnLeave
        {
            add { columnLeave += value; }
            remove { columnLeave -= value; }
        }
        #endregion
        #region Event ColumnValueChanged
        /// <summary>
        /// Raised from onValueChanged, both for text edits and for null toggles.
        /// </summary>
        private EventHandler columnValueChanged;

        /// <summary>
        /// Occurs when the value of a column is changed.
        /// </summary>
        public event EventHandler ColumnValueChanged
        {
            add { columnValueChanged += value; }
            remove { columnValueChanged -= value; }
        }
        #endregion
        #region Event ColumnHeightChanged
        /// <summary>
        /// Raised by refreshHeight, which runs on focus and after SetStyle.
        /// </summary>
        private EventHandler columnHeightChanged;

        public event EventHandler ColumnHeightChanged
        {
            add { columnHeightChanged += value; }
            remove { columnHeightChanged -= value; }
        }
        #endregion
        #region Event ColumnValidated
        /// <summary>
        /// Raised from onValidated for both the text box and the check box.
        /// </summary>
        private EventHandler columnValidated;
        public event EventHandler ColumnValidated
        {
            add { columnValidated += value; }
            remove { columnValidated -= value; }
        }

        #endregion
        #region Method SetStyle
        /// <summary>
        /// Fore color, font and an optional back color are applied to both the text box and the
        /// link label. The back color is stored in columnBackColor so that setTextBoxBackColor can
        /// reapply it later. The link label stays transparent while read-only. The height event
        /// follows because the font may change the height.
        /// </summary>
        public void SetStyle(Style style)
        {
            textBox.ForeColor = style.ForeColor;
            linkLabel.ForeColor = style.ForeColor;
            if (style.BackColor != null)
            {
                columnBackColor = style.BackColor.Value;
                textBox.BackColor = columnBackColor;
                linkLabel.BackColor = ReadOnly ? Color.Transparent : columnBackColor;

            }
            textBox.Font = style.Font;
            linkLabel.Font = style.Font;
            refreshHeight();
        }

        #endregion
        #region Property AlwaysReadOnly
        /// <summary>
        /// Always false; read-only is controlled only through ReadOnly.
        /// </summary>
        public Boolean AlwaysReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Method GetValue
        /// <summary>
        /// Boxes Value, so a null value comes back as null.
        /// </summary>
        public Object GetValue()
        {
            return Value;
        }
        #endregion

        #region Method GetControl
        public Control GetControl()
        {
            return this;
        }
        #endregion

        #region Method GetControlForMessages
        public Control GetControlForMessages()
        {
            return this;
        }
        #endregion
        #endregion
        #endregion
        #region Non public methods
        #region setTextBoxBackColor
        /// <summary>
        /// Reapplies the column colors, then shows the tiled null overlay only when AllowNull is
        /// true, the state is not NotNull and no click or focus is dismissing it. The overlay image
        /// has a separate variant for read-only. The picture box is always brought to the front, so
        /// when it is shown it covers the text.
        /// </summary>
        private void setTextBoxBackColor()
        {
            textBox.BackColor = this.columnBackColor;
            linkLabel.BackColor = this.ReadOnly ? Color.Transparent : this.columnBackColor;

            if ((!imageForNullValueClicked) && (checkBoxIsNull.NullValueState != NullValueState.NotNull) && AllowNull)
            {
                pictureBoxTextBox.BorderStyle = BorderStyle.None;
                pictureBoxTextBox.BackColor = textBox.BackColor;
                if (textBox.ReadOnly)
                {
                    pictureBoxTextBox.BackgroundImage = ImagesRessourcesManager.ImageListForTextBoxControl.Images["BackroundNullReadOnly"];
                }
                else
                {
                    pictureBoxTextBox.BackgroundImage = ImagesRessourcesManager.ImageListForTextBoxControl.Images["BackroundNull"];
                }
                pictureBoxTextBox.BackgroundImageLayout = ImageLayout.Tile;
                pictureBoxTextBox.Show();
            }
            else
            {
                pictureBoxTextBox.Hide();
            }

            pictureBoxTextBox.BringToFront();
        }
        /// <summary>
        /// Only notifies listeners of a possible height change; no height is computed here.
        /// </summary>
        private void refreshHeight()
        {
            EventHandler heightChangedCall = this.columnHeightChanged;
            if (heightChangedCall != null)
            {
                columnHeightChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Writes the saved text into both the text box and the link label and selects all of it.
        /// The result is empty if nothing was ever saved or after Reinit.
        /// </summary>
        private void restoreOldValue()
        {
            this.textBox.Text = this.previousNonNullValue;
            this.linkLabel.Text = this.previousNonNullValue;
            this.textBox.SelectionStart = 0;
            this.textBox.SelectionLength = this.previousNonNullValue.Length;
        }
        
        /// <summary>
        /// A busy form is shown for the whole call. LinkClicked is raised first, even when Value is
        /// null. The process is started only for a non-null Value. A failure is rethrown as an
        /// ApplicationErrorException, with a suggestion added only when the control is editable.
        /// The link is marked visited only after a start without error, or when there was nothing
        /// to start.
        /// </summary>
        private void executeAction()
        {
            using (BusyForm busy = new BusyForm(this.FindForm(), String.Format(Resources.Running, Value)))
            {
                if (linkClickedEvent != null)
                    linkClickedEvent(this, EventArgs.Empty);
                if (this.Value != null)
                {
                    try
                    {
                        Process.Start(Value);
                    }
                    catch (Exception ex)
                    {
                        ApplicationErrorException aex =
                            new ApplicationErrorException("CouldNotRun", ex, Value);
                        if (!ReadOnly)
                        {
                            aex.AddSuggestion("CouldNotRunSuggestion");
                        }
                        throw aex;
                    }
                }
                linkLabel.LinkVisited = true;
            }
        }
        #endregion

        /// <summary>
        /// Also disposes the events manager that was created in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                eventsManager.Dispose();

            }
            base.Dispose(disposing);
        }


        #region ITextBoxControl Members

        /// <summary>
        /// Explicit interface members that forward to the control's own Focus and Visible.
        /// </summary>
        bool ITextBoxControl.Focus()
        {
            return Focus();
        }

        bool ITextBoxControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
        #endregion
    }
}
