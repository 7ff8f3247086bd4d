/*
 * Defines an int-typed Key with the code "Id". Its inclusive range, 0 through int.MaxValue by
 * default, lives in the transaction's editable content. After a transaction, each node's key is
 * checked against the range, and the key definition itself is checked so the minimum never exceeds
 * the maximum.
 */
namespace Norrizo.Ralvivia.Data {
	using System.Data;
	using ConstraintException = Norrizo.Ralvivia.ConstraintException;

	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;

	public class IntKey : Key {
		public IntKey(TreeKind ownerKind, BaseTransaction transaction)
			: base(ownerKind, typeof(int), transaction) {
			SetCode("Id", transaction);
			SetMinValue(0, transaction);
			SetMaxValue(int.MaxValue, transaction);
		}

		public int GetMinValue(BaseTransaction transaction) {
			return getReadableContent(transaction).intKey_minValue;
		}

		/// <summary>
		/// The setter does not validate; a bad range only shows up in the after-transaction check.
		/// </summary>
		public void SetMinValue(int value, BaseTransaction transaction) {
			getEditableContent(transaction).intKey_minValue = value;
		}

		public int GetMaxValue(BaseTransaction transaction) {
			return getReadableContent(transaction).intKey_maxValue;
		}

		public void SetMaxValue(int value, BaseTransaction transaction) {
			getEditableContent(transaction).intKey_maxValue = value;
		}

		/// <summary>
		/// Base checks run first. With a range of 0 to 100, a key of -1 throws
		/// ConstraintIntKeyTooLow, 101 throws ConstraintIntKeyTooHigh, and 0 or 100 pass.
		/// </summary>
		public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction) {
			base.CheckConstraintsAfterTransaction(node, transaction);
			int currentKeyValue = (int)node.GetKey(transaction);
			if (currentKeyValue < GetMinValue(transaction)) {
				throw new ConstraintException("ConstraintIntKeyTooLow", currentKeyValue, node, GetMinValue(transaction));
			}
			if (currentKeyValue > GetMaxValue(transaction)) {
				throw new ConstraintException("ConstraintIntKeyTooHigh", currentKeyValue, node, GetMaxValue(transaction));
			}
		}

		/// <summary>
		/// Equal bounds pass; a minimum of 10 with a maximum of 5 fails.
		/// </summary>
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction) {
			if (GetMinValue((Transaction)transaction) > GetMaxValue((Transaction)transaction)) {
				throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
			}
		}

		public override string ToString(BaseTransaction transaction) {
			return GetTreeKind(transaction) + ".IntKey";
		}
	}
}
