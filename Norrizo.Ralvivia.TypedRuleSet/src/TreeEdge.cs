namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed edge to a tree kind.
	/// </summary>
	public interface TreeEdge: TypedEdge
	{
	}
}
