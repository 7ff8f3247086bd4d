namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by a decimal.
	/// </summary>
	public interface DecimalTreeKind: TreeKind
	{
	}
}
