namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed edge to a heap kind.
	/// </summary>
	public interface HeapEdge: TypedEdge
	{
	}
}
