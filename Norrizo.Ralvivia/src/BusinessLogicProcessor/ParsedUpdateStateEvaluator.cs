/*
 * Parses, once at construction, the expression that picks the parent node of an update state, and
 * evaluates it on demand. The base constructors check kinds and resolve the writable state. The
 * expression then gets the role kind, the source and target kinds from the parent outgoing action,
 * and the state's kind as its expected node kind. StateNode evaluates it for a role, source and
 * target and binds the resulting node to the state.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization.Properties;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using StateNode = Norrizo.Ralvivia.WritableNodeSet.StateNode;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedUpdateStateEvaluator : ParsedStateEvaluator
	{
		private NodeRoleSourceTargetExpression parsedUpdateStateParentNode;
		public NodeRoleSourceTargetExpression ParsedUpdateStateParentNode { get { return parsedUpdateStateParentNode; } }

		public ParsedUpdateStateEvaluator(StateEvaluator stateEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(stateEvaluator, errorBehavior, transaction)
		{
			try
			{
				// State.StateKind comes from the state resolved by the base constructor, so that
				// resolution must succeed before this parse.
				parsedUpdateStateParentNode = new NodeRoleSourceTargetExpression(parser, stateEvaluator.StateParentNode, OperationContext.Insert,
					writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction),
					ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction), State.StateKind);
			}
			catch (ParsingException e)
			{
				// Only JustPrint logs here. The prefix naming the node and the StateParentNode
				// attribute is always added, and the bare throw rethrows with the stack trace
				// kept.
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, stateEvaluator.Node.Node_.LogLink, "StateParentNode"), e.Message);
				}
				e.Prefix("NodeExpressionParsingFailedMessage", stateEvaluator.Node.Node_, "StateParentNode");
				throw;
			}
		}

		public ParsedUpdateStateEvaluator(OneToOneStateEvaluator oneToOneStateEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(oneToOneStateEvaluator, errorBehavior, transaction)
		{
			try
			{
				parsedUpdateStateParentNode = new NodeRoleSourceTargetExpression(parser, oneToOneStateEvaluator.StateParentNode, OperationContext.Insert,
					writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction),
					ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction), State.StateKind);
			}
			catch (ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, oneToOneStateEvaluator.Node.Node_.LogLink, "StateParentNode"), e.Message);
				}
				e.Prefix("NodeExpressionParsingFailedMessage", oneToOneStateEvaluator.Node.Node_, "StateParentNode");
				throw;
			}
		}

		public StateNode StateNode(HeapNode role, Node source, Node target, BaseTransaction transaction)
		{
			// Each call builds its own execution tree, so repeated evaluations never share
			// recorded steps. The tree feeds the debug log below.
			ExecutionTree executionTree = new ExecutionTree();
			Node newNode = ParsedUpdateStateParentNode.Evaluate(role, source, target, executionTree, transaction);
            Norrizo.Tools.Common.Log.RalviviaDebug(rsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), Norrizo.Tools.Common.LogTools.LogIcon.StateEvaluator);

			// The evaluated node becomes the parent node in the returned state node.
			return new StateNode(State, newNode);
		}
	}
}
