namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Node action on tree nodes.
	/// </summary>
	public interface TreeNodeAction: TypedNodeAction
	{
	}
}
