/*
 * Declares a server contract with only a start and a shutdown call.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;

	public interface IBusinessServer
	{
		void Start();
		void Shutdown();
	}
}
