namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Node action on heap nodes.
	/// </summary>
	public interface HeapNodeAction: TypedNodeAction
	{
	}
}
