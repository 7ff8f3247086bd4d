/*
 * Shows and edits a node's integer key in a right-aligned text box. After a commit that the user
 * has not overridden, it reads the key back from the tree node. While the user types, it parses
 * the text into an int, rejects negative or unparsable entries and writes the result into the
 * node's Key. The field previousCorrectText links checkConstraints to the rejection path: it holds
 * the last accepted text, which goes back into the box whenever an entry is refused.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class AutoIncrementKeyManager : TextBoxColumnManager
    {
        private readonly AutoIncrementKey key;
        /// <summary>
        /// Last text that checkConstraints accepted, and the value it puts back after a rejection;
        /// while still null, the first rejection empties the box.
        /// </summary>
        private string previousCorrectText = null;
        public AutoIncrementKeyManager(Column column, AutoIncrementKey key, ITextBoxControl textBoxControl, BaseTransaction transaction)
            : base(column, null, textBoxControl, transaction)
        {
            this.key = key;
            // The key may be left empty, which matches evaluateIsMandatory always returning false.
            allowNull = true;
        }

        protected override void InitTextBoxControl(BaseTransaction transaction)
        {
            textBox.TextAlign = HorizontalAlignment.Right;
            // Ten characters are enough for any non-negative int, up to 2147483647.
            textBox.MaxLength = 10;
            textBox.ReadOnly = column.ReadOnly;
            textBox.AllowNull = true;
            // Validation is set up with all three flags off and the tag "AutoIncrementKey".
            textBox.InitTextBoxValidation(false, false, false, "AutoIncrementKey");
        }
        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // A commit never overwrites text the user is still editing, and non-applicable columns
            // are not refreshed.
            if (column.Applicable && !hasBeenEdited)
            {
                updateErrorMessage(null, true, transaction);
                OnAnyDisplayedValueChanged(transaction);
                // The key is read back from the node only outside insertion mode.
                if (!insertionMode)
                {
                    // The property node is cast through Node to the Data TreeNode alias, and its
                    // key is shown as text.
                    SetDisplayedValue((((TreeNode)(Node)column.GetPropertyNode()).GetKey(transaction)).ToString(), transaction);
                }
                // Runs after the box is refilled, so previousCorrectText now holds the committed
                // key.
                checkConstraints(transaction);
            }
            updateStateMessages(transaction);
        }
        protected override object displayedValue
        {
            get
            {
                // Non-numeric characters are removed before any comparison, so the cases below
                // only ever see digits and signs.
                string newValue = StringTools.StripNotNumberCharacters(textBox.Value);
                if (string.IsNullOrEmpty(newValue))
                {
                    return null;
                }
                // A lone minus sign, as left when the user starts typing a negative number, is
                // read as 0 rather than as no value.
                if (newValue == "-")
                {
                    return 0;
                }
                if (newValue.ToUpper() == int.MinValue.ToString().ToUpper())
                {
                    return int.MinValue;
                }
                if (newValue.ToUpper() == int.MaxValue.ToString().ToUpper())
                {
                    return int.MaxValue;
                }
                int value;
                // NumberStyles.Any with a null provider parses with the current culture; text like
                // "99999999999" overflows, fails and gives null.
                if (int.TryParse(newValue, NumberStyles.Any, null, out value))
                {
                    return value;
                }
                return null;
            }
        }
        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            if (value == null)
            {
                textBox.Value = null;
            }
            else
            {
                textBox.Value = value.ToString();
            }
        }
        public override string NameIndexer(BaseTransaction transaction)
        {
            // The index name joins the identifier-safe column name with a fixed suffix.
            return StringTools.ToIdentifierCompliant(column.Name) + "_AutoIncrementKey";
        }
        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            return false;
        }
        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // With no property node, nothing is written; otherwise the parsed value, null for an
            // empty box, becomes the node's Key.
            if (column.GetPropertyNode() != null)
            {
                ((WritableNodeSet.TreeNode)column.GetPropertyNode()).Key = DisplayedValue;
            }
        }
        protected override bool checkConstraints(BaseTransaction transaction)
        {
            // Before the GUI is initialized, every value passes.
            if (!guiInitialized)
            {
                return true;
            }
            string newValue = textBox.Value;
            if ((newValue != null) && (newValue != ""))
            {
                try
                {
                    // The exact strings of int.MinValue and int.MaxValue are accepted unchanged
                    // before any conversion.
                    if ((newValue == int.MinValue.ToString()) || (newValue == int.MaxValue.ToString()))
                    {
                        previousCorrectText = newValue;
                        return true;
                    }
                    // Convert.ToInt32 throws FormatException for text like "12a" and
                    // OverflowException for "3000000000"; both are caught below.
                    int enteredValue = Convert.ToInt32(newValue);
                    // An entry such as "-5" puts back the last accepted text and fails the check.
                    if (enteredValue < 0)
                    {
                        // This field must contain a positive or null value
                        textBox.Value = previousCorrectText;
                        return false;
                    }
                    // Normalizes the text, so "007" becomes 7 and the box shows "7".
                    if (textBox.Value != enteredValue.ToString())
                    {
                        textBox.Value = enteredValue.ToString();
                    }
                    previousCorrectText = enteredValue.ToString();
                    return true;
                }
                catch (OverflowException)
                {
                    // An out-of-range number shows the parse error and puts back the last accepted
                    // text.
                    updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    textBox.Value = previousCorrectText;
                    return false;
                }
                catch (FormatException)
                {
                    updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    textBox.Value = previousCorrectText;
                    return false;
                }
            }
            // Empty or null text is remembered as the accepted state.
            previousCorrectText = newValue;

            // An empty box passes only if the property node is detached.
            return column.GetPropertyNode().IsDetached;
        }

        /// <summary>
        /// On the first entry before any edit: if a default applies, the feature is marked
        /// persistent and the column goes Modified; otherwise it goes Focused.
        /// </summary>
        protected override void onControlEnter(BaseTransaction transaction)
        {
            if (!hasBeenEdited)
            {
                if (shouldEvaluateDefaultValue(transaction))
                {
                    column.GetPropertyNode().MarkFeatureAsPersistent(column.KindFeature as INodeValueIndexer);
                    ColumnState = RuleSetProcessor.ColumnState.Modified;
                    updateStateMessages(transaction);
                    onControlValueChanged(transaction);
                }
                else
                {
                    ColumnState = RuleSetProcessor.ColumnState.Focused;
                }
                // The row is made visible on the first entry, whichever branch was taken.
                rowControl.AssertIsVisible();
            }
        }
        protected override object evaluateExpression(BaseTransaction transaction)
        {
            if (column.ParsedFormula != null)
            {
                // The formula is evaluated as an int expression against the container's role node
                // and the property node; a column with no formula gives null.
                return ((IntRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            }
            else
            {
                return null;
            }
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
