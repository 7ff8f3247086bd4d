/*
 * Parses a state evaluator's StateParentNode expression once, at construction, and later evaluates
 * it to find the parent node of a state being inserted. Both constructors parse with the same
 * kinds: the "Role" kind, the source and target kinds found from the parent outgoing action, the
 * caller's reference kind, and the state's own kind. If parsing fails, the error is logged when
 * the behavior is JustPrint, and is then prefixed and rethrown. As a result, no instance exists
 * without a parsed expression. StateNode evaluates that expression for one role, source, reference
 * and target, and pairs the result with State.
 */
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using StateNode = Norrizo.Ralvivia.WritableNodeSet.StateNode;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedInsertStateEvaluator : ParsedStateEvaluator
	{
		private NodeRoleSourceRefTargetExpression parsedInsertStateParentNode;
		
		public NodeRoleSourceRefTargetExpression ParsedInsertStateParentNode
		{
			get
			{
				return parsedInsertStateParentNode;
			}
		}
		
		public ParsedInsertStateEvaluator(StateEvaluator stateEvaluator, WritableNodeSet.Kind referenceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(stateEvaluator, errorBehavior, transaction)
		{
			try
			{
				// The expression is bound to the role, source, reference and target slots in this
				// order. Evaluate later receives its arguments in that same order.
				parsedInsertStateParentNode = new NodeRoleSourceRefTargetExpression(parser, stateEvaluator.StateParentNode, OperationContext.No, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction), referenceKind, ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction), State.StateKind);
			}
			catch (Norrizo.Ralvivia.Expression.Parsing.ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, stateEvaluator.Node.Node_.LogLink, "StateParentNode"), e.Message);
				}
				// The prefix is added for every error behavior, not only JustPrint. The bare throw
				// keeps the original stack of the parsing exception.
				e.Prefix("NodeExpressionParsingFailedMessage", stateEvaluator.Node.Node_, "StateParentNode");
				throw;
			}
		}
		
		/// <summary>
		/// Same parse as the constructor above, but taking the StateParentNode and node from a
		/// one-to-one state evaluator.
		/// </summary>
		public ParsedInsertStateEvaluator(OneToOneStateEvaluator oneToOneStateEvaluator, WritableNodeSet.Kind referenceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(oneToOneStateEvaluator, errorBehavior, transaction)
		{
			try
			{
				parsedInsertStateParentNode = new NodeRoleSourceRefTargetExpression(parser, oneToOneStateEvaluator.StateParentNode, OperationContext.No, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction), referenceKind, ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction), State.StateKind);
			}
			catch (Norrizo.Ralvivia.Expression.Parsing.ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, oneToOneStateEvaluator.Node.Node_.LogLink, "StateParentNode"), e.Message);
				}
				e.Prefix("NodeExpressionParsingFailedMessage", oneToOneStateEvaluator.Node.Node_, "StateParentNode");
				throw;
			}
		}
		
		/// <summary>
		/// Each call builds a fresh ExecutionTree, so the debug line logs the trace of this
		/// evaluation alone under the property code. The evaluated node is wrapped with this
		/// evaluator's State.
		/// </summary>
		public StateNode StateNode(HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, WritableNodeSet.Node target, BaseTransaction transaction)
		{
			ExecutionTree tree = new ExecutionTree();
			WritableNodeSet.Node node = ParsedInsertStateParentNode.Evaluate(role, source, reference, target, tree, transaction);
			
			Log.RalviviaDebug(rsProperty.Code + " = " + tree.ToStringResult(), "BusinessLogic", tree.ToString(), LogTools.LogIcon.StateEvaluator);
			
			return new StateNode(State, node);
		}
	}
}
