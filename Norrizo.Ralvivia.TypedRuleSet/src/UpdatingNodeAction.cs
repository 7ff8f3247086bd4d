/*
 * Declares a TypedNodeAction that also exposes an UpdatingOutgoingNodeAction.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface UpdatingNodeAction: TypedNodeAction
	{
		UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction
		{
			get;
		}
	}
}
