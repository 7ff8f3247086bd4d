using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using System.Drawing;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{

    /// <summary>
    /// Classe de gestion d'une boîte de texte simple dans une PropertyGrid.
    /// </summary>
    class PasswordColumnManager : TextBoxColumnManager
    {

        #region Member

        internal IPasswordControl passwordControl
        {
            // The control handed to the base constructor is the password control, so this cast
            // holds for every instance built through the constructor.
            get { return (IPasswordControl)(object)textBox; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur pour les propriétés périphériques (ou les attributs calculés).
        /// </summary>
        public PasswordColumnManager(Column column, StringField field, IPasswordControl passwordControl, BaseTransaction transaction)
            : base(column, field, passwordControl, transaction)
        {
            // Messages are turned off here; checkConstraints reports its errors through
            // updateErrorMessage instead.
            writeMessages = false;
        }
        #endregion

        #region Core

        protected override void initControls(BaseTransaction transaction)
        {
            base.initControls(transaction);

            #region Initialisation de la boîte de titre
            if (columnHeaderControl != null)
            {
                columnHeaderControl.SetContentAlignment(System.Drawing.ContentAlignment.TopLeft);
            }
            #endregion

            // The buffered value is shown once the controls exist, which also runs
            // checkConstraints through setDisplayedValue.
            SetDisplayedValue(evaluateValueInBuffer(), transaction);
        }

        protected override void InitTextBoxControl(BaseTransaction transaction)
        {
            passwordControl.IsHashed = true;
            // Input is capped at 16 characters whatever the field's own maximum length is.
            passwordControl.MaxLength = 16;
            passwordControl.ReadOnly = column.ReadOnly;
            passwordControl.AllowNull = field.GetAllowNull(transaction);
            passwordControl.LinesCount = column.TextBoxLinesCount;
            passwordControl.Mask = column.TextBoxMask;
        }


        #region Valeurs


        protected override object displayedValue
        {
            get
            {
                // The displayed value is the encrypted form, never the plain text the user typed.
                return passwordControl.CryptedValue;
            }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            passwordControl.CryptedValue = value as string;
            checkConstraints(transaction);
        }


        #endregion

        public override String NameIndexer(BaseTransaction transaction)
        {
            return @field.Kind.GetCode(transaction) + "_" +  @field.GetCode(transaction);
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // A password field cannot show the mandatory star, so it counts as mandatory only
            // while nothing is buffered.
            return field.GetIsMandatory(transaction) && BufferedValue == null; // on ne sait pas afficher un * dans un champ de mot de passe
        }

        /// <summary>
        /// Vérifie les contraintes de ce champ.
        /// </summary>
        /// <param name="transaction">La transaction effectuée.</param>
        /// <returns>Vrai si ce champ respecte ses contraintes. Faux sinon.</returns>
        protected override bool checkConstraints(BaseTransaction transaction)
        {
            bool testOk;

            // Vérification de la longueur de la chaîne de caractères
            string stringValue = DisplayedValue as string;
            int minimumLength = ((StringField)field).GetMinLength(transaction);
            // maximumLength is set but not read below.
            int maximumLength = minimumLength;
            bool eraseMandatoryError = false;

            if (stringValue == null)
            {
                if (!field.GetAllowNull(transaction))
                {
                    // Each branch first clears the previous message, so only one error is shown at
                    // a time.
                    updateErrorMessage(null, false, transaction);

                    // Le champ devrait être renseigné car il a l'attribut "IsMandatory" mais il ne l'est pas, on marque cette préoccupation.
                    if (IsMandatory(transaction))
                    {
                        // On indique qu'une erreur de type "absence d'une valeur obligatoire" doit disparaître
                        eraseMandatoryError = true;
                    }
                    else
                    {
                        updateErrorMessage(
                            String.Format(Resources.StringEnterAValue, minimumLength),
                        true, transaction);
                    }
                    testOk = false;
                }
                else
                {
                    testOk = true;
                }
            }
            else
            {
                // The length check uses the typed text in textBox.Value, not the encrypted value,
                // and runs only once the GUI is initialised.
                if (guiInitialized && textBox.Value != null && textBox.Value.Length < minimumLength)
                {
                    updateErrorMessage(null, false, transaction);
                    updateErrorMessage(
                        String.Format(Resources.StringMinLength, minimumLength),
                        true, transaction);
                    testOk = false;
                }
                else if (passwordControl != null && passwordControl.PasswordGivenTwice == false)
                {
                    updateErrorMessage(null, false, transaction);
                    updateErrorMessage(
                        Resources.PasswordNewDifferentFromConfirmed,
                        true, transaction);
                    testOk = false;
                }
                else
                {
                    testOk = true;
                }
            }

            if (rowControl != null)
                rowControl.SetMandatoryTag(eraseMandatoryError);
            if (testOk)
                updateErrorMessage(null, true, transaction);
            // The control is always told the result, pass or fail, so it can update its own
            // display.
            passwordControl.ReportContraintsAreChecked(testOk);

            return testOk;
        }

        protected override bool raiseAnEventOnControlValueChanged
        {
            get
            {
                // Once the GUI is up, change events are raised only while the column has focus, so
                // programmatic resets do not count as edits.
                if (guiInitialized)
                    return passwordControl.ColumnFocused;

                return base.raiseAnEventOnControlValueChanged;
            }
        }
        #endregion


        
        #region Gestionnaire d'événement de textBox
        /// <summary>
        /// Quand l' événement Leave est déclenché (la PropertyGrid a perdu le focus).
        /// </summary>
        protected override void onControlLeave(BaseTransaction transaction)
        {
            base.onControlLeave(transaction);
        }

        /// <summary>
        /// Quand la valeur du contrôle a changé.
        /// </summary>
        protected override void onControlValueChanged(BaseTransaction transaction)
        {
            checkConstraints(transaction);
            if (hasBeenEdited && column.Applicable && column.Error == null)
            {
                // An existing record with no stored and no typed password gets Unknown strength
                // instead of a rating of the empty text.
                if (!insertionMode && String.IsNullOrEmpty((string)evaluateValueInNodeSet(transaction)) && String.IsNullOrEmpty((string)DisplayedValue))
                {
                    passwordControl.SetPasswordSecurityLevel(messageManager, SecurityLevel.Unknown);
                }
                else
                {
                    passwordControl.SetPasswordSecurityLevel(messageManager, passwordControl.PasswordSecurityLevel);
                }
            }
            base.onControlValueChanged(transaction);
        }

        #endregion


        #region Buffers

        /// <summary>
        /// Réinitialise la valeur contenue dans le contrôle d'affichage d'un mot de passe.
        /// </summary>
        public override void ResetDisplayedValue(BaseTransaction transaction)
        {
            // The control is cleared before the base reset so no old confirmation entry carries
            // over; strength is set to Unknown afterwards.
            passwordControl.ResetControl();
            base.ResetDisplayedValue(transaction);
            passwordControl.SetPasswordSecurityLevel(messageManager, SecurityLevel.Unknown);
        }

        #endregion


        
        #region Expression
        /// <summary>
        /// Évalue l'expression de la calcul de la valeur ajoutée (sur le nœud spécifié au constructeur de la classe).
        /// </summary>
        protected override object evaluateExpression(BaseTransaction transaction)
        {
            if (column.ParsedFormula != null)
                return ((StringRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            return null;
        }
        #endregion

        #region DefaultValues

        /// <summary>
        /// Évalue la valeur par défaut du champ pour une insertion.
        /// </summary>
        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            // This cast assumes the field's default value parses to a static string expression.
            return ((StringStaticExpression)(object)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
        }

        #endregion

    }
}
