/*
 * Runs client-side action lists against a server-backed node set. Execute takes a named mutex,
 * splits the list by each node kind's storage mode, sends the server part through the role proxy
 * and polls until an acknowledgement, a timeout, a closed connection or an abort arrives. It then
 * runs the other actions through a LocalWriter and merges both results back into the original
 * order. Server replies come in through ExecuteFromServer, which applies them and records the
 * guids of created nodes, and through the acknowledgement handler, which stores the ack the
 * polling loop waits for. ExecuteAsync queues lists for one background thread, and SetNodeSet must
 * be called before any execution.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Action = Norrizo.Ralvivia.CommunicationData.Action;

namespace Norrizo.Ralvivia.Communication
{
	public class ProxyWriter : IWriter, IDisposable
	{
		private EventsManager eventsManager;
		private NodeSet nodeSet;
		private NodeChangeEvents nodeChangeEvents;
		private Queue<ServerMessageAction> warningActionQueue;
		private RoleProxy roleProxy;
		private ProxyException proxyException;
		private LocalWriter localWriter;
		/// <summary>
		/// Keyed by command id, holding one guid slot per action of that command; ExecuteFromServer
		/// overwrites slots for inserts, and the waiting loop turns the slots into nodes.
		/// </summary>
		private Dictionary<int, List<NodeGuid>> clientModifiedNodes = new Dictionary<int, List<NodeGuid>>();
		/// <summary>
		/// Acks stored by the connection handler under a lock on this dictionary; the presence of a
		/// key is what ends the wait for that command.
		/// </summary>
		private Dictionary<int, AckAction> clientAckActions = new Dictionary<int, AckAction>();
		private Object warningActionQueueLock = new object();
		private TimeSpan waitForAckTimeOut = Properties.Settings.Default.ClientWaitForAckTimeOut;
		private bool aborted = false;
		/// <summary>
		/// Milliseconds Execute waits for the execution mutex before giving up with
		/// CommandExecutionInProgressException.
		/// </summary>
		private int waitForExecutionInProgress = 60000;
		/// <summary>
		/// Because the mutex is named, every process on the machine that opens this name shares it,
		/// not just this instance.
		/// </summary>
		private System.Threading.Mutex executionMutex = new Mutex(false, "ExecutionMutex");

		public NodeSet NodeSet
		{
			get { return nodeSet; }
		}

		public NodeChangeEvents NodeChangeEvents
		{
			get { return nodeChangeEvents; }
		}

		public bool IsNetwork
		{
			get { return true; }
		}

		public int WaitForExecutionInProgress
		{
			get { return waitForExecutionInProgress; }
			set { this.waitForExecutionInProgress = value; }
		}

		public ProxyWriter(RoleProxy roleProxy)
		{
			this.eventsManager = new EventsManager();
			this.nodeSet = null;
			this.roleProxy = roleProxy;
			this.localWriter = null;
			this.warningActionQueue = new Queue<ServerMessageAction>();

			// The handlers are registered by event name through the events manager, which is
			// disposed in Dispose.
			this.eventsManager.Register(this.roleProxy, "ConnectionClosed", new RoleProxy.RoleConnectionClosedDelegate(roleProxy_ConnectionClosed));
			this.eventsManager.Register(this.roleProxy, "ExecutionAcknowledged", new RoleProxy.RoleConnectionExecutionAcknowledgedDelegate(roleProxy_ExecutionAcknowledged));
		}

		public List<Node> Execute(ActionsList actionList)
		{
			return Execute(actionList, null);
		}

		public List<Node> Execute(ActionsList actionsList, BaseTransaction transaction)
		{
			bool haslockTakenInside = true;
			try
			{
				// The finally block below releases the mutex only when this wait reports that it
				// was acquired.
				haslockTakenInside = executionMutex.WaitOne(waitForExecutionInProgress, false);
				if (!haslockTakenInside)
					throw new CommandExecutionInProgressException();

				List<Node> executedNodes = new List<Node>();
				List<int> localIndices = new List<int>();
				List<int> distantIndices = new List<int>();
				// The id is read before sending and is used as the key for both the guid slots and
				// the expected ack.
				int currentCommandID = roleProxy.nextSendCommandId;
				clientModifiedNodes[currentCommandID] = new List<NodeGuid>();

				// One guid is recorded per action, in the list's order, or null for an action that
				// is not a NodeAction.
				for (int i = 0; i < actionsList.Count; ++i)
					clientModifiedNodes[currentCommandID].Add(actionsList[i] is NodeAction ? ((NodeAction)actionsList[i]).ImpactedNodeGuid : null);

				//update identifier
				actionsList.CommandID = currentCommandID;

				//filter
				ActionsList nonServerActions = filter(actionsList, roleProxy.RuleSet.Global.StorageMode.None, ref distantIndices);
				// Actions that are not NodeActions land only in this server list, so they are
				// always sent to the server.
				ActionsList serverActions = filter(actionsList, roleProxy.RuleSet.Global.StorageMode.Server, ref localIndices);
				List<Node> impactedNodesGUIDOnClient = new List<Node>();

				//send actions and wait for acknowledgement
				try
				{
					serverActions.CommandID = currentCommandID;
					roleProxy.SendToServer(serverActions);
					// Blocks until the server answers; any server, timeout or connection exception
					// propagates, skipping the local execution below.
					impactedNodesGUIDOnClient = waitForExecutionOnServer(currentCommandID, serverActions);
				}
				finally
				{
					//Free the AckAction for the next sent command
					clientModifiedNodes.Remove(currentCommandID);
					lock (clientAckActions)
						clientAckActions.Remove(currentCommandID);
				}

				//execute local actions
				List<Node> impactedNodesGUID = localWriter.Execute(nonServerActions);
				int idxDistant = 0;
				int idxLocal = 0;

				// This merges both result lists back into the order of the original actions. For
				// example, with [server A, local B, server C] and distantIndices = {1}, the result
				// is [server result 0, local result 0, server result 2].
				for (int i = 0; i < actionsList.Count; ++i)
				{
					if (distantIndices.Contains(i))
					{
						executedNodes.Add(impactedNodesGUID[idxDistant]);
						idxDistant++;
					}
					else
					{
						// The server-side list is indexed by the original position i because it
						// has one slot per original action.
						executedNodes.Add(impactedNodesGUIDOnClient[i]);
						idxLocal++;
					}
				}
				return executedNodes;
			}
			finally
			{
				if(haslockTakenInside)
					executionMutex.ReleaseMutex();
			}
		}

		#region Begin/End transaction
		private void endTransaction(BaseTransaction transaction, HeapNode roleNode, AckAction ackAction, ActionsList actions)
		{
			// Only when the nesting depth drops to zero does the outermost End commit.
			transaction.End();

			if(transaction.Depth == 0)
				transaction.Commit();
		}

		private void checkConstraintsIfNecessary(BaseTransaction transaction)
		{
			// Constraints are checked only at depth 1, the outermost level still open.
			if (transaction.Depth == 1)
				transaction.CheckConstraints();
		}

		private void rollbackTransaction(BaseTransaction transaction, HeapNode roleNode)
		{
			// A null or obsolete transaction has nothing to end, so the call does nothing.
			if (BaseTransaction.IsNullOrObsolete(transaction))
				return;

			transaction.End();

			if (transaction.Depth == 0)
				transaction.Rollback();
		}
		#endregion

		/// <summary>
		/// When ackAction is given, its command id must still have a guid list in
		/// clientModifiedNodes, meaning Execute for that command is still waiting.
		/// </summary>
		public void ExecuteFromServer(ActionsList nodeActionList, AckAction ackAction, BaseTransaction transaction)
		{
			List<NodeGuid> localImpactedNodes = null;

			if (ackAction != null)
				localImpactedNodes = clientModifiedNodes[ackAction.CommandId];

			HeapNode roleNode = nodeActionList.Role;

			for (int i = 0; i < nodeActionList.Count; ++i)
			{
				Action currentAction = nodeActionList[i];
				Node impactedNode = null;

				// An insert whose target node already exists and is not deleted is turned into
				// updates of that node, so a repeated insert does not create a duplicate.
				if (currentAction is InsertNodeAction && ((InsertNodeAction)currentAction).ImpactedNodeGuid.Exists.GetValue(transaction) && ((InsertNodeAction)currentAction).ImpactedNodeGuid.GetNode(transaction) != null && !((InsertNodeAction)currentAction).ImpactedNodeGuid.GetNode(transaction).GetIsDeleted(transaction))
				{
					impactedNode = ((InsertNodeAction)currentAction).GetImpactedNode(transaction);
					foreach (Action innerCurrentAction in InsertNodeAction.ConvertInsertToUpdates((InsertNodeAction)currentAction, impactedNode, transaction))
					{
						applyAction(innerCurrentAction, roleNode, transaction);
					}
				}
				else
					impactedNode = applyAction(currentAction, roleNode, transaction);

				if (localImpactedNodes != null)
				{
					// A negative Index marks an action with no slot in the client's original list;
					// only inserts replace a slot, so the client gets the node the server created.
					if (currentAction.Index >= 0)
					{
						if (currentAction is InsertNodeAction)
						{
							localImpactedNodes[currentAction.Index] = NodeGuid.Get(impactedNode, transaction);
						}
					}
				}
			}
		}

		public void Abort()
		{
			aborted = true;
		}

		private Node applyAction(Action currentAction, HeapNode roleNode, BaseTransaction transaction)
		{
			using (Log.DsetaDebugIndentor("ProxyWriting " + currentAction.ToStringShort(transaction), currentAction.ToString(transaction)))
			{
				// Only trigger updates carry parameters; every other action gets null.
				string[] parameters = currentAction is UpdateTriggerNodeAction ? ((UpdateTriggerNodeAction)currentAction).Parameters : null;
				NodeSetEventArgs args = new NodeSetEventArgs(this, NodeSet, transaction, null, roleNode, parameters, NodeSetEventDate.None);
				return currentAction.Apply(transaction, NodeChangeEvents, args);
			}
		}

		private List<Node> waitForExecutionOnServer(int expectedCommandId, ActionsList sentActions)
		{
			bool bMsgSent = false;
			DateTime lastConnectionTime = DateTime.Now;
			// Polls every 20 ms; the timeout is measured from the moment waiting started, not from
			// the last message.
			while (!isAcknowledged(expectedCommandId) && !TimeOutReached(waitForAckTimeOut, lastConnectionTime) && proxyException == null && !aborted)
			{
				Thread.Sleep(20);
				// The debug message is written once, after more than 20 seconds of waiting.
				if(!bMsgSent && DateTime.Now.Subtract(lastConnectionTime) > new TimeSpan(0, 0, 20))
				{
					Log.CodeDebug("[Communication][ProxyWriter '" + roleProxy.RoleName + "'] Waiting for 15 seconds for command #" + expectedCommandId, sentActions.ToString());
					bMsgSent = true;
				}
			}

			// An ack that carries a server exception is rethrown here instead of returning
			// results.
			lock (clientAckActions)
				if (isAcknowledged(expectedCommandId) &&
					clientAckActions[expectedCommandId].ServerException != null)
					throw clientAckActions[expectedCommandId].ServerException;

			if (TimeOutReached(waitForAckTimeOut, lastConnectionTime))
				throw new TimeoutException("Timeout: Server did not respond to your last request. Contact administrator.");

			if (proxyException != null)
				try
				{
					// The stored connection exception is cleared after being thrown, so the next
					// command is not failed by the same closed connection.
					throw proxyException;
				}
				finally
				{
					proxyException = null;
				}

			//Conversion
			List<Node> impactedNodes = new List<Node>();

			using(ReadableUsableTransaction transactionTemp = new ReadableUsableTransaction(nodeSet))
			{
				// A null guid, from a non-node action, yields a null entry, keeping positions
				// aligned with the original actions.
				foreach (NodeGuid nodeGuid in clientModifiedNodes[expectedCommandId])
					impactedNodes.Add(nodeGuid == null ? null : nodeSet.FindNode(nodeGuid.Guid, transactionTemp));
			}
			return impactedNodes;
		}

		private bool isAcknowledged(int expectedCommandId)
		{
			lock (clientAckActions)
				if (clientAckActions.ContainsKey(expectedCommandId))
					return true;

			return false;
		}

		private void roleProxy_ConnectionClosed(RoleProxy sourceRoleProxy, ProxyException exception)
		{
			// Read by the polling loop in waitForExecutionOnServer, which stops and rethrows it.
			this.proxyException = exception;
		}


		private void roleProxy_ExecutionAcknowledged(RoleProxy sourceRoleProxy, AckAction ackAction)
		{
			lock (clientAckActions)
				clientAckActions[ackAction.CommandId] = ackAction;
		}

		#region ExecuteAsync

		struct ActionsWithCallBack
		{
			public ActionsList NodeActionList;
			public EndExecuteList Callback;

			public ActionsWithCallBack(ActionsList nodeActionList, EndExecuteList callback)
			{
				this.NodeActionList = nodeActionList;
				this.Callback = callback;
			}
		}
		/// <summary>
		/// Starts a worker thread only if none is running; the check and the enqueue share one lock
		/// with the worker's exit check, so no queued item is left without a worker.
		/// </summary>
		private void PushAndRunOnExecuteThread(ActionsWithCallBack command)
		{
			lock (actionToExecute)
			{
				actionToExecute.Enqueue(command);
				if (executeThread == null)
				{
					executeThread = new Thread(new ThreadStart(ExecuteActionOfQueue));
					executeThread.Name = "Async execute";
					executeThread.Start();
				}
			}
		}

		private void ExecuteActionOfQueue()
		{
			Debug.Assert(Thread.CurrentThread == executeThread);
			while (true)
			{
				ActionsWithCallBack asynchActionList;
				lock (actionToExecute)
				{
					if (actionToExecute.Count == 0)
					{
						// Cleared under the lock before exiting, so a later push starts a fresh
						// thread.
						executeThread = null;
						return;
					}
					asynchActionList = actionToExecute.Dequeue();
				}

				List<Node> impactedNodes;
				try
				{
					// Runs without a transaction, through the same mutex as synchronous calls.
					impactedNodes = Execute(asynchActionList.NodeActionList);
				}
				catch (ApplicationErrorException ex)
				{
					Log.CodeDebug(ex);
					if (asynchActionList.Callback != null)
						asynchActionList.Callback(this, new EndActionListArgs(asynchActionList.NodeActionList, ex));
					continue;
				}
				catch (Exception ex)
				{
					Log.CodeDebug("[Communication][ProxyWriter '" + roleProxy.RoleName + "'] Async command failed", ex.ToString());
					continue;
				}
				if (asynchActionList.Callback != null)
					asynchActionList.Callback(this, new EndActionListArgs(asynchActionList.NodeActionList, impactedNodes));

			}

		}

		Queue<ActionsWithCallBack> actionToExecute = new Queue<ActionsWithCallBack>();
		Thread executeThread = null;

		#endregion
		struct ActionListToAction
		{
			EndExecute callback;

			public ActionListToAction(EndExecute callback) { this.callback = callback; }
			/// <summary>
			/// Adapts a list callback to a single-action one using the first action and the first
			/// impacted node, or a null node when none was returned.
			/// </summary>
			public void Perform(object source, EndActionListArgs argList)
			{
				if (callback == null)
					return;
				EndActionArgs args;

				if (argList.Error != null)
					args = new EndActionArgs(argList.ExecutedActions[0], argList.Error);
				else
				{
					Node node = null;
					if (argList.ImpactedNodes.Count > 0)
						node = argList.ImpactedNodes[0];
					args = new EndActionArgs(argList.ExecutedActions[0], node);
				}

				callback(source, args);
			}
		}

		public void ExecuteAsync(ActionsList nodeActionList, EndExecuteList callback)
		{
			PushAndRunOnExecuteThread(new ActionsWithCallBack(nodeActionList, callback));
		}

		/// <summary>
		/// Creates the local writer and change events; Execute and filter need this to have been
		/// called first.
		/// </summary>
		public void SetNodeSet(NodeSet nodeSet)
		{
			this.nodeSet = nodeSet;
			localWriter = new LocalWriter( this.nodeSet);
			nodeChangeEvents = new NodeChangeEvents(nodeSet, nodeSet.TransactionFactory);
		}

		#region Advanced Function
		public static bool TimeOutReached(TimeSpan timeOut, DateTime initialTime)
		{
			TimeSpan currentOffset = System.DateTime.Now.Subtract(initialTime);

			// Strictly greater: with a 30-second timeout, exactly 30 seconds elapsed is not yet a
			// timeout.
			return (currentOffset > timeOut);
		}
		/// <summary>
		/// Returns the actions kept for storageMode and adds their original positions to indices.
		/// For example, with [node action of a Server kind, non-node action, node action of a None
		/// kind], Server keeps positions 0 and 1 and None keeps 2.
		/// </summary>
		private ActionsList filter(ActionsList inputActionsList, StorageMode storageMode, ref List<int> indices)
		{
			ActionsList addedActions = new ActionsList(inputActionsList.Role);
			int indexOfOriginal = 0;

			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
			{
				foreach (Action action in inputActionsList)
				{
					if (action is NodeAction)
					{
						// The kind's storage mode comes from the role's rule set, looked up from
						// the action's impacted kind inside a read transaction.
						TypedRuleSet.Kind kind = roleProxy.RuleSet.Kind(roleProxy.WritableNodeSet.Convert(RuleSetTools.GetTreeNodeOfKind(((NodeAction)action).ImpactedKind, transaction)));
						if (kind.StorageMode == storageMode)
						{
							addedActions.Add(action, transaction);
							indices.Add(indexOfOriginal);
						}
					}
					else if (storageMode == roleProxy.RuleSet.Global.StorageMode.Server)
					{
						addedActions.Add(action, transaction);
						indices.Add(indexOfOriginal);
					}
					indexOfOriginal++;
				}
			}
			return addedActions;
		}
		#endregion

		#region Dispose
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (nodeSet != null)
				{
					// The node set passed to SetNodeSet is disposed here, so this writer owns it
					// once set.
					nodeSet.Dispose();
				}
				if (eventsManager != null)
				{
					eventsManager.Dispose();
				}
			}
		}
		#endregion
	}
}
