/*
 * Parses a tree node's key value formula once, when the object is built, into a role/source/target
 * expression. The expression's result type follows the tree kind being keyed: string for string
 * trees, and int for int and rank trees. The parsed expression is exposed through ParsedKeyValues,
 * and the writable node set and parser both come from the TreeKeyEvaluator's typed rule set.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;
using DataType = Norrizo.Ralvivia.Expression.Functions.DataType;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedTreeKeyEvaluator
    {
        private TreeKeyEvaluator treeKeyEvaluator;
        private ObjectRoleSourceTargetExpression parsedKeyValue;

        protected WritableNodeSet.WritableNodeSet writableNodeSet { get { return this.treeKeyEvaluator.TypedRuleSet.WritableNodeSet; } }
        protected ExpressionParser parser { get { return this.treeKeyEvaluator.TypedRuleSet.ExpressionParser; } }

        #region Properties
        public ObjectRoleSourceTargetExpression ParsedKeyValues { get { return parsedKeyValue; } }
        #endregion

        #region Construction
        public ParsedTreeKeyEvaluator(TreeKeyEvaluator treeKeyEvaluator, UpdatingTreeNodeAction parentOutgoingNodeAction, ErrorBehavior errorBehavior)
        {
            this.treeKeyEvaluator = treeKeyEvaluator;

            // The key type comes from the base kind of the target of this evaluator's own updating
            // action, while the expression's source and target kinds come from the parent outgoing
            // action passed in. keyType runs outside the try, so its ArgumentException is neither
            // logged nor prefixed.
            Type keyDataType = keyType((BaseTreeKind)this.treeKeyEvaluator.UpdatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.GetBaseKind);
            try
            {
                parsedKeyValue = new ObjectRoleSourceTargetExpression(parser, treeKeyEvaluator.KeyValue, OperationContext.UpdatingNode, DataType.GetDataType(keyDataType),
                                                    writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingNodeAction.InsertingUpdatingOutgoingNodeAction), ParsedOutgoingAction.FindTargetKind(writableNodeSet, parentOutgoingNodeAction.InsertingUpdatingOutgoingNodeAction));
            }
            catch (ParsingException p)
            {
                // JustPrint only adds a log entry. In every mode the exception is then prefixed
                // with the node and the "KeyValue" field and rethrown, so a parse failure always
                // aborts construction.
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.DsetaError(string.Format(global::Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, this.treeKeyEvaluator.Node.Node_.LogLink, "KeyValue"), p.Message);
                }
                p.Prefix("NodeExpressionParsingFailedMessage", this.treeKeyEvaluator.Node.Node_, "KeyValue");
                throw;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Maps a base tree kind to the CLR type of its keys: rank trees share int with int trees,
        /// and any other kind throws ArgumentException.
        /// </summary>
        private Type keyType(BaseTreeKind baseTreeKind)
        {
            if (baseTreeKind is BaseStringTreeKind)
            {
                return typeof(string);
            }
            else if (baseTreeKind is BaseIntTreeKind || baseTreeKind is BaseRankTreeKind)
            {
                return typeof(int);
            }
            else
            {
                throw new ArgumentException("Unknown type of key in treeKind " + baseTreeKind.ToString());
            }
        }
        #endregion
    }
}
