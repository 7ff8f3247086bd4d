/*
 * Parses a field's value expression once, at construction, into an expression over role, source,
 * reference and target nodes, then evaluates it on each FieldValue call to build a FieldValue for
 * the field. The two constructors run the same parse and differ only in which evaluator supplies
 * the text and node. The source and target kinds come from the parent outgoing action, and the
 * reference kind comes from the caller. A parse failure is logged under JustPrint, then prefixed
 * and rethrown in every case, so a failed parse never yields an instance.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using DataType = Norrizo.Ralvivia.Expression.Functions.DataType;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedInsertFieldEvaluator : ParsedFieldEvaluator
    {
        /// <summary>
        /// Set only by the constructors, so every constructed instance holds a parsed expression.
        /// </summary>
        private ObjectRoleSourceRefTargetExpression parsedInsertFieldValue;

        public ObjectRoleSourceRefTargetExpression ParsedInsertFieldValue
        {
            get { return parsedInsertFieldValue; }
        }

        public ParsedInsertFieldEvaluator(FieldEvaluator fieldEvaluator, WritableNodeSet.Kind referenceKind, ErrorBehavior errorBehavior, BaseTransaction transaction) : base(fieldEvaluator, errorBehavior, transaction)
        {
            try
            {
                parsedInsertFieldValue = new ObjectRoleSourceRefTargetExpression(
                    parser,
                    fieldEvaluator.FieldValue,
                    OperationContext.Undefined,
                    DataType.GetDataType(Field.DataType(transaction)),
                    writableNodeSet.Structure.Kind("Role"),
                    ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction),
                    referenceKind,
                    ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction)
                    );
            }
            catch (Expression.Parsing.ParsingException px)
            {
                // Under JustPrint the error is logged before the exception is prefixed, so the log
                // carries the parser's own message without the added context.
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.RalviviaError(String.Format(Resources.NodeExpressionParsingFailedMessage, 
                        fieldEvaluator.Node.Node_.LogLink,
                        "FieldValue"), 
                        px.Message);
                }
                // Attaches the message key, the node and the property name to the exception, so
                // whoever catches it can tell which node's FieldValue failed.
                px.Prefix("NodeExpressionParsingFailedMessage", fieldEvaluator.Node.Node_, "FieldValue");
                // Rethrows in every error behavior, keeping the original stack trace; JustPrint
                // only adds the log entry.
                throw;
            }
        }

        /// <summary>
        /// Mirrors the constructor above, argument for argument, so a change to the parse arguments
        /// must be made in both.
        /// </summary>
        public ParsedInsertFieldEvaluator(OneToOneFieldEvaluator oneToOneFieldEvaluator, WritableNodeSet.Kind referenceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(oneToOneFieldEvaluator, errorBehavior, transaction)
        {
            try
            {
                parsedInsertFieldValue = new ObjectRoleSourceRefTargetExpression(
                    parser,
                    oneToOneFieldEvaluator.FieldValue,
                    OperationContext.Undefined,
                    DataType.GetDataType(Field.DataType(transaction)),
                    writableNodeSet.Structure.Kind("Role"),
                    ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction),
                    referenceKind,
                    ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction)
                    );
            }
            catch (Expression.Parsing.ParsingException px)
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.RalviviaError(String.Format(Resources.NodeExpressionParsingFailedMessage, 
                        oneToOneFieldEvaluator.Node.Node_.LogLink,
                        "FieldValue"), 
                        px.Message);
                }
                px.Prefix("NodeExpressionParsingFailedMessage", oneToOneFieldEvaluator.Node.Node_, "FieldValue");
                throw;
            }
        }

        /// <summary>
        /// Each call gets its own ExecutionTree, so the debug trace shows only this evaluation; the
        /// raw result is wrapped together with the field it belongs to.
        /// </summary>
        public FieldValue FieldValue(HeapNode role, Node source, Node reference, Node target, BaseTransaction transaction)
        {
            ExecutionTree executionTree = new ExecutionTree();
            object value = ParsedInsertFieldValue.Evaluate(role, source, reference, target, executionTree, transaction);
            // The message is the property code followed by the tree's result text; the full tree
            // goes in the detail argument.
            Log.RalviviaDebug(rsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), LogTools.LogIcon.FieldEvaluator);
            return new FieldValue(Field, value);
        }
    }
}
