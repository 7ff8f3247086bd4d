/*
 * Manages a text box column that edits an integer rank field of a node. Typed text is checked and
 * normalised in checkConstraints: negative or unparsable input is reverted to the last accepted
 * text, and valid numbers are rewritten in the column format. After each committed transaction, an
 * unedited column reloads its value from the property node; on first entry it may mark the default
 * value as persistent. Formula and default values are computed by casting the column's parsed
 * expressions to integer expression types.
 */
using System;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Internationalization;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using RankField = Norrizo.Ralvivia.Data.RankField;


namespace Norrizo.Ralvivia.ClientControls
{
	internal class RankFieldManager : TextBoxColumnManager
	{
		public RankFieldManager(Column column, RankField field, ITextBoxControl textBoxControl, BaseTransaction transaction)
			: base(column, field, textBoxControl, transaction)
		{
		}

        #region TextBoxColumnManager Members

        /// <summary>
        /// Initialize TextBox control.
        /// </summary>
        protected override void InitTextBoxControl(BaseTransaction transaction)
        {
            // Typed text is limited to ten characters.
            textBox.MaxLength = 10;
            textBox.ReadOnly = column.ReadOnly;
            textBox.AllowNull = field.GetAllowNull(transaction);
            textBox.InitTextBoxValidation(false, false, false, "RankField");
        }

        /// <summary>
        /// Updates the current manager after a transaction is committed.
        /// </summary>
        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // Values from the property node replace the text only while the user has not edited
            // it; a null stored value clears the text.
            if (!hasBeenEdited)
            {
                OnAnyDisplayedValueChanged(transaction);

                if (column.GetPropertyNode() != null)
                {
                    updateErrorMessage(null, true, transaction);
                    if (column.GetPropertyNode()[wField] == null)
                    {
                        SetDisplayedValue(null, transaction);
                    }
                    else
                    {
                        SetDisplayedValue(column.GetPropertyNode()[wField].ToString(), transaction);
                    }
                }
            }

            // Constraints and state messages are refreshed after every commit, edited or not.
            checkConstraints(transaction);
            updateStateMessages(transaction);
        }

        protected override object displayedValue
        {
            get
            {
                // Null or empty text maps to null; the exact MinValue and MaxValue strings are
                // matched before a general parse.
                if ("" == (textBox.Value ?? ""))
                {
                    return null;
                }
                else if (textBox.Value.ToUpper() == int.MinValue.ToString().ToUpper())
                {
                    return int.MinValue;
                }
                else if (textBox.Value.ToUpper() == int.MaxValue.ToString().ToUpper())
                {
                    return int.MaxValue;
                }
                else
                {
                    try
                    {
                        return int.Parse(textBox.Value);
                    }
                    catch (Exception e)
                    {
                        // Unparsable text is logged and read as null instead of throwing.
                        Log.DsetaDebug(e.ToString());
                        return null;
                    }
                }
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
            // Joins the kind code and field code with an underscore, so kind "Order" and field
            // "Rank" give "Order_Rank".
            return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // A rank is never mandatory, whatever the field settings.
            return false;
        }

        /// <summary>
        /// Last text that passed the checks; invalid input is reverted to it, and it starts as
        /// null.
        /// </summary>
        private string previousCorrectText = null;
        /// <summary>
        /// Checks any constrains on the value of the column.
        /// </summary>
        /// <returns>True if the value of the column complies with the constraints of the node.</returns>
        protected override bool checkConstraints(BaseTransaction transaction)
        {
            // Before the GUI is initialised every value passes.
            if (!guiInitialized)
            {
                return true;
            }

            string number = textBox.Value;

            if (number != null && number != "")
            {
                try
                {
                    // The MinValue and MaxValue strings are accepted as they are, without
                    // conversion or reformatting.
                    if (number != int.MinValue.ToString() && number != int.MaxValue.ToString())
                    {
                        int value = Convert.ToInt32(number);

                        // A negative rank such as "-5" restores the previous accepted text and
                        // fails.
                        if (value < 0)
                        {
                            //Revert to the old value.
                            textBox.Value = previousCorrectText;
                            return false;
                        }

                        // Text differing from its formatted form is replaced, e.g. "007" becomes
                        // "7" with an empty format.
                        if (textBox.Value != value.ToString(column.Format))
                        {
                            //If the raw value and the formatted one are different, we remove the old one and put the new on.
                            textBox.Value = value.ToString(column.Format);
                        }

                        previousCorrectText = value.ToString(column.Format);
                    }
                    else
                    {
                        previousCorrectText = number;
                    }
                }
                catch (OverflowException)
                {
                    // Text too large for an int, such as "99999999999", sets the parse error
                    // message and restores the previous accepted text.
                    updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    textBox.Value = previousCorrectText;
                    return false;
                }
                catch (FormatException)
                {
                    // Non-numeric text such as "abc" is handled the same way as overflow.
                    updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction); textBox.Value = previousCorrectText; return false;
                }
            }
            else
            {
                Node GetPropertyNode = column.GetPropertyNode();

                if (GetPropertyNode != null)
                {
                    previousCorrectText = number;

                    // With empty text and a property node, the check passes only for a detached
                    // node; without a node it passes.
                    return GetPropertyNode.IsDetached;
                }
            }
            return true;
        }

        protected override void onControlEnter(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            // Runs only until the user edits; later entries change nothing.
            if (!hasBeenEdited)
            {
                if (shouldEvaluateDefaultValue(transaction))
                {
                    //In this case, we mark the feature as persistent, this will in fact mark the whole node.
                    column.GetPropertyNode().MarkFeatureAsPersistent(column.KindFeature as INodeValueIndexer);

                    ColumnState = ColumnState.Modified;

                    updateStateMessages(transaction);

                    onControlValueChanged(transaction);
                }
                else
                {
                    ColumnState = ColumnState.DefaultValue;
                }

                // The row is scrolled into view on each unedited entry, whichever state was
                // chosen.
                rowControl.AssertIsVisible();
            }
        }
        #endregion

        protected override object evaluateExpression(BaseTransaction transaction)
        {
            if (column.ParsedFormula != null)
            {
                // The formula is evaluated against the container's role node and the column's
                // property node; a column without a formula yields null.
                return ((IntRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            }
            return null;
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            // The parsed default value is cast through object to an integer static expression
            // before it is evaluated.
            return ((IntStaticExpression)(object)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
        }
	}
}
