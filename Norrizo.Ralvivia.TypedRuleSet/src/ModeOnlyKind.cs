namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Mode kind of single-child nodes.
	/// </summary>
	public interface ModeOnlyKind: ModeMonoParentKind, OnlyKind
	{
	}
}
