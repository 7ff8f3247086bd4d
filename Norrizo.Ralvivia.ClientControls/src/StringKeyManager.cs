/*
 * Edits a tree node's string key in a text box and checks it against the key's length and
 * identifier rules. The displayed value is the text box value; setDisplayedValue and
 * OnTransactionCommitted rerun the minimum-length check, while checkConstraints applies the full
 * rule set before setValueInBuffer writes the text to the writable tree node's Key.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;
using StringKey = Norrizo.Ralvivia.Data.StringKey;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
    /// Manages the KEY column.
	/// </summary>
	internal class StringKeyManager : TextBoxColumnManager
	{
		/// <summary>
		/// Source of the minimum and maximum length and the alphanumeric flag, read through the
		/// transaction each time they are needed.
		/// </summary>
		private readonly StringKey key;

		/// <summary>
		/// A null field is passed to the base, so buffered values are read from the tree node's Key
		/// and allowNull is not taken from a field.
		/// </summary>
		public StringKeyManager(Column column, StringKey key, ITextBoxControl textBoxControl, BaseTransaction transaction)
            : base(column, null, textBoxControl, transaction)
		{
			this.key = key;
		}
		/// <summary>
		/// Length limit comes from the key, and a key may never be null.
		/// </summary>
		protected override void InitTextBoxControl(BaseTransaction transaction)
		{
            textBox.MaxLength = key.GetMaxLength(transaction);
			textBox.ReadOnly = column.ReadOnly;
			textBox.AllowNull = false;
            textBox.Mask = column.TextBoxMask;
        }
		/// <summary>
		/// Applies only to applicable, unedited columns. Null text counts as too short. Outside
		/// insertion mode the stored key is reloaded through setDisplayedValue, which checks the
		/// length again on the reloaded text.
		/// </summary>
		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			if (column.Applicable && !hasBeenEdited)
			{
				if (!(DisplayedValue != null && ((string)DisplayedValue).Length >= key.GetMinLength(transaction)))
				{
					updateErrorMessage(String.Format(Resources.StringMinLength, key.GetMinLength(transaction)), true, transaction);
				} 
				else
				{
					updateErrorMessage(null, true, transaction);
				}
				OnAnyDisplayedValueChanged(transaction);
                if (!insertionMode)
                {
                    SetDisplayedValue(((Data.TreeNode)(Data.Node)column.GetPropertyNode()).GetKey(transaction).ToString(), transaction);
                }
			}
			updateStateMessages(transaction);
		}
		protected override object displayedValue
		{
			get
			{
				return textBox.Value;
			}
		}
		/// <summary>
		/// A non-string value becomes null in the text box; with a minimum length of 3, "ab" sets
		/// the error and "abc" clears it.
		/// </summary>
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
			textBox.Value = value as string;
			if (!(DisplayedValue != null && ((string)DisplayedValue).Length >= key.GetMinLength(transaction)))
			{
				updateErrorMessage(String.Format(Resources.StringMinLength, key.GetMinLength(transaction)), true, transaction);
			} 
			else
			{
				updateErrorMessage(null, true, transaction);
			}
		}
		public override string NameIndexer(BaseTransaction transaction)
		{
			return StringTools.ToIdentifierCompliant(column.Name) + "_StringKey";
		}
		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			// Mandatory exactly while nothing has been buffered.
			return this.BufferedValue == null;
		}
		protected override void setValueInBuffer(BaseTransaction transaction)
		{
            if (column.GetPropertyNode() != null)
			{
                ((WritableNodeSet.TreeNode)column.GetPropertyNode()).Key = DisplayedValue;
			}
		}
		/// <summary>
		/// Rules run in order and only the first failure is reported: empty text, then the
		/// identifier check for alphanumeric keys (its ApplicationException message is appended),
		/// then minimum length, then all-whitespace text; passing every rule clears the error.
		/// </summary>
		protected override bool checkConstraints(BaseTransaction transaction)
		{
			string s = DisplayedValue as string;
			if (string.IsNullOrEmpty(s))
			{
				updateErrorMessage(String.Format(Resources.StringEnterAValue, key.GetMinLength(transaction)), true, transaction);
				return false;
			} 
			else if (key.GetIsAlphaNumeric(transaction))
			{
				try
				{
					StringTools.CheckIsIdentifierCompliant(s);
				}
				catch (ApplicationException exp)
				{
					updateErrorMessage(Resources.InvalidStringKey + " " + exp.Message, true, transaction);
					return false;
				}
			}
			if (s.Length < key.GetMinLength(transaction))
			{
				updateErrorMessage(String.Format(Resources.StringMinLength, key.GetMinLength(transaction)), true, transaction);
				return false;
			}
			else if (s.Trim().Length == 0)
			{
				updateErrorMessage(Resources.BlankStringForbidden, true, transaction);
				return false;
			}
            updateErrorMessage(null, true, transaction);
			return true;
		}
		protected override object evaluateExpression(BaseTransaction transaction)
		{
			// A formula is evaluated only when the column has both a parsed formula and a
			// container; otherwise there is no expression value.
			if (column.ParsedFormula != null && column.ColumnContainer != null)
			{
				return ((Expression.StringRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
			}
			return null;
		}
		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
