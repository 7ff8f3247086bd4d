/*
 * Defines an integer field with optional bounds, where null means unbounded. A bound is written
 * only when it changes, and writing it invalidates the kind and all its nodes. Each set runs the
 * base Field checks first and then tests the new value against the bounds. The end-of-transaction
 * check verifies that min <= max and rescans every node of the kind, so tightening a bound catches
 * values already stored.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    public class IntField : Field
    {
        public IntField(Kind ownerKind, BaseTransaction transaction, String name)
            : base(ownerKind, transaction, name, typeof(int))
        {
            SetMinValue(null, transaction);
            SetMaxValue(null, transaction);
        }

        public int? GetMinValue(BaseTransaction transaction)
        {
            return getReadableContent(transaction).intField_minValue;
        }

        public void SetMinValue(int? value, BaseTransaction transaction)
        {
            int? oldvalue = GetMinValue(transaction);
            // == on int? is true when both are null or both hold equal values, so setting null
            // over null writes nothing.
            if (!(value == oldvalue)) //comparison between nullable struct
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).intField_minValue = value;
        }

        public int? GetMaxValue(BaseTransaction transaction)
        {
            return getReadableContent(transaction).intField_maxValue;
        }

        public void SetMaxValue(int? value, BaseTransaction transaction)
        {
            int? oldvalue = GetMaxValue(transaction);
            if (!(value == oldvalue)) //comparison between nullable struct
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).intField_maxValue = value;
        }

        public int GetTrueMinValue(BaseTransaction transaction)
        {
            int? min = getReadableContent(transaction).intField_minValue;
            // A null minimum becomes int.MinValue, so with no bound set every int passes the lower
            // test.
            return (min == null || (int)min <= int.MinValue) ? int.MinValue : (int)min;
        }

        public int GetTrueMaxValue(BaseTransaction transaction)
        {
            int? max = getReadableContent(transaction).intField_maxValue;
            return (max == null || (int)max >= int.MaxValue) ? int.MaxValue : (int)max;
        }

        protected internal override void checkConstraintsOnSet(Node node, Object newValue, BaseTransaction transaction)
        {
            base.checkConstraintsOnSet(node, newValue, transaction);
            // A null value has already been checked against AllowNull by the base, and bounds do
            // not apply to it.
            if (newValue == null) return;
            int min = GetTrueMinValue(transaction);
            int max = GetTrueMaxValue(transaction);
            if ((int)newValue < min) throw new OutOfBoundLowConstraintException(min, "ConstraintDoubleIntMinValue",
                ToString(transaction), newValue, node, min);
            if ((int)newValue > max) throw new OutOfBoundHighConstraintException(max, "ConstraintDoubleIntMaxValue",
                ToString(transaction), newValue, node, max);
        }

        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
            // A deleted field skips every check, including the base ones.
            if (GetIsDeleted(transaction)) return;

            base.CheckConstraintsAfterTransaction(transaction);
            // only the values
            int min = GetTrueMinValue(transaction), max = GetTrueMaxValue(transaction);
            // For example, min 10 and max 5 fail here before any node is scanned.
            if (!(min <= max)) throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
            foreach (Node node in Kind.GetAllNodes(transaction))
            {
                // The stored value is unboxed as int?, and nodes with no value are skipped.
                int? value = (int?)node.GetValue(this, transaction);
                if (value != null)
                {
                    if ((int)value < min) throw new OutOfBoundLowConstraintException(min,
                        "ConstraintDecimalIntMinValue", ToString(transaction), value, node, min);
                    if ((int)value > max) throw new OutOfBoundHighConstraintException(max,
                        "ConstraintDecimalIntMaxValue", ToString(transaction), value, node, max);
                }
            }
        }
    }
}
