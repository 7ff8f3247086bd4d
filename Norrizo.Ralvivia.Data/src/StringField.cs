/*
 * Stores a minimum and maximum string length per transaction in the field's content and enforces
 * them on node values. The getters read that content. The setters write only when the value
 * changes, and a write marks the kind and all its nodes as changed. Lengths are checked twice:
 * once when a value is set, and again after the transaction, both for each node and for the field
 * itself.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Defines a string field
	/// </summary>
	public class StringField : Field
	{
		#region Accessors
		
		/// <summary>
		/// Returns the min string length.
		/// </summary>
		public int GetMinLength(BaseTransaction transaction)
		{
			return getReadableContent(transaction).stringField_minLength;
		}

		/// <summary>
		/// Sets the min string length.
		/// </summary>
		public void SetMinLength(int value, BaseTransaction transaction)
		{
			// Comparing first means setting the current value again does not request editable
			// content, so it does not invalidate the kind and its nodes.
			if (value != GetMinLength(transaction))
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).stringField_minLength = value;
		}

		/// <summary>
		/// Returns the max string length.
		/// </summary>
		public int GetMaxLength(BaseTransaction transaction)
		{
			return getReadableContent(transaction).stringField_maxLength;
		}

		/// <summary>
		/// Sets the max string length.
		/// </summary>
		public void SetMaxLength(int value, BaseTransaction transaction)
		{
			if (value != GetMaxLength(transaction))
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).stringField_maxLength = value;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Inits a new instance of the StringField class.
		/// </summary>
		public StringField(Kind ownerKind, BaseTransaction transaction, string name)
			: base(ownerKind, transaction, name, typeof(string))
		{
			// A new field therefore accepts any string of 0 to 10240 characters.
			SetMaxLength(10240, transaction);
			SetMinLength(0, transaction);
		}

		#endregion

		#region Constraint checking
		
		public override void CheckConstraintsAfterTransaction(Node node, BaseTransaction transaction)
		{
			base.CheckConstraintsAfterTransaction(node, transaction);

			string value = (string)node.GetValue(this, transaction);
			// A null value passes both length checks, even when the minimum is above zero.
			if (value == null)
				return;

			// The maximum is tested before the minimum. For example, with a maximum of 5, a value
			// of length 7 fails here, and the exception shows at most 32 characters of it.
			if(value.Length > GetMaxLength(transaction))
				throw new StringTooLongConstraintException(GetMaxLength(transaction),
					"ConstraintsStringTooLong",
					ToString(transaction), StringTools.Ellipsis(value, 32), node,
					GetMaxLength(transaction));
	
			if (value.Length < GetMinLength(transaction))
				throw new StringTooShortConstraintException(GetMinLength(transaction),
					"ConstraintsStringTooShort",
					ToString(transaction), StringTools.Ellipsis(value, 32), node,
					GetMinLength(transaction));

			
		}

		protected internal override void checkConstraintsOnSet(Node node, object newValue, BaseTransaction transaction)
		{
			base.checkConstraintsOnSet(node, newValue, transaction);

			// As at set time, null skips the length rules. A non-string value fails the cast
			// below.
			if (newValue != null)
			{
				string svalue = (string)newValue;
				if (svalue.Length > GetMaxLength(transaction))
					throw new StringTooLongConstraintException(GetMaxLength(transaction),
					"StringFieldMaxLengthCrossed", ToString(transaction), StringTools.Ellipsis(svalue, 32),
					node, GetMaxLength(transaction));
        	
				if (svalue.Length < GetMinLength(transaction))
					throw new StringTooShortConstraintException(GetMinLength(transaction),
					"StringFieldMinLengthCrossed", ToString(transaction), StringTools.Ellipsis(svalue, 32),
					node, GetMinLength(transaction));
			}
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
			base.CheckConstraintsAfterTransaction(transaction);
			Transaction trans = (Transaction)transaction;
			// SetMinLength and SetMaxLength never compare the two limits, so a pair such as min 20
			// and max 10 is only rejected here, after the transaction.
			if (GetMinLength(trans) > GetMaxLength(trans))
				throw new ApplicationErrorException("ConstraintMinLengthLowerMaxLength");	
		}
		#endregion
	}
}
