/*
 * Abstract base for parsed node actions. It keeps the rule-set node action it was built from and
 * reads the rule set, writable node set and parser through that action on each access, so they
 * always come from the action's rule set. Subclasses supply the outgoing action, the execution and
 * the description.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization.Properties;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public abstract class ParsedTypedNodeAction
	{
		protected TypedNodeAction typedNodeAction;
		protected abstract OutgoingAction OutgoingAction { get; }

		protected TypedRuleSet.TypedRuleSet ruleSet { get { return typedNodeAction.TypedRuleSet; } }
		protected WritableNodeSet.WritableNodeSet writableNodeSet { get { return typedNodeAction.TypedRuleSet.WritableNodeSet; } }
		protected ExpressionParser parser { get { return typedNodeAction.TypedRuleSet.ExpressionParser; } }
		/// <summary>
		/// Both lists start empty. The one-to-one list pairs each one-to-one evaluator with the
		/// parsed evaluators for its attributes.
		/// </summary>
		protected List<ParsedPropertyEvaluator> parsedPropertyOutgoingNodeActions = new List<ParsedPropertyEvaluator>();
		protected List<KeyValuePair<OneToOneEvaluator, List<ParsedPropertyEvaluator>>> parsedOneToOneEvaluators = new List<KeyValuePair<OneToOneEvaluator, List<ParsedPropertyEvaluator>>>();

		public ParsedTypedNodeAction(TypedNodeAction typedNodeAction)
		{
			this.typedNodeAction = typedNodeAction;
		}

		public abstract void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction);

		public abstract string ToString(BaseTransaction transaction);
	}
}
