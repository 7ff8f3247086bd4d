/*
 * Runs lists of node actions against a NodeSet inside transactions, either right away or queued
 * onto one background thread. The public Execute joins a writable transaction if one exists, or
 * else opens, checks, commits and disposes a new one, and retries from scratch when that new
 * transaction turns out obsolete. Per-transaction state (an action stack, a guid conversion map
 * and locked cells) is kept in a thread-safe dictionary keyed by transaction and is dropped when
 * the transaction commits or rolls back. Actions are expanded with their events and pushed in
 * reverse so the first is on top, then popped and applied one at a time. Nested calls in the same
 * transaction share the stack and drain only the entries they pushed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Action = Norrizo.Ralvivia.CommunicationData.Action;

namespace Norrizo.Ralvivia.NodeSetWriter
{
	public partial class LocalWriter : IWriter
	{
		/// <summary>
		/// Set only through SetDatabaseWriter, which also hands the same writer to the node set.
		/// </summary>
		private IDatabaseWriter databaseWriter;
		private NodeSet nodeSet;
		private NodeChangeEvents nodeChangeEvents;
		private Expander expander;

		/// <summary>
		/// Null whenever no worker is running; it is set and cleared only while the lock on
		/// actionToExecute is held.
		/// </summary>
		Thread executeThread = null;
		Queue<ActionsWithCallBack> actionToExecute = new Queue<ActionsWithCallBack>();
        
        /// <summary>
        /// One queued asynchronous request: the list to run and the callback to notify when it is
        /// done.
        /// </summary>
        private struct ActionsWithCallBack
        {
            public ActionsList NodeActionList;
            public EndExecuteList Callback;
            public ActionsWithCallBack(ActionsList nodeActionList, EndExecuteList callback)
            {
                NodeActionList = nodeActionList;
                Callback = callback;
            }
        }

        /// <summary>
        /// State shared by every Execute call made on one transaction, including nested ones, so
        /// they all work on the same stack and conversion map.
        /// </summary>
        private class TransactionalInformations
        {
            public ActionsStack Stack;
            /// <summary>
            /// Maps the guid an insert would have created to the guid of the node that already
            /// existed, so CloneAndUpdateIfNeeded can rewrite later actions to point at the
            /// existing node.
            /// </summary>
            public Dictionary<NodeGuid, NodeGuid> Converted;
            public Cells LockedCells = new Cells();
            public ActionsList TopActions = null;
            public Action CurrentTopLevelAction = null;
            public HeapNode CurrentRole = null; // The node who "executes" the current top level action

            public TransactionalInformations(ActionsList topActions)
            {
                Stack = new ActionsStack();
                LockedCells = new Cells();
                CurrentTopLevelAction = null;
                CurrentRole = null;
                Converted = new Dictionary<NodeGuid, NodeGuid>();
                TopActions = topActions;
            }
        }

		/// <summary>
		/// An entry is created on the first Execute for a transaction and removed by the Committed
		/// and Rollbacked handlers.
		/// </summary>
		private ThreadSafeDictionary<BaseTransaction, TransactionalInformations> transactionalInformations;

        public delegate void BeforeExecuteActionListDelegate(ActionListExecuteArgs args);
        public delegate void BeforeApplyNodeActionDelegate(NodeSetEventArgs args);
        public delegate void AfterApplyNodeActionDelegate(NodeSetEventArgs args);

        /// <summary>
        /// Compared with a strict greater-than, so depth 128 still runs and depth 129 throws
        /// BusinessLogicStackOverflow.
        /// </summary>
        const int businessLogicMaxStackDepth = 128;


		/// <summary>
		/// Raised once per Execute(actions, transaction), before any action is popped from the
		/// stack.
		/// </summary>
		public event BeforeExecuteActionListDelegate BeforeExecuteActionList;
		public event BeforeApplyNodeActionDelegate BeforeApplyNodeAction;
		public event AfterApplyNodeActionDelegate AfterApplyNodeAction;

		public NodeSet NodeSet{get{return nodeSet;}}
		public NodeChangeEvents NodeChangeEvents{get{return nodeChangeEvents;}}
		public bool IsNetwork{get{return false;}}
		public Expander Expander{get{return expander;}}

		public void SetDatabaseWriter(IDatabaseWriter databaseWriter)
		{
			this.databaseWriter = databaseWriter;
			nodeSet.SetDatabase(databaseWriter);
		}

		/// <summary>
		/// The expander receives this writer, and change events use the node set's own transaction
		/// factory.
		/// </summary>
		public LocalWriter(NodeSet nodeSet)
		{
			this.nodeSet = nodeSet;
			nodeChangeEvents = new NodeChangeEvents(nodeSet, nodeSet.TransactionFactory);
			expander = new Expander(this);
			transactionalInformations = new ThreadSafeDictionary<BaseTransaction, TransactionalInformations>();
		}
		

		

		
		/// <summary>
		/// Joins an existing writable transaction, bracketed by Begin and End, or else runs the
		/// list in a new top-level transaction that is checked and committed here. Only the
		/// new-transaction branch catches ObsoleteTransactionException, so in the joined case that
		/// exception reaches the caller.
		/// </summary>
		public List<Norrizo.Ralvivia.Data.Node> Execute(ActionsList actions)
		{
			
			BaseTransaction transaction = nodeSet.GetAnyWritableTransaction();
			
			if(transaction != null)
			{
				try
				{
					transaction.Begin();
					actions.Register(transaction);
					return Execute(actions, transaction);
				}
				finally
				{
					transaction.End();
				}
			}
			else
			{
				try
				{
					// The new transaction is created for the list's role.
					Transaction topLevelTransaction = nodeSet.CreateTransaction(actions.Role);
					try
					{
						actions.Register(topLevelTransaction);
						List<Norrizo.Ralvivia.Data.Node> result = Execute(actions, topLevelTransaction);
						// Constraints are checked before Commit; if the check throws, nothing is
						// committed and the finally block still disposes the transaction.
						topLevelTransaction.CheckConstraints();
						topLevelTransaction.Commit();
						return result;
					}
					finally
					{
						if(topLevelTransaction != null) topLevelTransaction.Dispose();
					}
				}
				catch(ObsoleteTransactionException exception)
				{
					// After the rollback completes, the whole list is run again through a
					// recursive call to this method, with no limit on how many times this can
					// happen.
					Log.CodeDebug("The Local Writer is about to restart a transaction: " + exception.ToString());
					exception.RollbackAndWait();
					return Execute(actions);
				}
			}
		}

        private struct ProcessingActionReturnedNode
        {
            public Node ReturnedNode;
            public ProcessingAction ProcessingAction;
            public ProcessingActionReturnedNode(Node returnedNode, ProcessingAction processingAction)
            {
                ReturnedNode = returnedNode;
                ProcessingAction = processingAction;
            }
        }

		/// <summary>
		/// Checks the transaction, wraps and expands the actions, pushes them onto the
		/// transaction's shared stack, and returns the nodes collected by executeActionStack.
		/// </summary>
		public List<Node> Execute(ActionsList actions, BaseTransaction transaction)
		{

            if (transaction == null)
            {
                throw new System.ArgumentException("Cannot execute actions in a null transaction.");
            }

            if (transaction.IsObsolete)
            {
                throw new System.ArgumentException("Cannot execute actions in " + transaction.ToString() + ", which is obsolete.");
            }

            if (transaction.Depth > businessLogicMaxStackDepth)
            {
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicStackOverflow");
            }

			// Handlers are attached only on first use, so nested calls on the same transaction
			// reuse the entry and do not subscribe twice.
			if(!transactionalInformations.ContainsKey(transaction))
			{
				transactionalInformations[transaction] = new TransactionalInformations(actions);
				transaction.Committed += new EventHandler(transaction_Committed);
				transaction.Rollbacked += new EventHandler(transaction_Rollbacked);
			}

            // The list's own role wins; otherwise a Transaction supplies its role, and any other
            // BaseTransaction leaves the role null.
            HeapNode role = actions.Role != null ? actions.Role : (transaction is Transaction ? ((Transaction)transaction).Role : null);

            List<Node> returnedNodes = new List<Node>();

            List<ProcessingAction> newAction = new List<ProcessingAction>();

			foreach(Action action in actions)
			{
				// The last flag is true only at depth zero; the arguments follow the order used
				// when executeActionStack rebuilds a ProcessingAction.
				newAction.Add(new ProcessingAction(action, false, true, role, transaction.Depth == 0, false));
			}
			List<ProcessingAction> actiontoConsider = Expander.AddActionEvents(newAction);

			// Pushing in reverse leaves the first action on top: for A, B, C the pushes are C, B,
			// A, so A is popped first.
			for(int i = actiontoConsider.Count -1; i >= 0; i--)
			{
                transactionalInformations[transaction].Stack.Push(actiontoConsider[i]);
			}

            returnedNodes.AddRange(executeActionStack(role, actions, actiontoConsider.Count, transaction));

            return returnedNodes;
		}

		

		#region Multithreaded actions execution

		void transaction_Rollbacked(object sender, EventArgs e)
		{
			BaseTransaction transaction = (BaseTransaction)sender;
			transactionalInformations.Remove(transaction);
		}

		
		void transaction_Committed(object sender, EventArgs e)
		{
			BaseTransaction transaction = (BaseTransaction)sender;
			transactionalInformations.Remove(transaction);
		}

		#endregion


        /// <summary>
        /// Drains exactly the entries this call pushed, leaving anything an outer call put lower on
        /// the shared stack untouched.
        /// </summary>
        private List<Node> executeActionStack(HeapNode roleNode, ActionsList actions, int actionsToExecuteCount, BaseTransaction transaction)
        {

            // Example: an outer call left 2 entries and this call pushed 3, so Count is 5 and the
            // limit is 2; the loop stops once the stack is back to 2.
            int limitAmongStack = transactionalInformations[transaction].Stack.Count - actionsToExecuteCount;

            List<Node> returnedNodes = new List<Node>();

                if (BeforeExecuteActionList != null)
                {
                    BeforeExecuteActionList(new ActionListExecuteArgs(this, actions, transaction));
                }
                while (transactionalInformations[transaction].Stack.Count != limitAmongStack)
                {
                    ProcessingAction currentAction = transactionalInformations[transaction].Stack.Pop();

                    if (currentAction.Action is NodeAction)
                    {
                        NodeAction converted = ((NodeAction)currentAction.Action).CloneAndUpdateIfNeeded(transactionalInformations[transaction].Converted, transaction);
                        // A clone means the action referred to a node that was replaced earlier,
                        // so it is rewrapped with all of its original flags.
                        if (converted != currentAction.Action) // Action based on obsolete Node.
                        {
                                currentAction = new ProcessingAction(converted, currentAction.IsExpanded, currentAction.ReturnNode, currentAction.RoleNode,currentAction.IsUserAction,currentAction.IsExpanderAction, currentAction.EventsDone);
                        }
                    }

                    // Pushed back so that subExecute, which pops from the top, picks up the
                    // possibly converted action.
                    transactionalInformations[transaction].Stack.Push(currentAction);
                        // If a pending insert may become an update and its target node already
                        // exists, the stack is rewritten to update that node instead of inserting.
                        if (currentAction.Action is BeforeEventInvokeAction && ((BeforeEventInvokeAction)currentAction.Action).ReferencedAction is InsertNodeAction && ((InsertNodeAction)((BeforeEventInvokeAction)currentAction.Action).ReferencedAction).AllowConvertToUpdate)
                        {
                            InsertNodeAction convertable = (InsertNodeAction)((BeforeEventInvokeAction)currentAction.Action).ReferencedAction;
                            InsertNodeAction converted = ((InsertNodeAction)convertable.CloneAndUpdateIfNeeded(transactionalInformations[transaction].Converted, transaction));
                            if (converted.IsAlreadyHere(transaction))
                            {
                                transactionalInformations[transaction].Stack.ConvertToUpdate(convertable, converted.GetAlreadyHereNode(transaction), transaction);
                                // Dictionary.Add throws if the same guid has already been mapped
                                // in this transaction.
                                transactionalInformations[transaction].Converted.Add(convertable.ImpactedNodeGuid, nodeSet.GetNodeGuid(converted.GetAlreadyHereNode(transaction).Guid, transaction));
                                returnedNodes.Add(converted.GetAlreadyHereNode(transaction));
                                // The existing node is returned whatever ReturnNode says, and
                                // subExecute is skipped for this pass.
                                continue;
                            }
                        }
                    // changedNode can be null, and when ReturnNode is set that null is added to
                    // the result as well.
                    Node changedNode = subExecute(roleNode, transaction);// On applique en ordre inverse ce qui est dans la stack.
                    
                    if (currentAction.ReturnNode)
                    {
                        returnedNodes.Add(changedNode);
                    }
                    
                }

			return returnedNodes;
		}

        /// <summary>
        /// Pops the top entry and applies it, then keeps popping until the stack is below its
        /// starting count, so anything pushed while applying also runs before this returns.
        /// </summary>
        private Node subExecute(HeapNode roleNode, BaseTransaction transaction)
        {
            Node inserted = null;

            if (transactionalInformations[transaction].Stack.Count == 0) return inserted;

            int limitAmongStack = transactionalInformations[transaction].Stack.Count-1;
            while(transactionalInformations[transaction].Stack.Count > limitAmongStack)
            {
                ProcessingAction current = transactionalInformations[transaction].Stack.Pop();

                // Blocked and no-change actions are marked avoided, but their impacted node is
                // still reported so callers get a node back.
                if (transactionalInformations[transaction].LockedCells.Block(current.Action, nodeSet, transaction))
                {
                    Log.DsetaDebug("Avoided action [ blocked ]: " + current.Action.ToString(transaction));
                    current.Action.IsAvoided = true;
                    inserted = ((NodeAction)current.Action).GetImpactedNode(transaction);
                    continue;
                }

                if (!current.Action.ImpactNodeSet(transaction))
                {
                    Log.DsetaDebug("Avoided action [no change]: " + current.Action.ToString(transaction));
                    current.Action.IsAvoided = true;
                    inserted = ((NodeAction)current.Action).GetImpactedNode(transaction);
                    continue;
                }
                // This check comes after the avoid checks, so deleting the role node is forbidden
                // only when that delete would actually run.
                if (roleNode != null && current.Action is DeleteNodeAction && ((DeleteNodeAction)current.Action).ImpactedNodeGuid.Guid == roleNode.Guid)
                {
                    string code = "DeletingCurrentRoleWithItselfForbidden";
                    object[] args = { roleNode };
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException(code, args);
                }

                // applyAction reports its node through the ref argument; after the loop, the value
                // from the last popped entry is returned.
                applyAction(current, roleNode, transaction, ref inserted);
                
            }
            return inserted;
        }

        /// <summary>
        /// Applies the same two avoid tests as subExecute (blocked by locked cells, or no effect on
        /// the node set) and only reports the result.
        /// </summary>
        private bool toBeAvoided(Action action, BaseTransaction transaction)
        {
            if (transactionalInformations[transaction].LockedCells.Block(action, nodeSet, transaction))
            {
                return true;
            }
            if (!action.ImpactNodeSet(transaction))
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Logs, for each live transaction, the role and the top-level action being applied;
		/// entries with no current action are not logged.
		/// </summary>
		public void ShowActivity()
		{
			if(transactionalInformations.Keys.Count == 0)
			{
                Log.AdminInfo( "Applying nothing");
			}
			else
			{
                // Iterates over a copy because entries can be removed on commit or rollback; an
                // entry that disappears before it is read throws, and that exception is swallowed.
                foreach (BaseTransaction transaction in new List<BaseTransaction>(transactionalInformations.Keys))
                {
                    try
                    {
                        Action currentAction = transactionalInformations[transaction].CurrentTopLevelAction;
                        HeapNode currentRole = transactionalInformations[transaction].CurrentRole;

                        if (currentAction != null)
                            Log.AdminInfo("Role '" + (currentRole != null ? currentRole.ToString() : "nobody") + "' applying '" + currentAction.ToString() + "'");
                    }
                    catch (Exception)
                    {

                    }
                }
			}
				
		}

		
		/// <summary>
		/// Looks up the Access node whose primary key is the login and follows its links to the
		/// Role nodes at the other end.
		/// </summary>
		private List<HeapNode> getRoleFromLogin(string login, BaseTransaction transaction)
		{
			// just because
			if(login == "server") return new List<HeapNode>();
			if(login == null) return new List<HeapNode>();

			Kind roleKind = nodeSet.FindKind("Role", transaction);
			Kind accessKind = nodeSet.FindKind("Access", transaction);
			LinkKind accessLink = (LinkKind)nodeSet.FindKind("LinkBetweenAccessAndRole", transaction);
			// Each link end is found by the kind it points at and an empty key name.
			KeyKind fromAccessKeyKind = accessLink.KeyKinds[accessKind, "", transaction];
			KeyKind toRoleKeyKind = accessLink.KeyKinds[roleKind, "", transaction];

			Node accessNode = accessKind.FindNodeByPK(transaction, login);
			if(accessNode == null) return new List<HeapNode>();
			// tous les liens aux roles
			List<HeapNode> roles = new List<HeapNode>();
			foreach(LinkNode lnk in accessNode.Children(fromAccessKeyKind,transaction))
			{
				// roles trouvés
				roles.Add((HeapNode)lnk.GetNode(toRoleKeyKind,transaction));
			}

			return roles;
			
		}


		#region execute Asynchronously

		/// <summary>
		/// Enqueues under the lock and starts a worker only if none is running, so queued lists run
		/// one at a time in FIFO order.
		/// </summary>
		private void PushAndRunOnExecuteThread(ActionsWithCallBack command)
		{
			// thread safe
			lock(actionToExecute)
			{
				actionToExecute.Enqueue(command);
				if(executeThread == null)
				{
					executeThread = new Thread(executeActionOfQueue);
					executeThread.Name = "Async execute";
					executeThread.Start();
				}
			}
		}

		private void executeActionOfQueue()
		{
			Debug.Assert(Thread.CurrentThread == executeThread);
			// not thread safe but never edited
			while(true)
			{
				ActionsWithCallBack nextCallback;
				lock(actionToExecute) 
				{
					// The thread field is cleared under the same lock that Push takes, so a
					// concurrent push either lands before this check and is dequeued, or sees null
					// and starts a new worker.
					if(actionToExecute.Count == 0)
					{
						// no more action	
						executeThread = null;
						
						return;
					}
					nextCallback = actionToExecute.Dequeue();
				} 
				List<Norrizo.Ralvivia.Data.Node> returnedNode;
				// Runs outside the lock, so callers can keep queuing while a list executes.
				try
				{
					returnedNode = Execute(nextCallback.NodeActionList);
				}
				catch (Exception e)
				{
					// A failure is logged and reported to the callback, and the worker moves on to
					// the next queued list.
					Log.CodeDebug(e);
					if(nextCallback.Callback != null)
					{
						nextCallback.Callback(this,new EndActionListArgs(nextCallback.NodeActionList, e));
					}
					continue;
				}

				if(nextCallback.Callback != null)
				{
					nextCallback.Callback(this,new EndActionListArgs(nextCallback.NodeActionList , returnedNode));
				}
			}
		}

		#endregion

		#region IWriter Membres

		/// <summary>
		/// Returns at once; the callback is invoked later on the "Async execute" thread, with
		/// either the returned nodes or the exception.
		/// </summary>
		public void ExecuteAsync(ActionsList nodeActionList, EndExecuteList callback)
		{
            PushAndRunOnExecuteThread(new ActionsWithCallBack(nodeActionList, callback));
		}

		/// <summary>
		/// Adapts a single-action EndExecute callback to the list callback signature: it reports
		/// the first executed action together with the first impacted node, or null when no node
		/// was returned.
		/// </summary>
		private struct ActionListToAction
		{
			private EndExecute callback;
			public ActionListToAction(EndExecute callback)
			{
				this.callback = callback;
			}
			public void Perform(object source, EndActionListArgs argList)
			{
				if(callback == null) return;
				EndActionArgs newArg;
				if(argList.Error != null)
				{
					// Indexing element zero requires the list to have held at least one action.
					newArg = new EndActionArgs(argList.ExecutedActions[0], argList.Error);
				}
				else 
				{
					Norrizo.Ralvivia.Data.Node resultNode = null;
					if(argList.ImpactedNodes.Count > 0)
						resultNode = argList.ImpactedNodes[0];
					newArg = new EndActionArgs(argList.ExecutedActions[0],resultNode);
				}
				callback(source, newArg);
			}
		}

		#endregion
	}
}
