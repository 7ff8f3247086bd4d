namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by an int.
	/// </summary>
	public interface IntTreeKind: TreeKind
	{
	}
}
