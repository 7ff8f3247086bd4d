/*
 * Turns an "inserting only" outgoing action into an executable one. The constructor resolves the
 * kind to insert, rejects an abstract kind that could not be narrowed to a single concrete kind,
 * and parses the parent-node expression. ProtectedExecute evaluates the reference nodes and, for
 * each one, evaluates a parent node and looks for its child of the inserted kind. An existing
 * child is updated or rejected, depending on the action's setting. A missing child is built in an
 * input buffer, filled, sent, and then has its triggers fired.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.Data.Kind;
using OnlyKind = Norrizo.Ralvivia.WritableNodeSet.OnlyKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	/// <summary>
	/// ParsedInsertingOnlyNodeAction
	/// </summary>
	public class ParsedInsertingOnlyNodeAction : ParsedInsertingNodeAction
	{
		protected override OutgoingAction OutgoingAction
		{
			// Returns the inserting-updating part of the wrapped action as this parsed action's
			// outgoing action.
			get { return insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction; }
		}

		private InsertingOnlyNodeAction insertingOnlyNodeAction;
		private NodeRoleSourceRefExpression parsedParentNode;
		/// <summary>
		/// Target kind looked up by code in the writable structure; when it is abstract, the
		/// concrete kind is chosen per parent at execution time.
		/// </summary>
		private OnlyKind insertedKind;

		public ParsedInsertingOnlyNodeAction(InsertingOnlyNodeAction insertingOnlyNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(insertingOnlyNodeAction, errorBehavior, transaction)
		{
			this.insertingOnlyNodeAction = insertingOnlyNodeAction;

			insertedKind = writableNodeSet.Structure.OnlyKind(insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code);
			// The cast to the data-level kind gives access to the parent kind and the parent
			// relation within the transaction.
			Norrizo.Ralvivia.Data.OnlyKind dataInsertedKind = (Norrizo.Ralvivia.Data.OnlyKind)insertedKind;
			Kind dataParentKind = dataInsertedKind.GetParentKind(transaction);
			// Each non-abstract mode kind of the parent must allow exactly one concrete child kind
			// for this parent relation, because insertedOnlyKindFromParentKind picks that single
			// kind at execution; for example, a mode kind allowing two child kinds fails here.
			if ( insertedKind.IsAbstract)
			{
				foreach ( Kind modeKind in dataParentKind.GetAllModeKinds(transaction) )
				{
					if ( !modeKind.GetIsAbstract(transaction) )
					{
						Norrizo.Ralvivia.Data.OnlyParentRelation parentRelation = dataInsertedKind.GetParentRelation(transaction);
						System.Collections.Generic.List<Norrizo.Ralvivia.Data.OnlyKind> childConstraintKinds = modeKind.ChildConstraints.GetOnlyChildren(parentRelation, transaction);
						if ( childConstraintKinds.Count!=1 || childConstraintKinds[0].GetIsAbstract(transaction) )
						{
							// With JustPrint the error is also logged, but the exception is thrown
							// in every case, so construction fails.
							if (errorBehavior == ErrorBehavior.JustPrint)
							{
								Log.DsetaError(String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException, insertingOnlyNodeAction.Node.Node_.LogLink, insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code, modeKind.GetCode(transaction)));
							}
							throw new ApplicationErrorException("BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException", insertingOnlyNodeAction.Node.Node_, insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code, modeKind.GetCode(transaction));
						}
					}
				}
			}

			try
			{
				// The parent-node expression is parsed against the source kind, the kind returned
				// by the reference-node expression and the inserted kind's parent kind, resolved
				// by code in the writable structure.
				parsedParentNode = new NodeRoleSourceRefExpression(parser, insertingOnlyNodeAction.ParentNode, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction), parsedReferenceNodes.ReturnedKind, writableNodeSet.Structure.Kind(dataInsertedKind.GetParentKind(transaction).GetCode(transaction)));
			}
			catch (ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
					Log.DsetaError(String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink, "ParentNode"), e.Message);
				}
				// Adds context to the parsing error and rethrows it, so a bad parent expression
				// aborts construction.
				e.Prefix("NodeExpressionParsingFailedMessage", insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "ParentNode");
				throw;
			}
		}

		/// <summary>
		/// Narrows an abstract inserted kind for one parent: if the parent kind's child constraints
		/// for the parent relation list exactly one kind, that kind is used, looked up by code;
		/// otherwise the abstract kind itself is returned.
		/// </summary>
		private OnlyKind insertedOnlyKindFromParentKind(Kind parentKind, BaseTransaction transaction)
		{
			System.Collections.Generic.List<Norrizo.Ralvivia.Data.OnlyKind> childConstraintKinds = parentKind.ChildConstraints.GetOnlyChildren(((Norrizo.Ralvivia.Data.OnlyKind)insertedKind).GetParentRelation(transaction), transaction);
			if ( childConstraintKinds.Count==1 )
			{
				return writableNodeSet.Structure.OnlyKind(childConstraintKinds[0].GetCode(transaction));
			}
			else
			{
				return insertedKind;
			}
		}

		public override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
		{
			ExecutionTree referenceNodesExpressionExecutionTree = new ExecutionTree();
			UniqueLinkedList<Node> referenceNodes = parsedReferenceNodes.Evaluate(roleNode, sourceNode, referenceNodesExpressionExecutionTree, transaction);
			// A null result becomes a one-element list holding null, so the loop still runs once
			// and the reference node passed on is null.
			if ( referenceNodes == null )
			{
				referenceNodes = new UniqueLinkedList<Node>();
				referenceNodes.Add(null);
			}

			Log.DsetaDebug("ReferenceNodes = " + referenceNodesExpressionExecutionTree.ToStringResult(), referenceNodesExpressionExecutionTree.ToString());
			foreach ( Node referenceNode in referenceNodes )
			{
				using ( Log.DsetaDebugIndentor("ReferenceNode = '" + referenceNode + "'") )
				{
					ExecutionTree parentNodeExpressionExecutionTree = new ExecutionTree();
					// The parent is evaluated separately for each reference node, so different
					// reference nodes can target different parents.
					Node parentNode = parsedParentNode.Evaluate(roleNode, sourceNode, referenceNode, parentNodeExpressionExecutionTree, transaction);

					Log.DsetaDebug("ParentNode = " + parentNodeExpressionExecutionTree.ToStringResult(), parentNodeExpressionExecutionTree.ToString());
					// A null parent throws and abandons the remaining reference nodes.
					if ( parentNode == null )
					{
						throw new ApplicationErrorException("BusinessLogicParentNodeEvaluatedToNullException", insertingOnlyNodeAction.Node.Node_, insertedKind.Code, insertingOnlyNodeAction.ParentNode);
					}

					OnlyKind realInsertedKind = insertedKind.IsAbstract?insertedOnlyKindFromParentKind((Kind)parentNode.Kind, transaction):insertedKind;
					// The child is found through the base kind and then dropped if it is not of
					// the concrete kind; a child in another mode therefore counts as absent.
					Node insertedNode = parentNode.Child((OnlyKind)realInsertedKind.BaseKind);
					if ( insertedNode!=null && !insertedNode.Is(realInsertedKind) )
					{
						// Child is not in a good kind => in fact it doesn't exist
						insertedNode = null;
					}
					if ( insertedNode != null )
					{
						// An existing child is either updated in place together with its
						// one-to-one nodes, or the action fails, depending on this flag.
						if (insertingOnlyNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists)
						{
							this.UpdateNode(roleNode, sourceNode, referenceNode, insertedNode, transaction);
							this.insertOneToOneNodes(roleNode, sourceNode, referenceNode, insertedNode, true, transaction);
						}
						else
						{
							throw new ApplicationErrorException("BusinessLogicInsertingAlreadyExistingNodeException", insertedNode.Node_, insertingOnlyNodeAction.Node.Node_);
						}
					}
					else
					{
						// The new child is created under the buffered parent, and the source and
						// reference nodes are taken from the same input buffer so that attribute
						// expressions see the buffered state.
						insertedNode = parentNode.GetBufferedNode().InsertChild(realInsertedKind);
						Node bufferedSourceNode = sourceNode.GetBufferedNode(insertedNode.InputBuffer);
						Node bufferedReferenceNode = referenceNode == null ? null : referenceNode.GetBufferedNode(insertedNode.InputBuffer);
						this.SetAttributes(roleNode, bufferedSourceNode, bufferedReferenceNode, insertedNode, transaction);
						this.insertOneToOneNodes(roleNode, bufferedSourceNode, bufferedReferenceNode, insertedNode, transaction);

						// The buffer is sent only after the attributes and one-to-one nodes have
						// been set.
						insertedNode.InputBuffer.Send(roleNode);

						// After the send, the child is looked up again on the unbuffered parent,
						// and triggers are fired on that node.
						Node uninsertedNode = parentNode.Child(realInsertedKind);
						this.ClickTriggers(roleNode, uninsertedNode);
					}
				}
			}
		}

		public override string ToString(BaseTransaction transaction)
		{
			return "InsertingOnlyOutgoingNodeAction(Kind=" + insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code + ";EvaluationOrder=" + insertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder + ";ReferenceNodes=" + insertingOnlyNodeAction.InsertingOutgoingNodeAction.ReferenceNodes + ";ParentNode=" + insertingOnlyNodeAction.ParentNode + ";ConvertsToUpdatingIfNodeAlreadyExists=" + insertingOnlyNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists + ")";
		}
	}
}
