/*
 * Defines the decimal key of a tree kind, coded "Value", whose minimum and maximum start at
 * DecimalField's limits and are kept in per-transaction content. The per-node overload of
 * CheckConstraintsAfterTransaction checks one node's key against both bounds. The kind-level
 * overload only checks that the bounds are in order.
 */
namespace Norrizo.Ralvivia.Data
{
	using Norrizo.Ralvivia.Multithreading;
	
	public class DecimalKey : Key
	{
		public DecimalKey(TreeKind ownerKind, BaseTransaction transaction) : base(ownerKind, typeof(decimal), transaction)
		{
			SetCode("Value", transaction);
			SetMinValue(DecimalField.MinValue, transaction);
			SetMaxValue(DecimalField.MaxValue, transaction);
		}
		public decimal GetMinValue(BaseTransaction transaction) {return getReadableContent(transaction).decimalKey_minValue;}
		/// <summary>
		/// Writes without comparing against the current value, unlike the field setters.
		/// </summary>
		public void SetMinValue(decimal value, BaseTransaction transaction) {getEditableContent(transaction).decimalKey_minValue = value;}
		public decimal GetMaxValue(BaseTransaction transaction) {return getReadableContent(transaction).decimalKey_maxValue;}
		public void SetMaxValue(decimal value, BaseTransaction transaction) {getEditableContent(transaction).decimalKey_maxValue = value;}
		public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
		{
			base.CheckConstraintsAfterTransaction(node, transaction);
			// The key is unboxed as decimal, so it must hold a decimal.
			decimal nodeKey = (decimal)node.GetKey(transaction);
			if (nodeKey < GetMinValue(transaction)) throw new ConstraintException("ConstraintDecimalKeyTooLow", nodeKey, node, GetMinValue(transaction));
			if (nodeKey > GetMaxValue(transaction)) throw new ConstraintException("ConstraintDecimalKeyTooHigh", nodeKey, node, GetMaxValue(transaction));
		}
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
			// Only the order of the bounds is checked here; node keys are checked by the per-node
			// overload.
			if (GetMinValue(transaction) > GetMaxValue(transaction)) throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
		}
		/// <summary>
		/// The text is the tree kind's text followed by ".DecimalKey".
		/// </summary>
		public override string ToString(BaseTransaction transaction) {return GetTreeKind(transaction) + ".DecimalKey";}
	}
}
