/*
 * Binds a right-aligned text box to an int field of a column. displayedValue turns the text into a
 * boxed int or null, checkConstraints validates it against the field's nullability and true range,
 * and setValueInBuffer writes it to the column's property node. setDisplayedValue shows a value
 * through ToString. Each committed transaction triggers the base refresh and then a new constraint
 * check.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.Globalization;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using IntField = Norrizo.Ralvivia.Data.IntField;

namespace Norrizo.Ralvivia.ClientControls
{
  /// <summary>
  /// Numeric text editor for an IntField. It checks that the text parses and lies within the
  /// field's true min/max.
  /// </summary>
  class IntFieldManager: TextBoxColumnManager
  {
    private string previousCorrectText = null;
    public IntFieldManager(Column column, IntField field, ITextBoxControl textBoxControl, BaseTransaction transaction)
      : base(column, field, textBoxControl, transaction)
    { }

    protected override void InitTextBoxControl(BaseTransaction transaction)
    {
      textBox.ReadOnly = column.ReadOnly;
      // Empty text is accepted by the box only when the field allows null, which matches the
      // empty-text branch of checkConstraints.
      textBox.AllowNull = field.GetAllowNull(transaction);
      textBox.TextAlign = HorizontalAlignment.Right;
      textBox.InitTextBoxValidation(true, true, true, "IntField");
    }

    public override void OnTransactionCommitted(BaseTransaction transaction)
    {
      base.OnTransactionCommitted(transaction);
      // The check runs after the base refresh, so the error reflects the reloaded value.
      checkConstraints(transaction);
    }
    #region Conversion functions

    protected override object displayedValue
    {
      get
      {
        // Null or empty text means no value. A lone minus sign reads as 0, so typing the start of
        // a negative number is not reported as unparsable.
        if ((textBox.Value??"")=="")
          return null;
        else if (textBox.Value == "-")
          return 0;
        else if (textBox.Value.ToUpper() == int.MinValue.ToString().ToUpper())
          return int.MinValue;
        else if (textBox.Value.ToUpper() == int.MaxValue.ToString().ToUpper())
          return int.MaxValue;
        else
        {
          int value;
          // Parses with NumberStyles.Integer and the current culture. Unparsable text yields null, and
          // checkConstraints reports that null as an error.
          if (int.TryParse(textBox.Value, NumberStyles.Integer, null as IFormatProvider, out value))
            return value;
          else
            return null;
        }
      }
    }

    protected override void setDisplayedValue(object value, BaseTransaction transaction)
    {
      if (value == null)
        textBox.Value = null;
      else
        textBox.Value = value.ToString();
    }

    #endregion
    #region Implementation of IColumn

    public override string NameIndexer(BaseTransaction transaction)
    {
      return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
    }

    protected override bool evaluateIsMandatory(BaseTransaction transaction)
    {
      // This is mandatory only while the buffer holds no value, so the flag drops once something
      // is typed.
      return field.GetIsMandatory(transaction) && BufferedValue == null;
    }

    protected override bool checkConstraints(BaseTransaction transaction)
    {
      // Without an initialized GUI there is nothing to validate, so the check succeeds.
      if (!guiInitialized)
        return true;
      string textContent = textBox.Value;
      if (textContent != null && textContent != "")
      {
        int? value = (int?)DisplayedValue;
        // Unparsable text fails here, before the range is read.
        if (!value.HasValue)
        {
          updateErrorMessage(Internationalization.Properties.Resources.CouldNotParseProvidedValue, true, transaction);
          return false;
        }
        IntField f = (IntField)field;
        int minValue = f.GetTrueMinValue(transaction);
        if (value.Value < minValue)
        {
          updateErrorMessage(string.Format(Internationalization.Properties.Resources.IntShouldBeHigherThan, minValue), true, transaction);
          previousCorrectText = textBox.Value;
          return false;
        }
        int maxValue = f.GetTrueMaxValue(transaction);
        // Example: with a true range of 1 to 10, "12" is rejected here with 10 in the message, and
        // "0" is rejected above with 1.
        if (value.Value > maxValue)
        {
          updateErrorMessage(string.Format(Internationalization.Properties.Resources.IntShouldBeLowerThan, maxValue), true, transaction);
          previousCorrectText = textBox.Value;
          return false;
        }
      }
      else if (!field.GetAllowNull(transaction))
      {
        // Empty text fails only for a field that disallows null; otherwise it stands for no value.
        updateErrorMessage(Internationalization.Properties.Resources.IntEnterAValue, true, transaction);
        previousCorrectText = textBox.Value;
        return false;
      }

      previousCorrectText = textBox.Value;
      updateErrorMessage(null, true, transaction);
      return true;
    }

    protected override void setValueInBuffer(BaseTransaction transaction)
    {
      // The range is not checked here, so out-of-range text is still written.
      column.GetPropertyNode()[wField] = DisplayedValue;
    }

    public override bool HasChanged(BaseTransaction transaction)
    {
      // During insertion, the value never counts as changed.
      if (insertionMode)
        return false;
      object val1 = evaluateValueInNodeSet(transaction);
      object val2 = evaluateValueInBuffer();
      if (val1 == null || val2 == null)
        return !object.Equals(val2, val1);
      // Unboxes both values before comparing, since != on two objects would test reference
      // identity rather than the numbers.
      return (int)val2 != (int)val1;
    }

    protected override object evaluateExpression(BaseTransaction transaction)
    {
      if (column.ParsedFormula != null)
      {
        // The formula is evaluated on the role node and the property node, and it must be an
        // IntRoleSourceExpression or the cast throws.
        return ((IntRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
      }
      else
      {
        return null;
      }
    }
    protected override object evaluateDefaultValue(BaseTransaction transaction)
    {
      // The parsed default is evaluated from the transaction only and must be an
      // IntStaticExpression.
      return ((IntStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
    }
    #endregion
  }
}
