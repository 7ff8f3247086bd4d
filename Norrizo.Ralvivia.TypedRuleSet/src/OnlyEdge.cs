namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed edge to a single-child kind.
	/// </summary>
	public interface OnlyEdge: TypedEdge
	{
	}
}
