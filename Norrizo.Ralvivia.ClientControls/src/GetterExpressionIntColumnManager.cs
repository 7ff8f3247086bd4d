/*
 * Shows an integer produced by the column's expression as a value the user cannot edit, in a
 * right-aligned text box of a property grid row. initControls sets up the text box, evaluates the
 * expression and displays the result. For a concrete TextBoxControl it then builds the GUI and
 * initializes the row. Reading back strips non-numeric characters and parses the rest to an int,
 * giving null for empty or unparsable text. Writing displays the value's ToString, or nothing for
 * null.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Windows.Forms;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Classe de gestion d'une expression servant à l'affichage d'un membre d'un objet quelconque dans une PropertyGrid.
    /// </summary>
    class GetterExpressionIntColumnManager : GetterExpressionColumnManager
    {

        #region Members

        /// <summary>
        /// Views the base class's displayer control through the text box interface; the constructor
        /// hands the base an ITextBoxControl, which this cast relies on.
        /// </summary>
        ITextBoxControl control { get { return (ITextBoxControl)(object)columnDisplayerControl; } }

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur pour les propriétés périphériques (ou les attributs calculés).
        /// </summary>
        public GetterExpressionIntColumnManager(Column column, ITextBoxControl textBoxControl, BaseTransaction transaction)
            : base(column, textBoxControl, transaction)
        {
            
        }
        #endregion



        #region Core

        protected override void initControls(BaseTransaction transaction)
        {
            control.TextAlign = HorizontalAlignment.Right;
            control.ReadOnly = true;
            control.AllowNull = true;
            // The evaluated value is placed in the control before its GUI is built and the row is
            // initialized.
            SetDisplayedValue(evaluateExpression(transaction), transaction);
            if (control is TextBoxControl)
            {
                ((TextBoxControl)(object)control).InitGui(rowControl.ParentControl);
                // Rows whose control is not a TextBoxControl are not initialized here.
                rowControl.Init();
            }
        }


        #region Valeurs

        protected override object displayedValue
        {
            get
            {
                string text = StringTools.StripNotNumberCharacters(control.Value);

                // Empty text or text with no digits left reads as null, which AllowNull accepts.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                if (text == "-")
                {
                    // A lone minus sign, for example while typing "-5", reads as 0 rather than
                    // null.
                    return 0;
                }
                else if (text.ToUpper() == Int32.MinValue.ToString().ToUpper())
                {
                    // Text equal to either Int32 bound is returned directly, without parsing.
                    return Int32.MinValue;
                }
                else if (text.ToUpper() == Int32.MaxValue.ToString().ToUpper())
                {
                    return Int32.MaxValue;
                }
                else
                {
                    int intResult;
                    // NumberStyles.Any with a null provider parses with the current culture.
                    // Values outside the Int32 range make TryParse fail, so they read as null
                    // instead of overflowing.
                    if (Int32.TryParse(text, System.Globalization.NumberStyles.Any, null, out intResult))
                        return intResult;
                    else
                        return null;
                }
            }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // Null clears the text box.
            if (value == null)
                control.Value = null;
            else
                control.Value = value.ToString();
        }

        #endregion

        public override void Focus()
        {
            control.Focus();
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            resetStyle(control, transaction);
        }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
        {
            return new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)(object)control, false, (DsetaPropertyGroupBox)(object)column.ColumnContainer.GroupBox, guiContainer);
        }

        #endregion
    }

}
