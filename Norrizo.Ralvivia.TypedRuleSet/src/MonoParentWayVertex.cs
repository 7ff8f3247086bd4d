namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Way vertex whose kind has a single parent.
	/// </summary>
	public interface MonoParentWayVertex: WayVertex, MonoParentVertex
	{
	}
}
