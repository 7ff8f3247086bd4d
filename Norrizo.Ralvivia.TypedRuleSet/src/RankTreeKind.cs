namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by a rank.
	/// </summary>
	public interface RankTreeKind: TreeKind
	{
	}
}
