/*
 * Binds a parsed property evaluator to the writable state it targets. This happens after the base
 * constructor has checked kinds and loaded the node set.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedStateEvaluator : ParsedPropertyEvaluator
	{
		private WritableNodeSet.State state;
		public WritableNodeSet.State State { get { return state; } }

		public ParsedStateEvaluator(StateEvaluator stateEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(stateEvaluator, errorBehavior, transaction)
		{
			// A state is identified by three things: the owning kind, the parent kind resolved
			// within the transaction, and the version. Casting to State throws if the property is
			// not a state.
			state = writableNodeSet.Structure.Kind(((State)stateEvaluator.Property).PropertyGroup.Kind.Code).State
				(writableNodeSet.NodeSet.FindKind(((State)stateEvaluator.Property).StateParentKind.Code, transaction), ((State)stateEvaluator.Property).Version);
		}

		public ParsedStateEvaluator(OneToOneStateEvaluator oneToOneStateEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(oneToOneStateEvaluator, errorBehavior, transaction)
		{
			state = writableNodeSet.Structure.Kind(((State)oneToOneStateEvaluator.Attribute).PropertyGroup.Kind.Code).State
				(writableNodeSet.NodeSet.FindKind(((State)oneToOneStateEvaluator.Attribute).StateParentKind.Code, transaction), ((State)oneToOneStateEvaluator.Attribute).Version);
		}
	}
}
