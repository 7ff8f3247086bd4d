namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed edge followed from child to parent.
	/// </summary>
	public interface BackwardEdge: TypedEdge
	{
	}
}
