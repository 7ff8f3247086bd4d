/*
 * Declares a MonoParentVertex that adds a getter for its TreeKind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface TreeVertex: MonoParentVertex
	{
		TreeKind TreeKind
		{
			get;
		}
	}
}
