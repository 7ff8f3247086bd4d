namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by an auto-incremented int.
	/// </summary>
	public interface AutoIncrementTreeKind: TreeKind
	{
	}
}
