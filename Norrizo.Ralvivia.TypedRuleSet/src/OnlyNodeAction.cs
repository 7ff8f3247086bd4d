namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Node action on single-child nodes.
	/// </summary>
	public interface OnlyNodeAction: TypedNodeAction
	{
	}
}
