/*
 * Binds a parsed property evaluator to the writable field it targets. The base constructor runs
 * first: it loads the node set and checks kinds. Each constructor then looks up the field by the
 * owning kind's code and the field's code.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedFieldEvaluator : ParsedPropertyEvaluator
	{
		private WritableNodeSet.Field field;
		public WritableNodeSet.Field Field { get { return field; } }

		public ParsedFieldEvaluator(FieldEvaluator fieldEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(fieldEvaluator, errorBehavior, transaction)
		{
			// Casting the property to a field throws InvalidCastException when the evaluator holds
			// any other kind of property. The lookup relies on writableNodeSet, which the base
			// constructor has already set.
			field = writableNodeSet.Structure.Kind(((TypedRuleSet.Field)fieldEvaluator.Property).PropertyGroup.Kind.Code).Field
				(((TypedRuleSet.Field)fieldEvaluator.Property).Code);
		}

		public ParsedFieldEvaluator(OneToOneFieldEvaluator oneToOneFieldEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(oneToOneFieldEvaluator, errorBehavior, transaction)
		{
			field = writableNodeSet.Structure.Kind(((TypedRuleSet.Field)oneToOneFieldEvaluator.Attribute).PropertyGroup.Kind.Code).Field
				(((TypedRuleSet.Field)oneToOneFieldEvaluator.Attribute).Code);
		}
	}
}
