/*
 * Holds the shared state for the parsed evaluators of one property: the writable node set, the
 * expression parser, the rule-set property and the inserting/updating outgoing action that owns
 * it. Two constructors fill these from either a plain property evaluator or a one-to-one attribute
 * evaluator. Both reject a property whose kind the node kind is not. Subclasses then resolve the
 * concrete writable field or state, which the Property getter hands back by runtime type.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Kind = Norrizo.Ralvivia.Data.Kind;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedPropertyEvaluator
	{
		protected WritableNodeSet.WritableNodeSet writableNodeSet;
		protected ExpressionParser parser;
		/// <summary>
		/// Gives the target kind for the kind check and, in subclasses, the source and target kinds
		/// used when parsing expressions.
		/// </summary>
		protected TypedRuleSet.InsertingUpdatingOutgoingNodeAction parentOutgoingNodeAction;
		private int valueSettingOrder;
		internal bool SetOnlyOncePerTransaction;
	   
		protected WritableNodeSet.Property property;
		public WritableNodeSet.Property Property
		{
			get
			{
				// Dispatches on the runtime type, so any other subclass makes this getter throw
				// NotImplementedException. Update evaluators match through their field or state
				// base.
				if (this is ParsedStateEvaluator)
				{
					return ((ParsedStateEvaluator)this).State;
				}
				else if (this is ParsedFieldEvaluator)
				{
					return ((ParsedFieldEvaluator)this).Field;
				}
				else if (this is ParsedTriggerEvaluator)
				{
					return ((ParsedTriggerEvaluator)this).Trigger;
				}

				throw new NotImplementedException("Unexpected ParsedPropertyEvaluator Property.");
			}
		}

		protected TypedRuleSet.Property rsProperty;
		public TypedRuleSet.Property RsProperty { get { return rsProperty; } }

		public ParsedPropertyEvaluator(PropertyEvaluator propertyEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
		{
			writableNodeSet = propertyEvaluator.TypedRuleSet.WritableNodeSet;
			parser = propertyEvaluator.TypedRuleSet.ExpressionParser;

			rsProperty = propertyEvaluator.Property;
			valueSettingOrder = propertyEvaluator.ValueSettingOrder;
			SetOnlyOncePerTransaction = propertyEvaluator.SetOnlyOncePerTransaction;
			parentOutgoingNodeAction = propertyEvaluator.InsertingUpdatingOutgoingNodeAction;

			// Both kinds are resolved by code within the transaction. For example, a property
			// declared on a base kind passes when the action's target kind Is that kind; otherwise
			// construction fails.
			Kind propertyKind = writableNodeSet.NodeSet.FindKind(rsProperty.PropertyGroup.Kind.Code, transaction);
			Kind nodeKind = writableNodeSet.NodeSet.FindKind(parentOutgoingNodeAction.TargetKind.Code, transaction);
			if (!nodeKind.Is(propertyKind, transaction))
			{
				// The exception is thrown whatever the error behavior is; JustPrint only logs a
				// line before it.
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.BusinessLogicPropertyEvaluatorKindMismatchException, propertyEvaluator.Node.Node_.LogLink));
				}
				throw new ApplicationErrorException("BusinessLogicPropertyEvaluatorKindMismatchException", propertyEvaluator.Node.Node_);
			}
		}

		public ParsedPropertyEvaluator(OneToOneAttributeEvaluator oneToOneAttributeEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
		{
			writableNodeSet = oneToOneAttributeEvaluator.TypedRuleSet.WritableNodeSet;
			parser = oneToOneAttributeEvaluator.TypedRuleSet.ExpressionParser;

			rsProperty = oneToOneAttributeEvaluator.Attribute;
			valueSettingOrder = oneToOneAttributeEvaluator.ValueSettingOrder;
			parentOutgoingNodeAction = oneToOneAttributeEvaluator.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction;

			Kind propertyKind = writableNodeSet.NodeSet.FindKind(rsProperty.PropertyGroup.Kind.Code, transaction);
			// Here the node kind comes from the one-to-one evaluator's own kind, not from the
			// outgoing action's target kind.
			Kind nodeKind = writableNodeSet.NodeSet.FindKind(oneToOneAttributeEvaluator.OneToOneEvaluator.Kind.Code, transaction);
			if (!nodeKind.Is(propertyKind, transaction))
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.BusinessLogicPropertyEvaluatorKindMismatchException, oneToOneAttributeEvaluator.Node.Node_.LogLink));
				}
				throw new ApplicationErrorException("BusinessLogicPropertyEvaluatorKindMismatchException", oneToOneAttributeEvaluator.Node.Node_);
			}
		}


	 
	}
}
