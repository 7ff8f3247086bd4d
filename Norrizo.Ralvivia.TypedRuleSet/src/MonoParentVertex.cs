/*
 * Declares a vertex that adds, over Vertex, a getter for its MonoParentKind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface MonoParentVertex: Vertex
	{
		MonoParentKind MonoParentKind
		{
			get;
		}
	}
}
