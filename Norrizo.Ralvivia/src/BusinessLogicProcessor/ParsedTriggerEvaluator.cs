/*
 * Holds a parsed trigger evaluator and, once at construction, resolves the node-set Trigger that
 * its property refers to. The kind is looked up by the code of the property group's kind, and the
 * trigger within it by the property's own code.
 */
namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Ralvivia.RuleSetProcessor;
    using Norrizo.Ralvivia.TypedRuleSet;
    using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet;
    using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// A parsed version of of a Rule Set's TriggerEvaluator.
    /// </summary>
	public class ParsedTriggerEvaluator : ParsedPropertyEvaluator
	{
		private WritableNodeSet.Trigger trigger;
		/// <value>The property in the Node Set</value>
		public WritableNodeSet.Trigger Trigger
		{
			get { return trigger; }
		}

        public ParsedTriggerEvaluator(TriggerEvaluator triggerEvaluator, OutgoingAction parentOutgoingAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(triggerEvaluator, errorBehavior, transaction)
        {
			trigger = writableNodeSet.Structure.Kind(triggerEvaluator.Property.PropertyGroup.Kind.Code).Trigger(triggerEvaluator.Property.Code);
        }
    }
}
