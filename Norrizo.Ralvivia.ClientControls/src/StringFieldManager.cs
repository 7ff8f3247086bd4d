/*
 * Binds a string field to a text box: it configures the box from field and column settings, reads
 * and writes the box value, and checks minimum length. Formulas and default values are evaluated
 * through string expressions.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization.Properties;


namespace Norrizo.Ralvivia.ClientControls {
internal class StringFieldManager : TextBoxColumnManager {

	public StringFieldManager(Column column, StringField field, ITextBoxControl textBoxControl, BaseTransaction transaction) : base(column, field, textBoxControl, transaction)
	{
	}

	protected override void InitTextBoxControl(BaseTransaction transaction)
	{
		textBox.MaxLength = ((StringField)field).GetMaxLength(transaction);
		textBox.ReadOnly = column.ReadOnly;
		textBox.AllowNull = field.GetAllowNull(transaction);
		textBox.LinesCount = column.TextBoxLinesCount;
		textBox.Mask = column.TextBoxMask;
	}
	
	protected override object displayedValue {
		get
		{
			return textBox.Value;
		}
	}

	protected override void setDisplayedValue(object value, BaseTransaction transaction)
	{
		// Pas de test de value != null parce que le service ne serait pas exécuté dans ce cas (pas voulu)
		textBox.Value = value as string;
	}
	
	public override string NameIndexer(BaseTransaction transaction)
	{
		// For example, kind code "Person" and field code "Name" give "Person_Name".
		return field.Kind.GetCode(transaction) + "_" + field.GetCode(transaction);
	}

	protected override bool evaluateIsMandatory(BaseTransaction transaction)
	{
		// Mandatory only while the field requires a value and the buffer is still empty.
		return field.GetIsMandatory(transaction) && BufferedValue == null;
	}	
	
	protected override bool checkConstraints(BaseTransaction transaction)
	{
		string userValue = DisplayedValue as string;
		int minFieldLength = ((StringField)field).GetMinLength(transaction);
		int maxFieldLength = ((StringField)field).GetMinLength(transaction);
		// A null value is accepted as is when the field allows null.
		if (userValue == null)
		{
			if (! field.GetAllowNull(transaction))
			{
				if (minFieldLength == 0)
				{
					// When null is not allowed but no minimum length is set, the empty value is
					// replaced by an empty string, and the check passes.
					SetDisplayedValue(string.Empty, transaction);
				}
				else
				{
					updateErrorMessage(string.Format(Resources.StringEnterAValue, minFieldLength), true, transaction);
					return false;
				}
			}
		}
		else
		{
			// For example, with a minimum of 3, "ab" has length 2, so an error is shown and false
			// is returned.
			if (userValue.Length < minFieldLength)
			{
				updateErrorMessage(string.Format(Resources.StringMinLength, minFieldLength), true, transaction);
				return false;
			}
		}
		// Clears any earlier error once the value passes.
		updateErrorMessage(null, true, transaction);
		return true;
	}

	protected override object evaluateExpression(BaseTransaction transaction)
	{
		// Needs both a formula and a container, since the container supplies the role node;
		// otherwise null.
		return 
		column.ParsedFormula != null && column.ColumnContainer != null ? 
		((StringRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction) : 
		null;
	}
	
	protected override object evaluateDefaultValue(BaseTransaction transaction)
	{
		// The default expression is evaluated with the transaction alone, without the node context
		// a formula uses.
		return ((StringStaticExpression)((StringField)field).GetParsedDefaultValue(transaction)).Evaluate(transaction);
	}

}


}
