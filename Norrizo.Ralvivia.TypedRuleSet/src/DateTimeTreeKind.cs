namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Tree kind keyed by a date and time.
	/// </summary>
	public interface DateTimeTreeKind: TreeKind
	{
	}
}
