/*
 * Keeps a transactional graph of kinds and nodes, keyed by kind code and by node Guid, whose
 * changes are tracked through the transactions made by its TransactionFactory. The constructor
 * builds the three dictionaries, the factory and the loading semaphore, then creates the root kind
 * and root node inside a first committed transaction. Nodes may be present only as NodeGuid
 * entries; when they are needed, the DynamicNodeLoading overloads and FindNodes ask the
 * ILazyLoader to load them. A background thread periodically unloads the least recently used nodes
 * once a threshold is exceeded. Loaders hold one semaphore slot each, and the unloading pass runs
 * only when it holds every slot. The Default* methods build display names and codes from rule-set
 * kinds found by their code.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Security;
using System.Security.Cryptography;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Reads and writes of the NodeSet's own name and rule-set version go through the
	/// NodeSetContent that a transaction hands out for this resource; committedNodeSetContent holds
	/// the committed copy.
	/// </summary>
	public class NodeSet : TransactionalResource, IDisposable
	{
		#region Constructors / Destructor

		/// <summary>
		/// Starts at rule-set version 0, gives the root node a fresh Guid and uses the default
		/// lazy-loading parameters.
		/// </summary>
		public NodeSet(string name, ConstraintsMode constraintsMode)
			: this(name, 0, constraintsMode, Guid.NewGuid(), LazyLoadingParams.Default)
		{
		}

		public NodeSet(string name, long ruleSetVersion, ConstraintsMode constraintsMode, Guid rootGuid, LazyLoadingParams lazyLoadingParams)
			: base(new DataSource("NodeSet \"" + name + "\""))
		{
			#region NodesDico
			// All three dictionaries are given this NodeSet's DataSource, the same one passed to
			// the base class, before the first transaction below is opened.
			nodesDictionary = new TransactionalDictionary<Guid, NodeGuid>(this.DataSource);
			#endregion

			#region DeletedNodesDico
			deletedNodesDictionary = new TransactionalDictionary<Guid, NodeGuid>(this.DataSource);
			#endregion

			#region KindsDico
			kindsDictionary = new TransactionalDictionary<string, Kind>(this.DataSource);
			#endregion
			
			this.constraintsMode = constraintsMode;

			transactionFactory = new TransactionFactory(this);
			// At this point rootNode is still null and no LazyLoader is set, so
			// initAndStartUnloadingIfNecessary starts no thread here; the call only stores the
			// parameters and resets loadedNodesCount to 0.
			setLazyLoadingParams(lazyLoadingParams);

			// Initial and maximum count are both AllowedNumberOfThreads, so each loading caller
			// takes one slot and the unloading pass can run only after it has taken them all.
			// transactionFactory must already exist here, which is why this line comes after it.
			lazyLoadingSemaphore = new Semaphore(this.transactionFactory.AllowedNumberOfThreads, this.transactionFactory.AllowedNumberOfThreads);

			// The transaction has no role. If any step throws, the using block disposes it without
			// Commit, so the name, version, root kind and root node are not committed.
			using (Transaction t = CreateTransaction(null))
			{
				SetName(name, t);
				// The editable content is fetched from the same transaction that SetName just
				// wrote to, so name and version are committed together.
				this.getEditableContent(t).version = ruleSetVersion;

				createMandatoryKindsAndNodes(rootGuid, t);
			
				// Constraints are checked before Commit so that an invalid initial graph makes the
				// constructor throw instead of committing.
				t.CheckConstraints();
				t.Commit();
			}
		}

		#endregion

		/// <summary>
		/// Passed to every writing, reading and lazy-loading transaction created through the
		/// Create* methods below.
		/// </summary>
		public readonly LockManager LockManager = new LockManager();
		/// <summary>
		/// An auto-reset event, so several Set calls made before the unloading thread waits again
		/// wake it only once; it is set by declareNewCreatedNode, and the thread otherwise wakes
		/// every unloadingFrequency.
		/// </summary>
		private System.Threading.EventWaitHandle unloadProcessWaitHandle = new System.Threading.AutoResetEvent(false);
		/// <summary>
		/// Incremented on each node creation; only its multiples of 100 matter, as the trigger in
		/// declareNewCreatedNode.
		/// </summary>
		private long nodesCreatedCounter = 0;
		/// <summary>
		/// Returned through the committedContent override, and read directly by getReadableContent
		/// when it is given a null transaction.
		/// </summary>
		private NodeSetContent committedNodeSetContent = new NodeSetContent();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		TreeKind rootKind;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		TreeNode rootNode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		IDataNodeBaptizer nodeBaptizer;
		ConstraintsMode constraintsMode;
		/// <summary>
		/// Internal so other code in the assembly can update it; this class only exposes it through
		/// ChangesCount.
		/// </summary>
		internal int changesCount;

		TransactionFactory transactionFactory;

		ILazyLoader lazyLoader;
		LazyLoadingParams lazyLoadingParams;
		/// <summary>
		/// Recomputed by updateLoadedNodesCount, lowered after each unloading pass, and reset to 0
		/// whenever new lazy-loading parameters are set.
		/// </summary>
		int loadedNodesCount;
		/// <summary>
		/// Created by initAndStartUnloadingIfNecessary and stopped in setLazyLoadingParams and
		/// Dispose.
		/// </summary>
		Thread unloadingThread;
		internal Semaphore lazyLoadingSemaphore;
		/// <summary>
		/// Longest wait between two checks of the unloading thread when no wake-up signal arrives.
		/// </summary>
		private static readonly TimeSpan unloadingFrequency = new TimeSpan(0, 0, 30);
		/// <summary>
		/// Milliseconds the unloading thread waits for each single semaphore slot before it gives
		/// up on the pass.
		/// </summary>
		private static int unloadingWaitingSemaphoreTimeOut = 1000;
		/// <summary>
		/// Used instead of lazyLoadingParams when those are Automatic; its thresholds start at 80%
		/// and 120% of the node count and are moved after each unloading pass.
		/// </summary>
		private LazyLoadingParams automaticLazyLoadingParams;

		#region Thread-safety

		#region NodesDico
		/// <summary>Done to avoid "collection was modified whil ebeing enumerated" and thread-safety problems</summary>
		internal TransactionalDictionary<Guid, NodeGuid> nodesDictionary;
		#endregion
		
		#region Used to unload
		/// <summary>
		/// Holds NodeGuids removed by RemoveNodeGuid, so GetDeletedNodeGuid can still find them by
		/// Guid and Dispose can dispose them.
		/// </summary>
		internal TransactionalDictionary<Guid, NodeGuid> deletedNodesDictionary;
		#endregion
		
		#region KindsDico
		/// <summary>
		/// Keyed by kind code; add refuses a second kind with the same code.
		/// </summary>
		internal TransactionalDictionary<string, Kind> kindsDictionary;
		#endregion
		#endregion

		#region readonly Properties & real Properties
		public bool Disposed
		{
			get
			{
				return disposed;
			}
		}
		/// <summary>
		/// Registers a read request for the transaction on the dictionary and returns the
		/// dictionary itself, which callers use as the object of a lock statement.
		/// </summary>
		public object GetNodesDictionaryLockToRead(BaseTransaction transaction)
		{
			nodesDictionary.ReadingRequest(transaction);
			return nodesDictionary;
		}

		/// <summary>
		/// Same as the read variant but registers a write request; RemoveNodeGuid uses it.
		/// </summary>
		public object GetNodesDictionaryLockToWrite(BaseTransaction transaction)
		{
			nodesDictionary.WritingRequest(transaction);
			return nodesDictionary;
		}

		/// <summary>
		/// Opens its own ReadableUsableTransaction, so it can be read without a caller-supplied
		/// transaction.
		/// </summary>
		public string Name
		{
			get
			{
				using (UsableTransaction t = new ReadableUsableTransaction(this))
				{
					return GetName(t);
				}
			}
		}

		public string GetName(BaseTransaction transaction)
		{
			return getReadableContent(transaction).name;
		}

		/// <summary>
		/// Reads the version from the transaction's view of the content, so a change made with
		/// IncreaseRuleSetVersion in that transaction is visible before commit.
		/// </summary>
		public long GetRuleSetVersion(BaseTransaction transaction)
		{
			return getReadableContent(transaction).version;
		}

		public void IncreaseRuleSetVersion(BaseTransaction transaction)
		{
			// Needs editable content, so a null transaction throws ArgumentException from
			// getEditableContent.
			getEditableContent(transaction).version++;
		}

		public TreeKind RootKind
		{
			get
			{
				return this.rootKind;
			}
		}

		public TreeNode Root
		{
			get
			{
				return this.rootNode;
			}
		}

		public int ChangesCount
		{
			get
			{
				return this.changesCount;
			}
		}

		/// <summary>You have to attach this field when you want to attach user's datas to new nodes (ie ID or Name or something else)</summary>
		public IDataNodeBaptizer NodeBaptizer
		{
			get
			{
				return this.nodeBaptizer;
			}
			set
			{
				this.nodeBaptizer = value;
			}
		}

		public ConstraintsMode ConstraintsMode
		{
			get
			{
				return this.constraintsMode;
			}
			set
			{
				this.constraintsMode = value;
			}
		}

		public ILazyLoader LazyLoader
		{
			get
			{
				return lazyLoader;
			}
			set
			{
				this.lazyLoader = value;
				// Setting a loader may start the unloading thread, but only when lazy loading is
				// On and the root node exists.
				this.initAndStartUnloadingIfNecessary();
			}
		}

		public TransactionFactory TransactionFactory
		{
			get
			{
				return this.transactionFactory;
			}
		}


		public LazyLoadingParams LazyLoadingParams
		{
			get
			{
				return this.lazyLoadingParams;
			}
			set
			{
				// Goes through setLazyLoadingParams, so a running unloading thread is stopped and
				// a new one may be started.
				this.setLazyLoadingParams(value);
			}
		}
		#endregion

		/// <summary>
		/// Recounts before answering by scanning a snapshot of every NodeGuid, so the cost grows
		/// with the total node count.
		/// </summary>
		public int GetLoadedNodesCount()
		{
			this.updateLoadedNodesCount();
			return this.loadedNodesCount;
		}

		#region Mandatory Kinds & Nodes

		/// <summary>
		/// Builds the base kind coded "Root" with a string key and the plural "Roots", then the
		/// single root node with key "0" and the given Guid, all within the caller's transaction.
		/// </summary>
		private void createMandatoryKindsAndNodes(Guid rootGuid, BaseTransaction transaction)
		{
			this.rootKind = new TreeKind(this, transaction, "Root", KindType.Base);
			new StringKey(this.rootKind, transaction);
			this.rootKind.SetPlural("Roots", transaction);
			this.rootNode = new TreeNode(this.rootKind, "0", rootGuid, transaction);
		}
		#endregion

		private void setLazyLoadingParams(LazyLoadingParams lazyLoadingParams)
		{
			// A thread exists only if the previous parameters were On, so only that case needs the
			// running thread stopped before the parameters are replaced.
			if (this.lazyLoadingParams != null && this.lazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On && this.unloadingThread != null)
			{
				this.unloadingThread.Abort();
			}

			this.lazyLoadingParams = lazyLoadingParams;
			// Reset because the count is only meaningful under the new parameters; the next
			// unloading check recounts it anyway.
			this.loadedNodesCount = 0;

			this.initAndStartUnloadingIfNecessary();
		}

		private void initAndStartUnloadingIfNecessary()
		{
			// All three conditions are needed; during construction rootNode is still null, so the
			// thread normally starts when LazyLoader is set later.
			if (this.lazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On && this.LazyLoader != null && this.rootNode != null)
			{
				this.unloadingThread = new Thread(unloadNodes);
				using (UsableTransaction t = new ReadableUsableTransaction(this))
				{
					// The thread name includes the NodeSet name so log lines from the unloading
					// pass can be told apart between NodeSets.
					this.unloadingThread.Name = "UnloadingThread(" + this.GetName(t) + ")";
					if (this.lazyLoadingParams.Automatic)
					{
						// Automatic thresholds are set from the current node count, loaded or not;
						// with 1000 nodes the low threshold is 800 and the high one 1200, counted
						// in nodes.
						int count = this.NodesCount(t);
						this.automaticLazyLoadingParams = new LazyLoadingParams(LazyLoadingMode.On, false,
							(int)(count * 0.8), (int)(count * 1.2), LazyLoadingThresholdType.Nodes);
					}
				}

				// Started after the reading transaction is disposed, so the thread never runs
				// while this transaction is still open.
				this.unloadingThread.Start();
			}
		}

		#region Kinds
		/// <summary>
		/// Kind codes must be unique in the NodeSet; a duplicate code throws ConstraintException
		/// with the message key "KindExistingName" and the code.
		/// </summary>
		internal void add(Kind kind, BaseTransaction transaction)
		{
			#region Checking that no Kind exists with the same name
			if (this.TryFindKind(kind.GetCode(transaction), transaction) != null)
			{
				throw new ConstraintException("KindExistingName", kind.GetCode(transaction));
			}
			#endregion

			this.kindsDictionary.Add(kind.GetCode(transaction), kind, transaction);
		}

		internal void remove(Kind kind, BaseTransaction transaction)
		{
			this.kindsDictionary.Remove(kind.GetCode(transaction), transaction);
		}

		/// <summary>
		/// Throws ArgumentException when the code is unknown; use TryFindKind to get null instead.
		/// </summary>
		public Kind FindKind(string kindCode, BaseTransaction transaction)
		{
			Kind result = this.TryFindKind(kindCode, transaction);
			if (result != null)
				return result;

			throw new ArgumentException("'" + kindCode + "' kind does not exist.");
		}

		/// <summary>Returns a topologically sorted list of the Kinds, the root kind being the first, each base kind being before its childkinds and the etc... until leaf modes.</summary>
		public List<Kind> GetAllKindsTopologic(BaseTransaction transaction)
		{
			// The root kind is sorted first, then each remaining kind without parent kinds, so
			// every such kind is reached along child edges; any kind still not reached after that
			// makes the method throw.
			List<Kind> returned = new List<Kind>();
			// Maps each visited kind to the kind it was first reached from, with null for the
			// starting points; the recursion uses it both to skip revisits and to detect loops.
			Dictionary<Kind, Kind> visited = new Dictionary<Kind, Kind>();
			topologicalSortRecursion(returned, visited, this.RootKind, null, transaction);

			// Iterates over a copied list, and starts only from kinds not yet placed that have no
			// parents according to getParentKinds.
			foreach (Kind k in new List<Kind>(GetKinds(transaction)))
			{
				if (!returned.Contains(k) && getParentKinds(k, transaction).Count == 0)
				{
					topologicalSortRecursion(returned, visited, k, null, transaction);
				}
			}
			// A kind reachable neither from the root nor from a parentless kind is left out of the
			// result, and this pass makes that case throw.
			foreach (Kind k in new List<Kind>(GetKinds(transaction)))
			{
				if (!returned.Contains(k))
				{
					throw new NotImplementedException();
				}
			}

			return returned;
		}

		/// <summary>
		/// Lists the child edges used by the sort: mode kinds, child heap kinds, the link kind of
		/// each child key kind, child only kinds and child tree kinds, each kind at most once.
		/// </summary>
		private static List<Kind> getChildrenKinds(Kind k, BaseTransaction transaction)
		{
			List<Kind> result = new List<Kind>();
			result.AddRange(k.GetModeKinds(transaction));
			foreach (HeapKind hk in k.ChildHeapKinds[transaction])
			{
				if (!result.Contains(hk))
					result.Add(hk);
			}
			foreach (KeyKind kk in k.ChildKeyKinds[transaction])
			{
				if (!result.Contains(kk.LinkKind))
					result.Add(kk.LinkKind);
			}
			foreach (OnlyKind ok in k.ChildOnlyKinds[transaction])
			{
				if (!result.Contains(ok))
					result.Add(ok);
			}
			foreach (TreeKind tk in k.ChildTreeKinds[transaction])
			{
				if (!result.Contains(tk))
					result.Add(tk);
			}
			return result;
		}

		/// <summary>
		/// Lists the parent edges used only to pick starting points: core kinds, for a link kind
		/// the parenthood kind of each key kind when it is a base kind or has core kinds, the
		/// parent of a non-root tree kind, and the parent of an only kind.
		/// </summary>
		private static List<Kind> getParentKinds(Kind k, BaseTransaction transaction)
		{
			List<Kind> result = new List<Kind>();
			result.AddRange(k.GetCoreKinds(transaction));

			if (k is LinkKind)
			{
				if (k.IsBaseKind || k.GetCoreKinds(transaction).Count != 0)
				{
					foreach (KeyKind kk in ((LinkKind)k).KeyKinds[transaction])
						result.Add(kk.ParenthoodKind);
				}
			}
			if (k is TreeKind)
			{
				if (!k.IsRoot)
				{
					result.Add(((TreeKind)k).GetParentKind(transaction));
				}
			}

			if (k is OnlyKind)
				result.Add(((OnlyKind)k).GetParentKind(transaction));

			return result;
		}

		/// <summary>
		/// Depth-first visit that inserts a kind at index 0 after all its children are placed, so
		/// each kind ends up before everything it reaches; for Root -&gt; A -&gt; B, B is inserted,
		/// then A before it, then Root, giving [Root, A, B].
		/// </summary>
		private static void topologicalSortRecursion(List<Kind> returned, Dictionary<Kind, Kind> visited, Kind current, Kind currentParent,
			BaseTransaction transaction)
		{
			if (visited.ContainsKey(current))
			{
				// A kind already visited but not yet in returned is still on the current recursion
				// path, which is treated as a loop.
				if (!returned.Contains(current))
				{
					// Starting from the current kind, follows the recorded "first reached from"
					// links until null or back at the current kind; with Root -> A -> B -> A the
					// text is "A -> Root".
					string miniLoop = current.GetCode(transaction);
					Kind nextLooping = visited[current];
					while (nextLooping != null && nextLooping != current)
					{
						miniLoop = miniLoop + " -> " + nextLooping.GetCode(transaction);
						nextLooping = visited[nextLooping];
					}

					ApplicationErrorException aee = new ApplicationErrorException("KindsAreLooping");
					aee.AddSuggestion("LoopIsBetween", miniLoop);
					throw aee;
				}
			}
			else
			{
				visited.Add(current, currentParent);

				foreach (Kind child in getChildrenKinds(current, transaction))
				{
					// Skips self-edges, so a kind listing itself as its own child is not reported
					// as a loop.
					if (child != current)
						topologicalSortRecursion(returned, visited, child, current, transaction);
				}

				// A kind reached earlier along another path is already placed, so it is not
				// inserted twice.
				if (returned.Contains(current))
					return;

				returned.Insert(0, current);
			}
		}

		public bool ContainsKind(string kindName, BaseTransaction transaction)
		{
			return this.TryFindKind(kindName, transaction) != null;
		}

		/// <summary>
		/// Returns null for an unknown code instead of throwing, which add, FindKind and
		/// ContainsKind rely on.
		/// </summary>
		public Kind TryFindKind(string kindName, BaseTransaction transaction)
		{
			Kind result;
			if (this.kindsDictionary.TryGetValue(kindName, out result, transaction))
				return result;

			return null;
		}

		public IEnumerable<Kind> GetKinds(BaseTransaction transaction)
		{
			return this.kindsDictionary.GetValues(transaction);
		}

		public int GetKindsCount(BaseTransaction transaction)
		{
			// Counts the values visible to this transaction.
			return this.kindsDictionary.GetValues(transaction).Count;
		}
		#endregion

		#region Nodes

		/// <summary>
		/// Copies the values into a new LinkedList while holding the read lock, so callers can
		/// enumerate the snapshot after the lock is released even if the dictionary changes.
		/// </summary>
		private IEnumerable<NodeGuid> protectedNodesDicoValues(BaseTransaction transaction)
		{
			IEnumerable<NodeGuid> result;
			
			lock (this.GetNodesDictionaryLockToRead(transaction))
			{
				result = new LinkedList<NodeGuid>(this.nodesDictionary.GetValues(transaction));
			}

			return result;
		}

		public void Delete(List<Node> nodeToDeletes, BaseTransaction transaction)
		{
			// Every node is checked before any is deleted, so a failing check throws before the
			// graph is touched; the full list is passed so each check knows which other nodes go
			// with it.
			foreach (Node n in nodeToDeletes)
			{
				n.checkDelete(nodeToDeletes, transaction);
			}

			foreach (Node n in nodeToDeletes)
			{
				n.delete(nodeToDeletes, transaction);
			}
		}

		public void Delete(Node node, BaseTransaction transaction)
		{
			// A null node is rejected with ArgumentException before the list is built.
			if (node == null)
			{
				throw new ArgumentException("Cannot delete node: provided node is null.");
			}
			List<Node> nodeToDelete = new List<Node>();
			nodeToDelete.Add(node);
			Delete(nodeToDelete, transaction);
		}

		/// <summary>
		/// Throws ArgumentException when the Guid is not in nodesDictionary; the node itself is
		/// obtained through its NodeGuid.
		/// </summary>
		public Node FindNode(Guid guid, BaseTransaction transaction)
		{
			NodeGuid result;
			if (this.nodesDictionary.TryGetValue(guid, out result, transaction))
			{
				return result.GetNode(transaction);
			}

			throw new ArgumentException("'" + guid + "' does not correspond to an existing node");
		}

		/// <summary>
		/// Holds one semaphore slot for the whole call, so an unloading pass, which needs every
		/// slot, cannot run between the loading of nodes and their retrieval.
		/// </summary>
		public List<Node> FindNodes(IEnumerable<NodeGuid> nodeGuids, BaseTransaction transaction)
		{
			try
			{
				lazyLoadingSemaphore.WaitOne();

				#region Dynamic loading part
				List<NodeGuid> nodesToDynamicLoad = new List<NodeGuid>();

				// Under the read lock, collects each distinct NodeGuid whose entry is missing or
				// not loaded, so all of them are loaded in one DynamicNodeLoading call.
				lock (this.GetNodesDictionaryLockToRead(transaction))
				{
					foreach (NodeGuid ng in nodeGuids)
					{
						if (ng != null)
						{
							NodeGuid test = null;
							this.nodesDictionary.TryGetValue(ng.Guid, out test, transaction);
							if (!((test != null) && test.IsLoaded(transaction)) && (!nodesToDynamicLoad.Contains(ng)))
							{
								nodesToDynamicLoad.Add(ng);
							}
						}
					}
				}

				if (nodesToDynamicLoad.Count != 0)
				{
					this.DynamicNodeLoading(nodesToDynamicLoad);
				}
				#endregion

				List<Node> result = new List<Node>();
				// Second pass keeps the input order; a null NodeGuid gives a null entry at the
				// same position.
				foreach (NodeGuid ng in nodeGuids)
				{
					if (ng != null)
					{
						result.Add(ng.GetNode(transaction));
					}
					else
					{
						result.Add(null);
					}
				}
				return result;
			}
			finally
			{
				lazyLoadingSemaphore.Release();
			}
		}

		/// <summary>
		/// Resolves the Guids to NodeGuids, one entry per Guid in the same order, then loads and
		/// returns their nodes through the NodeGuid overload; an empty Guid list gives an empty
		/// result.
		/// </summary>
		public List<Node> FindNodes(string kindCode, List<Guid> guids, BaseTransaction transaction)
		{
			List<NodeGuid> nodeGuids = new List<NodeGuid>();

			if (guids.Count != 0)
			{
				#region Dynamic loading
				if (this.LazyLoader != null)
				{
					#region Code when LazyLoader is set
					// With a loader, the lazy loader reports the kind code of each Guid it knows,
					// and NodeGuids are obtained within a separate lazy-loading transaction.
					using (BaseTransaction tr = this.CreateLazyLoadingTransaction())
					{
						Dictionary<Guid, string> foundKindCodes = this.LazyLoader.FindKinds(kindCode, guids);
						// Caches the kinds by code, so FindKind runs once per distinct kind code
						// instead of once per Guid.
						Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();
						foreach (Guid guid in guids)
						{
							if (!foundKindCodes.ContainsKey(guid))
							{
								// A Guid the loader returns no kind for gives a null entry, which
								// FindNodes turns into a null node.
								nodeGuids.Add(null);
							}
							else
							{
								if (!kinds.ContainsKey(foundKindCodes[guid]))
								{
									kinds.Add(foundKindCodes[guid], this.FindKind(foundKindCodes[guid], tr));
								}

								NodeGuid ng = NodeGuid.Get(guid, kinds[foundKindCodes[guid]], tr);
								nodeGuids.Add(ng);
							}
						}
					}
					#endregion
				}
				else
				{
					#region Code when LazyLoader is NOT set
					foreach (Guid guid in guids)
					{
						// Without a loader only Guids already in nodesDictionary are found; others
						// give null entries.
						NodeGuid ng = this.GetNodeGuid(guid, transaction);
						nodeGuids.Add(ng);
					}
					#endregion
				}
				#endregion
			}
			return this.FindNodes(nodeGuids, transaction);
		}

		public bool ContainsNode(Guid guid, BaseTransaction transaction)
		{
			// Includes NodeGuids whose node is not loaded, since only the dictionary key is
			// checked.
			return this.nodesDictionary.ContainsKey(guid, transaction);
		}

		public NodeGuid GetDeletedNodeGuid(Guid guid, BaseTransaction transaction)
		{
			// Returns null for a Guid that was never recorded as deleted instead of throwing.
			if (this.deletedNodesDictionary.ContainsKey(guid, transaction))
				return this.deletedNodesDictionary[guid, transaction];
			else
				return null;
		}

		public NodeGuid GetNodeGuid(Guid guid, BaseTransaction transaction)
		{
			NodeGuid ng = null;
			lock (this.GetNodesDictionaryLockToRead(transaction))
			{
				if (this.nodesDictionary.TryGetValue(guid, out ng, transaction))
				{
					return ng;
				}
			}
			return null;
		}

		public void AddNodeGuid(NodeGuid nodeGuid, BaseTransaction transaction)
		{
			// Throws ArgumentException on a Guid already present; otherwise the NodeGuid is added
			// and also registered with its kind.
			lock (this.GetNodesDictionaryLockToRead(transaction))
			{
				if (this.nodesDictionary.ContainsKey(nodeGuid.Guid, transaction))
					throw new ArgumentException("Trying to add an already existing nodeGuid");
				this.nodesDictionary.Add(nodeGuid.Guid, nodeGuid, transaction);

				nodeGuid.Kind.addNodeGuid(nodeGuid, transaction);
			}
		}

		public void RemoveNodeGuid(NodeGuid nodeGuid, BaseTransaction transaction)
		{
			// Removes the entry, unregisters it from its kind and records it in
			// deletedNodesDictionary; a Guid not present throws ArgumentException.
			lock (this.GetNodesDictionaryLockToWrite(transaction))
			{
				if (this.nodesDictionary.Remove(nodeGuid.Guid, transaction))
				{
					nodeGuid.Kind.removeNodeGuid(nodeGuid, transaction);
					// In Full constraints mode an existing deleted entry is kept, so the first
					// NodeGuid recorded for a Guid stays; in other modes the indexer overwrites it
					// with the latest one.
					if (this.ConstraintsMode == ConstraintsMode.Full)
					{
						if (!this.deletedNodesDictionary.ContainsKey(nodeGuid.Guid, transaction))
						{
							this.deletedNodesDictionary.Add(nodeGuid.Guid, nodeGuid, transaction);
						}
					}
					else
					{
						this.deletedNodesDictionary[nodeGuid.Guid, transaction] = nodeGuid;
					}
				}
				else
					throw new ArgumentException("Trying to remove a non existing nodeGuid");
			}
		}

		#region getNodeByPKString
		/// <summary>Retrieve a Node via a parseable string (Application specific format)</summary>
		/// <param name="pkString">A PK String (ex: Client(client, 2))</param>
		internal Node getNodeByPKString(string pkString, BaseTransaction transaction)
		{
			// Any ApplicationErrorException from parsing or lookup gets the
			// "CouldNotParsePKString" prefix with the input string before being rethrown; other
			// exception types pass through unchanged.
			try
			{
				if (pkString == null) throw new ArgumentNullException("Null pkString");
				// Both brackets must appear somewhere; their order is checked later in
				// getPKSubString.
				if (!(pkString.Contains("(") && pkString.Contains(")"))) throw new ApplicationErrorException("ShouldContainBrackets");

				// For a string like Client("abc", 2), the kind code is "Client" and the keys
				// become the string "abc" and the integer 2.
				Kind currentKind = this.getKindFromPKString(pkString, transaction);
				object[] keysVals = this.getKeysFromPKString(pkString);
				// The kind resolves the parsed keys to a node and may return null, which
				// FindNodeByPKString turns into KeyNotFoundException.
				return currentKind.FindNodeByPK(transaction, keysVals);
			}
			catch (ApplicationErrorException aee) { aee.Prefix("CouldNotParsePKString", pkString); throw; }
		}

		public Node FindNodeByPKString(string pkString, BaseTransaction transaction)
		{
			// The internal lookup may return null; this public form throws KeyNotFoundException
			// instead.
			Node result = this.getNodeByPKString(pkString, transaction);
			if (result == null) throw new KeyNotFoundException("Unable to find a node with pkString='" + pkString + "'");
			return result;
		}

		private Kind getKindFromPKString(string pkString, BaseTransaction transaction)
		{
			// Everything before the first "(" is the kind code, so FindKind throws
			// ArgumentException when it names no kind.
			string kindCode = pkString.Substring(0, pkString.IndexOf("("));

			return this.FindKind(kindCode, transaction);
		}

		private object[] getKeysFromPKString(string pkString)
		{
			string subPKString = this.getPKSubString(pkString);
			List<object> keys = new List<object>();

			// Each call to getFirstKey shortens subPKString, so the loop ends when every key has
			// been consumed; "K()" gives an empty key array.
			while (subPKString.Length > 0)
			{
				string currentKey = getFirstKey(ref subPKString);
				keys.Add(fromStringToKeyValue(currentKey));
			}
			return keys.ToArray();
		}

		/// <summary>
		/// A quoted key ends at the first double quote after the opening one that is not preceded
		/// by a backslash, so commas inside the quotes are not separators; for the text "a,b", 2
		/// the closing quote is at index 4, the comma at 5, the key returned is "a,b" with its
		/// quotes and "2" remains.
		/// </summary>
		private string getFirstKey(ref string subPKString)
		{
			int pos = 0;
			// First find end of string type key
			if (subPKString.StartsWith("\""))
			{
				pos = subPKString.IndexOf('"', 1);
				while (subPKString[pos - 1] == '\\')
					pos = subPKString.IndexOf('"', pos + 1);
			}

			// Then try to find a ','
			int comaPos = subPKString.IndexOf(',', pos);
			// With no comma after the current key, the whole remainder is the last key and
			// subPKString becomes empty, which ends the caller's loop.
			if (comaPos < 0) // last key
			{
				string result = subPKString;
				subPKString = "";
				return result;
			}
			string fin = subPKString.Substring(0, comaPos);
			// Spaces after the comma are trimmed, so keys may be written as "1, 2" or "1,2".
			subPKString = subPKString.Substring(comaPos + 1).TrimStart(' ');
			return fin;
		}

		/// <summary>
		/// Quoted keys become strings and everything else becomes an int; for a quoted a\"b the
		/// escapes become a"b once the outer quotes are stripped, and a non-integer unquoted key
		/// makes int.Parse throw FormatException.
		/// </summary>
		private object fromStringToKeyValue(string keyString)
		{
			if (keyString.StartsWith("\""))
			{
				keyString = keyString.Replace(@"\""", @"""");
				keyString = keyString.Replace(@"\\", @"\");
				return keyString.Substring(1, keyString.Length - 2);
			}
			else
			{
				return int.Parse(keyString);
			}
		}

		/// <summary>Returns the PK part after the first "(" and before the last ")"</summary>
		private string getPKSubString(string pkString)
		{
			// For "K(1, 2)" firstPos is 2 and endPos is 6, giving "1, 2"; using the last ")" keeps
			// brackets inside quoted keys in the result.
			int firstPos = pkString.IndexOf("(") + 1;
			int endPos = pkString.LastIndexOf(")");
			// A ")" that comes before the first "(", as in "K)x(", gives endPos smaller than
			// firstPos.
			if (endPos < firstPos)
				throw new ApplicationErrorException("WrongOrderForBrackets");
			return pkString.Substring(firstPos, endPos - firstPos);
		}


		#endregion

		public Node FindNodeByUniqueInKindAttribute(Attribute uniqueInKindAttribute, object attributeValue, BaseTransaction transaction)
		{
			// Only attributes unique within their kind can identify one node; others throw, and a
			// null value throws ArgumentNullException.
			if (!uniqueInKindAttribute.GetUniqueInKind(transaction))
				throw new Exception("The provided attribute is not unique in kind, you can't find a unique node");
			if (attributeValue == null)
				throw new ArgumentNullException();

			// A Node value is replaced by its NodeGuid so it can be compared with the stored value
			// of a reference attribute.
			object value = (attributeValue is Node) ?
				this.GetNodeGuid(((Node)attributeValue).Guid, transaction) : attributeValue;

			// When every node of the kind is loaded, a linear scan with Object.Equals finds the
			// first match; otherwise the lazy loader is asked for the single matching NodeGuid.
			if (uniqueInKindAttribute.Kind.GetAllNodesLoaded(transaction))
			{
				foreach (Node n in uniqueInKindAttribute.Kind.GetAllNodes(transaction))
				{
					if (Object.Equals(uniqueInKindAttribute.GetValue(n, transaction), value))
					{
						return n;
					}
				}
			}
			else
			{
				NodeGuid ng = this.DynamicNodeLoading(uniqueInKindAttribute, value);
				if (ng != null)
				{
					return ng.GetNode(transaction);
				}
			}

			// Reached when no node matches, in either branch.
			return null;
		}
		#endregion

		public int NodesCount(BaseTransaction transaction)
		{
			// Counts every NodeGuid entry, loaded or not.
			return this.nodesDictionary.GetCount(transaction);
		}

		public void LogNodesCountByKind(BaseTransaction transaction)
		{
			string infos = "";

			// totalNodes and totalKinds count only base kinds; countKinds counts every kind and is
			// only shown in the log title.
			int totalNodes = 0, totalKinds = 0, countKinds = 0, count;
			// Groups kind codes by node count; SortedList keeps the counts in ascending order.
			SortedList<int, List<string>> listOfKindsByNodesCount = new SortedList<int, List<string>>();
			foreach (Kind k in this.kindsDictionary.GetValues(transaction))
			{
				if (k.IsBaseKind)
				{
					count = k.GetNodesCount(transaction);
					if (listOfKindsByNodesCount.ContainsKey(count))
					{
						listOfKindsByNodesCount[count].Add(k.GetCode(transaction));
					}
					else
					{
						listOfKindsByNodesCount.Add(count, new List<string>(new string[] { k.GetCode(transaction) }));
					}
					totalNodes += count;
					totalKinds++;
				}
				countKinds++;
			}

			int nr = totalKinds;
			// Lines are prepended while walking ascending counts and numbered downward from
			// totalKinds, so the text lists the largest kind first as 1.; with A at 5 and B at 20
			// nodes, it reads "1." B 20 nodes (80%) then "2." A 5 nodes (20%).
			foreach (int key in listOfKindsByNodesCount.Keys)
			{
				foreach (string s in listOfKindsByNodesCount[key])
				{
					// Integer division, so a share below 1% gives 0 and no percentage is shown.
					int percent = 100 * key / totalNodes;
					string percentString = "";
					if (percent > 0)
						percentString = " (" + percent + "%)";
					string nrString = nr + ".";
					// Pad with 5 blankspaces to left.
					nrString = nrString.PadRight(5);
					// nrString is padded on the right to a width of 5, so "1." becomes "1."
					// followed by three spaces.
					infos = nrString + s + ": " + key + " nodes" + percentString + Environment.NewLine + infos;
					nr--;
				}
			}
			Log.CodeDebug("Ventilation of '" + this.GetName(transaction) + "' {" + totalNodes + " Nodes, " + countKinds + " Kinds}", infos);
		}

		public List<Node> GetReferenceDataNodes(BaseTransaction transaction)
		{
			List<Node> result = new List<Node>();
			foreach (Kind kk in this.GetKinds(transaction))
			{
				// Keeps the root kind always, and any other kind only when it is not abstract and
				// is reference data; only nodes already loaded are returned.
				if (!(kk != this.rootKind && (kk.GetIsAbstract(transaction) || !kk.GetIsReferenceData(transaction))))
				{
					result.AddRange(kk.GetAllLoadedNodes(transaction));
				}
			}
			return result;
		}

		/// <summary>
		/// Unlike the instance overload, filters the given nodes only by whether their kind is
		/// reference data.
		/// </summary>
		public static List<Node> GetReferenceDataNodes(IEnumerable<Node> nodes, BaseTransaction transaction)
		{
			List<Node> result = new List<Node>();
			foreach (Node n in nodes)
			{
				Kind k = n.GetKind(transaction);
				if (k.GetIsReferenceData(transaction))
				{
					result.Add(n);
				}
			}
			return result;
		}

		public static void GetVolatileAndReferenceDataNodes(IEnumerable<Node> nodes,
			out List<Node> volatileDataNodes, out List<Node> referenceDataNodes,
			BaseTransaction transaction)
		{
			// Every node goes to exactly one of the two lists, according to whether its kind is
			// reference data.
			referenceDataNodes = new List<Node>();
			volatileDataNodes = new List<Node>();
			foreach (Node n in nodes)
			{
				Kind k = n.GetKind(transaction);
				if (k.GetIsReferenceData(transaction))
				{
					referenceDataNodes.Add(n);
				}
				else
				{
					volatileDataNodes.Add(n);
				}
			}
		}

		#region RuleSet Stuff

		/// <summary>Returns the name of the given node</summary>
		public string DefaultName(TreeNode treeNode, BaseTransaction transaction)
		{
			// Tries the rule-set kinds in a fixed order: BaseTreeKind, BaseOnlyKind,
			// ModeMonoParentKind, LinkKind, HeapKind, KeyKind, State, Property. The first branch
			// whose required kinds, states and fields exist returns. A branch whose prerequisites
			// are missing falls through to the later checks, and when none returns the method
			// throws ArgumentException.
			Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
			if (baseTreeKind != null && treeNode.GetKind(transaction).Is(baseTreeKind, transaction))
			{
				#region case "BaseTreeKind"
				// The node key is cast to string, so these kinds are expected to have string keys.
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseTreeKindName(code);
				#endregion
			}

			Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
			Kind kind = TryFindKind("Kind", transaction);
			Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
			if (baseOnlyKind != null && kind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(baseOnlyKind, transaction))
			{
				#region case "BaseOnlyKind"

				// The name is built from the node's own key plus the key and Name value of the
				// node reached through the "Parent" state; a missing parent passes nulls.
				State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
				Field nameField = kind.Fields.getField("Name", transaction);
				if (parentState != null && nameField != null)
				{
					string code = (string)treeNode.GetKey(transaction);
					TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
					string parentCode = parent != null ? (string)parent.GetKey(transaction) : null;
					string parentName = parent != null ? (string)parent.GetValue(nameField, transaction) : null;
					return StringTools.DefaultBaseOnlyKindName(code, parentCode, parentName);
				}

				#endregion
			}
			// A mode mono-parent node gets the mode-specific name only when its key equals the
			// code computed from its base mono-parent and mode prefixes; otherwise the
			// ModeTreeKind and ModeOnlyKind checks decide.
			Kind modeMonoParent = TryFindKind("ModeMonoParentKind", transaction);
			if (modeMonoParent != null && kind != null && treeNode.GetKind(transaction).Is(modeMonoParent, transaction))
			{
				#region case "ModeMonoParentKind"
				Field nameField = kind.Fields.getField("Name", transaction);

				Kind baseMonoParent = TryFindKind("BaseMonoParentKind", transaction);
				LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
				Kind modePrefix = TryFindKind("ModePrefix", transaction);
				if (nameField != null && baseMonoParent != null && modeGenesis != null && modePrefix != null)
				{
					State baseMonoParentState = modeMonoParent.States.getState(baseMonoParent, "", transaction);
					State modePrefixState = modeGenesis.States.getState(modePrefix, "", transaction);
					Field valueField = modePrefix.Fields.getField("Value", transaction);

					if (baseMonoParentState != null && modePrefixState != null && valueField != null)
					{
						List<string> valuesOfModePrefixesNodes = new List<string>();
						// Collects the Value field of the ModePrefix node linked from each
						// ModeGenesis child, skipping links that point to no prefix.
						foreach (LinkNode n in treeNode.Children(modeGenesis.KeyKinds[modeMonoParent, "", transaction], transaction))
						{
							Node modePrefixNode = n.GetNode(modePrefixState, transaction);
							if (modePrefixNode != null)
							{
								valuesOfModePrefixesNodes.Add((string)modePrefixNode.GetValue(valueField, transaction));
							}
						}

						bool reverseModeKindNaming = false;
						// The order of prefixes in the computed code depends on the root's
						// ReverseModeKindNaming field, and stays false when the root kind has no
						// such field.
						Field rsaField = this.RootKind.Fields.getField("ReverseModeKindNaming", transaction);
						if (rsaField != null)
						{
							reverseModeKindNaming = (bool)(Root.GetValue(rsaField, transaction));
						}

						TreeNode baseMonoParentNode = (TreeNode)treeNode.GetNode(baseMonoParentState, transaction);
						string parentCode = (string)baseMonoParentNode.GetKey(transaction);
						string code = (string)treeNode.GetKey(transaction);

						string calculatedDefaultModeMonoCode = StringTools.DefaultModeMonoParentKindCode(parentCode, valuesOfModePrefixesNodes, reverseModeKindNaming);
						// The computed default code is compared with the node's actual key; a node
						// whose key was changed from the default is named like a tree or only kind
						// instead.
						if (code == calculatedDefaultModeMonoCode)
						{
							string parentName = baseMonoParentNode != null ? (string)baseMonoParentNode.GetValue(nameField, transaction) : null;
							return StringTools.DefaultModeMonoParentKindName(parentName, valuesOfModePrefixesNodes);
						}

						Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
						if (modeTreeKind != null && treeNode.GetKind(transaction).Is(modeTreeKind, transaction))
						{
							return StringTools.DefaultBaseTreeKindName(code);
						}

						Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
						if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(modeOnlyKind, transaction))
						{
							State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
							if (parentState != null && nameField != null)
							{
								TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
								parentCode = parent != null ? (string)parent.GetKey(transaction) : null;
								string parentName = parent != null ? (string)parent.GetValue(nameField, transaction) : null;
								return StringTools.DefaultBaseOnlyKindName(code, parentCode, parentName);
							}
						}
					}
				}
				#endregion
			}
			// Link and heap kinds are named from their key alone.
			Kind linkKind = TryFindKind("LinkKind", transaction);
			if (linkKind != null && treeNode.GetKind(transaction).Is(linkKind, transaction))
			{
				#region case "LinkKind"
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseLinkKindName(code);
				#endregion
			}

			Kind heapKind = TryFindKind("HeapKind", transaction);
			if (heapKind != null && treeNode.GetKind(transaction).Is(heapKind, transaction))
			{
				#region case "HeapKind"
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseHeapKindName(code);
				#endregion
			}

			Kind keyKind = TryFindKind("KeyKind", transaction);
			if (keyKind != null && kind != null && treeNode.GetKind(transaction).Is(keyKind, transaction))
			{
				#region case "KeyKind"
				// Key kinds are named from their Version field and the Name of the node reached
				// through the "KeyParent" state.
				State keyParentState = keyKind.States.getState(kind, "KeyParent", transaction);
				Field versionField = keyKind.Fields.getField("Version", transaction);
				Field nameField = kind.Fields.getField("Name", transaction);

				if (keyParentState != null && versionField != null && nameField != null)
				{
					if (treeNode.GetKind(transaction).Is(keyKind, transaction))
					{
						string version = (string)treeNode.GetValue(versionField, transaction);
						TreeNode keyParentNode = (TreeNode)treeNode.GetNode(keyParentState, transaction);
						string keyParent = keyParentNode != null ? (string)keyParentNode.GetValue(nameField, transaction) : null;
						return StringTools.DefaultKeyKindName(version, keyParent);
					}
				}
				#endregion
			}

			Kind state = TryFindKind("State", transaction);
			if (state != null && kind != null && treeNode.GetKind(transaction).Is(state, transaction))
			{
				#region case "State"
				// States are named from their Version field and the Name of the node reached
				// through the "StateParent" state.
				State stateParentState = state.States.getState(kind, "StateParent", transaction);
				Field versionField = state.Fields.getField("Version", transaction);
				Field nameField = kind.Fields.getField("Name", transaction);

				if (stateParentState != null && versionField != null && nameField != null)
				{
					if (treeNode.GetKind(transaction).Is(state, transaction))
					{
						string version = (string)treeNode.GetValue(versionField, transaction);
						TreeNode stateParentNode = (TreeNode)treeNode.GetNode(stateParentState, transaction);
						string stateParent = stateParentNode != null ? (string)stateParentNode.GetValue(nameField, transaction) : null;
						return StringTools.DefaultStateKindName(version, stateParent);
					}
				}
				#endregion
			}

			Kind property = TryFindKind("Property", transaction);
			if (property != null && treeNode.GetKind(transaction).Is(property, transaction))
			{
				#region case "Property"
				// The name comes from the node's key.
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultPropertyName(code);
				#endregion
			}

			throw new ArgumentException("The method 'WritableNodeSet.DefaultName' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		public string DefaultGroupingNodeCode(TreeNode treeNode, BaseTransaction transaction)
		{
			// Follows the same branch order and fall-through as DefaultName, but passes values to
			// the grouping-code helpers and has no KeyKind, State or Property branch.
			Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
			if (baseTreeKind != null && treeNode.GetKind(transaction).Is(baseTreeKind, transaction))
			{
				#region case "BaseTreeKind"
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseTreeKindGroupingNodeCode(code);
				#endregion
			}

			Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
			Kind kind = TryFindKind("Kind", transaction);
			Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
			if (baseOnlyKind != null && kind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(baseOnlyKind, transaction))
			{
				#region case "BaseOnlyKind"
				State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
				// The variable named nameField holds the GroupingNodeCode field here, so the
				// parent value passed is the parent's grouping code, not its name.
				Field nameField = kind.Fields.getField("GroupingNodeCode", transaction);

				if (parentState != null && nameField != null)
				{
					string code = (string)treeNode.GetKey(transaction);
					TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
					string parentCode = parent != null ? (string)parent.GetKey(transaction) : null;
					string parentName = parent != null ? (string)parent.GetValue(nameField, transaction) : null;
					return StringTools.DefaultBaseOnlyKindGroupingNodeCode(code, parentCode, parentName);
				}
				#endregion
			}
			Kind modeMonoParent = TryFindKind("ModeMonoParentKind", transaction);
			if (modeMonoParent != null && kind != null && treeNode.GetKind(transaction).Is(modeMonoParent, transaction))
			{
				#region case "ModeMonoParentKind"
				Field nameField = kind.Fields.getField("GroupingNodeCode", transaction);

				Kind baseMonoParent = TryFindKind("BaseMonoParentKind", transaction);
				LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
				Kind modePrefix = TryFindKind("ModePrefix", transaction);
				if (nameField != null && baseMonoParent != null && modeGenesis != null && modePrefix != null)
				{
					State baseMonoParentState = modeMonoParent.States.getState(baseMonoParent, "", transaction);
					State modePrefixState = modeGenesis.States.getState(modePrefix, "", transaction);
					Field valueField = modePrefix.Fields.getField("Value", transaction);

					if (baseMonoParentState != null && modePrefixState != null && valueField != null)
					{
						List<string> valuesOfModePrefixesNodes = new List<string>();
						foreach (LinkNode n in treeNode.Children(modeGenesis.KeyKinds[modeMonoParent, "", transaction], transaction))
						{
							Node modePrefixNode = n.GetNode(modePrefixState, transaction);
							if (modePrefixNode != null)
							{
								valuesOfModePrefixesNodes.Add((string)modePrefixNode.GetValue(valueField, transaction));
							}
						}

						bool reverseModeKindNaming = false;
						Field rsaField = this.RootKind.Fields.getField("ReverseModeKindNaming", transaction);
						if (rsaField != null)
						{
							reverseModeKindNaming = (bool)(Root.GetValue(rsaField, transaction));
						}

						TreeNode baseMonoParentNode = (TreeNode)treeNode.GetNode(baseMonoParentState, transaction);
						string parentCode = (string)baseMonoParentNode.GetKey(transaction);
						string code = (string)treeNode.GetKey(transaction);

						string calculatedDefaultModeMonoCode =
							StringTools.DefaultModeMonoParentKindCode(parentCode, valuesOfModePrefixesNodes, reverseModeKindNaming);
						if (code == calculatedDefaultModeMonoCode)
						{
							string parentName = baseMonoParentNode != null ? (string)baseMonoParentNode.GetValue(nameField, transaction) : null;
							// Unlike DefaultName, the reverse-naming flag is also passed to the
							// helper that builds the mode mono-parent grouping code.
							return StringTools.DefaultModeMonoParentKindGroupingNodeCode(parentName, valuesOfModePrefixesNodes, reverseModeKindNaming);
						}

						Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
						if (modeTreeKind != null && treeNode.GetKind(transaction).Is(modeTreeKind, transaction))
						{
							return StringTools.DefaultBaseTreeKindGroupingNodeCode(code);
						}

						Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
						if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(modeOnlyKind, transaction))
						{
							State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
							if (parentState != null && nameField != null)
							{
								TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
								parentCode = parent != null ? (string)parent.GetKey(transaction) : null;
								string parentName = parent != null ? (string)parent.GetValue(nameField, transaction) : null;
								return StringTools.DefaultBaseOnlyKindGroupingNodeCode(code, parentCode, parentName);
							}
						}
					}
				}
				#endregion
			}
			Kind linkKind = TryFindKind("LinkKind", transaction);
			if (linkKind != null && treeNode.GetKind(transaction).Is(linkKind, transaction))
			{
				#region case "LinkKind"
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseLinkKindGroupingNodeCode(code);
				#endregion
			}

			Kind heapKind = TryFindKind("HeapKind", transaction);
			if (heapKind != null && treeNode.GetKind(transaction).Is(heapKind, transaction))
			{
				#region case "HeapKind"
				string code = (string)treeNode.GetKey(transaction);
				return StringTools.DefaultBaseHeapKindGroupingNodeCode(code);
				#endregion
			}

			throw new ArgumentException("The method 'WritableNodeSet.DefaultGroupingNodeCode' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		public string DefaultGroupingNodeLabel(TreeNode treeNode, BaseTransaction transaction)
		{
			// Every branch reads the node's GroupingNodeCode field, so without the Kind kind or
			// that field no branch runs and the method throws.
			Kind kind = TryFindKind("Kind", transaction);
			Field groupingNodeCodeField = kind != null ? kind.Fields.getField("GroupingNodeCode", transaction) : null;
			if (kind != null && groupingNodeCodeField != null)
			{
				Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
				if (baseTreeKind != null && treeNode.GetKind(transaction).Is(baseTreeKind, transaction))
				{
					#region case "BaseTreeKind"
					// Codes here are read from the GroupingNodeCode field value, not from the node
					// key.
					string code = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
					return StringTools.DefaultBaseTreeKindGroupingNodeLabel(code);
					#endregion
				}

				Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
				Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
				if (baseOnlyKind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(baseOnlyKind, transaction))
				{
					#region case "BaseOnlyKind"
					// Uses the parent's GroupingNodeCode and GroupingNodeLabel values as parent
					// code and name.
					State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
					Field groupingNodeLabelField = kind.Fields.getField("GroupingNodeLabel", transaction);
					if (parentState != null && groupingNodeLabelField != null)
					{
						string code = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
						TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
						string parentCode = parent != null ? (string)parent.GetValue(groupingNodeCodeField, transaction) : null;
						string parentName = parent != null ? (string)parent.GetValue(groupingNodeLabelField, transaction) : null;
						return StringTools.DefaultBaseOnlyKindGroupingNodeLabel(code, parentCode, parentName);
					}
					#endregion
				}
				Kind modeMonoParent = TryFindKind("ModeMonoParentKind", transaction);
				if (modeMonoParent != null && kind != null && treeNode.GetKind(transaction).Is(modeMonoParent, transaction))
				{
					#region case "ModeMonoParentKind"
					Field groupingNodeLabelField = kind.Fields.getField("GroupingNodeLabel", transaction);

					Kind baseMonoParent = TryFindKind("BaseMonoParentKind", transaction);
					LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
					Kind modePrefix = TryFindKind("ModePrefix", transaction);
					if (groupingNodeLabelField != null && baseMonoParent != null && modeGenesis != null && modePrefix != null)
					{
						State baseMonoParentState = modeMonoParent.States.getState(baseMonoParent, "", transaction);
						State modePrefixState = modeGenesis.States.getState(modePrefix, "", transaction);
						Field valueField = modePrefix.Fields.getField("Value", transaction);

						if (baseMonoParentState != null && modePrefixState != null && valueField != null)
						{
							List<string> valuesOfModePrefixesNodes = new List<string>();
							foreach (LinkNode n in treeNode.Children(modeGenesis.KeyKinds[modeMonoParent, "", transaction], transaction))
							{
								Node modePrefixNode = n.GetNode(modePrefixState, transaction);
								if (modePrefixNode != null)
								{
									valuesOfModePrefixesNodes.Add((string)modePrefixNode.GetValue(valueField, transaction));
								}
							}

							bool reverseModeKindNaming = false;
							Field rsaField = this.RootKind.Fields.getField("ReverseModeKindNaming", transaction);
							if (rsaField != null)
							{
								reverseModeKindNaming = (bool)(Root.GetValue(rsaField, transaction));
							}

							TreeNode baseMonoParentNode = (TreeNode)treeNode.GetNode(baseMonoParentState, transaction);
							string parentCode = (string)baseMonoParentNode.GetKey(transaction);
							// The comparison with the computed default code still uses the node
							// key, while the label helpers below receive GroupingNodeCode values.
							string code = (string)treeNode.GetKey(transaction);

							string calculatedDefaultModeMonoCode =
								StringTools.DefaultModeMonoParentKindCode(parentCode, valuesOfModePrefixesNodes, reverseModeKindNaming);
							if (code == calculatedDefaultModeMonoCode)
							{
								string parentName = baseMonoParentNode != null ? (string)baseMonoParentNode.GetValue(groupingNodeLabelField, transaction) : null;
								return StringTools.DefaultModeMonoParentKindGroupingNodeLabel(parentName, valuesOfModePrefixesNodes);
							}

							Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
							if (modeTreeKind != null && treeNode.GetKind(transaction).Is(modeTreeKind, transaction))
							{
								string c = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
								return StringTools.DefaultBaseTreeKindGroupingNodeLabel(c);
							}

							Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
							if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.GetKind(transaction).Is(modeOnlyKind, transaction))
							{
								State parentState = monoParentKind.States.getState(kind, "Parent", transaction);
								if (parentState != null)
								{
									string c = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
									TreeNode parent = (TreeNode)treeNode.GetNode(parentState, transaction);
									parentCode = parent != null ? (string)parent.GetValue(groupingNodeCodeField, transaction) : null;
									string parentName = parent != null ? (string)parent.GetValue(groupingNodeLabelField, transaction) : null;
									return StringTools.DefaultBaseOnlyKindGroupingNodeLabel(c, parentCode, parentName);
								}
							}
						}
					}
					#endregion
				}
				Kind linkKind = TryFindKind("LinkKind", transaction);
				if (linkKind != null && treeNode.GetKind(transaction).Is(linkKind, transaction))
				{
					#region case "LinkKind"
					string code = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
					return StringTools.DefaultBaseLinkKindGroupingNodeLabel(code);
					#endregion
				}

				Kind heapKind = TryFindKind("HeapKind", transaction);
				if (heapKind != null && treeNode.GetKind(transaction).Is(heapKind, transaction))
				{
					#region case "HeapKind"
					string code = (string)treeNode.GetValue(groupingNodeCodeField, transaction);
					return StringTools.DefaultBaseHeapKindGroupingNodeLabel(code);
					#endregion
				}
			}
			throw new ArgumentException("The method 'WritableNodeSet.DefaultGroupingNodeLabel' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		/// <summary>Returns the header of the given node</summary>
		public string DefaultHeader(TreeNode treeNode, BaseTransaction transaction)
		{
			// The Kind branch is checked first, so any node whose kind Is the Kind kind takes it
			// before the KeyKind, State and Property checks.
			Kind kind = TryFindKind("Kind", transaction);
			Field nameField = kind != null ? kind.Fields.getField("Name", transaction) : null;
			if (kind != null && nameField != null && treeNode.GetKind(transaction).Is(kind, transaction))
			{
				#region case "Kind"
				string name = (string)treeNode.GetValue(nameField, transaction);
				return StringTools.DefaultBaseKindHeader(name);
				#endregion
			}

			Kind keyKind = TryFindKind("KeyKind", transaction);
			if (keyKind != null && kind != null && treeNode.GetKind(transaction).Is(keyKind, transaction))
			{
				#region case "KeyKind"
				// Like DefaultName's key kind branch, but reads the Header field of the key parent
				// instead of Name.
				State keyParentState = keyKind.States.getState(kind, "KeyParent", transaction);
				Field versionField = keyKind.Fields.getField("Version", transaction);
				Field headerField = kind.Fields.getField("Header", transaction);

				if (keyParentState != null && versionField != null && headerField != null && treeNode.GetKind(transaction).Is(keyKind, transaction))
				{
					string version = (string)treeNode.GetValue(versionField, transaction);
					TreeNode keyParentNode = (TreeNode)treeNode.GetNode(keyParentState, transaction);
					string keyParent = keyParentNode != null ? (string)keyParentNode.GetValue(headerField, transaction) : null;
					return StringTools.DefaultKeyKindHeader(version, keyParent);
				}
				#endregion
			}
			Kind state = TryFindKind("State", transaction);
			if (state != null && kind != null && treeNode.GetKind(transaction).Is(state, transaction))
			{
				#region case "State"
				// Uses the Header field of the node reached through "StateParent".
				State stateParentState = state.States.getState(kind, "StateParent", transaction);
				Field versionField = state.Fields.getField("Version", transaction);
				Field headerField = kind.Fields.getField("Header", transaction);

				if (stateParentState != null && versionField != null && headerField != null)
				{
					if (treeNode.GetKind(transaction).Is(state, transaction))
					{
						string version = (string)treeNode.GetValue(versionField, transaction);
						TreeNode stateParentNode = (TreeNode)treeNode.GetNode(stateParentState, transaction);
						string stateParent = stateParentNode != null ? (string)stateParentNode.GetValue(headerField, transaction) : null;
						return StringTools.DefaultStateKindHeader(version, stateParent);
					}
				}
				#endregion
			}

			Kind property = TryFindKind("Property", transaction);
			if (property != null && treeNode.GetKind(transaction).Is(property, transaction))
			{
				#region case "Property"
				// A Property header uses the Property kind's own Name field, not the Kind kind's.
				Field propertyNameField = property.Fields.getField("Name", transaction);
				if (propertyNameField != null)
				{
					string name = (string)treeNode.GetValue(propertyNameField, transaction);
					return StringTools.DefaultPropertyHeader(name);
				}
				#endregion
			}

			throw new ArgumentException("The method 'NodeSet.DefaultHeader' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		public string DefaultReverseGroupingNodeLabel(TreeNode treeNode, BaseTransaction transaction)
		{
			// Only KeyKind and State nodes are handled; any other kind throws ArgumentException.
			Kind kind = TryFindKind("Kind", transaction);
			Kind keyKind = TryFindKind("KeyKind", transaction);
			if (keyKind != null && kind != null && treeNode.GetKind(transaction).Is(keyKind, transaction))
			{
				#region case "KeyKind"
				Field versionField = keyKind.Fields.getField("Version", transaction);
				Field reverseVersionField = keyKind.Fields.getField("ReverseVersion", transaction);
				Field groupingNodeLabelField = kind.Fields.getField("GroupingNodeLabel", transaction);
				if (versionField != null && reverseVersionField != null && groupingNodeLabelField != null && treeNode.GetKind(transaction).Is(keyKind, transaction))
				{
					string version = (string)treeNode.GetValue(versionField, transaction);
					string reverseVersion = (string)treeNode.GetValue(reverseVersionField, transaction);
					// For key kinds the linked parent is the node's tree parent, and its
					// GroupingNodeLabel is used.
					TreeNode linkedParentNode = (TreeNode)treeNode.GetParent(transaction);
					string linkedParent = linkedParentNode != null ? (string)linkedParentNode.GetValue(groupingNodeLabelField, transaction) : null;
					return StringTools.DefaultKeyKindReverseGroupingNodeLabel(version, reverseVersion, linkedParent);
				}
				#endregion
			}

			Kind state = TryFindKind("State", transaction);
			LinkKind propertyGroup = (LinkKind)TryFindKind("PropertyGroup", transaction);
			if (state != null && kind != null && propertyGroup != null && treeNode.GetKind(transaction).Is(state, transaction))
			{
				// For states the tree parent is a PropertyGroup link node, and the label comes
				// from the node it links to through the key kind with an empty relation name.
				KeyKind propertyGroupKeyKindState = propertyGroup.KeyKinds[kind, "", transaction];
				Field versionField = state.Fields.getField("Version", transaction);
				Field reverseVersionField = state.Fields.getField("ReverseVersion", transaction);
				Field groupingNodeLabelField = kind.Fields.getField("GroupingNodeLabel", transaction);
				if (propertyGroupKeyKindState != null && versionField != null && groupingNodeLabelField != null
					&& treeNode.GetKind(transaction).Is(state, transaction))
				{
					string version = (string)treeNode.GetValue(versionField, transaction);
					string reverseVersion = (string)treeNode.GetValue(reverseVersionField, transaction);
					LinkNode linkedParentLinkNode = (LinkNode)treeNode.GetParent(transaction);
					Node linkedParentNode = linkedParentLinkNode.GetNode(propertyGroupKeyKindState, transaction);
					string linkedParent = linkedParentNode != null ? (string)linkedParentNode.GetValue(groupingNodeLabelField, transaction) : null;

					return StringTools.DefaultStateKindReverseGroupingNodeLabel(version, reverseVersion, linkedParent);
				}
			}

			throw new ArgumentException("The method 'NodeSet.DefaultReverseGroupingNodeLabel' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		public string DefaultReverseName(TreeNode treeNode, BaseTransaction transaction)
		{
			// Only State nodes under a PropertyGroup are handled; the reverse name combines
			// Version, ReverseVersion and the Name of the linked node.
			Kind kind = TryFindKind("Kind", transaction);
			Kind state = TryFindKind("State", transaction);
			LinkKind propertyGroup = (LinkKind)TryFindKind("PropertyGroup", transaction);
			if (state != null && kind != null && propertyGroup != null)
			{
				KeyKind propertyGroupKeyKindState = propertyGroup.KeyKinds[kind, "", transaction];
				Field versionField = state.Fields.getField("Version", transaction);
				Field reverseVersionField = state.Fields.getField("ReverseVersion", transaction);
				Field nameField = kind.Fields.getField("Name", transaction);
				if (propertyGroupKeyKindState != null && versionField != null && nameField != null
					&& treeNode.GetKind(transaction).Is(state, transaction))
				{
					string version = (string)treeNode.GetValue(versionField, transaction);
					string reverseVersion = (string)treeNode.GetValue(reverseVersionField, transaction);
					LinkNode linkedParentLinkNode = (LinkNode)treeNode.GetParent(transaction);
					Node linkedParentNode = linkedParentLinkNode.GetNode(propertyGroupKeyKindState, transaction);
					string linkedParent = linkedParentNode != null ? (string)linkedParentNode.GetValue(nameField, transaction) : null;

					return StringTools.DefaultStateKindReverseName(version, reverseVersion, linkedParent);
				}
			}

			throw new ArgumentException("The method 'NodeSet.DefaultReverseName' is not defined for " + treeNode.LogLink
										+ " or a RuleSet Kind/Property is missing in the NodeSet.");
		}

		public void SetName(string value, BaseTransaction transaction)
		{
			// Needs editable content, so a null transaction throws ArgumentException.
			getEditableContent(transaction).name = value;
		}

		#endregion

		/// <summary>Executes all Node.CheckConstraints() and returns all thrown exceptions</summary>
		public List<ApplicationErrorException> ForceCheckConstraints(BaseTransaction transaction)
		{
			// Collects failures instead of throwing; each kind is checked, and nodes are
			// enumerated only from base kinds.
			List<ApplicationErrorException> returned = new List<ApplicationErrorException>();
			foreach (Kind k in this.GetKinds(transaction))
			{
				silentsCheckConstraint(k, returned, transaction);
				if (k.IsBaseKind)
				{
					foreach (Node n in k.GetAllNodes(transaction))
					{
						silentsCheckConstraint(n.transactionalNode, returned, transaction);
					}
				}
			}
			return returned;
		}

		/// <summary>
		/// Only ApplicationErrorException is collected; any other exception propagates out of
		/// ForceCheckConstraints.
		/// </summary>
		private static void silentsCheckConstraint(TransactionalResource checkable, List<ApplicationErrorException> returned, BaseTransaction transaction)
		{
			try
			{
				checkable.CheckConstraintsAfterTransaction(transaction);
			}
			catch (ApplicationErrorException aee)
			{
				returned.Add(aee);
			}
		}

		#region LazyLoading

		// Only valid if not in a thread here, this method is used performance trick
		internal void declareNewCreatedNode()
		{
			// On the 100th, 200th and every further multiple, the unloading thread is woken early
			// instead of waiting for its next scheduled check.
			nodesCreatedCounter++;
			if (nodesCreatedCounter % 100 == 0) // 1 out of 100 creations try to release the thread if possible
			{
				this.unloadProcessWaitHandle.Set();
			}
		}

		internal void DynamicNodeLoading(NodeGuid lazyNode)
		{
			try
			{
				// Takes one slot for the load so the unloading pass cannot run at the same time;
				// the slot is released even if loading throws.
				lazyLoadingSemaphore.WaitOne();

				List<NodeGuid> nodesToLoad = new List<NodeGuid>();
				nodesToLoad.Add(lazyNode);
				this.DynamicNodeLoading(nodesToLoad);
			}
			finally
			{
				lazyLoadingSemaphore.Release();
			}
		}

		internal void DynamicNodeLoading(List<NodeGuid> nodesToLoad)
		{
			// Takes no semaphore slot itself; callers in this class hold one around it. Without a
			// loader, each NodeGuid is logged and then the method throws.
			if (this.LazyLoader != null)
			{
				this.LazyLoader.LoadNodes(this, nodesToLoad);
			}
			else
			{
				string nodes = "";
				foreach (NodeGuid ng in nodesToLoad)
				{
					nodes += ng.ToString() + Environment.NewLine;
				}
				Log.CodeError("Missing nodes", nodes);
				throw new ApplicationErrorException("Missing nodes : " + nodes 
					+ " (This can happen when you plug on NodeSet live changes [there are possibly missing parents/children]."
					+ "  You should then either plug on TransactionCommit() or use NodeGuids and take care of IsLoaded property).", TranslationMode.Off);
			}
		}

		internal void DynamicNodeLoading(Kind kind)
		{
			if (this.LazyLoader != null)
			{
				// Loads the nodes of one kind; every overload below throws LazyLoadingException
				// when no loader is set.
				this.LazyLoader.LoadNodes(kind);
			}
			else
			{
				throw new LazyLoadingException("Try to load nodes but no LazyLoader has been set !");
			}
		}

		/// <summary>The main purpose of this method is to return only one nodeGuid,
		/// (For example : AdjustementRule.Find("Code", "TRES_CR")) </summary>
		/// <param name="uniqueInKindAttribute">The attribute</param>
		/// <param name="value">the corresponding value, for foreign keys, the value is a NodeGuid ...</param>
		internal NodeGuid DynamicNodeLoading(Attribute uniqueInKindAttribute, object value)
		{
			// Returns the loader's result, which may be null when no node matches.
			if (this.LazyLoader != null)
			{
				return this.LazyLoader.LoadNode(uniqueInKindAttribute, value);
			}
			else
			{
				throw new LazyLoadingException("Try to load nodes but no LazyLoader has been set !");
			}
		}

		/// <summary>The main purpose of this method is to return only one nodeGuid,
		/// (For example : AdjustementRule.Find("Code", "TRES_CR")) </summary>
		/// <param name="parentNodeGuid">The parent node</param>
		/// <param name="relation">The name of the relation (of the key or mode)</param>
		/// <param name="uniqueInParentAttribute">The attribute</param>
		/// <param name="value">the corresponding value, for foreign keys, the value is a NodeGuid ...</param>
		internal NodeGuid DynamicNodeLoading(NodeGuid parentNodeGuid, IKindRelation relation, Attribute uniqueInParentAttribute, object value)
		{
			if (this.LazyLoader != null)
			{
				return this.LazyLoader.LoadNode(parentNodeGuid, relation, uniqueInParentAttribute, value);
			}
			else
			{
				throw new LazyLoadingException("Try to load nodes but no LazyLoader has been set !");
			}
		}

		/// <summary>Use this method to find a particular node quickly (by specifying key values) when all nodes are not loaded</summary>
		/// <param name="treeKind">The Kind of the wanted node</param>
		/// <param name="parentNodeGuid">The parent's nodeGuid</param>
		/// <param name="key">The void key value</param>
		/// <returns>The wanted nodeGuid or null</returns>
		internal NodeGuid DynamicNodeLoading(TreeKind treeKind, NodeGuid parentNodeGuid, object key)
		{
			// Returns the loader's result, which may be null when no node matches.
			if (this.LazyLoader != null)
			{
				return this.LazyLoader.LoadNode(treeKind, parentNodeGuid, key);
			}
			else
			{
				throw new LazyLoadingException("Try to load nodes but no LazyLoader has been set !");
			}
		}

		internal void DynamicNodeLoading(NodeGuid parentNodeGuid, IKindRelation relation)
		{
			if (this.LazyLoader != null)
			{
				// Loads the nodes reached from the given parent through the relation.
				this.LazyLoader.LoadNodes(parentNodeGuid, relation);
			}
			else
			{
				throw new LazyLoadingException("Try to load nodes but no LazyLoader has been set !");
			}
		}

		private bool unloadNeeded(LazyLoadingParams lazyLoadingParamsToUse, out string details)
		{
			// Returns false for a threshold type not handled below.
			bool result = false;
			details = "";
			switch (lazyLoadingParamsToUse.ThresholdType)
			{
				case LazyLoadingThresholdType.Nodes:
					details = "Nodes : Loaded=" + this.loadedNodesCount + ", High Threshold=" + lazyLoadingParamsToUse.HighThreshold;
					// Counts nodes and triggers at or above the threshold.
					result = this.loadedNodesCount >= lazyLoadingParamsToUse.HighThreshold;
					break;

				case LazyLoadingThresholdType.Kilobytes:
					// Uses the whole process working set, so memory from outside this NodeSet also
					// counts; 536,870,912 bytes give 524,288 KB.
					long bytes = Process.GetCurrentProcess().WorkingSet64 / 1024;
					details = "Kilobytes : Size=" + bytes + ", High Threshold=" + lazyLoadingParamsToUse.HighThreshold;
					result = bytes > lazyLoadingParamsToUse.HighThreshold;
					break;

				case LazyLoadingThresholdType.Megabytes:
					// Same check in megabytes; 536,870,912 bytes give 512 MB, which must be
					// strictly above the threshold.
					bytes = Process.GetCurrentProcess().WorkingSet64 / 1048576;
					details = "Megabytes : Size=" + bytes + ", High Threshold=" + lazyLoadingParamsToUse.HighThreshold;
					result = bytes > lazyLoadingParamsToUse.HighThreshold;
					break;
			}
			return result;
		}

		private void unloadNodes()
		{ 
			// Chosen once when the thread starts; when automatic, the same object has its
			// thresholds moved after each pass.
			LazyLoadingParams lazyLoadingParamsToUse = 
				(this.lazyLoadingParams.Automatic) ? this.automaticLazyLoadingParams : this.lazyLoadingParams;
			// Never cleared, so each pass marks as not fully loaded every kind that was unloaded
			// in any earlier pass as well.
			List<Kind> unloadedKinds = new List<Kind>();
			while (true)
			{
				// Wakes on the signal from declareNewCreatedNode or after unloadingFrequency,
				// whichever comes first.
				unloadProcessWaitHandle.WaitOne(unloadingFrequency, false);
				
				string details = "";
				// Recounts before the check, because loaders add loaded nodes without updating
				// loadedNodesCount.
				this.updateLoadedNodesCount();
				bool unloadNeeded = this.unloadNeeded(lazyLoadingParamsToUse, out details);
				
				using (IDisposable i = Log.CodeDebugIndentor("UnloadingThread.unloadNodes(" + unloadNeeded + ")", details))
				{
					if (unloadNeeded)
					{
						using (BaseTransaction t = this.CreateLazyLoadingTransaction())
						{
							int occupiedThreads = 0;
							int occupiableThreads = 0;
							try
							{
							// Tries to take every semaphore slot, so no FindNodes or single-node
							// DynamicNodeLoading call can be loading during the pass.
							while (occupiableThreads < transactionFactory.AllowedNumberOfThreads)
							{
								if (!lazyLoadingSemaphore.WaitOne(unloadingWaitingSemaphoreTimeOut, false))
								{
									// Exit the loop (if a node try to load, the unload algorithm will maybe fail with enumerate errors ...)
									break;
								}

								occupiedThreads++;
								occupiableThreads++;
							}

							// Unloads only when every slot was taken; a partial set is released in
							// the finally block and the pass is skipped until the next wake-up.
							if (occupiedThreads == transactionFactory.AllowedNumberOfThreads)
							{
								#region Critical section
								if (lazyLoadingParams.Automatic)
								{
									// With 1500 nodes loaded, the automatic low threshold becomes
									// 1200, so a node-based pass plans to unload 300.
									lazyLoadingParamsToUse.LowThreshold = (int)(loadedNodesCount * 0.8);
									Log.CodeDebug("LazyLoading params = " + lazyLoadingParamsToUse);
								}

								// Do an active sort of the loaded nodes
								int loadedNodes = 0;
								
								// Also holds the loader's lock object during the pass.
								lock (this.LazyLoader.Locker)
								{
									#region Construction of the sorted list of all loaded nodes
									// Keyed by LastTime, so enumeration goes from the smallest
									// LastTime upward; nodes sharing a value are kept together in
									// one list.
									SortedList<ulong, LinkedList<NodeGuid>> loadedNodesSortedList = new SortedList<ulong, LinkedList<NodeGuid>>();
									
									#region Classifying nodes
									foreach (NodeGuid ng in this.protectedNodesDicoValues(t))
									{
										// Only loaded and existing nodes whose kind is LazyLoaded
										// or LoadedAtStartUp are candidates; other loaded nodes
										// stay.
										if (ng != null && ng.IsLoadedAndExists(t))
										{
											if (ng.Kind.GetLazyLoading(t) == LazyLoadingStatus.LazyLoaded
												|| ng.Kind.GetLazyLoading(t) == LazyLoadingStatus.LoadedAtStartUp)
											{
												if (!loadedNodesSortedList.ContainsKey(ng.LastTime))
												{
													loadedNodesSortedList[ng.LastTime] = new LinkedList<NodeGuid>();
												}
												loadedNodesSortedList[ng.LastTime].AddLast(ng);
												loadedNodes++;
											}
										}
									}
									#endregion

									#region Unload nodes
									int nodeToUnload = this.nodesCountToUnload(lazyLoadingParamsToUse);
									// Planned count is capped at the number of candidates found.
									loadedNodes = (nodeToUnload > loadedNodes) ? loadedNodes : nodeToUnload;
									Log.CodeDebug(loadedNodes + " nodes to unload");
									int toUnload = loadedNodes;
									foreach (LinkedList<NodeGuid> ll in loadedNodesSortedList.Values)
									{
										foreach (NodeGuid ng in ll)
										{
											if (toUnload == 0)
											{
												// Leaves only the inner loop; the remaining outer
												// iterations each stop at once because toUnload
												// stays 0.
												break;
											}

											try
											{
												ng.Unload(t);
												if (!unloadedKinds.Contains(ng.Kind))
												{
													unloadedKinds.Add(ng.Kind);
												}
												toUnload--;
											}
											catch (Exception ex)
											{
												Log.CodeError("Error while unloading nodes", ex);
											}
										}
									}
									// Subtracts only the nodes actually unloaded; with 300 planned
									// and 2 left over when candidates run out, 298 are subtracted.
									this.loadedNodesCount -= loadedNodes - toUnload;
									Log.CodeDebug("Unloaded " + loadedNodes + " nodes (" + this.loadedNodesCount + "/" + this.NodesCount(t) + " loaded nodes)");

									if (lazyLoadingParams.Automatic)
									{
										// Once the pass has lowered the loaded count to 1200, the
										// automatic high threshold becomes 1440, 120% of what is
										// now loaded.
										lazyLoadingParamsToUse.HighThreshold = (int)(loadedNodesCount * 1.2);
										Log.CodeDebug("LazyLoading params = " + lazyLoadingParamsToUse);
									}
									#endregion
									#endregion
								}
								#endregion
							}

							}
							finally
							{
							// Releases exactly the slots this pass acquired, even when unloading
							// throws.
							for (int j = 0; j < occupiedThreads; j++)
							{
								lazyLoadingSemaphore.Release();
							}
							}
							// Runs after the slots are released; marking these kinds as not fully
							// loaded makes FindNodeByUniqueInKindAttribute go through the loader
							// instead of scanning.
							foreach (Kind k in unloadedKinds)
							{
								k.SetAllNodesLoaded(false, t);
							}
						}
					}
				}
			}
		}

		private int nodesCountToUnload(LazyLoadingParams lazyLoadingParams)
		{
			// Returns 0 for a threshold type not handled below.
			int result = 0;
			switch (lazyLoadingParams.ThresholdType)
			{
				case LazyLoadingThresholdType.Nodes:
					// Nodes mode removes the excess above the low threshold: 1500 loaded with low
					// 1200 gives 300; at or below the low threshold the result is zero or
					// negative, so the loop unloads nothing.
					result = loadedNodesCount - lazyLoadingParams.LowThreshold;
					break;
				case LazyLoadingThresholdType.Kilobytes:
					// Memory modes scale the loaded node count by the ratio of the thresholds:
					// high 2000 and low 1000 give a factor of 2, so 5000 loaded nodes give 2500 to
					// unload.
					double factor = (double)lazyLoadingParams.HighThreshold / (double)lazyLoadingParams.LowThreshold;
					result = (int)(loadedNodesCount / factor);
					break;
				case LazyLoadingThresholdType.Megabytes:
					factor = (double)lazyLoadingParams.HighThreshold / (double)lazyLoadingParams.LowThreshold;
					result = (int)(loadedNodesCount / factor);
					break;
			}
			return result;
		}

		private void updateLoadedNodesCount()
		{
			// Uses its own reading transaction and a snapshot, so it can run on the unloading
			// thread without a caller transaction.
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(this))
			{
				int count = 0;
				foreach (NodeGuid ng in this.protectedNodesDicoValues(t))
				{
					if (ng.IsLoaded(t))
					{
						count++;
					}
				}
				loadedNodesCount = count;
			}
		}
		#endregion

		#region Delegate management

		public string GetRsaPrivateXml(BaseTransaction transaction)
		{
			// Throws ArgumentException when no "RootPrivate" kind exists, and returns null when
			// the root has no child of that kind; otherwise returns the child's RsaPrivateKeyXml
			// field value.
			OnlyKind rootPrivate = (OnlyKind)this.FindKind("RootPrivate", transaction);
			OnlyNode node = rootNode.Child(rootPrivate.GetParentRelation(transaction), transaction);
			if (node != null)
			{
				StringField rsaField = (StringField)rootPrivate.Fields.getField("RsaPrivateKeyXml", transaction);
				return (string)node.GetValue(rsaField, transaction);
			}
			return null;
		}
		#endregion

		#region Multithreading

		public static void AssertOutOfTransaction(NodeSet nodeSet)
		{
			// Throws if the calling thread has any current transaction, checked in the order data,
			// reading, writing, lazy loading; the message names the first kind found.
			if (nodeSet.transactionFactory.GetCurrentDataTransaction() != null)
			{
				throw new InvalidOperationException("This thread must stop because a data transaction is running.");
			}

			if (nodeSet.transactionFactory.GetCurrentReadingTransaction() != null)
			{
				throw new InvalidOperationException("This thread must stop because a reading transaction is running.");
			}

			if (nodeSet.transactionFactory.GetCurrentWritingTransaction() != null)
			{
				throw new InvalidOperationException("This thread must stop because a writing transaction is running.");
			}

			if (nodeSet.transactionFactory.GetCurrentLazyLoadingTransaction() != null)
			{
				throw new InvalidOperationException("This thread must stop because a lazyloading transaction is running.");
			}
		}

		public Transaction CreateTransaction(HeapNode role)
		{
			// The role is handed to the factory as given; the constructor passes null.
			return this.transactionFactory.CreateTransaction(role);
		}

		public WritingNoConstraintsTransaction CreateWritingNoConstraintsTransaction(SQLCheckBehaviour sqlCheckBehaviour)
		{
			// Writing and reading no-constraints transactions, and lazy-loading ones below, all
			// share this NodeSet's LockManager and DataSource.
			return this.transactionFactory.CreateWritingTransaction(this.LockManager, DataSource, sqlCheckBehaviour);
		}

		public WritingNoConstraintsTransaction CreateWritingNoConstraintsTransaction()
		{
			// SQL checking is enabled by default.
			return CreateWritingNoConstraintsTransaction(SQLCheckBehaviour.Enabled);
		}

		public ReadingNoConstraintsTransaction CreateReadingNoConstraintsTransaction()
		{
			return this.transactionFactory.CreateReadingTransaction(this.LockManager, DataSource);
		}

		public LazyLoadingTransaction CreateLazyLoadingTransaction()
		{
			return this.transactionFactory.CreateLazyLoadingTransaction(this.LockManager, DataSource);
		}

		/// <summary>Use a UsableTransaction instance instead (creates one when not existing)</summary>
		[Obsolete("Use a UsableTransaction instance instead.")]
		public Transaction GetCurrentTransaction()
		{
			return this.transactionFactory.GetCurrentDataTransaction() as Transaction;
		}

		internal BaseTransaction GetAnyReadableTransaction()
		{
			// Prefers the current data transaction, then a reading one, then a writing one; a
			// lazy-loading transaction is never returned, and null means none of these is open.
			Transaction t = this.transactionFactory.GetCurrentDataTransaction() as Transaction;
			if (t != null)
			{
				return t;
			}

			ReadingNoConstraintsTransaction t2 = this.transactionFactory.GetCurrentReadingTransaction();
			if (t2 != null)
			{
				return t2;
			}

			WritingNoConstraintsTransaction t3 = this.transactionFactory.GetCurrentWritingTransaction();
			if (t3 != null)
			{
				return t3;
			}
			return null;
		}

		public BaseTransaction GetAnyWritableTransaction()
		{
			// Only data and writing transactions can write, so reading ones are not returned.
			Transaction t = this.transactionFactory.GetCurrentDataTransaction() as Transaction;
			if (t != null)
			{
				return t;
			}

			WritingNoConstraintsTransaction t2 = this.transactionFactory.GetCurrentWritingTransaction();
			if (t2 != null)
			{
				return t2;
			}
			return null;
		}

		public void CriticalSectionEnter(bool useToken, int timeOut)
		{
			// Delegated to the factory, which decides how the token and timeout are used.
			this.transactionFactory.CriticalSectionEnter(useToken, timeOut);
		}

		public void CriticalSectionExit()
		{
			this.transactionFactory.CriticalSectionExit();
		}
		#endregion

		#region Node lazy loading
		protected override ICloneable committedContent
		{
			get
			{
				// The base class reads and replaces the committed state through this property; the
				// setter casts, so anything but a NodeSetContent throws InvalidCastException.
				return this.committedNodeSetContent;
			}
			set
			{
				this.committedNodeSetContent = (NodeSetContent)value;
			}
		}

		/// <summary>
		/// Does nothing, so checking this NodeSet itself never adds a failure to
		/// ForceCheckConstraints.
		/// </summary>
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
		}

		internal NodeSetContent getEditableContent(BaseTransaction transaction)
		{
			// Editable content requires a transaction; a null one throws instead of falling back
			// to the committed copy.
			if (transaction == null)
			{
				throw new ArgumentException("transaction");
			}
			return (NodeSetContent)transaction.GetContent(true, this);
		}

		internal NodeSetContent getReadableContent(BaseTransaction transaction)
		{
			if (transaction == null)
			{
				// Read paths tolerate a null transaction by logging a warning with the thread name
				// and returning the committed content.
				Log.Warning("A NodeSet was read from a null transaction in " + Thread.CurrentThread.Name);
				return this.committedNodeSetContent;
			}
			return (NodeSetContent)transaction.GetContent(false, this);
		}

		#endregion

		#region Lockers
		public void CheckLockers()
		{
			// Checks the factory's lockers, then the LockManager's.
			this.transactionFactory.CheckLockers();
			this.LockManager.CheckLockers();
		}
		#endregion

		/// <summary>This method must be called just after NodeSet construction to benefit from SQL consistency check and so ..
		/// You can call NodeSet.ForceConstraintsCheck() if there is something wrong.
		/// Note that a non-thread-safe is (was) done at the beginning of a commit</summary>
		/// <param name="database">Null means no SQL persistence</param>
		public void SetDatabase(IDatabaseTransactional database)
		{
			// Stored on the factory; null means no SQL persistence, per the comment above.
			this.transactionFactory.Database = database;
		}

		#region Destructor, IDisposable, ...
		/// <summary>
		/// Set only by Dispose(true) and exposed through the Disposed property.
		/// </summary>
		private bool disposed = false;

		#region Bad Nodes Management
		private bool hasBadReferencesNode(NodeGuid nodeGuid, BaseTransaction transaction)
		{
			// Only loaded, existing nodes are inspected; the first non-null reference reported bad
			// under the current lazy-loading mode makes it true.
			if (nodeGuid.IsLoadedAndExists(transaction))
			{
				foreach (NodeGuid ng in nodeGuid.GetNode(transaction).transactionalNode.GetReferences(transaction))
				{
					if (ng != null)
					{ 
						if (ng.IsBad(this.LazyLoadingParams.LazyLoadingMode, transaction))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public List<NodeGuid> FindBadNodes(BaseTransaction transaction)
		{
			// Looks at a snapshot of every NodeGuid and keeps those reported bad under the current
			// lazy-loading mode.
			List<NodeGuid> result = new List<NodeGuid>();
			foreach (NodeGuid ng in this.protectedNodesDicoValues(transaction))
			{
				if (ng.IsBad(this.LazyLoadingParams.LazyLoadingMode, transaction))
				{
					result.Add(ng);
				}
			}
			return result;
		}

		public List<NodeGuid> FindNodesWithBadReferences(BaseTransaction transaction)
		{
			// Keeps the NodeGuids whose loaded node references at least one bad NodeGuid.
			List<NodeGuid> result = new List<NodeGuid>();
			foreach (NodeGuid ng in this.protectedNodesDicoValues(transaction))
			{
				if (this.hasBadReferencesNode(ng, transaction))
				{
					result.Add(ng);
				}
			}
			return result;
		}

		public List<NodeGuid> RemoveBadNodes(BaseTransaction transaction)
		{
			// Despite its name this is the list of handled NodeGuids that is returned; it also
			// stops a NodeGuid being handled twice across rounds.
			List<NodeGuid> removedCount = new List<NodeGuid>();
			IndexedCollection<NodeGuid> nodesToDelete = new IndexedCollection<NodeGuid>();
			nodesToDelete.AddRange(this.FindBadNodes(transaction));
			nodesToDelete.AddRange(this.FindNodesWithBadReferences(transaction));
			// Each round deletes the current set and gathers the cascade nodes of what it deleted;
			// the loop ends when a round gathers nothing new to process.
			while (nodesToDelete.Count != 0)
			{
					IndexedCollection<NodeGuid> supplementalNodesToDelete = new IndexedCollection<NodeGuid>();
					foreach (NodeGuid ng in nodesToDelete)
					{
						// Skips NodeGuids already handled and the empty Guid.
						if (!removedCount.Contains(ng) && ng.Guid != Guid.Empty)
						{
							if (ng.GetNode(transaction) != null)
							{
								// Cascade nodes are gathered before the node is deleted, while the
								// node can still be reached.
								List<Node> additionnalNodes = ng.GetNode(transaction).DeleteCascadeNodes(transaction);
								foreach (Node n in additionnalNodes)
								{
									supplementalNodesToDelete.Add(GetNodeGuid(n.Guid, transaction));
								}
							}
							// A NodeGuid with no node object is only removed from the
							// dictionaries; one with a node goes through the full two-phase
							// Delete.
							if (ng.GetNode(transaction) == null)
							{
								RemoveNodeGuid(ng, transaction);
							}
							else
							{
								Delete(ng.GetNode(transaction), transaction);
							}
							removedCount.Add(ng);
						}
					}
					nodesToDelete = supplementalNodesToDelete;
			}
			return removedCount;
		}
		#endregion

		#region Forcing and Sorting checking
		/// <summary>If no exception is thrown during this method execution, then you can save the content</summary>
		public static List<ApplicationErrorException> ForceCheckConstraints(NodeSet nodeSet)
		{
			// Opens a fresh reading transaction and, on ObsoleteTransactionException, calls itself
			// again with no limit on the number of retries.
			try
			{
				using (BaseTransaction transaction = nodeSet.CreateReadingNoConstraintsTransaction())
				{
					return nodeSet.ForceCheckConstraints(transaction);
				}
			}
			catch (ObsoleteTransactionException)
			{
				return ForceCheckConstraints(nodeSet);
			}
		}
		#endregion

		#region Dispose
		public void Dispose()
		{
			// Standard dispose pattern; finalization is suppressed since all cleanup happens here.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false nothing is released.
			if (disposing)
			{
				this.disposed = true;
				// The unloading thread is stopped first so no pass runs while the dictionaries are
				// disposed.
				if (this.unloadingThread != null)
				{
					this.unloadingThread.Abort();
					this.unloadingThread = null;
				}

				this.rootNode.Dispose();
				// A reading transaction is opened to enumerate the dictionaries; it is closed
				// before the semaphore, factory and LockManager are disposed below.
				using (UsableTransaction t = new ReadableUsableTransaction(this))
				{
					#region nodesDictionary
					if (this.nodesDictionary != null)
					{
						// Enumerates a snapshot of the NodeGuids, then disposes the dictionary and
						// clears the field so a second pass skips it.
						foreach (NodeGuid ng in this.protectedNodesDicoValues(t))
						{
							ng.Dispose();
						}
						this.nodesDictionary.Dispose();
						this.nodesDictionary = null;
					}
					#endregion

					#region deletedNodesDictionary
					if (this.deletedNodesDictionary != null)
					{
						// NodeGuids recorded as deleted are disposed too, since they are no longer
						// in nodesDictionary.
						foreach (NodeGuid ng in this.deletedNodesDictionary.GetValues(t))
						{
							ng.Dispose();
						}
						this.deletedNodesDictionary.Dispose();
						this.deletedNodesDictionary = null;
					}
					#endregion
					
					#region kindsDictionary
					if (this.kindsDictionary != null)
					{
						// Each kind is disposed before the dictionary that holds them.
						foreach (Kind kind in this.kindsDictionary.GetValues(t))
						{
							kind.Dispose();
						}
						this.kindsDictionary.Dispose();
						this.kindsDictionary = null;
					}
					#endregion
				}

				#region Nodeset variable fields
				this.lazyLoadingSemaphore.Close();
				#endregion

				#region LockManager
				// The factory and the LockManager are disposed last, after everything that creates
				// transactions with them.
				this.transactionFactory.Dispose();
				this.LockManager.Dispose();
				#endregion
			}
		}
		#endregion
		#endregion
	}
}
