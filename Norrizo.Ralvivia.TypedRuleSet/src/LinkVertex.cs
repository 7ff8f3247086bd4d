/*
 * Declares a vertex that adds, over Vertex, a getter for the LinkKind it belongs to.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface LinkVertex: Vertex
	{
		LinkKind LinkKind
		{
			get;
		}
	}
}
