/*
 * Collects changed client-side nodes, keyed by Guid, and turns them into one ordered ActionsList.
 * That list is executed through the WritableNodeSet, either synchronously or asynchronously.
 * registerNode adds a node together with the parent, contributor or key nodes it refers to.
 * toNodeActions orders the buffer so that referenced nodes, lower-ranked brothers and regular
 * children are emitted before the nodes that depend on them. After execution, checkUpdatedNodes
 * requires one returned node per action. refresh then gives still-detached nodes their server
 * guids, and Cancel clears node buffers and marks the buffer disposed.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.WritableNodeSet {
	//
	// The InputBuffer contains the update actions client programs want to send the NodeSet.
	//
	public class InputBuffer : IDisposable {
		#region Type, const and var

		/// <summary>
		/// Maps each node's current Guid to the node. SetGuid re-keys an entry when a detached
		/// node's guid changes. Most accesses lock this dictionary.
		/// </summary>
		private Dictionary<Guid, Node> bufferedNodes = new Dictionary<Guid, Node>();
		internal bool allowConvertToUpdate;
		/// <summary>
		/// These two fields carry state from SendAsync to endExecuteCallBack, which resets both in
		/// its finally block.
		/// </summary>
		private SendAsyncCallBack asyncCallBack = null;
		private ActionsList asyncActions = null;
		/// <summary>
		/// Set by Cancel, so the buffer reports Disposed after every completed send, not only after
		/// Dispose.
		/// </summary>
		private bool disposed = false;

		public delegate void SendAsyncCallBack(object source, AsyncActionsArgs args);

		#endregion Type, const and var
		#region Properties

		public bool Disposed {
			get { return disposed; }
		}

		public readonly WritableNodeSet WritableNodeSet;

		#endregion Properties

		#region Constructors

		public InputBuffer(WritableNodeSet writableNodeSet) {
			WritableNodeSet = writableNodeSet;
		}
		#endregion Constructors

		#region Public methods

		//
		// Send the buffer content as actions list to server.
		//
		public void Send(HeapNode role) {
			// A null role is only logged, and the ActionsList is then built with a null data role.
			if (role == null) Log.CodeDebug("Sending buffer with null role");
			BaseTransaction transaction = WritableNodeSet.NodeSet.GetAnyWritableTransaction();
			// This only warns, and only when the writer is a network writer and a no-constraints
			// writable transaction is still open.
			if (transaction != null && transaction is WritingNoConstraintsTransaction && WritableNodeSet.Writer.IsNetwork) Log.Warning("The buffer is sent while there already is an alive writable transaction: " + transaction);

			ActionsList actions = null;
			// The read transaction lives only while the actions are built; execution runs after it
			// is disposed.
			using (ReadableUsableTransaction rTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				actions = toNodeActions(role, rTransaction);
			send(actions);

			// If send throws, Cancel is not reached and the buffered changes remain.
			Cancel();
		}

		//
		// Send the buffer content as actions list to server asynchroneously.
		// The callBack is called when the sending is done and GUIDs resynchronized.
		//
		public void SendAsync(HeapNode role, SendAsyncCallBack callBack) {
			using (ReadableUsableTransaction rTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				asyncActions = toNodeActions(role, rTransaction);
			asyncCallBack = callBack;
			sendAsync(asyncActions);
		}

		//
		// Removes the nodes from the buffer.
		//
		public void RemoveFromNodes() {
			// Iterates a snapshot of the values, so the dictionary may change during the loop.
			foreach (Node node in new List<Node>(bufferedNodes.Values))
				node.RemoveBuffer();
			bufferedNodes.Clear();
		}

		//
		// Clears the buffer of every node, removing deleted and new nodes from it.
		//
		public void Cancel() {
			disposed = true;

			lock (bufferedNodes) {
				foreach (Node node in new List<Node>(bufferedNodes.Values)) {
					node.ClearBuffer();
					// Deleted and new nodes leave the buffer and are disposed. Other nodes stay
					// registered with their buffers cleared.
					if (node.IsDeleted || node.IsNew)
						// Remove from buffer.
					{
						bufferedNodes.Remove(node.Guid);
						node.Dispose();
					}
				}
			}
		}

		//
		// Set the guid of a detached node
		//
		public void SetGuid(Node node, Guid guid) {
			// Only detached nodes may be renamed. The entry is removed under the old guid before
			// the node's guid changes, then re-added under the new one.
			if (node.IsDetached) {
				lock (bufferedNodes) {
					if (bufferedNodes.ContainsKey(node.Guid))
						// Register node under its new guid 
					{
						bufferedNodes.Remove(node.Guid);
						node.NodeGuid.SetGuid(guid);
						bufferedNodes.Add(guid, node);
					}
					else {
						throw new ArgumentException("Given node is not present in buffer");
					}
				}
			}
			else {
				throw new ArgumentException("Only detached nodes (newly created nodes in buffer) can have their guids set");
			}
		}

		#endregion Public methods

		#region Private methods

		//Register node, its parent and sons in the buffer
		internal void registerNode(Node node, BaseTransaction transaction) {
			// Adding the node before recursing stops cycles between referencing nodes. The finally
			// block removes only this node if registration fails; referenced nodes already
			// registered stay.
			if (node == null) return;
			lock (bufferedNodes) {
				if (!bufferedNodes.ContainsKey(node.Guid)) {
					bool ok = false;
					bufferedNodes.Add(node.Guid, node);
					try {
						// Each node type first registers the node it hangs from, then tells that
						// node to record this one in its own buffer.
						if (node is OnlyNode) {
							OnlyNode onlyNode = (OnlyNode)node;
							registerNode(onlyNode.Parent, transaction);
							if (onlyNode.Parent != null)
								onlyNode.Parent.registerInBuffer(onlyNode.OnlyKind, onlyNode, transaction);
						}
						else if (node is HeapNode) {
							HeapNode heapNode = (HeapNode)node;
							registerNode(heapNode.Contributor, transaction);
							if (heapNode.Contributor != null)
								heapNode.Contributor.registerInBuffer(heapNode.HeapKind, heapNode, transaction);
						}
						else if (node is LinkNode) {
							LinkNode linkNode = (LinkNode)node;
							// A link node registers each non-null key node and records itself in
							// that node's buffer under the key kind.
							foreach (KeyKind keyKind in linkNode.LinkKind.KeyKinds) {
								Node keyNode = linkNode.KeyNode(keyKind);
								if (keyNode != null) {
									registerNode(keyNode, transaction);
									keyNode.registerInBuffer(keyKind, linkNode, transaction);
								}
							}
						}
						else if (node is TreeNode) {
							TreeNode treeNode = (TreeNode)node;
							registerNode(treeNode.Parent, transaction);
							if (treeNode.Parent != null)
								treeNode.Parent.registerInBuffer(treeNode.TreeKind, treeNode, transaction);
						}
						ok = true;
					}
					finally {
						if (!ok)
							bufferedNodes.Remove(node.Guid);
					}
				}
			}
		}

		/// <summary>
		/// Returns null when the data node's guid is not buffered.
		/// </summary>
		internal Node retrieveNode(Data.Node dNode) {
			lock (bufferedNodes) {
				if (bufferedNodes.ContainsKey(dNode.Guid)) {
					return bufferedNodes[dNode.Guid];
				}
			}
			return null;
		}

		internal void clickAndSend(Trigger trigger, Node triggedNode, string[] parameters, HeapNode role) {
			// Trigger actions are appended after the buffered actions, and the buffer is cancelled
			// only after a successful send.
			send(toNodeActions(trigger, triggedNode, parameters, role));

			Cancel();
		}

		private void send(ActionsList actions) {
			// An empty list is never executed; callers still cancel the buffer afterwards.
			if (actions.Count == 0) {
				// Useless
				return;
			}

			List<Ralvivia.Data.Node> updatedNodes = WritableNodeSet.Execute(actions);

			checkUpdatedNodes(actions, updatedNodes);

			refresh(actions, updatedNodes);
		}

		private void sendAsync(ActionsList actions) {
			if (actions.Count == 0) {
				// Useless
				endExecuteCallBack(this, new EndActionListArgs(actions, new List<Ralvivia.Data.Node>()));
				return;
			}

			WritableNodeSet.Writer.ExecuteAsync(actions, endExecuteCallBack);
		}

		private void endExecuteCallBack(object sender, EndActionListArgs endActionListArgs) {
			AsyncActionsArgs args;
			try {
				args = new AsyncActionsArgs(endActionListArgs.ImpactedNodes, endActionListArgs.Error);
				// When the writer reports an error, the result is neither checked nor refreshed
				// and that error is passed on.
				if (endActionListArgs.Error == null) {
					List<Ralvivia.Data.Node> updatedNodes = endActionListArgs.ImpactedNodes;

					try {
						checkUpdatedNodes(asyncActions, updatedNodes);

						refresh(asyncActions, updatedNodes);
					}
					catch (Exception e) {
						args = new AsyncActionsArgs(updatedNodes, e);
					}
				}
				// The callback receives the error in args instead of an exception, also when the
				// writer's result fails its check or the refresh. The finally block always resets
				// the async state and cancels the buffer, even if the callback throws.
				asyncCallBack(sender, args);
			}
			catch (Exception e) {
				// Exceptions from the callback itself are logged and not rethrown.
				Log.CodeError(e);
			}
			finally {
				asyncCallBack = null;
				asyncActions = null;
				Cancel();
			}
		}

		/// <summary>
		/// Requires exactly one returned node per action; for example, 3 actions and 2 returned
		/// nodes throws.
		/// </summary>
		private static void checkUpdatedNodes(ActionsList actions, List<Ralvivia.Data.Node> updatedNodes) {

			if (updatedNodes == null) {
				throw new ArgumentOutOfRangeException("Writer returned null value instead of the expected " + actions.Count + " node(s).");
			}
			if (updatedNodes.Count != actions.Count) {
				throw new ArgumentOutOfRangeException("Writer returned " + updatedNodes.Count + " node(s) instead of the expected " + actions.Count + " node(s).");
			}
		}

		/// <summary>
		/// Returned nodes are matched to buffered nodes by guid, not by position. A buffered node
		/// that is still detached is dropped from the buffer if the server reports it deleted;
		/// otherwise it takes the server's NodeGuid.
		/// </summary>
		private void refresh(ActionsList actions, List<Ralvivia.Data.Node> updatedNodes) {
			ReadableUsableTransaction nTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet);
			try {
				lock (bufferedNodes)
				foreach (Ralvivia.Data.Node nodeData in updatedNodes) {
					//Refresh guid moved from dNode.NodeGuid to node.NodeGuid.
					if (bufferedNodes.ContainsKey(nodeData.Guid)) {
						Node node = bufferedNodes[nodeData.Guid];
						if (node.NodeGuid.Detached.GetValue(nTransaction)) {
							if (nodeData.GetIsDeleted(nTransaction))
								bufferedNodes.Remove(nodeData.Guid);
							else
								node.NodeGuid = NodeGuid.Get(nodeData, nTransaction);
						}
					}
				}
			}
			finally {
				if (nTransaction != null) ((IDisposable)nTransaction).Dispose();
			}
		}

		internal ActionsList toNodeActions(HeapNode role, BaseTransaction transaction) {
			// processedNodes is filled only by bufferToNodeActions below, and the pass loop
			// measures progress by its count.
			IndexedCollection<Node> processedNodes = new IndexedCollection<Node>();

			Ralvivia.Data.HeapNode dRole = role == null ? null : role.HeapNode_;
			ActionsList actions = new ActionsList(dRole);
			lock (bufferedNodes) {
				// Repeats passes until every buffered node has been processed. Each pass emits
				// only the nodes whose parent, contributor or detached key nodes are already
				// processed, so referenced nodes always precede their dependents. A pass that
				// processes nothing means the remaining nodes wait for each other, and throws.
				while (processedNodes.Count != bufferedNodes.Count) {
					int processedBefore = processedNodes.Count;
					List<Node> discoveredNodes = new List<Node>();
					foreach (Node node in new List<Node>(bufferedNodes.Values)) {

						bool verify = false;

						if (processedNodes.Contains(node))
							continue;

						//Ensure newly cretaed nodes have mandatory null attributes in their delta
						if (node.IsDetached) node.AddMissingMandatoryNullableAttributes(transaction);

						//If node is the root, add it
						if (node.Kind.Kind_ == WritableNodeSet.NodeSet.RootKind) {
							verify = true;

							//Else check if node can be saved now (ie. all its referenced nodes are already saved)
						}
						else if (node is OnlyNode && (((OnlyNode)node).Parent == null || processedNodes.Contains(((OnlyNode)node).Parent) || !((OnlyNode)node).Parent.IsDetached)) {
							verify = true;
							// discoveredNodes accumulates the referenced nodes of every node
							// examined so far in this pass, possibly including null, and feeds the
							// modal check.
							discoveredNodes.Add(((OnlyNode)node).Parent);

						}
						else if (node is HeapNode && (((HeapNode)node).Contributor == null || processedNodes.Contains(((HeapNode)node).Contributor) || !((HeapNode)node).Contributor.IsDetached)) {
							verify = true;
							discoveredNodes.Add(((HeapNode)node).Contributor);

						}
						else if (node is TreeNode && (((TreeNode)node).Parent == null || processedNodes.Contains(((TreeNode)node).Parent) || !((TreeNode)node).Parent.IsDetached)) {
							verify = true;
							discoveredNodes.Add(((TreeNode)node).Parent);

						}
						else if (node is LinkNode) {
							// A link node is ready unless one of its non-null key nodes is
							// detached and not yet processed.
							verify = true;
							foreach (KeyKind keyKind in ((LinkNode)node).LinkKind.KeyKinds) {
								if (((LinkNode)node).KeyNode(keyKind) != null) {
									discoveredNodes.Add(((LinkNode)node).KeyNode(keyKind));
									if (!processedNodes.Contains(((LinkNode)node).KeyNode(keyKind)) && ((LinkNode)node).KeyNode(keyKind).IsDetached) {
										verify = false;
										break;
									}
								}
							}
						}

						// IF node tells it wont be the parent of any future node, THEN wait til all regular children (exluding modals) are saved
						if (verify) {
							// The modal check tests pending regular children of every node
							// referenced so far in this pass, not only this node's own parent.
							if (node.Kind is OnlyKind && ((OnlyKind)node.Kind).IsModal) {
								if (regularChildrenRemaining(discoveredNodes, processedNodes, transaction)) {
									verify = false;
								}
							}
						}

						// IF node tells it is ranked before a brother, THEN wait til that brother is suaved
						if (verify) {
							if (rankedBeforeBrothersRemaining(node, processedNodes, transaction))
								verify = false;
						}

						if (verify) {
							//Add the action.
							ActionsList nodeActions = node.bufferToNodeActions(processedNodes, role, transaction);
							actions.AddRange(nodeActions, transaction);
						}
					}
					// A pass with no progress would loop forever, so it throws instead. For
					// example, 5 buffered nodes with 3 processed reports 2 waiting nodes.
					if (processedNodes.Count == processedBefore)
						throw new ArgumentException((bufferedNodes.Count - processedNodes.Count) + " buffered node(s) wait for each other and cannot be sent");
				}
			}
			return actions;
		}


		/// <summary>
		/// Returns true when an unprocessed, detached brother has a lower rank than this node.
		/// Brothers are the parent's children of the tree brotherhood kind, the children under the
		/// first key kind of a link, or the children under the heap kind's first state. A node of
		/// rank 1 or with a null rank never waits.
		/// </summary>
		private bool rankedBeforeBrothersRemaining(Node node, IndexedCollection<Node> processedNodes, BaseTransaction transaction) {

			//List brothers
			if (isRanked(node.Kind)) {

				List<Node> brothers = new List<Node>();

				if (node.Kind is TreeKind) {

					//Collect tree brothers
					Kind brothershipKind = ((TreeKind)node.Kind).ParentKind;
					Node parent = ((TreeNode)node).Parent;
					TreeNodeList redondantChildren = parent.Children((TreeKind)getBrotherhoodKind(node.Kind));
					foreach (Node brother in redondantChildren)
						if (brother.Guid != node.Guid)
							brothers.Add(brother);

				}
				else if (node.Kind is LinkKind) {

					//Collect link brothers
					KeyKind brothershipKind = ((LinkKind)node.Kind).KeyKinds[0];
					Node parent = ((LinkNode)node).KeyNode(brothershipKind);
					LinkNodeList redondantChildren = parent.Children(brothershipKind);
					foreach (Node brother in redondantChildren)
						if (brother.Guid != node.Guid)
							brothers.Add(brother);

				}
				else if (node.Kind is HeapKind) {

					//Collect heao brothers
					State brothershipState = firstState(node.Kind);
					Node parent = node[brothershipState];
					if (parent != null) {
						NodeList redondantChildren = parent.Children(brothershipState);
						foreach (Node brother in redondantChildren)
							if (brother.Guid != node.Guid)
								brothers.Add(brother);
					}
				}

				//Check if rank is 1, return false
				int? rank = getRank(node);
				if (rank != null) {

					if (rank.Value == 1) {
						return false;
					}

					//Check brothers
					foreach (Node brother in brothers) {
						if (!processedNodes.Contains(brother)) {
							int? brotherRank = getRank(brother);
							if (brotherRank != null && brotherRank.Value < rank.Value && brother.IsDetached) {
								return true;
							}
						}
					}

				}

			}


			return false;
		}

		/// <summary>
		/// A tree kind keyed by RankKey uses the tree key; otherwise the first RankField's value is
		/// used. A kind with neither gets rank 0, which sorts before rank 1.
		/// </summary>
		private int? getRank(Node node) {

			//Get rank of node
			if (node.Kind is TreeKind && ((TreeKind)node.Kind).Key is RankKey) {
				return (int?)((TreeNode)node).Key;

			}
			else {
				foreach (Field field in node.Kind.Fields)
					if (field is RankField) {
						return (int?)node[field];
					}
			}

			return 0; //Default rank
		}

		/// <summary>
		/// A heap kind with a RankField counts as ranked only when it has at least one state,
		/// because its brothers are found through the first state.
		/// </summary>
		private bool isRanked(Kind kind) {

			//Check if kind is ranked
			if (kind is TreeKind && ((TreeKind)kind).Key is RankKey) {
				return true;
			}
			else {
				foreach (Field field in kind.Fields) {
					if (field is RankField && !(kind is HeapKind)) {
						return true;
					}
					else if (field is RankField && kind is HeapKind) {
						if (firstState(kind) != null) {
							return true;
						}
					}
				}

			}

			return false;
		}

		/// <summary>
		/// Returns the base kind for a RankKey tree, or else the kind of the first RankField.
		/// Returns null when neither applies.
		/// </summary>
		private Kind getBrotherhoodKind(Kind kind) {

			//Return the brotherhood kind of node
			if (kind is TreeKind && ((TreeKind)kind).Key is RankKey) {
				return kind.BaseKind;
			}
			else {
				foreach (Field field in kind.Fields)
					if (field is RankField) {
						return field.Kind;
					}
			}
			return null;
		}

		/// <summary>
		/// Returns the first state in enumeration order, or null when the kind has none.
		/// </summary>
		private State firstState(Kind kind) {
			foreach (State state in kind.States) {
				return state;
			}
			return null;
		}

		/// <summary>
		/// True when any detached, non-modal buffered node still unprocessed hangs from one of the
		/// given parents through its parent, contributor or a link key.
		/// </summary>
		private bool regularChildrenRemaining(List<Node> parents, IndexedCollection<Node> processedNodes, BaseTransaction transaction) {
			lock (bufferedNodes) {
				Node node;
				foreach (Node node_ in bufferedNodes.Values) {
					node = node_;
					if (node.IsDetached && !(node.Kind is OnlyKind && ((OnlyKind)node.Kind).IsModal))
						if (node is OnlyNode && parents.Contains(((OnlyNode)node).Parent) && !processedNodes.Contains(node))
							return true;
						else if (node is TreeNode && parents.Contains(((TreeNode)node).Parent) && !processedNodes.Contains(node))
							return true;
						else if (node is HeapNode && parents.Contains(((HeapNode)node).Contributor) && !processedNodes.Contains(node))
							return true;
						else if (node is LinkNode)
							foreach (KeyKind key in ((LinkNode)node).LinkKind.KeyKinds)
								if (parents.Contains(((LinkNode)node).KeyNode(key)) && !processedNodes.Contains(node))
									return true;
				}
			}
			return false;
		}

		/// <summary>
		/// If the triggered node is inserted in this same list, the trigger action uses the
		/// insert's guid, and the last matching insert wins. Otherwise the trigger action is built
		/// from the node in the read transaction.
		/// </summary>
		private ActionsList toNodeActions(Trigger trigger, Node triggedNode, string[] parameters, HeapNode role) {
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet)) {
				ActionsList actions = toNodeActions(role, transaction);

				InsertNodeAction insertTriggedNode = null;
				foreach (CommunicationData.Action action in actions)
					if (action is InsertNodeAction && ((InsertNodeAction)action).ImpactedNodeGuid.Guid == triggedNode.Guid) {
						insertTriggedNode = (InsertNodeAction)action;
					}

				UpdateTriggerNodeAction updateTriggedNode;
				if (insertTriggedNode == null) {
					updateTriggedNode = new UpdateTriggerNodeAction(triggedNode, trigger, parameters,
					   transaction);

				}
				else {
					updateTriggedNode = new UpdateTriggerNodeAction(insertTriggedNode.ImpactedNodeGuid, trigger,
					   parameters);
				}

				actions.Add(updateTriggedNode, transaction);

				return actions;
			}
		}
		#endregion Private methods

		#region IDisposable implementation
		/// <summary>
		/// Only the explicit Dispose path cancels the buffer; there is no finalizer work.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				Cancel();
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion IDisposable implementation
	}
}
