/*
 * Presents a password as two stacked text boxes, a value and its confirmation, inside a grid
 * panel, and exposes them as a single column control. Most settings are written to both boxes,
 * while reads come from the value box, and the two null check boxes are kept in step with each
 * other. Events from either box are forwarded as this control's own events, with ColumnLeave held
 * back while either box still has focus. When IsHashed or IsEncrypted is set, CryptedValue holds
 * the stored form and a placeholder is shown until the user types. After that, each value change
 * is turned into a new hash or encrypted string before ColumnValueChanged is raised.
 */
using System;
using Norrizo.Tools.Gui;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using System.Drawing;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Control made of two text boxes, the value and its confirmation,
    /// contained in a grid panel.
    /// </summary>
    public class PasswordControl : IPasswordControl, IPropertyGridControl, IDisposable
    {
        public const char CstPaswordChar='*';
        /// <summary>
        /// The value box is the source for Value, DisplayedText, NullValueState and
        /// PasswordSecurityLevel; the confirmation box is mostly written in step with it and
        /// compared against it.
        /// </summary>
        private TextBoxControl textBoxControlValue;
        private TextBoxControl textBoxControlConfirm;
        private ColumnHeaderControl headerControlValue;
        private ColumnHeaderControl headerControlConfirm;
        private GridPanel gridPanel;
        public GridPanel MainControl { get { return gridPanel; } }
        /// <summary>
        /// Disposed first in Dispose, before the boxes its registrations refer to.
        /// </summary>
        private EventsManager eventsManager = new EventsManager();




        /// <summary>
        /// Both boxes get the same forwarding handlers, so callers see one set of events whichever
        /// box raised them; only the null-state handlers differ, each copying its own box's state
        /// to the other box.
        /// </summary>
        private void initEventHandlers()
        {
            eventsManager.Register(textBoxControlValue.CheckBoxIsNull, "NullValueStateChanged", new EventHandler(textBoxValue_NullValueStateChanged));
            eventsManager.Register(textBoxControlValue,"ColumnValueChanged",new EventHandler(textBoxControls_ColumnValueChanged));
            eventsManager.Register(textBoxControlValue,"ColumnLeave",new EventHandler(textBoxControls_ColumnLeave));
            eventsManager.Register(textBoxControlValue,"ColumnHeightChanged",new EventHandler(textBoxControls_ColumnHeightChanged));
            eventsManager.Register(textBoxControlValue,"ColumnGotFocus",new EventHandler(textBoxControls_ColumnGotFocus));
            eventsManager.Register(textBoxControlValue,"ColumnKeyPress",new KeyPressEventHandler(textBoxControls_ColumnKeyPress));
            eventsManager.Register(textBoxControlValue,"SizeChanged",new EventHandler(textBoxControls_SizeChanged));
            eventsManager.Register(textBoxControlConfirm.CheckBoxIsNull, "NullValueStateChanged", new EventHandler(textBoxConfirm_NullValueStateChanged));
            eventsManager.Register(textBoxControlConfirm,"ColumnValueChanged",new EventHandler(textBoxControls_ColumnValueChanged));
            eventsManager.Register(textBoxControlConfirm,"ColumnLeave",new EventHandler(textBoxControls_ColumnLeave));
            eventsManager.Register(textBoxControlConfirm,"ColumnHeightChanged",new EventHandler(textBoxControls_ColumnHeightChanged));
            eventsManager.Register(textBoxControlConfirm,"ColumnGotFocus",new EventHandler(textBoxControls_ColumnGotFocus));
            eventsManager.Register(textBoxControlConfirm,"ColumnKeyPress",new KeyPressEventHandler(textBoxControls_ColumnKeyPress));
            eventsManager.Register(textBoxControlConfirm,"SizeChanged",new EventHandler(textBoxControls_SizeChanged));
        }

        private void textBoxControls_SizeChanged(object sender,EventArgs e)
        {
            // A resize of either box makes the panel recompute its height so the panel follows the
            // boxes' new size.
            gridPanel.RefreshHeight();
        }

        private void textBoxValue_NullValueStateChanged(object sender,EventArgs e)
        {
            // Copies the value box's null state onto the confirmation check box only when they
            // differ; the comparison ends the round trip when the mirrored handler below reacts to
            // this write.
            if (textBoxControlConfirm.CheckBoxIsNull.NullValueState!=
                textBoxControlValue.NullValueState)
                textBoxControlConfirm.CheckBoxIsNull.NullValueState=
                    textBoxControlValue.NullValueState;
        }

        private void textBoxConfirm_NullValueStateChanged(object sender,EventArgs e)
        {
            // Mirror of the handler above, copying from the confirmation box to the value box.
            if (textBoxControlValue.CheckBoxIsNull.NullValueState!=
                textBoxControlConfirm.NullValueState)
                textBoxControlValue.CheckBoxIsNull.NullValueState=
                    textBoxControlConfirm.NullValueState;
        }

        #region Events

        public event EventHandler ColumnGotFocus;

        public event EventHandler ColumnLeave;

        private void textBoxControls_ColumnGotFocus(object sender,EventArgs e)
        {
            // Forwards with the inner box as sender, not this control.
            if (ColumnGotFocus != null)
                ColumnGotFocus.Invoke(sender,e);
        }

        public event EventHandler ColumnValueChanged;

        public event EventHandler ColumnHeightChanged;

        /// <summary>
        /// Height changes from either box are forwarded unchanged, sender included.
        /// </summary>
        private void textBoxControls_ColumnHeightChanged(object sender,EventArgs e)
        {
            if (ColumnHeightChanged != null)
                ColumnHeightChanged.Invoke(sender,e);
        }

        /// <summary>
        /// hasBeenEdited turns true on the first key press and stays true until Reinit; it decides
        /// whether the placeholder is cleared and whether a change gets hashed or encrypted.
        /// </summary>
        private bool hasBeenEdited = false;
        private bool isHashed=false;
        private bool isEncrypted=false;
        /// <summary>
        /// Stored form of the password (hash or encrypted text), set either through CryptedValue or
        /// by the value-changed handler; null means no stored password.
        /// </summary>
        private string encryptedValue=null;
        private string rsaKeyXml;

        private void textBoxControls_ColumnKeyPress(object sender,KeyPressEventArgs e)
        {
            // Only the first key press after construction or Reinit does anything here; when the
            // value is hashed or encrypted, the placeholder is wiped from both boxes so typing
            // starts from empty boxes instead of after the placeholder.
            if (!hasBeenEdited)
            {
                hasBeenEdited = true;
                if (isHashed||isEncrypted)
                {
                    textBoxControlValue.DisplayedText="";
                    textBoxControlConfirm.DisplayedText="";
                }
            }
        }

        private void textBoxControls_ColumnLeave(object sender,EventArgs e)
        {
            // Moving focus from one box to the other is not a leave of the whole control;
            // ColumnLeave fires only once neither box has focus.
            if (textBoxControlConfirm.ColumnFocused ||
                textBoxControlValue.ColumnFocused)
                return;
            if (ColumnLeave != null)
                ColumnLeave.Invoke(sender,e);
        }

        /// <summary>
        /// Only the value box is read here, not the confirmation box, so the stored form always
        /// follows the first field. Empty or null input stores null. A failure while hashing or
        /// encrypting is logged and ColumnValueChanged is not raised, so the value held before is
        /// not saved in place of the new one. Otherwise ColumnValueChanged is raised afterwards.
        /// </summary>
        private void textBoxControls_ColumnValueChanged(object sender,EventArgs e)
        {
            String newValue=textBoxControlValue.Value;
            // Hashing wins over encryption when both flags are set. Until the user types or ticks
            // null, the boxes only show the placeholder of the stored value, which is no password.
            bool edited=hasBeenEdited||textBoxControlValue.NullValueState==NullValueState.Null;
            if (isHashed)
            {
                if (edited)
                try
                {
                    if (newValue==null||newValue=="")
                        encryptedValue=null;
                    else
                        encryptedValue=SecurityProvider.CreateStoredHashedPassword(newValue);
                }
                catch(Exception exception)
                {
                    Log.CodeError(exception);
                    return;
                }
            }
            else
            {
                // Without either flag, encryptedValue is left alone, the raw text stays in the
                // value box and the event is raised directly; encryption uses the RSA key XML from
                // the four-argument constructor, which stays null with the three-argument one.
                if (isEncrypted&&edited)
                {
                    try
                    {
                        if (newValue==null||newValue=="")
                            encryptedValue=null;
                        else
                            encryptedValue=
                                SecurityProvider.CreateStoredEncryptedPassword(
                                    newValue,
                                    rsaKeyXml);
                    }
                    catch(Exception exception)
                    {
                        Log.CodeError(exception);
                        return;
                    }
                }
            }
            if (ColumnValueChanged!=null)
                ColumnValueChanged.Invoke(sender,e);
        }

        public string Format
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException();}
        }
        #endregion

        /// <summary>
        /// Runs the three-argument constructor, then keeps the RSA key XML used to encrypt edited
        /// passwords.
        /// </summary>
        public PasswordControl(
            MessageManager messageManager,
            ColumnNumericType numericType,
            bool maskCharacters,
            string rsaKeyXml):this(
                messageManager,
                numericType,
                maskCharacters)
        {
            this.rsaKeyXml=rsaKeyXml;
        }

        public PasswordControl(
            MessageManager messageManager,
            ColumnNumericType numericType,
            bool maskCharacters)
        {
            // Both boxes are built with identical settings so they accept the same input.
            textBoxControlValue=new TextBoxControl(
                messageManager,
                numericType,
                maskCharacters);
            textBoxControlConfirm=new TextBoxControl(
                messageManager,
                numericType,
                maskCharacters);
            headerControlValue=new ColumnHeaderControl();
            headerControlConfirm=new ColumnHeaderControl();
            textBoxControlValue.Dock=DockStyle.Fill;
            textBoxControlConfirm.Dock=DockStyle.Fill;

            gridPanel=new GridPanel();
            gridPanel.BackColor=Color.Transparent;

            // The value box is the first row and the confirmation box the second; EndInit follows
            // once both rows are filled.
            GridPanelRow row;
            row=gridPanel.AddEmptyRow();
            row.Init(textBoxControlValue);

            row=gridPanel.AddEmptyRow();
            row.Init(textBoxControlConfirm);

            gridPanel.EndInit();

            // Handlers are wired last because the registrations refer to both boxes and their null
            // check boxes.
            initEventHandlers();
        }

        #region IColumnControl Members


        /// <summary>
        /// Writing sets both boxes, so an assigned value also satisfies PasswordGivenTwice; reading
        /// returns only the value box.
        /// </summary>
        public string Value
        {
            get {return textBoxControlValue.Value; }
            set 
            { 
                textBoxControlValue.Value = value;
                textBoxControlConfirm.Value = value;
            }
        }

        public string DisplayedText
        {
            get {return textBoxControlValue.DisplayedText;}
        }

        /// <summary>
        /// Like MaxLength, Mask and the other paired settings below, the setter writes both boxes
        /// while the getter reads only the value box.
        /// </summary>
        public bool AllowNull
        {
            get { return textBoxControlValue.AllowNull; }
            set 
            {
                textBoxControlValue.AllowNull = value;
                textBoxControlConfirm.AllowNull = value;
            }
        }

        public bool ReadOnly
        {
            get { return textBoxControlValue.ReadOnly; }
            set 
            {
                textBoxControlValue.ReadOnly = value;
                textBoxControlConfirm.ReadOnly = value;
            }
        }

        public int MaxLength
        {
            get { return textBoxControlValue.MaxLength; }
            set 
            {
                textBoxControlValue.MaxLength = value;
                textBoxControlConfirm.MaxLength = value;
            }
        }

        public int LinesCount
        {
            get { return textBoxControlValue.LinesCount; }
            set 
            {
                textBoxControlValue.LinesCount = value;
                textBoxControlConfirm.LinesCount = value;
            }
        }

        public string Mask
        {
            get { return textBoxControlValue.Mask; }
            set 
            {
                textBoxControlValue.Mask = value;
                textBoxControlConfirm.Mask = value;
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return textBoxControlValue.TextAlign; }
            set 
            {
                textBoxControlValue.TextAlign = value;
                textBoxControlConfirm.TextAlign = value;
            }
        }

        public bool ColumnVisible
        {
            get { return textBoxControlValue.ColumnVisible; }
            set 
            {
                textBoxControlValue.ColumnVisible = value;
                textBoxControlConfirm.ColumnVisible = value;
            }
        }

        /// <summary>
        /// True when either box has focus; the leave handler relies on the same pair of checks.
        /// </summary>
        public bool ColumnFocused
        {
            get { return textBoxControlValue.ColumnFocused||textBoxControlConfirm.ColumnFocused; }
        }
        /// <summary>
        /// Setting the flag does not touch the boxes; it only changes how the next value change is
        /// processed.
        /// </summary>
        public bool IsHashed
        {
            get { return isHashed; }
            set { isHashed = value;}
        }

        public bool IsEncrypted
        {
            get { return isEncrypted; }
            set
            {
                isEncrypted = value;
            }
        }

        /// <Summary>
        ///  Property used when data type is crypted.
        ///  <p/>
        /// The crypteValue is actually the one stored in database.Useful when the value is actually crypt when setting ViewProperties showValue.
        /// </Summary>
        public string CryptedValue
        {
            get { return encryptedValue; }
            set
            {
                encryptedValue = value;
                // The display is rewritten only while the user has not edited, so loading a stored
                // value never replaces typed text. A null or empty stored form shows empty boxes
                // and ticks null when null is allowed; anything else shows a fixed ten-character
                // placeholder instead of the real password and marks the boxes not-null.
                if (!hasBeenEdited)
                {
                    if (value == null || value == "")
                    {
                        textBoxControlValue.DisplayedText="";
                        textBoxControlConfirm.DisplayedText="";
                        if (AllowNull)
                        {
                            textBoxControlValue.CheckBoxIsNull.NullValueState=NullValueState.Null;
                            textBoxControlConfirm.CheckBoxIsNull.NullValueState=NullValueState.Null;
                        }
                    }
                    else
                    {
                        textBoxControlValue.DisplayedText="xxxxxxxxxx";
                        textBoxControlConfirm.DisplayedText="xxxxxxxxxx";
                        if (AllowNull)
                        {
                            textBoxControlValue.CheckBoxIsNull.NullValueState=NullValueState.NotNull;
                            textBoxControlConfirm.CheckBoxIsNull.NullValueState=NullValueState.NotNull;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns to the not-edited state and forgets the stored form, so the next CryptedValue
        /// assignment shows its placeholder again.
        /// </summary>
        public void Reinit()
        {
            hasBeenEdited=false;
            encryptedValue=null;
            textBoxControlValue.Reinit();
            textBoxControlConfirm.Reinit();
        }

        public void Flush()
        {
        }

        /// <summary>
        /// Read from the value box only; the null-state handlers keep the confirmation box in step.
        /// </summary>
        public NullValueState NullValueState
        {
            get { return textBoxControlValue.NullValueState; }
        }
        #endregion

        #region IColumnControl Members


        public bool AlwaysReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IPropertyGridControl Members

        public void InitGui()
        {
            // GUI setup here only recomputes the panel height from its two rows.
            gridPanel.RefreshHeight();
        }

        /// <summary>
        /// Returns the plain text of the value box, not CryptedValue.
        /// </summary>
        public object GetValue()
        {
            return Value;
        }

        #endregion

        #region IColumnControl Members


        /// <summary>
        /// Both this and GetControlForMessages return the whole grid panel, so layout and messages
        /// apply to the pair rather than to a single box.
        /// </summary>
        public Control GetControl()
        {
            return MainControl;
        }

        public Control GetControlForMessages()
        {
            return MainControl;
        }

        public void ResetControl()
        {
            // Clears both boxes but keeps hasBeenEdited and the stored form, unlike Reinit.
            textBoxControlValue.Value=null;
            textBoxControlConfirm.Value=null;
        }

        #endregion

        #region IPasswordControl Members

        public void SetPasswordSecurityLevel(MessageManager messageManager, SecurityLevel securityLevel)
        {
            // The strength indicator is attached to the whole panel through the message manager
            // passed in; this control keeps no manager of its own.
            messageManager.SetPasswordSecurityLevel(MainControl, securityLevel);
        }

        public SecurityLevel PasswordSecurityLevel
        {
            get 
            {
                // Rated from the value box text only; the confirmation box plays no part.
                string value = textBoxControlValue.Value;
                return GetPasswordSecurityLevel(value);
            }
        }

        /// <summary>
        /// Null input, or input under six characters, is weak whatever it contains. Otherwise each
        /// character falls into one class: digit, letter, or other (spaces and punctuation
        /// included). The number of classes present decides the level: one is weak, two medium,
        /// three strong. For example, abcdef is weak, abc123 is medium and abc12! is strong.
        /// </summary>
        public static SecurityLevel GetPasswordSecurityLevel(string value)
        {
            if (value == null || value.Length < 6)
                return SecurityLevel.Weak;
            bool containsDigit = false;
            bool containsLetter = false;
            bool containsOtherCharacters = false;
            foreach (char c in value)
            {
                if (Char.IsDigit(c)) containsDigit = true;
                else if (Char.IsLetter(c)) containsLetter = true;
                else containsOtherCharacters = true;
            }
            int differentCharacters = 0;
            if (containsDigit) differentCharacters++;
            if (containsLetter) differentCharacters++;
            if (containsOtherCharacters) differentCharacters++;
            if (differentCharacters < 2) return SecurityLevel.Weak;
            if (differentCharacters == 2) return SecurityLevel.Medium;
            else return SecurityLevel.Strong;
        }

        public bool PasswordGivenTwice
        {
            get 
            {
                // Plain string equality, so two nulls or two empty boxes also count as given
                // twice, and letter case matters.
                return textBoxControlValue.Value==textBoxControlConfirm.Value;
            }
        }

        #endregion
        #region ITextBoxControl Members


        /// <summary>
        /// Both boxes get the same style so they look alike.
        /// </summary>
        public void SetStyle(Style style)
        {
            textBoxControlValue.SetStyle(style);
            textBoxControlConfirm.SetStyle(style);
        }

        #endregion


        #region ITextBoxControl Members


        public bool Focus()
        {
            // Focus goes to the value box, the first row.
            return textBoxControlValue.Focus();
        }

        public bool Visible
        {
            get
            {
                // Visibility is read from the value box and written to both boxes.
                return textBoxControlValue.Visible;
            }
            set
            {
                textBoxControlValue.Visible=value;
                textBoxControlConfirm.Visible=value;
            }
        }

        #endregion

        #region ITextBoxControl Members


        public void ReportContraintsAreChecked(bool areSuccessfullyChecked)
        {
        }

        public void InitTextBoxValidation(
            bool allowNegativeValues, 
            bool allowDecimals, 
            bool allowExponent,
            string featureType)
        {
            // Both boxes get identical validation, so the confirmation box cannot accept text the
            // value box rejects.
            textBoxControlValue.InitTextBoxValidation(allowNegativeValues, allowDecimals, allowExponent, featureType);
            textBoxControlConfirm.InitTextBoxValidation(allowNegativeValues, allowDecimals, allowExponent, featureType);
        }
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // Releases the managed parts through Dispose(true), then suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #region IDisposable Members

        public void Dispose(bool disposing)
        {
            // Event registrations are released before the boxes they refer to; each child is set
            // to null after disposal so a later call does not dispose it again.
            if (disposing)
            {
                eventsManager.Dispose();
                if (textBoxControlValue != null)
                {
                    textBoxControlValue.Dispose();
                    textBoxControlValue = null;
                }
                if (textBoxControlConfirm != null)
                {
                    textBoxControlConfirm.Dispose();
                    textBoxControlConfirm = null;
                }
                if (headerControlConfirm != null)
                {
                    headerControlConfirm.Dispose();
                    headerControlConfirm = null;
                }
                if (headerControlValue != null)
                {
                    headerControlValue.Dispose();
                    headerControlValue = null;
                }
                if (gridPanel != null)
                {
                    gridPanel.Dispose();
                    gridPanel = null;
                }
                
             }
        }
        #endregion
    }
}
