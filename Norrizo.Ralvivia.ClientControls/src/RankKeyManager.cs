/*
 * Binds a grid column to the rank key of a writable tree node through a text box. Typed text is
 * turned into an int, checked, and written to the node's Key; after a commit the text is reloaded
 * from the node's key. Validation accepts empty input only for detached nodes, and it rejects
 * negative or unparsable numbers by putting back the last accepted text. Control setup runs inside
 * the base constructor through InitTextBoxControl, before this class's own fields are assigned.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization.Properties;
using RankKey = Norrizo.Ralvivia.Data.RankKey;

namespace Norrizo.Ralvivia.ClientControls
{
    class RankKeyManager : TextBoxColumnManager
    {
        private readonly RankKey key;
        /// <summary>
        /// Last text accepted by checkConstraints, restored when later input is rejected; it starts
        /// as null, so a rejection before any acceptance empties the box.
        /// </summary>
        private string previousCorrectText = null;

        public RankKeyManager(Column column, RankKey key, ITextBoxControl textBoxControl, BaseTransaction transaction)
            :
            base(column, null, textBoxControl, transaction)
        {
            // Assigned after the base constructor has already run InitTextBoxControl, so that
            // override must not rely on this field or on allowNull.
            this.key = key;
            this.allowNull = true;
            // InitTextBoxControl already called by base contructor
        }

        protected override void InitTextBoxControl(BaseTransaction transaction)
        {
            textBox.TextAlign = HorizontalAlignment.Right;
            textBox.MaxLength = 10;
            textBox.ReadOnly = column.ReadOnly;
            textBox.AllowNull = false;
            textBox.InitTextBoxValidation(false, false, false, "RankKey");
        }

        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // Only an applicable column that the user has not edited is refreshed, so pending
            // typing is not overwritten by the committed value.
            if (column.Applicable &&
                !hasBeenEdited)
            {
                this.updateErrorMessage(null, true, transaction);
                this.OnAnyDisplayedValueChanged(transaction);
                if (!insertionMode)
                {
                    // Outside insertion mode, the text is reloaded from the node's key as read in
                    // this transaction.
                    this.SetDisplayedValue(((Norrizo.Ralvivia.Data.TreeNode)(Norrizo.Ralvivia.Data.Node)this.column.GetPropertyNode()).GetKey(transaction).ToString(), transaction);
                }
                checkConstraints(transaction);
            }
            // State messages are refreshed on every commit, even when the refresh above is
            // skipped.
            updateStateMessages(transaction);
        }

        protected override object displayedValue
        {
            get
            {
                // Order matters. Empty gives null, a lone minus sign gives 0, and the exact texts
                // of int.MinValue and int.MaxValue map to those limits. Anything else goes through
                // Int32.TryParse with NumberStyles.Any and the current culture; for example,
                // "99999999999" overflows and yields null.
                string sTmp = StringTools.StripNotNumberCharacters(this.textBox.Value);
                if (string.IsNullOrEmpty(sTmp)) return null;
                if (sTmp == "-") return 0;
                if (sTmp.ToUpper() == int.MinValue.ToString().ToUpper()) return int.MinValue;
                if (sTmp.ToUpper() == int.MaxValue.ToString().ToUpper()) return int.MaxValue;
                int retour;
                if (Int32.TryParse(sTmp, System.Globalization.NumberStyles.Any, null, out retour)) return retour;
                return null;
            }
        }
        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            if (value == null)
            {
                this.textBox.Value = null;
            }
            else
            {
                this.textBox.Value = value.ToString();
            }

        }

        public override string NameIndexer(BaseTransaction transaction)
        {
            // Appends _RankKey to the identifier-compliant form of the column name.
            return StringTools.ToIdentifierCompliant(column.Name) + "_RankKey";
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // A rank key is never mandatory, so an empty box is not reported as missing here.
            return false;

        }

        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // Nothing is written when the column has no property node.
            if (this.column.GetPropertyNode() != null)
            {
                ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)this.column.GetPropertyNode()).Key = this.DisplayedValue;
            }
        }

        protected override bool checkConstraints(BaseTransaction transaction)
        {
            // Before the GUI is initialized, every value passes.
            if (!this.guiInitialized) return true;
            string sTmp = this.textBox.Value;
            if (sTmp != null && sTmp != "")
            {
                try
                {
                    // The exact limit texts skip conversion and are recorded as given.
                    if (sTmp != int.MinValue.ToString() && sTmp != int.MaxValue.ToString())
                    {
                        // Convert.ToInt32 works on the raw text, not the stripped one, so stray
                        // characters end in the FormatException branch below.
                        int enteredValue = System.Convert.ToInt32(sTmp);
                        // Valeurs negatives interdites
                        if (enteredValue < 0)
                        {
                            this.textBox.Value = this.previousCorrectText;
                            return false;
                        }
                        // Rewrites the text in its parsed form; for example, "007" becomes "7".
                        if (this.textBox.Value != enteredValue.ToString())
                        {
                            this.textBox.Value = enteredValue.ToString();
                        }
                        this.previousCorrectText = enteredValue.ToString();
                    }
                    else
                    {
                        this.previousCorrectText = sTmp;
                    }
                }
                catch (System.OverflowException)
                {
                    this.updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    this.textBox.Value = this.previousCorrectText;
                    return false;
                }
                catch (FormatException)
                {
                    this.updateErrorMessage(Resources.CouldNotParseProvidedValue, false, transaction);
                    this.textBox.Value = this.previousCorrectText;
                    return false;
                }
            }
            else
            {
                // Empty input is recorded as the last accepted text and is valid only while the
                // property node is detached.
                this.previousCorrectText = sTmp;
                return this.column.GetPropertyNode().IsDetached;
            }
            return true;
        }

		protected override void onControlEnter(BaseTransaction transaction)
		{
			// Important point! When creating the node, if focus is on the RankKey, the node is not persisted
			if (!hasBeenEdited)
			{
				// When a default value applies, entering the box marks the indexer feature
				// persistent and flags the column as modified, so the node is kept.
				if (shouldEvaluateDefaultValue(transaction))
				{
					column.GetPropertyNode().MarkFeatureAsPersistent(column.KindFeature as INodeValueIndexer);
					ColumnState = ColumnState.Modified;
					updateStateMessages(transaction);
					onControlValueChanged(transaction);
				}
				else
				{
					ColumnState = ColumnState.Focused;
				}
				// The row is brought into view on every entry made before the first edit.
				rowControl.AssertIsVisible();
			}
		}

        protected override object evaluateExpression(BaseTransaction transaction)
        {
            if (column.ParsedFormula != null)
            {
                // The formula is cast to IntRoleSourceExpression and evaluated against the
                // container's role node and this column's node; without a formula the result is
                // null.
                return ((IntRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            }
            return null;
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
