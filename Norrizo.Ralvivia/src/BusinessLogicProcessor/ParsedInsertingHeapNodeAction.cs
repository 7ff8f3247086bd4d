/*
 * Inserts a heap node of a configured kind under a contributor node, once for each reference node.
 * The constructor resolves the target heap kind and parses the contributor node expression.
 * Execution evaluates the reference nodes, then for each one evaluates the contributor and either
 * updates an existing child of the target kind or creates a new one. A new node has its attributes
 * and one-to-one nodes filled through its input buffer, then the buffer is sent and triggers are
 * clicked.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;

#region Imports from OldModel.Resources

using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;

using AssemblyReferences = Norrizo.Ralvivia.Internationalization.Properties.Resources;

using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using HeapKind = Norrizo.Ralvivia.WritableNodeSet.HeapKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

#endregion

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedInsertingHeapNodeAction : ParsedInsertingNodeAction
	{
		private InsertingHeapNodeAction insertingHeapNodeAction;

		private AnyNodeRoleSourceRefExpression contributorNode;
		private HeapKind insertedKind;

		protected override OutgoingAction OutgoingAction
		{
			get { return insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction; }
		}

		/// <summary>
		/// The contributor expression is parsed against the Role kind, the action's source kind and
		/// the kind returned by the reference nodes. A parsing error is logged only under
		/// ErrorBehavior.JustPrint. In every case the exception is prefixed with the action node
		/// and the ContributorNode field name and rethrown, so construction fails.
		/// </summary>
		public ParsedInsertingHeapNodeAction(InsertingHeapNodeAction insertingHeapNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base((InsertingNodeAction)insertingHeapNodeAction, errorBehavior, transaction)
		{
			this.insertingHeapNodeAction = insertingHeapNodeAction;
			insertedKind = writableNodeSet.Structure.HeapKind(insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code);
			try
			{
				contributorNode = new AnyNodeRoleSourceRefExpression(parser, insertingHeapNodeAction.ContributorNode, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction), parsedReferenceNodes.ReturnedKind);
			}
			catch (ParsingException ex)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "ContributorNode"), ex.Message);
				}
				ex.Prefix("NodeExpressionParsingFailedMessage", insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "ContributorNode");
				throw;
			}
		}

		public override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
		{
			{
				ExecutionTree executionTree = new ExecutionTree();
				UniqueLinkedList<Node> list = parsedReferenceNodes.Evaluate(roleNode, sourceNode, transaction);
				// When the reference expression yields null, a list holding one null entry makes
				// the loop below run once without a reference node.
				if (list == null)
				{
					list = new UniqueLinkedList<Node>();
					list.Add(null);
				}
				Log.DsetaDebug("ReferenceNodes = " + executionTree.ToStringResult(), executionTree.ToString());
				HeapKind heapKind = insertedKind;
				foreach (Node item in list)
				{
					using (Log.DsetaDebugIndentor("ReferenceNode = '" + item + "'"))
					{
						ExecutionTree executionTree2 = new ExecutionTree();
						Node node = contributorNode.Evaluate(roleNode, sourceNode, item, executionTree2, transaction);
						Log.DsetaDebug("ContributorNode = " + executionTree2.ToStringResult(), executionTree2.ToString());
						// The child is looked up by the base kind and kept only if it is of the
						// exact target kind; a child of the base kind but of another kind counts
						// as absent, and a new node is inserted.
						Node node2 = node.Child((HeapKind)heapKind.BaseKind);
						if (node2 != null && !node2.Is(heapKind))
						{
							node2 = null;
						}
						if (node2 != null)
						{
							// An existing node is updated in place, with its one-to-one nodes
							// inserted, only when the action converts to updating. Otherwise
							// finding it throws, which also abandons the remaining reference
							// nodes.
							if (insertingHeapNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists)
							{
								UpdateNode(roleNode, sourceNode, item, node2, transaction);
								insertOneToOneNodes(roleNode, sourceNode, item, node2, true, transaction);
								continue;
							}
							throw new ApplicationErrorException("BusinessLogicInsertingAlreadyExistingNodeException", node2.Node_, insertingHeapNodeAction.Node.Node_);
						}
						// The new node is inserted through the contributor's buffered node. The
						// source and reference nodes are taken in their buffered form from the new
						// node's input buffer before attributes and one-to-one nodes are set.
						HeapNode heapNode = (HeapNode)(node.GetBufferedNode().InsertChild(heapKind));
						Node node3 = sourceNode.GetBufferedNode(heapNode.InputBuffer);
						// The null item added for an empty list gives a null reference node.
						Node node4 = item == null ? null : item.GetBufferedNode(heapNode.InputBuffer);
						SetAttributes(roleNode, node3, node4, heapNode, transaction);
						insertOneToOneNodes(roleNode, node3, node4, heapNode, transaction);
						// Triggers are clicked only after the buffer is sent, on the child read
						// back from the contributor node rather than on heapNode itself.
						heapNode.InputBuffer.Send(roleNode);
						HeapNode node5 = node.Child(heapKind);
						ClickTriggers(roleNode, node5);
					}
				}
			}
		}

		/// <summary>
		/// Describes the action by its target kind code, evaluation order, reference nodes,
		/// contributor node and conversion flag.
		/// </summary>
		public override string ToString(BaseTransaction transaction)
		{
			return
				 "InsertingHeapOutgoingNodeAction" +
				"(Kind=" + insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code +
				";EvaluationOrder=" + insertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder +
								";ReferenceNodes=" + insertingHeapNodeAction.InsertingOutgoingNodeAction.ReferenceNodes +
								";ContributorNode=" + insertingHeapNodeAction.ContributorNode +
												";ConvertsToUpdatingIfNodeAlreadyExists=" + insertingHeapNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists +
																"" + ")";
		}
	}
}
