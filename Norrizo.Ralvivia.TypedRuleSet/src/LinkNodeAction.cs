namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Node action on link nodes.
	/// </summary>
	public interface LinkNodeAction: TypedNodeAction
	{
	}
}
