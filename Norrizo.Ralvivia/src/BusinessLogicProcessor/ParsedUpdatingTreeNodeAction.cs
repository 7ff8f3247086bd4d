/*
 * Extends the parsed updating-node action so that, after the base update has run, each updated
 * tree node gets its key recomputed. The constructor builds a ParsedTreeKeyEvaluator only when the
 * wrapped rule defines a TreeKeyEvaluator. ProtectedExecute calls the base first, then evaluates
 * the updated-node set again and passes each node's evaluated key value to UpdateKey. Each key
 * evaluation is traced in its own ExecutionTree and written to the debug log.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class ParsedUpdatingTreeNodeAction : ParsedUpdatingNodeAction
    {
        private UpdatingTreeNodeAction updatingTreeNodeAction;
        private ParsedTreeKeyEvaluator parsedTreeKeyTypedNodeAction;

        /// <summary>
        /// Exposes the wrapped rule's inserting-updating outgoing action as the action the base
        /// class works with.
        /// </summary>
        protected override OutgoingAction OutgoingAction
        {
            get
            {
                return updatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction;
            }
        }

        public ParsedUpdatingTreeNodeAction(UpdatingTreeNodeAction updatingTreeNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(updatingTreeNodeAction, errorBehavior, transaction)
        {
            this.updatingTreeNodeAction = updatingTreeNodeAction;
            // With no TreeKeyEvaluator the field stays null, and ProtectedExecute then skips key
            // updating entirely.
            if (this.updatingTreeNodeAction.TreeKeyEvaluator != null)
            {
                parsedTreeKeyTypedNodeAction = new ParsedTreeKeyEvaluator(this.updatingTreeNodeAction.TreeKeyEvaluator, updatingTreeNodeAction, errorBehavior);
            }
            else
            {
                parsedTreeKeyTypedNodeAction = null;
            }
        }
        
        public override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            // Keys are recomputed only after the base update has finished.
            base.ProtectedExecute(isUserAction, roleNode, sourceNode, transaction);
            if (parsedTreeKeyTypedNodeAction != null)
            {
                // The foreach declares TreeNode as its element type, so each Node is cast, and any
                // updated node that is not a TreeNode throws InvalidCastException.
                Tools.Common.UniqueLinkedList<Node> updatedNodesList = parsedUpdatedNodes.Evaluate(roleNode, sourceNode, transaction);
                foreach (TreeNode nodeI in updatedNodesList)
                {
                    // A fresh ExecutionTree for each node keeps the logged trace limited to that
                    // node's key evaluation.
                    ExecutionTree ExecutionTree = new ExecutionTree();
                    object keyvalue = parsedTreeKeyTypedNodeAction.ParsedKeyValues.Evaluate(roleNode, sourceNode, nodeI, ExecutionTree, transaction);
                    Tools.Common.Log.RalviviaDebug("'" + nodeI.ToString() + "' KeyValue = " + ExecutionTree.ToStringResult(), "BusinessLogic", ExecutionTree.ToString(), Tools.Common.LogTools.LogIcon.TreeKeyEvaluator);
                    nodeI.UpdateKey(keyvalue);
                }
            }
        }

        /// <summary>
        /// Describes the wrapped rule by target kind code, evaluation order and updated-node
        /// expression.
        /// </summary>
        public override string ToString(BaseTransaction transaction)
        {
            return "UpdatingTreeOutgoingNodeAction(Kind=" + updatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code + ";EvaluationOrder=" + updatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder + ";UpdatedNodes=" + updatingTreeNodeAction.UpdatingOutgoingNodeAction.UpdatedNodes + ")";
        }


    }
}
