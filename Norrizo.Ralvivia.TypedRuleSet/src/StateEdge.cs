/*
 * Declares a TypedEdge that adds a settable State.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface StateEdge: TypedEdge
	{
		State State
		{
			set;
			get;
		}
	}
}
