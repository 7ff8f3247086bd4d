/*
 * Parses an update field's value expression once, at construction, and evaluates it on demand.
 * Construction runs the base kind check and field lookup, then builds an expression typed by the
 * field's data type. That expression gets the role kind plus source and target kinds taken from
 * the parent outgoing action. FieldValue evaluates it for a concrete role, source and target and
 * pairs the result with the field.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization.Properties;
using DataType = Norrizo.Ralvivia.Expression.Functions.DataType;
using FieldValue = Norrizo.Ralvivia.WritableNodeSet.FieldValue;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedUpdateFieldEvaluator : ParsedFieldEvaluator
	{
		private ObjectRoleSourceTargetExpression parsedUpdateFieldValue;
		public ObjectRoleSourceTargetExpression ParsedUpdateFieldValue { get { return parsedUpdateFieldValue; } }

		public ParsedUpdateFieldEvaluator(FieldEvaluator fieldEvaluator, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(fieldEvaluator, errorBehavior, transaction)
		{

			try
			{
				// The expression is parsed in insert context and must yield the field's data type.
				// The writable field is cast to the data field so that type can be read within the
				// transaction.
				parsedUpdateFieldValue = new ObjectRoleSourceTargetExpression(parser, fieldEvaluator.FieldValue, OperationContext.Insert, 
					DataType.GetDataType(((Norrizo.Ralvivia.Data.Field)Field).GetDataType(transaction)), writableNodeSet.Structure.Kind("Role"), 
					ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction), ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction));
			}
			catch (ParsingException e)
			{
				// A parse failure is logged only under JustPrint. It always gets a prefix naming
				// the node and the FieldValue attribute, and the bare throw rethrows it with its
				// stack trace kept.
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, fieldEvaluator.Node.Node_.LogLink, "FieldValue"), e.Message);
				}
				e.Prefix("NodeExpressionParsingFailedMessage", fieldEvaluator.Node.Node_, "FieldValue");
				throw;
			}
		}

		public ParsedUpdateFieldEvaluator(OneToOneFieldEvaluator oneToOneFieldEvaluator, ErrorBehavior errorBehavior,
			BaseTransaction transaction)
			: base(oneToOneFieldEvaluator, errorBehavior, transaction)
		{
			try
			{
				parsedUpdateFieldValue = new ObjectRoleSourceTargetExpression(parser, oneToOneFieldEvaluator.FieldValue, OperationContext.Insert,
					DataType.GetDataType(((Norrizo.Ralvivia.Data.Field)Field).GetDataType(transaction)), writableNodeSet.Structure.Kind("Role"),
					ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction), ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction));
			}
			catch (ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Norrizo.Tools.Common.Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, oneToOneFieldEvaluator.Node.Node_.LogLink, "FieldValue"), e.Message);
				}
				e.Prefix("NodeExpressionParsingFailedMessage", oneToOneFieldEvaluator.Node.Node_, "FieldValue");
				throw;
			}
		}

		public FieldValue FieldValue(HeapNode role, Node source, Node target, BaseTransaction transaction)
		{
			// A fresh execution tree for each call records the evaluation steps. The debug log
			// prints them as the property code, the result and the tree.
			ExecutionTree executionTree = new ExecutionTree();
			object value = parsedUpdateFieldValue.Evaluate(role, source, target, executionTree, transaction);
            Norrizo.Tools.Common.Log.RalviviaDebug(rsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), Norrizo.Tools.Common.LogTools.LogIcon.FieldEvaluator);

			// The value is returned as evaluated, with no conversion at this point.
			return new FieldValue(Field, value);
		}
	}
}
