/*
 * Edits the int key of a tree node in a right-aligned text box that never accepts empty text. The
 * key object takes the place of a field, so the base receives a null field. After a commit, unless
 * the user has edited the box or the column does not apply, the text is reloaded from the node's
 * stored key and checked against the key's minimum and maximum. setValueInBuffer writes the parsed
 * number to the buffered node's Key.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using IntKey = Norrizo.Ralvivia.Data.IntKey;


namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Text-box editor for the int key of a tree node, checked against the key's minimum and
    /// maximum.
    /// </summary>
    internal class IntKeyManager : TextBoxColumnManager
	{
		/// <summary>
		/// Since the base gets a null field, limits come from this key and the name comes from the
		/// column.
		/// </summary>
		private readonly IntKey key;
        string previousCorrectText = null;

        public IntKeyManager(Column column,
			IntKey key, ITextBoxControl textBoxControl, BaseTransaction transaction)
			: base(column, null, textBoxControl, transaction)
		{
			this.key = key;
        }

        protected override void InitTextBoxControl(BaseTransaction transaction)
        {
            textBox.TextAlign = HorizontalAlignment.Right;
            textBox.ReadOnly = column.ReadOnly;
            // A key always needs a value, so the box never accepts empty text.
            textBox.AllowNull = false;
            textBox.InitTextBoxValidation(true, true, false, "IntKey");
        }

        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // The refresh runs only when the column applies and the box has not been edited, so a
            // commit never overwrites typed text.
            if (column.Applicable && !hasBeenEdited)
            {
                updateErrorMessage(null, true, transaction);

                OnAnyDisplayedValueChanged(transaction);
                // A node being inserted has no stored key yet, so its text is left as it is.
                if (!insertionMode)
                {
                    // The property node is cast through Data.Node to Data.TreeNode to read its
                    // stored key, which is shown as text.
                    SetDisplayedValue(((Data.TreeNode)(Data.Node)column.GetPropertyNode()).GetKey(transaction).ToString(), transaction);
                }

                checkConstraints(transaction);
            }

            // State messages are updated on every commit, even when the refresh above is skipped.
            updateStateMessages(transaction);
        }

        protected override object displayedValue
        {
            get
            {
                // The text is first passed through StringTools.StripNotNumberCharacters, and only
                // that result is parsed, so characters the helper drops cannot cause a parse
                // error.
                string text = StringTools.StripNotNumberCharacters(textBox.Value);

                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                // A lone minus sign, partway through typing a negative number, reads as 0.
                if (text == "-")
                {
                    return 0;
                }
                int res;
                // Parses with NumberStyles.Integer in the current culture, and a failure gives
                // null.
                if (int.TryParse(text, System.Globalization.NumberStyles.Integer, null as IFormatProvider, out res))
                {
                    return res;
                }
                return null;
            }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            if (value == null) textBox.Value = null;
            else textBox.Value = value.ToString();
        }

        /// <summary>
        /// The name of the column manager.
        /// </summary>
        /// <param name="transaction">A writable transaction</param>
        /// <returns>A string representing the column manager.</returns>
        public override string NameIndexer(BaseTransaction transaction)
        {
            // The name is built from the column name made identifier compliant, followed by
            // _IntKey.
            return Tools.Common.StringTools.ToIdentifierCompliant(column.Name) + "_IntKey";
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // There is no field flag to consult, so the key is mandatory whenever nothing is
            // buffered.
            return BufferedValue==null;
        }

		protected override bool checkConstraints(BaseTransaction transaction)
		{
			if (!guiInitialized) return true;

            string valueString = textBox.Value;

            if (valueString != null && valueString != "")
            {
                int? value = (int?)DisplayedValue;

                // Unparsable text fails here, before any limit is read.
                if (value == null)
                {
                    updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    return false;
                }
                // The limits are the key's own GetMinValue and GetMaxValue, not a field's true
                // range.
                int minValue = key.GetMinValue(transaction);

                if (value.Value < minValue)
                {
                    updateErrorMessage(String.Format(Resources.IntShouldBeHigherThan, minValue), true, transaction);
                    previousCorrectText = textBox.Value;
                    return false;
                }
                int maxValue = key.GetMaxValue(transaction);

                // Example: with key limits 1 to 999, "1000" is rejected here with 999 in the
                // message, while "0" is rejected above with 1.
                if (value.Value > maxValue)
                {
                    updateErrorMessage(String.Format(Resources.IntShouldBeLowerThan, maxValue), true, transaction);
                    previousCorrectText = textBox.Value;
                    return false;
                }
            }
            else
            {
                // Empty text is always an error, because a key cannot be null.
                updateErrorMessage(Resources.IntEnterAValue, true, transaction);
                previousCorrectText = textBox.Value;
                return false;
            }

            previousCorrectText = textBox.Value;

			updateErrorMessage(null, true, transaction);
			return true;
		}
        
        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // Without a property node there is no key to set, and the buffer is left as it is.
            if (column.GetPropertyNode() != null)
            {
                ((Ralvivia.WritableNodeSet.TreeNode)column.GetPropertyNode()).Key=DisplayedValue;
            }
        }

        protected override object evaluateExpression(BaseTransaction transaction)
        {
            // The formula must be a IntRoleSourceExpression or the cast throws.
            if (column.ParsedFormula != null)
                return ((Expression.IntRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            else
                return null;
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
