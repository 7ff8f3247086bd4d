namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by a string.
	/// </summary>
	public interface StringTreeKind: TreeKind
	{
	}
}
