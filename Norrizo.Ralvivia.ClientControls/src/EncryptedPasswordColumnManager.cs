/*
 * Handles a password column whose control holds an encrypted value. It marks the control as
 * encrypted and reads and writes its CryptedValue rather than plain text. It turns message writing
 * off and stores an RSA key XML string given by the caller. Initialisation configures the control
 * from the column and field, then shows the value evaluated from the buffer. A mandatory field
 * counts as required only while nothing is buffered.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;



namespace Norrizo.Ralvivia.ClientControls
    {
    class EncryptedPasswordColumnManager : PasswordColumnManager
        {
        private string rsaKeyXml;


        /// <summary>
        /// writeMessages and rsaKeyXml are assigned only after the base constructor has returned.
        /// </summary>
        public EncryptedPasswordColumnManager(Column column, StringField field, string rsaKeyXml,
            IPasswordControl passwordControl, Multithreading.BaseTransaction transaction)
            : base(column, field, passwordControl, transaction)
            {
            this.writeMessages = false;
            this.rsaKeyXml = rsaKeyXml;
            }

        protected override void InitTextBoxControl(Multithreading.BaseTransaction transaction)
            {
            passwordControl.IsEncrypted = true;
            // The length limit is fixed at 16, whatever the field allows.
            passwordControl.MaxLength = 16;
            passwordControl.ReadOnly = this.column.ReadOnly;
            passwordControl.AllowNull = this.@field.GetAllowNull(transaction);
            passwordControl.LinesCount = this.column.TextBoxLinesCount;
            passwordControl.Mask = this.column.TextBoxMask;

            this.SetDisplayedValue(this.evaluateValueInBuffer(), transaction);
            }

        protected override object displayedValue
            {
            get
                {
                return this.passwordControl.CryptedValue;
                }
            }

        protected override void setDisplayedValue(object value, Multithreading.BaseTransaction transaction)
            {
            // A value that is not a string sets the control's CryptedValue to null.
            this.passwordControl.CryptedValue = value as string;
            }

        #region Identification
        public override string NameIndexer(Multithreading.BaseTransaction transaction)
            {
            // Joins the kind code and the field code with an underscore; codes K and F give "K_F".
            return @field.Kind.GetCode(transaction) + "_" + @field.GetCode(transaction);
            }

        protected override bool evaluateIsMandatory(Multithreading.BaseTransaction transaction)
            {
            // Once an encrypted value is buffered, the field is no longer required, so a stored
            // password need not be entered again.
            return @field.GetIsMandatory(transaction) && BufferedValue == null;
            }
        #endregion

        protected override void onControlValueChanged(Multithreading.BaseTransaction transaction)
            {
            base.onControlValueChanged(transaction);
            }

        public override void ResetDisplayedValue(Multithreading.BaseTransaction transaction)
            {
            base.ResetDisplayedValue(transaction);
            // After the base reset, the strength indicator is put back to VeryWeak.
            passwordControl.SetPasswordSecurityLevel(messageManager, SecurityLevel.VeryWeak);
            }

        protected override object evaluateExpression(Multithreading.BaseTransaction transaction)
            {
            // The parsed formula is cast to StringRoleSourceExpression and evaluated against the
            // container's role node and this column's property node. Without a formula, the result
            // is null.
            if (column.ParsedFormula != null)
                return ((StringRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            return null;
            }

        protected override object evaluateDefaultValue(Multithreading.BaseTransaction transaction)
            {
            // The field's parsed default is cast to StringStaticExpression, which needs only the
            // transaction to evaluate.
            return ((StringStaticExpression)@field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
            }
        } // class EncryptedPasswordColumnManager : PasswordColumnManager
    }
