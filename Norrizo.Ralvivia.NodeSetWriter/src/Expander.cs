/*
 * Turns one requested change to a node set into the ordered list of ProcessingActions that carries
 * it out inside a transaction. The change can be an insert, delete or update of a node, and any
 * other action type is passed through. Expand calls expandActions, which refuses changes that
 * touch frozen nodes, fills in rank keys and default field and state values on inserts, and builds
 * delete cascades. expandActions also has changeAllRanks emit the sibling rank or key shifts a
 * change implies, after rankNormalizedAction has clamped user-given ranks. Expand then surrounds
 * the results with before and after event invoke actions. Several helpers write into the action
 * objects they receive and mark cascaded nodes as to be deleted, so the order of the returned list
 * matters.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Expression;

using Attribute = Norrizo.Ralvivia.Data.Attribute;

namespace Norrizo.Ralvivia.NodeSetWriter
{
	/// <summary>
	/// Each instance keeps its own kindIncrementer and writer. The public switches below change
	/// which expansion phases expandActions runs.
	/// </summary>
	public class Expander
	{	
		/// <summary>
		/// Supplies the NextValue rank for a kind, rank field and parent node (or a null parent).
		/// The same value serves as the append position for defaulted ranks and as the upper bound
		/// in rank range checks, so both depend on what this incrementer reports.
		/// </summary>
		private IAutoIncrementer kindIncrementer;
		private LocalWriter localWriter;
		
		/// <summary>
		/// Public switches, all set by the constructor. IsSetKeysEnabled gates the defaulted rank
		/// key on tree inserts. IsDeleteCascadeEnabled gates the cascade check and computation on
		/// deletes. IsSetDefaultValuesEnabled gates the filling of missing fields and states on
		/// inserts. IsRerankingEnabled gates most sibling rank and key shifts; the heap
		/// state-change path in expandActions does not read it.
		/// </summary>
		public bool IsSetKeysEnabled;
		public bool IsDeleteCascadeEnabled;
		public bool IsSetDefaultValuesEnabled;
		public bool IsRerankingEnabled;
		public bool IsInsertHeapNodesEnabled;
		
		/// <summary>
		/// Forwards to the writer's NodeSet. It is passed to the DeleteNodeAction and
		/// UpdateTreeKeyNodeAction objects the expander builds.
		/// </summary>
		public NodeSet NodeSet
		{ get { return this.localWriter.NodeSet; } }
		
		/// <summary>
		/// Starts with a fresh MemoryIncrementer and with all five switches on, so a new Expander
		/// runs every phase until a caller clears one.
		/// </summary>
		public Expander(LocalWriter localWriter)
		{
			this.kindIncrementer = new MemoryIncrementer();
			this.localWriter = localWriter;
			
			IsSetKeysEnabled = true;
			IsDeleteCascadeEnabled = true;
			IsSetDefaultValuesEnabled = true;
			IsRerankingEnabled = true;
			IsInsertHeapNodesEnabled = true;
		}
		
		/// <summary>
		/// Surrounds one action with a BeforeEventInvokeAction and an AfterEventInvokeAction built
		/// from the same inner action and the same user and expander flags, giving the sequence
		/// before, action, after. The two wrappers are created already expanded and with EventsDone
		/// set, so Expand passes them on without wrapping them again.
		/// </summary>
		public static List<ProcessingAction> AddActionEvents(ProcessingAction action)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
			
			processingActions.Add(new ProcessingAction(new BeforeEventInvokeAction(action.Action, action.IsUserAction, action.IsExpanderAction), true, false, action.RoleNode, false, true, true));
			processingActions.Add(action);
			processingActions.Add(new ProcessingAction(new AfterEventInvokeAction(action.Action, action.IsUserAction, action.IsExpanderAction), true, false, action.RoleNode, false, true, true));
			// Flagging the original here lets Expand and the list overload treat it as already
			// wrapped.
			action.EventsDone = true;
			
			return processingActions;
		}
		/// <summary>
		/// Wraps a list of actions in events but keeps each insert open until the heap or only
		/// inserts that follow it are in place. A non-insert action gets before, action, after. An
		/// insert gets before and action, and its after event is held back. Example: insert A, heap
		/// insert H1, heap insert H2, update U gives Before A, A, Before H1, H1, Before H2, H2,
		/// After H2, After H1, After A, Before U, U, After U.
		/// </summary>
		public static List<ProcessingAction> AddActionEvents(List<ProcessingAction> actions)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
			List<ProcessingAction> tmpProcessingActions = new List<ProcessingAction>();			
			
			foreach(ProcessingAction processingAction in actions)
			{
				// Held after events are released when an action arrives that is neither an
				// InsertHeapNodeAction nor an InsertOnlyNodeAction. Inserts of those two types
				// therefore nest inside the events of the insert before them.
				if (tmpProcessingActions.Count != 0 && !(processingAction.Action is InsertHeapNodeAction) && !(processingAction.Action is InsertOnlyNodeAction))
				{
					foreach(ProcessingAction processingActionT in tmpProcessingActions)
					{
						processingActions.Add(new ProcessingAction(new AfterEventInvokeAction(processingActionT.Action, processingActionT.IsUserAction, processingActionT.IsExpanderAction), true, false, processingActionT.RoleNode, false, true, true));
					}
					tmpProcessingActions.Clear();
				}

				// Non-insert actions are wrapped at once by the single-action overload.
				if (!(processingAction.Action is InsertNodeAction))
				{
					processingActions.AddRange(AddActionEvents(processingAction));
				}
				else
				{
					processingActions.Add(new ProcessingAction(new BeforeEventInvokeAction(processingAction.Action, processingAction.IsUserAction, processingAction.IsExpanderAction), true, false, processingAction.RoleNode, false, true, true));
					processingActions.Add(processingAction);
					processingAction.EventsDone = true;
				
					// Inserting at the front keeps the pending list newest first, so the after
					// events nest: the last insert opened is the first closed.
					tmpProcessingActions.Insert(0, processingAction);
				}
			}
			// Closes any inserts still pending when the list ends, in the same newest-first order.
			if (tmpProcessingActions.Count != 0)
			{
				foreach(ProcessingAction processingAction in tmpProcessingActions)
				{
					processingActions.Add(new ProcessingAction(new AfterEventInvokeAction(processingAction.Action, processingAction.IsUserAction, processingAction.IsExpanderAction), true, false, processingAction.RoleNode, false, true, true));
				}
				tmpProcessingActions.Clear();
			}
			
			return processingActions;
		}
		
		/// <summary>
		/// Public entry point. The action is expanded first. Then each resulting action that has
		/// not had its events is replaced by before, action, after. Actions whose EventsDone was
		/// already true are emitted as they are, followed by a JustAfterEventInvokeAction when they
		/// are expanded. Rerank, reference-clearing and cascaded delete actions that the expander
		/// creates start with EventsDone false, so each receives its own before and after events.
		/// </summary>
		public List<ProcessingAction> Expand(ProcessingAction action, BaseTransaction transaction)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
			
			List<ProcessingAction> rawProcessingActions = expandActions(action, transaction);
			foreach(ProcessingAction rawProcessingAction in rawProcessingActions)
			{
				if (!rawProcessingAction.EventsDone)
				{
					processingActions.AddRange(AddActionEvents(rawProcessingAction));
					rawProcessingAction.EventsDone = true;
				}
				else
				{
					processingActions.Add(rawProcessingAction);
					// Copies made by expandActions carry the input's EventsDone flag through, so
					// an input that already had its events gets its just-after notification here.
					if (rawProcessingAction.IsExpanded)
					{
						processingActions.Add(new ProcessingAction(new JustAfterEventInvokeAction(rawProcessingAction.Action, rawProcessingAction.IsUserAction, rawProcessingAction.IsExpanderAction), true, false, rawProcessingAction.RoleNode, false, true, true));
					}
				}
			}
			return processingActions;
		}
		
		/// <summary>
		/// Dispatches on the action type and returns the actions that replace it, in execution
		/// order, without events. Inserts, deletes and updates are refused with an
		/// ApplicationErrorException when they would change a frozen node or insert under a frozen
		/// parent. Every returned entry is a new ProcessingAction, and most share the input's inner
		/// Action object. Changes made to that object here, such as key values and defaulted fields
		/// and states, are therefore also seen through the caller's action.
		/// </summary>
		private List<ProcessingAction> expandActions(ProcessingAction action, BaseTransaction transaction)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
			
			if (action.Action is InsertNodeAction)
			{
				ProcessingAction expandedAction;
				// This starting copy is marked as expanded and shares the inner insert action.
				// Later steps may replace the wrapper, but they keep writing into the same insert.
				expandedAction = new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone);
				
				Node parentFreezingNode = null;
				if (action.Action is InsertTreeNodeAction)
				{
					// A tree insert is refused only when the inserted kind can be frozen and the
					// parent node is frozen. The parent is fetched again so that it can be
					// reported along with its freezing node.
					if (((InsertTreeNodeAction)action.Action).InsertedTreeKind.GetCanBeFrozen(transaction) && ((InsertMonoParentNodeAction)action.Action as InsertTreeNodeAction).GetParentNode(transaction).IsFrozen(transaction))
					{
						parentFreezingNode = ((InsertMonoParentNodeAction)action.Action as InsertTreeNodeAction).GetParentNode(transaction);
					}
				}
				else if (action.Action is InsertOnlyNodeAction)
				{
					InsertOnlyNodeAction insertOnlyNodeAction = (InsertOnlyNodeAction)action.Action;
					Node parentNode = insertOnlyNodeAction.GetParentNode(transaction);
					// Only-node inserts follow the same rule, except that a modal inserted kind
					// may still be placed under a frozen parent.
					if ((((InsertOnlyNodeAction)action.Action).InsertedOnlyKind.GetCanBeFrozen(transaction) && insertOnlyNodeAction.GetParentNode(transaction).IsFrozen(transaction)) && !insertOnlyNodeAction.InsertedOnlyKind.GetIsModal(transaction))
					{
						parentFreezingNode = insertOnlyNodeAction.GetParentNode(transaction);
					}
				}
				else if (action.Action is InsertLinkNodeAction)
				{
					// For a link insert, the key nodes are checked in order. The first frozen one
					// whose key kind can be frozen is reported, and one such key is enough to
					// refuse the insert.
					foreach(KeyNodeGuid keyNodeGuid in ((InsertLinkNodeAction)action.Action).KeyNodeGuids)
					{
						if (keyNodeGuid.KeyKind.GetCanBeFrozen(transaction) && keyNodeGuid.GetNode(transaction).IsFrozen(transaction))
						{
							parentFreezingNode = keyNodeGuid.GetNode(transaction);
							break;
						}
					}
				}
				if (parentFreezingNode != null)
				{
					throw new ApplicationErrorException("ExpanderUnableToInsertBecauseParentFrozen", ((InsertNodeAction)action.Action).InsertedKind, parentFreezingNode, parentFreezingNode.FreezingNode(transaction));
				}
				
				// Rank keys are defaulted before defaults and reranking so that changeAllRanks
				// sees a key value. A non-user tree insert without a key would otherwise reach
				// changeAllRanks with no key and get no sibling shift.
				if (action.Action is InsertTreeNodeAction && IsSetKeysEnabled)
				{
					InsertTreeNodeAction insertTreeNodeAction = action.Action as InsertTreeNodeAction;
					
					if (insertTreeNodeAction.InsertedTreeKind.GetKey(transaction) is RankKey)
					{
						expandedAction = setRankKeyValue(action, transaction);
					}
				}
				
				ProcessingAction filledAction = expandedAction;
				// Defaults are filled before reranking because the rank branches of changeAllRanks
				// read the insert's FieldValueList and StateNodeGuidsList, which is where a
				// defaulted rank field or first state ends up.
				if (IsSetDefaultValuesEnabled)
				{
					filledAction = setFieldStateDefaultValues(expandedAction, transaction);
				}
								
				List<ProcessingAction> rerankedActions;
				if (IsRerankingEnabled)
				{
					// rankNormalizedAction may return a new wrapper around a new
					// InsertTreeNodeAction when a user's rank key is missing or past the end.
					// changeAllRanks then works on that one.
					rerankedActions = changeAllRanks(rankNormalizedAction(filledAction, transaction), transaction);
				}
				else
				{
					// Without reranking, the filled insert is emitted alone. It gets no sibling
					// shifts, and an AutoIncrementKey is not assigned, because that assignment
					// happens inside changeAllRanks.
					rerankedActions = new List<ProcessingAction>();
					rerankedActions.Add(filledAction);
				}
				
				processingActions.AddRange(rerankedActions);
			}
			else if (action.Action is DeleteNodeAction)
			{
				List<ProcessingAction> deleteCascadeActions = new List<ProcessingAction>();
				
				Node deletedNode = ((DeleteNodeAction)action.Action).GetDeletedNode(transaction);
				
				// A delete is refused outright when the node itself is frozen, before any cascade
				// work.
				if (deletedNode.IsFrozen(transaction))
				{
					throw new ApplicationErrorException("ExpanderUnableToDeleteBecauseFrozen", deletedNode, deletedNode.FreezingNode(transaction));
				}
				
				// checkDeleteCascade only throws. computeDeleteCascade marks nodes as to be
				// deleted while it builds actions, so running the check first means a refused
				// delete leaves no node marked.
				if (IsDeleteCascadeEnabled)
				{
					checkDeleteCascade(action, transaction);
					deleteCascadeActions.AddRange(computeDeleteCascade(action, transaction));
				}
				else
				{
					deleteCascadeActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
				}
				
				// Only cascade actions flagged as expanded are reranked. computeDeleteCascade
				// flags the requested delete that way only when it is the single node to delete,
				// so siblings are renumbered for a lone delete but not for a cascade.
				// changeAllRanks does not emit a delete itself, so the delete is added first and
				// its closing shifts follow it.
				if (IsRerankingEnabled)
				{
					foreach(ProcessingAction cascadeActionT in deleteCascadeActions)
					{
						processingActions.Add(cascadeActionT);
						if (cascadeActionT.IsExpanded)
						{
							processingActions.AddRange(changeAllRanks(cascadeActionT, transaction));
						}
					}
				}
				else
				{
					processingActions.AddRange(deleteCascadeActions);
				}
			}
			else if (action.Action is UpdateNodeAction)
			{
				Node updatedNode = ((UpdateNodeAction)action.Action).GetUpdatedNode(transaction);
				
				// Updates to a frozen node are refused before any of the branches below.
				if (updatedNode.IsFrozen(transaction))
				{
					throw new ApplicationErrorException("ExpanderUnableToUpdateBecauseFrozen", updatedNode, updatedNode.FreezingNode(transaction));
				}
				
				if ((action.Action is UpdateFieldNodeAction))
				{
					UpdateFieldNodeAction updateFieldNodeAction = action.Action as UpdateFieldNodeAction;
					// Only a rank field update is normalized and shifted. Other field updates, and
					// rank updates with reranking off, pass through as an expanded copy.
					if (updateFieldNodeAction.FieldValue.Field is RankField && IsRerankingEnabled)
					{
						processingActions.AddRange(changeAllRanks(rankNormalizedAction(action, transaction), transaction));
					}
					else
					{
						processingActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
					}
				}
				else if (action.Action is UpdateStateNodeAction)
				{
					UpdateStateNodeAction updateStateNodeAction = action.Action as UpdateStateNodeAction;
					
					// The state change itself is emitted first, and any rank moves follow it.
					processingActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
					
					// For a heap kind, the first state picks the node whose children form the rank
					// group. Changing that state moves the node to another group, so
					// changeAllRanks closes the gap in the old group and gives the node the next
					// rank in the new one. It is called once for each RankField of the kind.
					if (updateStateNodeAction.StateNodeGuid.State.Kind is HeapKind)
					{
						State firstState = this.firstState(updateStateNodeAction.StateNodeGuid.State.Kind, transaction);
						if (updateStateNodeAction.StateNodeGuid.State == firstState)
						{
							foreach(Field field in updateStateNodeAction.StateNodeGuid.State.Kind.Fields[transaction])
							{
								if (field is RankField)
								{
									processingActions.AddRange(changeAllRanks(action, transaction));
								}
							}
						}
					}
				}
				else if (action.Action is UpdateTreeKeyNodeAction)
				{
					UpdateTreeKeyNodeAction updateTreeKeyNodeAction = action.Action as UpdateTreeKeyNodeAction;
					// Key updates are renumbered only for tree kinds keyed by a RankKey.
					if (IsRerankingEnabled && ((TreeNode)updatedNode).GetTreeKind(transaction).GetKey(transaction) is RankKey)
					{
						processingActions.AddRange(changeAllRanks(rankNormalizedAction(action, transaction), transaction));
					}
					else
					{
						processingActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
					}
				}
				else
				{
					processingActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
				}
			}
			else
			{
				// Any other action type passes through as a single expanded copy.
				processingActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
			}
			
			return processingActions;
		}
		
		
		/// <summary>
		/// Refuses a delete whose cascade would leave a required link dangling. DeleteCascadeNodes
		/// gives every node that would go. For each of them it throws when a mandatory only node's
		/// parent is not in that set, unless the delete was itself made by the expander. It also
		/// throws when a child outside the set refers to the node through a state that does not
		/// allow null.
		/// </summary>
		private void checkDeleteCascade(ProcessingAction action, BaseTransaction transaction)
		{
			Node deletedNode = ((DeleteNodeAction)action.Action).GetDeletedNode(transaction);
			List<Node> deleteCascadeNodes = deletedNode.DeleteCascadeNodes(transaction);
			foreach(Node node in deleteCascadeNodes)
			{	
				if (node.GetKind(transaction) is OnlyKind && !action.IsExpanderAction)
				{
					if (((OnlyKind)node.GetKind(transaction)).GetIsMandatory(transaction))
					{
						if (!deleteCascadeNodes.Contains(((OnlyNode)node).GetParent(transaction)))
						{
							throw new ApplicationErrorException("ExpanderUnableToDeleteBecauseMandatory", deletedNode, node);
						}
					}
				}
				
				// A surviving child that refers to the node through a nullable state is allowed
				// here; computeDeleteCascade clears such references instead.
				foreach(State state in node.GetKind(transaction).ChildStates[transaction])
				{				
					if (!state.GetAllowNull(transaction) && node.Children(state, transaction).Count > 0)
					{
						foreach(Node child in node.Children(state, transaction))
						{
							if (!deleteCascadeNodes.Contains(child))
							{
								throw new ApplicationErrorException("ExpanderUnableToDeleteBecauseStateReferenced", node, state.GetCode(transaction), child);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Builds the actions for a delete with cascade. It walks DirectDeleteCascadeNodes, with
		/// the requested node appended when missing. For each node it first emits updates that
		/// empty nullable, non-cascading references held by children that are not being deleted,
		/// then the node's own delete. The requested node keeps the caller's inner action; the
		/// others get new DeleteNodeAction objects flagged as expander actions.
		/// </summary>
		private List<ProcessingAction> computeDeleteCascade(ProcessingAction action, BaseTransaction transaction)
		{
			DeleteNodeAction deleteAction = action.Action as DeleteNodeAction;
			Node deletedNode = deleteAction.GetDeletedNode(transaction);
			
			List<ProcessingAction> actions = new List<ProcessingAction>();
			List<Node> nodesToBeSetToBeDeletedSecondStep = deletedNode.DirectDeleteCascadeNodes(transaction);
			
			// Appended last, so the requested node's delete comes after the cascaded deletes from
			// DirectDeleteCascadeNodes.
			if (!nodesToBeSetToBeDeletedSecondStep.Contains(deletedNode))
			{
				nodesToBeSetToBeDeletedSecondStep.Add(deletedNode);
			}
			
			// The full cascade set decides which children need their reference cleared: a child
			// that will be deleted anyway is left alone.
			List<Node> nodesToBeSetToBeDeletedFirstStep = deletedNode.DeleteCascadeNodes(transaction);
			
			List<Node> nodesSetToBeDeleted = new List<Node>();
			
			foreach(Node nodeToBeDeleted in nodesToBeSetToBeDeletedSecondStep)
			{
				// Checks if it has already been set deleted, in which case we go to next step
				if (nodesSetToBeDeleted.Contains(nodeToBeDeleted)) continue;
				
				foreach(State state in nodeToBeDeleted.GetKind(transaction).ChildStates[transaction])
				{
					// Cascading states are left to the cascade, and non-nullable ones were already
					// checked by checkDeleteCascade, so only nullable, non-cascading references
					// are emptied here.
					if (!state.GetDeleteCascade(transaction) && state.GetAllowNull(transaction))
					{
						foreach(Node child in nodeToBeDeleted.Children(state, transaction))
						{
							if (!nodesToBeSetToBeDeletedFirstStep.Contains(child))
							{
								// The StateNodeGuid is built without a node, as
								// setStateDefaultValue does for a state with no default node. It
								// is emitted as an expander action with EventsDone false.
								actions.Add(new ProcessingAction(new UpdateStateNodeAction(child, new StateNodeGuid(state, true, transaction), transaction), false, false, action.RoleNode, action.IsUserAction, true, false));
							}
						}
					}
				}
				
				ProcessingAction nodeToBeDeletedAction = null;
				if (nodeToBeDeleted == deletedNode)
				{
					// The flag passed second is true only when the requested node is the sole
					// entry in the list, and expandActions reranks only the actions so flagged.
					nodeToBeDeletedAction = new ProcessingAction(deleteAction, nodesToBeSetToBeDeletedSecondStep.Count == 1, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone);
				}
				else
				{
					nodeToBeDeletedAction = new ProcessingAction(new DeleteNodeAction(this.NodeSet, nodeToBeDeleted, transaction), false, false, action.RoleNode, action.IsUserAction, true, false);
				}
				// The mark is set in the transaction during expansion, before any of these actions
				// runs.
				nodeToBeDeleted.SetToBeDeleted(true, transaction);
				actions.Add(nodeToBeDeletedAction);
				nodesSetToBeDeleted.Add(nodeToBeDeleted);
			}
			return actions;
		}
		
		/// <summary>
		/// Builds one InsertHeapNodeAction for each child heap kind of the inserted kind that the
		/// insert has no child action for. Each new insert has a new guid, no fields and no states,
		/// and points back to the inserted node's guid.
		/// </summary>
		private List<ProcessingAction> insertContributors(ProcessingAction action, BaseTransaction transaction)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
			
			InsertNodeAction insertNodeAction = action.Action as InsertNodeAction;
			
			foreach(HeapKind childKind in insertNodeAction.InsertedKind.ChildHeapKinds[transaction])
			{
				if (!insertNodeAction.HasChildNodeAction(childKind))
				{
					processingActions.Add(new ProcessingAction(new InsertHeapNodeAction(childKind, NodeGuid.GetNew(childKind, transaction), ((InsertNodeAction)action.Action).ImpactedNodeGuid, new List<FieldValue>(), new List<StateNodeGuid>()), false, false, action.RoleNode, action.IsUserAction, true, false));
				}
			}
			
			return processingActions;
		}
		
		/// <summary>
		/// Gives a tree insert that has no key the position after the last current child under its
		/// parent, and records that the key was defaulted. The insert action is changed in place
		/// and wrapped in a new expanded ProcessingAction. Example: a parent with 3 children under
		/// the base kind's parent relation gets key 4.
		/// </summary>
		private ProcessingAction setRankKeyValue(ProcessingAction insertAction, BaseTransaction transaction)
		{
			InsertTreeNodeAction insertNodeAction = insertAction.Action as InsertTreeNodeAction;
			
			if (insertNodeAction.KeyValueObject == null)
			{
				insertNodeAction.KeyValueObject = insertNodeAction.GetParentNode(transaction).Children(((TreeKind)insertNodeAction.InsertedTreeKind.GetBaseKind(transaction)).GetParentRelation(transaction), transaction).Count + 1;
				insertNodeAction.DefaultedKey = true;
			}
			
			return new ProcessingAction(insertNodeAction, true, insertAction.ReturnNode, insertAction.RoleNode, insertAction.IsUserAction, insertAction.IsExpanderAction, insertAction.EventsDone);
		}
		
		/// <summary>
		/// Emits the actions that keep sibling ranks and rank keys contiguous around one action,
		/// placing the action itself where the shift order needs it. Updates reset the moved node
		/// to 0, shift the siblings, then apply the new value. Tree inserts shift first and insert
		/// last, while link and heap inserts are emitted first. A delete is not emitted; only its
		/// closing shifts are. Rank fields left null on inserts are filled in place from
		/// kindIncrementer.
		/// </summary>
		private List<ProcessingAction> changeAllRanks(ProcessingAction action, BaseTransaction transaction)
		{
			List<ProcessingAction> rerankActions = new List<ProcessingAction>();
			
			if (action.Action is UpdateFieldNodeAction)
			{
				UpdateFieldNodeAction updateFieldNodeAction = (UpdateFieldNodeAction)action.Action;
				Node updatedNode = updateFieldNodeAction.GetUpdatedNode(transaction);
				
				// The moved node is first set to rank 0, as a non-user expander action, so its old
				// rank is free while the siblings shift. The original update is added again at the
				// end to set the final rank.
				rerankActions.Add(new ProcessingAction(new UpdateFieldNodeAction(updatedNode, new FieldValue(updateFieldNodeAction.FieldValue.Field, 0), transaction), true, false, action.RoleNode, false, true, false));
				
				UpdateFieldNodeAction updateRankFieldAction = action.Action as UpdateFieldNodeAction;
				// Siblings of a tree node are the parent's children of the rank field's kind, in
				// sorted order. A kind with no parent kind gets no sibling shift.
				if (updateRankFieldAction.FieldValue.Field.Kind is TreeKind)
				{
					if (((TreeKind)updateRankFieldAction.FieldValue.Field.Kind).GetParentKind(transaction) != null)
					{
						List<Node> brothers = new List<Node>();
						NodeList<TreeNode> parentBrothers = ((TreeNode)updatedNode).GetParent(transaction).ChildrenFilteredAndSorted((TreeKind)updateRankFieldAction.FieldValue.Field.Kind, transaction);
						foreach(Node nodeT in parentBrothers)
						{
							brothers.Add(nodeT);
						}
						rerankActions.AddRange(changeRanksForField(brothers, (RankField)updateRankFieldAction.FieldValue.Field, updatedNode, (int)updateRankFieldAction.FieldValue.Value, ((TreeNode)updatedNode).GetParent(transaction), updatedNode.GetKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
					}
				}
				else if (updateRankFieldAction.FieldValue.Field.Kind is LinkKind)
				{
					// Link siblings are the links of this kind that hang from the same node on the
					// first key kind.
					LinkKind fieldOwnerKind = (LinkKind)updateRankFieldAction.FieldValue.Field.Kind;
					LinkNode updatedLinkNode = (LinkNode)updatedNode;
					
					List<Node> brothers = new List<Node>();
					NodeList<LinkNode> linkChildren = updatedLinkNode.GetNode(fieldOwnerKind.KeyKinds[0, transaction], transaction).ChildrenFilteredAndSorted(fieldOwnerKind.KeyKinds[0, transaction], fieldOwnerKind, transaction);
					foreach(Node nodeT in linkChildren)
					{
						brothers.Add(nodeT);
					}
					rerankActions.AddRange(changeRanksForField(brothers, (RankField)updateRankFieldAction.FieldValue.Field, updatedNode, (int)updateRankFieldAction.FieldValue.Value, updatedLinkNode.GetNode(fieldOwnerKind.KeyKinds[0, transaction], transaction), updatedNode.GetKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
				}
				else if (updateRankFieldAction.FieldValue.Field.Kind is HeapKind)
				{
					// Heap nodes are grouped by the node their first state points to. Nodes with
					// no such reference, or every node when the kind has no states, form one group
					// drawn from all nodes of the kind.
					State baseState = firstState(updateRankFieldAction.FieldValue.Field.Kind, transaction);
					if (baseState == null || updatedNode.GetNode(baseState, transaction) == null)
					{
						// State may be null for MemoryIncrementer
						List<Node> brothers = new List<Node>();
						foreach(HeapNode node in updatedNode.GetKind(transaction).GetAllNodes(transaction))
						{
							if (baseState == null || node.GetNode(baseState, transaction) == null)
							{
								brothers.Add(node);
							}
						}
						rerankActions.AddRange(changeRanksForField(brothers, (RankField)updateRankFieldAction.FieldValue.Field, updatedNode, (int)updateRankFieldAction.FieldValue.Value, null, updatedNode.GetKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
					}
					else
					{
						List<Node> brothers = new List<Node>();
						brothers = updatedNode.GetNode(baseState, transaction).ChildrenSorted(baseState, transaction);
						rerankActions.AddRange(changeRanksForField(brothers, (RankField)updateRankFieldAction.FieldValue.Field, updatedNode, (int)updateRankFieldAction.FieldValue.Value, updatedNode.GetNode(baseState, transaction), updatedNode.GetKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
					}
				}
				else
				{
					// Other kinds of field : already has no impact
				}
				// Added last so it runs after the siblings have moved out of the target rank.
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
			}
			else if (action.Action is UpdateStateNodeAction)
			{
				// A heap node whose first state changes leaves one rank group for another. Only
				// the first RankField of the node's kind is moved.
				UpdateStateNodeAction updateRankStateAction = action.Action as UpdateStateNodeAction;
				Node updatedNode = updateRankStateAction.GetUpdatedNode(transaction);
								
				State baseState = firstState(updateRankStateAction.StateNodeGuid.State.Kind, transaction);
				
				RankField rankField = null;
				foreach(Field field in updatedNode.GetKind(transaction).Fields[transaction])
				{
					if (field is RankField)
					{
						rankField = (RankField)field;
						break;
					}
				}
				
				// Without a rank field, or for a non-heap state kind, the state update is passed
				// through as it is.
				if (rankField == null || !(updateRankStateAction.StateNodeGuid.State.Kind is HeapKind))
				{
					// no impact on other actions...
					rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
				}
				else
				{
					if (updatedNode.GetNode(baseState, transaction) == null)
					{
						List<Node> brothers = new List<Node>();
						foreach(Node node in updatedNode.GetKind(transaction).GetAllNodes(transaction))
						{
							if (node.GetNode(baseState, transaction) == null)
							{
								brothers.Add(node);
							}
						}
						// delete is true with a rank of 0, so the remaining members of the old
						// group close the gap the node leaves.
						rerankActions.AddRange(changeRanksForField(brothers, rankField, updatedNode, 0, null, updatedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
					}
					else
					{
						List<Node> brothers = new List<Node>();
						brothers = updatedNode.GetNode(baseState, transaction).ChildrenSorted(baseState, transaction);
						rerankActions.AddRange(changeRanksForField(brothers, rankField, updatedNode, 0, updatedNode.GetNode(baseState, transaction), updatedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
					}
					// The node then takes the next rank of the group it joins, which NextValue
					// reports for the node the new state points to.
					rerankActions.Add(new ProcessingAction(new UpdateFieldNodeAction(updatedNode, new FieldValue(rankField, kindIncrementer.NextValue((HeapKind)updatedNode.GetKind(transaction), rankField, updateRankStateAction.StateNodeGuid.GetNode(transaction), transaction), true), transaction), true, false, action.RoleNode, action.IsUserAction, true, false));
				}
			}
			else if (action.Action is InsertTreeNodeAction)
			{
				InsertTreeNodeAction insertTreeNodeAction = action.Action as InsertTreeNodeAction;
				// A tree insert with a rank key makes room for itself. changeRanksForKey runs with
				// no reranked node, so every sibling at or after the key moves up by one.
				if (insertTreeNodeAction.InsertedTreeKind.GetKey(transaction) is RankKey && insertTreeNodeAction.KeyValueObject != null)
				{
					int oldKey = (int)insertTreeNodeAction.KeyValueObject;
					List<Node> parentBrothers = new List<Node>();
					NodeList<TreeNode> parentTreeBrothers = insertTreeNodeAction.GetParentNode(transaction).ChildrenFilteredAndSorted((TreeKind)insertTreeNodeAction.InsertedTreeKind.GetBaseKind(transaction), transaction);
					
					foreach(Node nodeT in parentTreeBrothers)
					{
						parentBrothers.Add(nodeT);
					}
					
					rerankActions.AddRange(changeRanksForKey(parentBrothers, null, oldKey, insertTreeNodeAction.GetParentNode(transaction), (TreeKind)insertTreeNodeAction.InsertedTreeKind.GetBaseKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
				}
				else if (insertTreeNodeAction.InsertedTreeKind.GetKey(transaction) is AutoIncrementKey)
				{
					// In this branch the key is always taken from the key's counter, which
					// advances even when no value was supplied. A supplied value is logged and
					// then overwritten.
					int incrementedValue = ((AutoIncrementKey)insertTreeNodeAction.InsertedTreeKind.GetKey(transaction)).IncrementAndGetLastValue(transaction);
					if (insertTreeNodeAction.KeyValueObject != null)
					{
						// This is not settable, we just ignore it
						Log.Warning("AutoIncrementKey not settable", "Trying to set the value '" + insertTreeNodeAction.KeyValueObject + "' on an auto increment key node for kind '" + insertTreeNodeAction.ImpactedKind.GetCode(transaction) + "'. Value will be ignored and replaced with auto-incremented value '" + incrementedValue.ToString() + "'.");
					}
					insertTreeNodeAction.KeyValueObject = incrementedValue;
				}
				
				// Rank fields without a value are appended, taking NextValue under the parent.
				// Those with a value push the later siblings up by one. The value is written into
				// the FieldValue the insert holds, so the insert emitted below carries it.
				foreach(FieldValue fieldValue in insertTreeNodeAction.FieldValueList)
				{
					if (fieldValue.Field is RankField)
					{
						if (fieldValue.Value == null)
						{
							fieldValue.Value = kindIncrementer.NextValue((TreeKind)fieldValue.Field.Kind, fieldValue.Field, insertTreeNodeAction.GetParentNode(transaction), transaction);
						}
						else
						{
							List<Node> brothers = new List<Node>();
							NodeList<TreeNode> parentBrothers = insertTreeNodeAction.GetParentNode(transaction).ChildrenFilteredAndSorted((TreeKind)fieldValue.Field.Kind, transaction);
							foreach(Node nodeT in parentBrothers)
							{
								brothers.Add(nodeT);
							}
							rerankActions.AddRange(changeRanksForField(brothers, (RankField)fieldValue.Field, null, (int)fieldValue.Value, insertTreeNodeAction.GetParentNode(transaction), insertTreeNodeAction.InsertedTreeKind, action.RoleNode, false, action.IsUserAction, transaction));
						}
					}
				}
				
				// Tree inserts come after the shifts, so the target rank and key are already free
				// when the node arrives.
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
			}
			else if (action.Action is InsertLinkNodeAction)
			{
				InsertLinkNodeAction insertLinkNodeAction = action.Action as InsertLinkNodeAction;
				
				// Link inserts are emitted before their rank shifts. Rank values set below still
				// reach the insert because they are written into its own FieldValue objects.
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
				
				foreach(FieldValue fieldValue in insertLinkNodeAction.FieldValueList)
				{
					if (fieldValue.Field is RankField)
					{
						if (fieldValue.Value == null)
						{
							fieldValue.Value = kindIncrementer.NextValue((LinkKind)fieldValue.Field.Kind, fieldValue.Field, insertLinkNodeAction.KeyNodeGuids[0].GetNode(transaction), transaction);
						}
						else
						{
							List<Node> brothers = new List<Node>();
							NodeList<LinkNode> linkChildren = insertLinkNodeAction.KeyNodeGuids[0].GetNode(transaction).ChildrenFilteredAndSorted(insertLinkNodeAction.InsertedLinkKind.KeyKinds[0, transaction], (LinkKind)fieldValue.Field.Kind, transaction);
							
							foreach(Node nodeT in linkChildren)
							{
								brothers.Add(nodeT);
							}
							rerankActions.AddRange(changeRanksForField(brothers, (RankField)fieldValue.Field, null, (int)fieldValue.Value, insertLinkNodeAction.KeyNodeGuids[0].GetNode(transaction), (LinkKind)fieldValue.Field.Kind, action.RoleNode, false, action.IsUserAction, transaction));
						}
					}
				}
			}
			else if (action.Action is InsertHeapNodeAction)
			{
				// As with links, the insert is emitted first and missing rank values are written
				// into its FieldValue. The rank group is found through the first-state guid
				// supplied with the insert.
				InsertHeapNodeAction insertHeapNodeAction = action.Action as InsertHeapNodeAction;
				
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
				
				State baseState = firstState(insertHeapNodeAction.InsertedKind, transaction);
				
				FieldValue rankFieldValue = null;
				foreach(FieldValue fieldValue in insertHeapNodeAction.FieldValueList)
				{
					if (fieldValue.Field is RankField)
					{
						rankFieldValue = fieldValue;
						break;
					}
				}
				
				StateNodeGuid baseStateNodeGuid = null;
				foreach(StateNodeGuid stateNodeGuid in insertHeapNodeAction.StateNodeGuidsList)
				{
					if (stateNodeGuid.State == baseState)
					{
						baseStateNodeGuid = stateNodeGuid;
						break;
					}
				}
				
				// Means we are still in construction phase and we cannot compute the rank yet
				if (rankFieldValue == null)
				{
					// The result still holds the insert itself, which was added above.
					return rerankActions;
				}
				
				// State may be null for MemoryIncrementer
				if (baseState == null || baseStateNodeGuid.GetNode(transaction) == null)
				{
					// Without a group node, the rank comes from NextValue with a null parent. A
					// supplied rank is fitted among all nodes of the kind that lack a first-state
					// reference.
					if (rankFieldValue.Value == null)
					{
						rankFieldValue.Value = kindIncrementer.NextValue(insertHeapNodeAction.InsertedHeapKind, rankFieldValue.Field, null, transaction);
					}
					else
					{
						List<Node> brothers = new List<Node>();
						foreach(HeapNode node in insertHeapNodeAction.InsertedHeapKind.GetAllNodes(transaction))
						{
							if (baseState == null || node.GetNode(baseState, transaction) == null)
							{
								brothers.Add(node);
							}
						}
						rerankActions.AddRange(changeRanksForField(brothers, (RankField)rankFieldValue.Field, null, (int)rankFieldValue.Value, null, insertHeapNodeAction.InsertedHeapKind, action.RoleNode, false, action.IsUserAction, transaction));
					}
				}
				else
				{
					if (rankFieldValue.Value == null)
					{
						rankFieldValue.Value = kindIncrementer.NextValue(insertHeapNodeAction.InsertedHeapKind, rankFieldValue.Field, baseStateNodeGuid.GetNode(transaction), transaction);
					}
					else
					{
						List<Node> brothers = new List<Node>();
						brothers = baseStateNodeGuid.GetNode(transaction).ChildrenSorted(baseState, transaction);
						rerankActions.AddRange(changeRanksForField(brothers, (RankField)rankFieldValue.Field, null, (int)rankFieldValue.Value, baseStateNodeGuid.GetNode(transaction), insertHeapNodeAction.InsertedHeapKind, action.RoleNode, false, action.IsUserAction, transaction));
					}
				}
			}
			else if (action.Action is UpdateTreeKeyNodeAction)
			{
				UpdateTreeKeyNodeAction updateKeyNodeAction = action.Action as UpdateTreeKeyNodeAction;
				TreeNode updatedNode = updateKeyNodeAction.GetUpdatedTreeNode(transaction);
			
				// Reset key to 0, as no user action, so that it locks no cell against the update itself
				rerankActions.Add(new ProcessingAction(new UpdateTreeKeyNodeAction(this.NodeSet, updatedNode, 0, transaction), true, false, action.RoleNode, false, true, false));
			
				// Siblings come from the base tree kind under the same parent, in sorted order.
				// The moved node is among them and is skipped by changeRanksForKey.
				List<Node> parentBrothers = new List<Node>();
				NodeList<TreeNode> parentTreeBrothers = updatedNode.GetParent(transaction).ChildrenFilteredAndSorted((TreeKind)updatedNode.GetTreeKind(transaction).GetBaseKind(transaction), transaction);
			
				foreach(Node nodeT in parentTreeBrothers)
				{
					parentBrothers.Add(nodeT);
				}
				
				rerankActions.AddRange(changeRanksForKey(parentBrothers, updatedNode, (int)updateKeyNodeAction.NewKeyValue, updatedNode.GetParent(transaction), updatedNode.GetTreeKind(transaction), action.RoleNode, false, action.IsUserAction, transaction));
				
				// The requested key update comes last, after the reset to 0 and the sibling
				// shifts.
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
			}
			else if (action.Action is DeleteNodeAction)
			{
				// Deletes produce only closing shifts. A RankKey tree closes up its keys.
				// Otherwise each RankField of the kind closes up within a group chosen as for
				// updates. Both paths pass delete as true with 0, so no range check is made.
				DeleteNodeAction deleteNodeAction = action.Action as DeleteNodeAction;
				Node deletedNode = deleteNodeAction.GetDeletedNode(transaction);
				
				if (deletedNode.GetKind(transaction) is TreeKind && ((TreeKind)deletedNode.GetKind(transaction)).GetKey(transaction) is RankKey)
				{
					List<Node> parentBrothers = new List<Node>();
					NodeList<TreeNode> parentTreeBrothers = ((TreeNode)deletedNode).GetParent(transaction).ChildrenFilteredAndSorted((TreeKind)deletedNode.GetKind(transaction).GetBaseKind(transaction), transaction);
				
					foreach(Node nodeT in parentTreeBrothers)
					{
						parentBrothers.Add(nodeT);
					}
					
					rerankActions.AddRange(changeRanksForKey(parentBrothers, (TreeNode)deletedNode, 0, ((TreeNode)deletedNode).GetParent(transaction), (TreeKind)deletedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
				}
				else
				{
					foreach(Field field in deletedNode.GetKind(transaction).Fields[transaction])
					{
						if (field is RankField)
						{	
							if (deletedNode.GetKind(transaction) is TreeKind)
							{
								Node parentNode = ((TreeNode)deletedNode).GetParent(transaction);
								NodeList<TreeNode> parentTreeBrothers = parentNode.ChildrenFilteredAndSorted((TreeKind)field.Kind, transaction);
								List<Node> brothers = new List<Node>();
								foreach(Node nodeT in parentTreeBrothers)
								{
									brothers.Add(nodeT);
								}
								rerankActions.AddRange(changeRanksForField(brothers, (RankField)field, deletedNode, 0, parentNode, deletedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
							}
							else if (deletedNode.GetKind(transaction) is LinkKind)
							{
								LinkKind fieldOwnerKind = (LinkKind)field.Kind;
								LinkNode deletedLinkNode = (LinkNode)deletedNode;
								
								KeyKind keyKind = fieldOwnerKind.KeyKinds[0, transaction];
								List<Node> brothers = new List<Node>();
								NodeList<LinkNode> linkChildren = deletedLinkNode.GetNode(keyKind, transaction).ChildrenFilteredAndSorted(keyKind, fieldOwnerKind, transaction);
								foreach(Node nodeT in linkChildren)
								{
									brothers.Add(nodeT);
								}
								rerankActions.AddRange(changeRanksForField(brothers, (RankField)field, deletedNode, 0, deletedLinkNode.GetNode(keyKind, transaction), deletedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
							}
							else if (deletedNode.GetKind(transaction) is HeapKind)
							{
								State baseState = firstState(deletedNode.GetKind(transaction), transaction);
								
								// baseState may be null for MemoryIncrementer
								if (baseState == null || deletedNode.GetNode(baseState, transaction) == null)
								{
									List<Node> brothers = new List<Node>();
									foreach(Node node in deletedNode.GetKind(transaction).GetAllNodes(transaction))
									{
										if (baseState == null || node.GetNode(baseState, transaction) == null)
										{
											brothers.Add(node);
										}
									}
									rerankActions.AddRange(changeRanksForField(brothers, (RankField)field, deletedNode, 0, null, deletedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
								}
								else
								{
									List<Node> brothers = new List<Node>();
									brothers = deletedNode.GetNode(baseState, transaction).ChildrenSorted(baseState, transaction);
									rerankActions.AddRange(changeRanksForField(brothers, (RankField)field, deletedNode, 0, deletedNode.GetNode(baseState, transaction), deletedNode.GetKind(transaction), action.RoleNode, true, action.IsUserAction, transaction));
								}
							}
							else
							{
								// Other kind of field : no impact on other nodes (or not yet managed)
							}
						}
					}
				}
			}
			else
			{
				// Other action types are passed through unchanged in a new expanded wrapper.
				rerankActions.Add(new ProcessingAction(action.Action, true, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, action.EventsDone));
			}
			return rerankActions;
		}
		
		/// <summary>
		/// Keeps user-supplied ranks within range before the shifts are computed. A null value, or
		/// a value past the last valid position, is replaced by that position. Values below
		/// 1 are left as they are, so changeRanksForField or changeRanksForKey raises the range
		/// error for them. Actions not made by a user are returned unchanged.
		/// </summary>
		private ProcessingAction rankNormalizedAction(ProcessingAction action, BaseTransaction transaction)
		{
			if (action.IsUserAction)
			{
				if (action.Action is UpdateFieldNodeAction &&  ((UpdateFieldNodeAction)action.Action).FieldValue.Field is RankField)
				{
					// If this is a rank field for a user... then test the range value :
					UpdateFieldNodeAction updateFieldNodeAction = (UpdateFieldNodeAction)action.Action;
					RankField rankField = (RankField)updateFieldNodeAction.FieldValue.Field;
					Kind fieldKind = rankField.Kind;
					Node updatedNode = (updateFieldNodeAction).GetUpdatedNode(transaction);
					
					int max = 0;
					if (fieldKind is TreeKind)
					{
						max = kindIncrementer.NextValue((TreeKind)fieldKind, rankField, ((TreeNode)updatedNode).GetParent(transaction), transaction);
					}
					else if (fieldKind is LinkKind)
					{
						// For a link, the group parent is the first of the node's parents.
						max = kindIncrementer.NextValue((LinkKind)fieldKind, rankField, ((LinkNode)updatedNode).GetParents(transaction)[0], transaction);
					}
					else if (fieldKind is HeapKind)
					{
						State baseState = firstState(fieldKind, transaction);
						if (baseState == null)
						{
							return action;
						}
						max = kindIncrementer.NextValue((HeapKind)fieldKind, rankField, ((HeapNode)updatedNode).GetNode(baseState, transaction), transaction);
					}
					
					// The node already holds a rank in this group, so the last valid rank is max -
					// 1. Example: if NextValue reports 5, a requested 9 or a null value becomes 4,
					// while 3 is kept. The rebuilt wrapper starts with EventsDone false.
					if (updateFieldNodeAction.FieldValue.Value == null || (int)updateFieldNodeAction.FieldValue.Value >= max)
					{
						return new ProcessingAction(new UpdateFieldNodeAction(updatedNode, new FieldValue(rankField, max - 1, true), transaction), action.IsExpanded, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, false);
					}
					else
					{
						return action;
					}
				}
				else if (action.Action is UpdateTreeKeyNodeAction && ((TreeKind)((UpdateTreeKeyNodeAction)action.Action).ImpactedKind).GetKey(transaction) is RankKey)
				{
					// If this is a rank field for a user... then test the range value :
					UpdateTreeKeyNodeAction updateKeyNodeAction = (UpdateTreeKeyNodeAction)action.Action;
					TreeNode updatedNode = updateKeyNodeAction.GetUpdatedTreeNode(transaction);

					// Same clamp for a rank key, with max taken as the current child count plus
					// one. Example: with 4 children, a requested key of 7 becomes 4.
					int max = updatedNode.GetParent(transaction).Children(((TreeKind)updatedNode.GetTreeKind(transaction).GetBaseKind(transaction)).GetParentRelation(transaction), transaction).Count + 1;

					if (updateKeyNodeAction.NewKeyValue == null || (int)updateKeyNodeAction.NewKeyValue >= max)
					{
						return new ProcessingAction(new UpdateTreeKeyNodeAction(this.NodeSet, updatedNode, max - 1, transaction), action.IsExpanded, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, false);
					}
					else
					{
						return action;
					}
				}
				else if (action.Action is InsertTreeNodeAction && ((InsertTreeNodeAction)action.Action).InsertedTreeKind.GetKey(transaction) is RankKey)
				{
					InsertTreeNodeAction insertTreeNodeAction = action.Action as InsertTreeNodeAction;
					
					TreeParentRelation parentRelation = ((TreeKind)insertTreeNodeAction.InsertedTreeKind.GetBaseKind(transaction)).GetParentRelation(transaction);
					// A new node adds a position, so max itself is valid here and only values
					// above it are replaced. The action is rebuilt as a new InsertTreeNodeAction
					// with the same guids, fields and states. Example: with 4 children, a missing
					// key or a key of 9 becomes 5.
					int max = insertTreeNodeAction.GetParentNode(transaction).Children(parentRelation, transaction).Count + 1;

					if (insertTreeNodeAction.KeyValueObject == null || (int)insertTreeNodeAction.KeyValueObject > max)
					{
						return new ProcessingAction(new InsertTreeNodeAction(insertTreeNodeAction.InsertedTreeKind, insertTreeNodeAction.ImpactedNodeGuid, insertTreeNodeAction.ParentNodeGuid, max, insertTreeNodeAction.FieldValueList, insertTreeNodeAction.StateNodeGuidsList), action.IsExpanded, action.ReturnNode, action.RoleNode, action.IsUserAction, action.IsExpanderAction, false);
					}
					else
					{
						return action;
					}
				}
				else
				{
					return action;
				}
			}
			else
			{
				return action;
			}
		}

		/// <summary>
		/// Renumbers one rank group so that ranks stay contiguous around a node that is moved,
		/// inserted (rerankedNode null) or removed (delete true). It returns UpdateFieldNodeAction
		/// objects only for siblings whose rank actually changes; the moved node's own value is
		/// left to the caller. brothers is the group in its sorted order, and it is reversed in
		/// place when the walk runs backwards.
		/// </summary>
		private List<ProcessingAction> changeRanksForField(List<Node> brothers, RankField rankField, Node rerankedNode, int rerankedNodeRank, Node parentNode, Kind kind, HeapNode roleNode, bool delete, bool isUserAction, BaseTransaction transaction)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
		
			int rank = 1;
			int newRank;
			int max;
			bool reverse;
			
			if (!delete)
			{
				max = 0;
				if (kind is TreeKind)
				{
					// max comes from NextValue for the group. New nodes and moved nodes are both
					// checked against this same upper bound.
					max = kindIncrementer.NextValue((TreeKind)rankField.Kind, rankField, parentNode, transaction);
				}
				else if (kind is LinkKind)
				{
					max = kindIncrementer.NextValue((LinkKind)rankField.Kind, rankField, parentNode, transaction);
				}
				else if (kind is HeapKind)
				{
					max = kindIncrementer.NextValue((HeapKind)rankField.Kind, rankField, parentNode, transaction);
				}
							
				// An out-of-range rank raises an OutOfBoundRankConstraintException with a hint.
				// The hint is at least 1 for values below 1, exactly 1 when max is 1, and
				// otherwise the range 1 to max.
				if (rerankedNodeRank < 1 || rerankedNodeRank > max)
				{
					ApplicationErrorException exception = null;
					if (rerankedNode != null)
					{
						exception = new OutOfBoundRankConstraintException("ExpanderRankFieldOutOfRangeForNode", rerankedNodeRank, rankField.ToString(transaction), rerankedNode.ToString(transaction));
					}
					else
					{
						exception = new OutOfBoundRankConstraintException("ExpanderRankFieldOutOfRangeForNewNode", rerankedNodeRank, rankField.ToString(transaction));
					}
					
					if (rerankedNodeRank < 1)
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBeGreaterOrEqualTo", 1);
					}
					else if (max == 1)
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBe", 1);
					}
					else
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBeBetween", 1, max);
					}
					throw exception;
				}
				
				newRank = rerankedNodeRank;
			}
			else
			{
				// A delete uses target 0, which the walk never reaches, so the removed node's slot
				// is simply closed up.
				newRank = 0;
			}
			// The walk runs from the end when a new node is inserted or a node moves to a lower
			// rank. It runs from the start otherwise: moving up, deleting, or a node with no
			// current rank. In both directions, only siblings whose value differs get an update.
			if (rerankedNode == null || (rerankedNode.GetValue(rankField, transaction) != null && newRank < (int)rerankedNode.GetValue(rankField, transaction) && !delete))
			{
				reverse = true;
				brothers.Reverse();
				rank = brothers.Count;
				if (rerankedNode == null)
				{
					rank++;
				}
			}
			else
			{
				rank = 1;
				reverse = false;
			}
			// Example with ranks A1 B2 C3 D4. Moving B to 4 walks forward: A keeps 1, B is
			// skipped, C gets 2 and D gets 3. Moving C to 1 walks back from 4: D keeps 4, C is
			// skipped, B gets 3 and A gets 2. Inserting at 2 walks back from 5: D gets 5, C gets
			// 4, B gets 3, then 2 is stepped over and A keeps 1.
			foreach(Node node in brothers)
			{
				// The target rank is kept free for the moved or new node by stepping over it once.
				if (rank == newRank)
				{
					if (!reverse)
					{
						rank++;
					}
					else
					{
						rank--;
					}
				}
				if (node != rerankedNode)
				{
					// A sibling with no rank yet always receives one.
					if (node.GetValue(rankField, transaction) == null || rank != (int)node.GetValue(rankField, transaction))
					{
						processingActions.Add(new ProcessingAction(new UpdateFieldNodeAction(node, new FieldValue(rankField, rank, true), transaction), true, false, roleNode, isUserAction, true, false));
					}
					if (!reverse)
					{
						rank++;
					}
					else
					{
						rank--;
					}
				}
			}
			return processingActions;
		}

		/// key is int, defaulted to  number of children
		private List<ProcessingAction> changeRanksForKey(List<Node> brothers, TreeNode rerankedNode, int rerankedNodeKey, Node parentNode, TreeKind treeKind, HeapNode roleNode, bool delete, bool isUserAction, BaseTransaction transaction)
		{
			List<ProcessingAction> processingActions = new List<ProcessingAction>();
		
			int key;
			int rank;
			bool reverse;
			
			if (!delete)
			{
				// max is the child count plus one, the append position for a new node. Example:
				// with 3 children, keys 1 to 4 are accepted.
				int max = parentNode.Children(((TreeKind)treeKind.GetBaseKind(transaction)).GetParentRelation(transaction), transaction).Count + 1;
				
				if (rerankedNodeKey < 1 || rerankedNodeKey > max)
				{
					ApplicationErrorException exception = null;
					if (rerankedNode != null)
					{
						exception = new OutOfBoundRankConstraintException("ExpanderRankKeyOutOfRangeForNode", rerankedNodeKey, rerankedNode.ToString(transaction));
					}
					else
					{
						exception = new OutOfBoundRankConstraintException("ExpanderRankKeyOutOfRangeForNewNode", rerankedNodeKey);
					}
					
					if (rerankedNodeKey < 1)
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBeGreaterOrEqualTo", 1);
					}
					else if (max == 1)
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBe", 1);
					}
					else
					{
						exception.AddSuggestion("ExpanderRankKeyShouldBeBetween", 1, max);
					}
					throw exception;
				}
				
				key = rerankedNodeKey;
			}
			else
			{
				key = 0;
			}
			
			// Runs backwards for inserts and for moves to a lower key. The starting rank is the
			// child count, plus one for a new node. Example: inserting at key 1 among A1 B2 C3
			// starts at 4 and gives C 4, B 3 and A 2.
			if (rerankedNode == null || (key < (int)rerankedNode.GetKey(transaction) && !delete))
			{
				reverse = true;
				brothers.Reverse();
				rank = parentNode.Children(((TreeKind)treeKind.GetBaseKind(transaction)).GetParentRelation(transaction), transaction).Count;
				if (rerankedNode == null)
				{
					rank++;
				}
			}
			else
			{
				rank = 1;
				reverse = false;
			}
			foreach(Node node in brothers)
			{
				if (rank == key)
				{
					if (!reverse)
					{
						rank++;
					}
					else
					{
						rank--;
					}
				}
				if (node != rerankedNode)
				{
					// Only siblings whose key differs get an update, each as an expander action
					// under the given role node.
					if (rank != (int)((TreeNode)node).GetKey(transaction))
					{
						processingActions.Add(new ProcessingAction(new UpdateTreeKeyNodeAction(this.NodeSet, ((TreeNode)node), rank, transaction), true, false, roleNode, isUserAction, true, false));
					}
					if (!reverse)
					{
						rank++;
					}
					else
					{
						rank--;
					}
				}
			}
			return processingActions;
		}

		/// <summary>
		/// Returns the kind's first state in enumeration order, or null when it has none. The heap
		/// rank logic uses this state to find the node whose children form a rank group.
		/// </summary>
		private State firstState(Kind kind, BaseTransaction transaction)
		{
			foreach(State state in kind.States[transaction])
			{
				return state;
			}
			return null;
		}
		
		/// <summary>
		/// Checks an insert against its kind's states and fields and fills in what is missing. A
		/// missing mandatory state or field raises an ApplicationErrorException. Any other missing
		/// one gets its default and is recorded in Defaulted. The lists written to belong to the
		/// insert action itself, which is shared with the returned wrapper and with the caller's
		/// action.
		/// </summary>
		private ProcessingAction setFieldStateDefaultValues(ProcessingAction insertAction, BaseTransaction transaction)
		{
			ProcessingAction expandedAction = new ProcessingAction(insertAction.Action, true, insertAction.ReturnNode, insertAction.RoleNode, insertAction.IsUserAction, insertAction.IsExpanderAction, insertAction.EventsDone);
			
			InsertNodeAction insertNodeAction = expandedAction.Action as InsertNodeAction;
			// States are filled before fields because the heap rank default in
			// setFieldDefaultValue finds its parent through the first state in StateNodeGuidsList.
			foreach(State state in insertNodeAction.InsertedKind.States[transaction])
			{
				if (!isStateFound(insertNodeAction, state))
				{
					if (state.GetIsMandatory(transaction))
					{
						throw new ApplicationErrorException("ExpanderInsertNodeWithoutMandatoryStateNode", ((InsertNodeAction)insertAction.Action).InsertedKind.ToString(transaction), state.ToString(transaction));
					}
					
					StateNodeGuid defaultNodeGuid = setStateDefaultValue(insertAction, state, transaction);
					
					if (defaultNodeGuid != null)
					{
						insertNodeAction.StateNodeGuidsList.Add(defaultNodeGuid);
						insertNodeAction.Defaulted.Add(state);
					}
					else
					{
						throw new ApplicationErrorException("ExpanderUnableToInsertBecauseMissingStateNode", state.ToString(transaction));
					}
				}
			}
			
			// A missing non-mandatory field must be able to get a default. For anything but a file
			// field or a rank field without a declared default, FieldDefaultValue throws
			// ExpanderNoDefaultValueAvailable when none is declared, and the insert fails.
			foreach(Field field in insertNodeAction.InsertedKind.Fields[transaction])
			{
				if (!isFieldFound(insertNodeAction, field, transaction))
				{
					if (field.GetIsMandatory(transaction))
					{
						throw new ApplicationErrorException("ExpanderInsertNodeWithoutMandatoryFieldValue", ((InsertNodeAction)insertAction.Action).InsertedKind.ToString(transaction), field.ToString(transaction));
					}
					
					FieldValue defaultFieldValue = setFieldDefaultValue(insertAction, field, transaction);
					
					if (defaultFieldValue != null)
					{
						insertNodeAction.FieldValueList.Add(defaultFieldValue);
						insertNodeAction.Defaulted.Add(field);
					}
					else
					{
						throw new ApplicationErrorException("ExpanderUnableToInsertBecauseMissingFieldValue", field.ToString(transaction));
					}
				}
			}
			
			return expandedAction;
		}
		
		/// <summary>
		/// Linear search of the supplied values, matching on the Field object with ==.
		/// </summary>
		private static bool isFieldFound(InsertNodeAction insertNodeAction, Field field, BaseTransaction transaction)
		{
			foreach(FieldValue fieldValueT in insertNodeAction.FieldValueList)
			{
				if (fieldValueT.Field == field)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Linear search of the supplied state guids, matching on the State object with ==.
		/// </summary>
		private static bool isStateFound(InsertNodeAction insertNodeAction, State state)
		{
			foreach(StateNodeGuid stateNodeGuid in insertNodeAction.StateNodeGuidsList)
			{
				if (stateNodeGuid.State == state)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// A rank field with no declared default gets the next rank of its group. The group is the
		/// tree parent, the first key node of a link, the node the first state points to for a
		/// heap, or a computed count for an only node. Other fields, and rank fields with a
		/// declared default, take the evaluated value from FieldDefaultValue.
		/// </summary>
		private FieldValue setFieldDefaultValue(ProcessingAction insertAction, Field field, BaseTransaction transaction)
		{
			InsertNodeAction insertNodeAction = insertAction.Action as InsertNodeAction;
			
			if (field is RankField && field.GetDefaultValue(transaction) == null)
			{
				if (insertNodeAction is InsertTreeNodeAction)
				{
					InsertTreeNodeAction insertTreeNodeAction = (InsertTreeNodeAction)insertNodeAction;
					return new FieldValue(field, kindIncrementer.NextValue((TreeKind)field.Kind, (RankField)field, insertTreeNodeAction.GetParentNode(transaction), transaction), true);
				}
				if (insertNodeAction is InsertLinkNodeAction)
				{
					InsertLinkNodeAction insertLinkNodeAction = (InsertLinkNodeAction)insertNodeAction;
					Node node = insertLinkNodeAction.KeyNodeGuids[0].GetNode(transaction);
					return new FieldValue(field, kindIncrementer.NextValue((LinkKind)field.Kind, (RankField)field, node, transaction), true);
				}
				if (insertNodeAction is InsertHeapNodeAction)
				{
					InsertHeapNodeAction insertHeapNodeAction = (InsertHeapNodeAction)insertNodeAction;
					State firstState = this.firstState(insertHeapNodeAction.InsertedHeapKind, transaction);
					// The parent stays null when the kind has no states or the insert supplies no
					// first state. NextValue is then asked with a null parent.
					Node parentHeapNode = null;
					if (firstState != null)
					{
						foreach(StateNodeGuid stateNodeGuid in insertHeapNodeAction.StateNodeGuidsList)
						{
							if (stateNodeGuid.State == firstState)
							{
								parentHeapNode = stateNodeGuid.GetNode(transaction);
								break;
							}
						}
					}
					return new FieldValue(field, kindIncrementer.NextValue((HeapKind)field.Kind, (RankField)field, parentHeapNode, transaction), true);				
				}
				if (insertNodeAction is InsertOnlyNodeAction)
				{
					InsertOnlyNodeAction insertOnlyNodeAction = (InsertOnlyNodeAction)insertNodeAction;
					List<OnlyKind> onlyKindsList = new List<OnlyKind>();
					onlyKindsList.Add(insertOnlyNodeAction.InsertedOnlyKind);
					int rank = getRankForOnlyNode(insertOnlyNodeAction.GetParentNode(transaction), onlyKindsList, transaction);
					return new FieldValue(field, rank, true);
				}
				// Any other insert type stops expansion with a NotImplementedException.
				throw new NotImplementedException("Unknown insertaction type");
			}
			
			object defaultFieldValueObject = FieldDefaultValue(field, transaction);
			
			return new FieldValue(field, defaultFieldValueObject, true);						
		}
		
		/// <summary>
		/// Walks up through only-kind parents, collecting their kinds top-down in
		/// childrenOnlyKinds, until it reaches the first ancestor that is not an only node. From
		/// there it descends one Child per collected relation, keeping one node per level, and
		/// returns the size of the list left at the end. The list passed in is used up: kinds are
		/// inserted at its front on the way up and removed from its front on the way down.
		/// </summary>
		private int getRankForOnlyNode(Node parentNode, List<OnlyKind> childrenOnlyKinds, BaseTransaction transaction)
		{
			// Browse parent kinds until we reach a non-only parent (at most one non only parent possible)
			if (parentNode.GetKind(transaction) is OnlyKind)
			{
				childrenOnlyKinds.Insert(0, (OnlyKind)parentNode.GetKind(transaction));
				return getRankForOnlyNode(((OnlyNode)parentNode).GetParent(transaction), childrenOnlyKinds, transaction);
			}
			else
			{
				List<OnlyNode> brothers = new List<OnlyNode>();
				brothers.Add(parentNode.Child(childrenOnlyKinds[0].GetParentRelation(transaction), transaction));
				
				childrenOnlyKinds.RemoveAt(0);
				
				while (childrenOnlyKinds.Count != 0)
				{
					List<OnlyNode> newBrothers = new List<OnlyNode>();
					foreach(OnlyNode brother in brothers)
					{
						newBrothers.Add(brother.Child(childrenOnlyKinds[0].GetParentRelation(transaction), transaction));
					}
					
					childrenOnlyKinds.RemoveAt(0);
					brothers = newBrothers;
				}
				return brothers.Count;
			}
		}
		
		/// <summary>
		/// Builds the reference for a missing state. It is an empty StateNodeGuid when the
		/// evaluated default node is null, and otherwise one that points at that node.
		/// </summary>
		private StateNodeGuid setStateDefaultValue(ProcessingAction insertAction, State state, BaseTransaction transaction)
		{
			InsertTreeNodeAction insertNodeAction = insertAction.Action as InsertTreeNodeAction;
			Node defaultValue = StateDefaultValue(state, transaction);
			
			if (defaultValue == null)
			{
				return new StateNodeGuid(state, true, transaction);
			}
			else
			{
				return new StateNodeGuid(state, defaultValue, true, transaction);
			}
		}
		
		/// <summary>
		/// Evaluates a field's parsed default expression to a value of the field's type. File
		/// fields have no default and yield null. A field without a parsed default fails in one of
		/// two ways: ApplicationErrorException when no default is declared at all, or
		/// ArgumentException when one is declared but not yet parsed. Rank fields are evaluated
		/// like int fields.
		/// </summary>
		public static object FieldDefaultValue(Field field, BaseTransaction transaction)
		{
			object defaultValue = null;
			
			if (field is FileField)
			{
				return defaultValue;
			}
			if (field.GetParsedDefaultValue(transaction) == null)
			{
				if (field.GetDefaultValue(transaction) == null)
				{
					throw new ApplicationErrorException("ExpanderNoDefaultValueAvailable", field.ToString(transaction));
				}
				throw new ArgumentException("Field default value not yet parsed for Field '" + field.ToString(transaction) + "'.");
			}
			
			// Each field type expects its own static expression type, so a parsed default of
			// another expression type makes the cast throw an InvalidCastException.
			if (field is StringField)
			{
				defaultValue = ((StringStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else if (field is IntField || field is RankField)
			{
				defaultValue = ((IntStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else if (field is DoubleField)
			{
				defaultValue = ((DoubleStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else if (field is DecimalField)
			{
				defaultValue = ((DecimalStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else if (field is BoolField)
			{
				defaultValue = ((BoolStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else if (field is DateTimeField)
			{
				defaultValue = ((DateTimeStaticExpression)field.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			}
			else
			{
				// Field types not listed here raise an ArgumentException even when they have a
				// parsed default.
				throw new ArgumentException("Unknown type of attribute");
			}
			return defaultValue;
		}

		/// <summary>
		/// Evaluates a state's parsed default expression to a node. It fails in the same two ways
		/// as FieldDefaultValue when no parsed default exists. setStateDefaultValue turns a null
		/// result into an empty reference.
		/// </summary>
		public static Node StateDefaultValue(State state, BaseTransaction transaction)
		{
			if (state.GetParsedDefaultValue(transaction) == null)
			{
				if (state.GetDefaultValue(transaction) == null)
				{
					throw new ApplicationErrorException("ExpanderNoDefaultValueAvailable", state.ToString(transaction));
				}
				throw new ArgumentException("State default value not yet parsed for State '" + state.ToString(transaction) + "'.");
			}
			
			Node defaultValue= (Node)((NodeStaticExpression)state.GetParsedDefaultValue(transaction)).Evaluate(transaction);
			
			return defaultValue;
		}
	}
}
