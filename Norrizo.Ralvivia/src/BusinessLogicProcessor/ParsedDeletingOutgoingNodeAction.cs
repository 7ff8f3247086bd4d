/*
 * Turns a rule-set action that deletes nodes into a form ready to run. The constructor parses the
 * DeletedNodes text once into a node-list expression. ProtectedExecute is called by the base
 * Execute after the condition matched; it evaluates that expression against the role and source
 * nodes and deletes each returned node. A parse failure is logged when the error behavior is
 * JustPrint, is prefixed with the action's node and the field name, and is then rethrown.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedDeletingOutgoingNodeAction : ParsedOutgoingAction
    {
        /// <summary>
        /// Kept with its concrete type so the OutgoingAction override and ToString can read
        /// DeletedNodes, TargetKind and EvaluationOrder without a cast.
        /// </summary>
        DeletingOutgoingNodeAction deletingOutgoingNodeAction;
        NodeListRoleSourceExpression parsedDeletedNodes;
        protected override OutgoingAction OutgoingAction
        {
            get
            {
                return deletingOutgoingNodeAction;
            }
        }
        public ParsedDeletingOutgoingNodeAction(DeletingOutgoingNodeAction deletingOutgoingNodeAction, RuleSetProcessor.ErrorBehavior errorBehavior)
            : base(deletingOutgoingNodeAction, errorBehavior)
        {
            this.deletingOutgoingNodeAction = deletingOutgoingNodeAction;
            try
            {
                // The base constructor has already set parser and writableNodeSet, so they are
                // usable here. The returned kind comes from FindReturnedKind, which resolves the
                // action's TargetKind.
                parsedDeletedNodes = new NodeListRoleSourceExpression(parser, this.deletingOutgoingNodeAction.DeletedNodes
                    , writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, deletingOutgoingNodeAction)
                    , ParsedOutgoingAction.FindReturnedKind(writableNodeSet, deletingOutgoingNodeAction));
            }
            catch (ParsingException e)
            {
                if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                {
                    Log.DsetaError(String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, this.deletingOutgoingNodeAction.Node.Node_.LogLink, "DeletedNodes"), e.Message);
                }
                e.Prefix("NodeExpressionParsingFailedMessage", this.deletingOutgoingNodeAction.Node.Node_, "DeletedNodes");
                // A bare throw keeps the original stack trace along with the prefix added above.
                // Construction fails, so no instance exists without a parsed DeletedNodes
                // expression.
                throw;
            }
        }

        #region Execute
        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction) 
        {
            ExecutionTree deletedNodesTreeRootNode = new ExecutionTree();
            // A fresh ExecutionTree collects the evaluation trace of this call only, which the
            // debug line below prints as a result plus detail.
            UniqueLinkedList<Node> deletedNodes = parsedDeletedNodes.Evaluate(roleNode, sourceNode, deletedNodesTreeRootNode, transaction);
            Log.DsetaDebug("DeletedNodes = " + deletedNodesTreeRootNode.ToStringResult(), deletedNodesTreeRootNode.ToString());
            deletedNodes.Reverse = true;
            foreach (Node deletedNode in deletedNodes)
            {
                // Each node is deleted with the same role node that the condition was matched
                // against.
                deletedNode.Delete(roleNode);
            }
        }
        #endregion

        public override string ToString(BaseTransaction transaction)
        {
            return "DeletingOutgoingNodeAction{" 
                + "Kind=" + deletingOutgoingNodeAction.TargetKind.Code + ";" 
                + "EvaluationOrder=" + deletingOutgoingNodeAction.EvaluationOrder + ";" 
                + "DeletedNodes=" + deletingOutgoingNodeAction.DeletedNodes + "}";
        }
    }
}
