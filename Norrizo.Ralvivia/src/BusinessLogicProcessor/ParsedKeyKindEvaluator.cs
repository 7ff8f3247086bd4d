/*
 * Builds the parsed form of a key kind evaluator. The constructor first resolves the
 * writable-node-set key kind that the target's link kind accepts for the evaluator's key parent
 * kind and version. It then parses the KeyParentNode expression against the Role kind, the source
 * kind of the parent action and the key's parent kind. The resolved KeyKind and the parsed
 * expression are exposed read-only afterwards. The node set and the parser are both reached
 * through the evaluator's typed rule set, so KeyKindEvaluator must be assigned before either one
 * is used.
 */
using System;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using rs = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedKeyKindEvaluator
    {
        #region fields
        public rs.KeyKindEvaluator KeyKindEvaluator;

        private NodeRoleSourceRefExpression parsedKeyNode;
        private WritableNodeSet.KeyKind keyKind;
        #endregion fields

        protected WritableNodeSet.WritableNodeSet writableNodeSet
        {
            get { return KeyKindEvaluator.TypedRuleSet.WritableNodeSet; }
        }

        protected ExpressionParser parser
        {
            get { return KeyKindEvaluator.TypedRuleSet.ExpressionParser; }
        }

        #region properties
        public NodeRoleSourceRefExpression ParsedKeyNode
        {
            get { return parsedKeyNode; }
        }
        public WritableNodeSet.KeyKind KeyKind
        {
            get { return keyKind; }
        }
        #endregion properties

        public ParsedKeyKindEvaluator(rs.KeyKindEvaluator keyKindEvaluator, rs.InsertingLinkNodeAction parentOutgoingAction, WritableNodeSet.Kind referenceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            // This assignment must come first, because writableNodeSet and parser both read
            // through KeyKindEvaluator. Any lookup done before it would find no rule set.
            this.KeyKindEvaluator = keyKindEvaluator;
            // Find the LinkKindKeyKind associated to the LinkKind and the KeyKind:
                // LinkKind
            WritableNodeSet.LinkKind linkKind=writableNodeSet.Structure.LinkKind(((rs.OutgoingNodeAction)keyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction).TargetKind.Code);
                // rs.KeyKind(node.Kind) parse
            Data.Kind parsedKeyKind = writableNodeSet.NodeSet.FindKind(keyKindEvaluator.KeyKind.KeyParentKind.Code, transaction);
            // Membership is checked for the pair of kind and version together. If the link kind
            // does not list that pair, construction stops with a rule-set error naming the key
            // kind, the target kind and the parent action.
            if (linkKind.LinkKind_.KeyKinds.Contains(parsedKeyKind, keyKindEvaluator.KeyKind.Version, transaction))
                keyKind = linkKind.KeyKind(parsedKeyKind, keyKindEvaluator.KeyKind.Version);
            else
            {
                throw new RuleSetProcessorException("BusinessLogicWrongKeyKindException", keyKindEvaluator.KeyKind, ((rs.OutgoingNodeAction)keyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction).TargetKind.ToString(), parentOutgoingAction);
            }

            // KeyKindEvaluator.KeyParentNode
            try
            {
                // The kind the parsed expression must return depends on the target. A BaseLinkKind
                // target uses the evaluator's own key parent kind. Any other target is treated as
                // a ModeLinkKind, and the parent kind is taken from its key kind constraint for
                // this key kind.
                rs.Kind currentKeyParentKind = ((rs.OutgoingNodeAction)keyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction).TargetKind is rs.BaseLinkKind ?
                    keyKindEvaluator.KeyKind.KeyParentKind :
                    ((rs.ModeLinkKind)((rs.OutgoingNodeAction)keyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction).TargetKind).KeyKindConstraint(keyKindEvaluator.KeyKind).KeyParentKind;
                parsedKeyNode = new NodeRoleSourceRefExpression(parser, keyKindEvaluator.KeyParentNode,
                    writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, parentOutgoingAction.InsertingUpdatingOutgoingNodeAction), referenceKind,
                    writableNodeSet.FindKind(currentKeyParentKind.Code));
            }
            catch (ParsingException e)
            {
                // In JustPrint mode the failure is also logged. In every mode the exception gets a
                // prefix naming the node and "KeyParentNode", and the bare throw rethrows it with
                // its original stack, so no half-built evaluator is ever returned.
                if (errorBehavior == ErrorBehavior.JustPrint)
                    Log.RalviviaError(string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, KeyKindEvaluator.Node.Node_.LogLink, "KeyParentNode"), e.Message);

                e.Prefix("NodeExpressionParsingFailedMessage", KeyKindEvaluator.Node.Node_, "KeyParentNode");
                throw;
            }
        }
    }
}
