/*
 * Defines a double field with optional minimum and maximum bounds kept in per-transaction content.
 * Its effective bounds replace a missing or out-of-range setting with double.MinValue or
 * double.MaxValue, so the checks always compare against finite numbers. checkConstraintsOnSet
 * tests one incoming value. CheckConstraintsAfterTransaction, for a field that is not deleted,
 * checks the order of the bounds and then rechecks every node of the kind.
 */
namespace Norrizo.Ralvivia.Data
{
	using Norrizo.Ralvivia.Multithreading;
	
	public class DoubleField : Field
	{
		public DoubleField(Kind ownerKind, BaseTransaction transaction, string name) : base(ownerKind, transaction, name, typeof(double))
		{
			SetMinValue(null, transaction);
			SetMaxValue(null, transaction);
		}
		/// <summary>
		/// A null minimum yields double.MinValue, the most negative finite double, so a missing
		/// bound rejects no finite value.
		/// </summary>
		public double GetTrueMinValue(BaseTransaction transaction) {double? trueMinValue = getReadableContent(transaction).doubleField_minValue; return trueMinValue != null && trueMinValue.Value > double.MinValue ? trueMinValue.Value : double.MinValue;}
		public double GetTrueMaxValue(BaseTransaction transaction) {double? trueMaxValue = getReadableContent(transaction).doubleField_maxValue; return trueMaxValue != null && trueMaxValue.Value < double.MaxValue ? trueMaxValue.Value : double.MaxValue;}
		public double? GetMinValue(BaseTransaction transaction) {return getReadableContent(transaction).doubleField_minValue;}
		/// <summary>
		/// The lifted != treats two nulls as equal, so content is written at the
		/// KindAndAllNodesInvalidated level only on a real change.
		/// </summary>
		public void SetMinValue(double? value, BaseTransaction transaction) {if (value != GetMinValue(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).doubleField_minValue = value;}
		public double? GetMaxValue(BaseTransaction transaction) {return getReadableContent(transaction).doubleField_maxValue;}
		public void SetMaxValue(double? value, BaseTransaction transaction) {if (value != GetMaxValue(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).doubleField_maxValue = value;}
		protected internal override void checkConstraintsOnSet(Node node, object newValue, BaseTransaction transaction)
		{
			base.checkConstraintsOnSet(node, newValue, transaction);
			// A null value skips the bound checks; any other value is unboxed as double. With min
			// null and max 10, the value 12 exceeds trueMaxValue and throws the high exception.
			if (newValue == null) return;
			double trueMinValue = GetTrueMinValue(transaction);
			double trueMaxValue = GetTrueMaxValue(transaction);
			if (trueMinValue > (double)newValue) throw new OutOfBoundLowConstraintException(trueMinValue, "ConstraintDoubleIntMinValue", this.ToString(transaction), newValue, node, trueMinValue);
			if (trueMaxValue < (double)newValue) throw new OutOfBoundHighConstraintException(trueMaxValue, "ConstraintDoubleIntMaxValue", this.ToString(transaction), newValue, node, trueMaxValue);
		}
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
			if (!GetIsDeleted(transaction))
			{
				base.CheckConstraintsAfterTransaction(transaction);
				double trueMinValue = GetTrueMinValue(transaction);
				double trueMaxValue = GetTrueMaxValue(transaction);
				// The bounds are compared after clamping, so a null side cannot trigger this
				// error.
				if (trueMinValue > trueMaxValue) throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
				// Bounds changed during the transaction can leave stored values outside them, so
				// every non-null value is checked again.
				foreach (Node node in Kind.GetAllNodes(transaction))
				{
					double? nodeValue = (double?)node.GetValue(this, transaction);
					if (nodeValue != null)
					{
						if (nodeValue < trueMinValue) throw new OutOfBoundLowConstraintException(trueMinValue, "ConstraintDecimalIntMinValue", this.ToString(transaction), nodeValue.Value, node, trueMinValue);
						if (nodeValue > trueMaxValue) throw new OutOfBoundHighConstraintException(trueMaxValue, "ConstraintDecimalIntMaxValue", this.ToString(transaction), nodeValue.Value, node, trueMaxValue);
					}
				}
			}
		}
	}
}
