/*
 * Stores optional lower and upper bounds for a decimal-valued field and enforces them in two
 * places: on each value set, and again after a transaction over every node of the owning kind.
 * Bounds are read through the transaction's readable content. They are written through editable
 * content at a level that invalidates the kind and all its nodes. The "true" getters clamp a
 * stored bound to the storage-wide MinValue and MaxValue, so a null or too-wide bound falls back
 * to those limits, and both checks compare against these clamped values.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Represents a kind feature holding a decimal value, optionally bounded by a minimum and a maximum value.
	/// </summary>
	public class DecimalField : Field
	{
		/// <summary>
		/// The minimum value that decimals can have in DataStorages.
		/// </summary>
		public static readonly decimal MinValue = new decimal(-1981284362, -1966660860, 0, true, 1);
		/// <summary>
		/// The maximum value that decimals can have in DataStorages.
		/// </summary>
		public static readonly decimal MaxValue = new decimal(-1981284362, -1966660860, 0, false, 1);
		/// <summary>
		/// The maximum count of digits that decimals can have in DataStorages.
		/// </summary>
		public static readonly int Digits = 28;
		/// <summary>
		/// The maximum count of decimals that decimals can have in DataStorages.
		/// </summary>
		public static readonly int Decimals = 10;

		/// <summary>
		/// Starts with both bounds unset, so until they are set the effective bounds are the
		/// storage-wide limits.
		/// </summary>
		public DecimalField(Kind ownerKind, BaseTransaction transaction, string name): base(ownerKind, transaction, name, typeof(decimal))
		{
			this.SetMinValue(null, transaction);
			this.SetMaxValue(null, transaction);
		}

		public decimal GetTrueMinValue(BaseTransaction transaction)
		{
			// A null bound, or one not above MinValue, yields MinValue; only a stored bound
			// strictly inside the storage range is returned as is, so the result never lies
			// outside that range.
			decimal? minValue = this.getReadableContent(transaction).decimalField_minValue;
			if(minValue != null && minValue.Value > MinValue) {
				return minValue.Value;
			}
			else {
				return MinValue;
			}
		}

		public decimal GetTrueMaxValue(BaseTransaction transaction)
		{
			// Mirrors GetTrueMinValue: a null bound, or one not below MaxValue, yields MaxValue.
			decimal? maxValue = this.getReadableContent(transaction).decimalField_maxValue;
			if(maxValue != null && maxValue.Value < MaxValue) {
				return maxValue.Value;
			}
			else {
				return MaxValue;
			}
		}

		public decimal? GetMinValue(BaseTransaction transaction)
		{
			return this.getReadableContent(transaction).decimalField_minValue;
		}

		public void SetMinValue(decimal? value, BaseTransaction transaction)
		{
			// Comparing first avoids asking for editable content, and the kind-wide invalidation
			// that comes with it, when the bound is unchanged; two nulls compare as equal here.
			if(value != this.GetMinValue(transaction)) {
				this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).decimalField_minValue = value;
			}
		}

		public decimal? GetMaxValue(BaseTransaction transaction)
		{
			return this.getReadableContent(transaction).decimalField_maxValue;
		}

		public void SetMaxValue(decimal? value, BaseTransaction transaction)
		{
			if(value != this.GetMaxValue(transaction)) {
				this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).decimalField_maxValue = value;
			}
		}

	    /// <summary>
	    /// Runs the base checks, then treats null as no value and accepts it; any other value must
	    /// be a decimal, since it is cast directly. Bounds are inclusive: with a minimum of 0 and a
	    /// maximum of 10, both 0 and 10 pass and 10.5 raises the high exception.
	    /// </summary>
	    protected internal override void checkConstraintsOnSet(Node node, object newValue, BaseTransaction transaction)
		{
            base.checkConstraintsOnSet(node, newValue, transaction);
            if(newValue == null) { return; }
			decimal minValue = this.GetTrueMinValue(transaction);
			decimal maxValue = this.GetTrueMaxValue(transaction);
			if(minValue > (Decimal)newValue) {
                throw new OutOfBoundLowConstraintException(minValue, "ConstraintDecimalIntMinValue", this.ToString(transaction), newValue, node, minValue);
			}
            if(maxValue < (Decimal)newValue) {
                throw new OutOfBoundHighConstraintException(maxValue, "ConstraintDecimalIntMaxValue", this.ToString(transaction), newValue, node, maxValue);
			}
		}

	    /// <summary>
	    /// A deleted field skips every check. Otherwise it first validates that the bounds are
	    /// consistent, then rescans every node of the kind, because a bound changed in this
	    /// transaction can make already stored values invalid; the first offending node raises.
	    /// </summary>
	    public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
	    {
	        if(this.GetIsDeleted(transaction)) { return; }
            base.CheckConstraintsAfterTransaction(transaction);
			decimal minValue = this.GetTrueMinValue(transaction);
			decimal maxValue = this.GetTrueMaxValue(transaction);
			// Equal bounds are allowed; only a minimum strictly above the maximum fails.
			if (minValue > maxValue) {
				throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
			}
			foreach(Node node in this.Kind.GetAllNodes(transaction)) {
				decimal? value = (Decimal?)node.GetValue(this, transaction);
				if(value != null) {
					if(value.Value < minValue) {
                        throw new OutOfBoundLowConstraintException(minValue, "ConstraintDecimalIntMinValue", this.ToString(transaction), value.Value, node, minValue);
					}
					if(value.Value > maxValue) {
                        throw new OutOfBoundHighConstraintException(maxValue, "ConstraintDecimalIntMaxValue", this.ToString(transaction), value.Value, node, maxValue);
					}
				}
			}
	    }
	}
}
