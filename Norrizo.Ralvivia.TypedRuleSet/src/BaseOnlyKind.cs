namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Base kind of single-child nodes.
	/// </summary>
	public interface BaseOnlyKind: BaseMonoParentKind, OnlyKind
	{
	}
}
