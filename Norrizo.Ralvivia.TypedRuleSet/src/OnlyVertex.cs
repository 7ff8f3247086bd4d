/*
 * Declares a MonoParentVertex that adds a getter for its OnlyKind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface OnlyVertex: MonoParentVertex
	{
		OnlyKind OnlyKind
		{
			get;
		}
	}
}
