/*
 * Builds a graph of broadcast vertices from the rule set's way graph and uses it to decide which
 * roles may see or change which nodes, and which roles must be told about each change. The
 * constructor and Init wrap the way graph in topological order from the start vertex. Per-kind
 * sets taken from DsetaClass filters give administrators, data supervisors, application architects
 * and all roles shortcut visibility. For each transaction, InitBroadcast registers the logged
 * roles and ComputeRolesSeeingRelatedNodesBeforeApply records who sees the nodes related to an
 * incoming action. InflateAndAddToActionListByRole then compares that record with current
 * visibility and stores extra insert or delete actions per role, and EndBroadcast clears the state
 * and wakes one waiter. Visibility is found by walking broadcast edges backward from a node until
 * the role node itself is reached at the start vertex.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Action = Norrizo.Ralvivia.CommunicationData.Action;
using Kind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer {

	/// <summary>
	/// One instance serves many transactions at once: the vertex graph and the kind sets are built
	/// once and shared, while per-transaction state lives in transactionalInformations and in the
	/// oldest-first list.
	/// </summary>
	public class BroadcastWayExplorer {
		/// <summary>
		/// Upper bound checked by InitBroadcast: a new transaction is refused with
		/// BroadcastServerBusyException when the registry already holds more than this many
		/// entries.
		/// </summary>
		private static int maximumTransactionsCountInBroadcast = 64;
		/// <summary>
		/// Per-transaction broadcast state, created by InitBroadcast and emptied by EndBroadcast.
		/// Roles holds the roles logged for the transaction, RolesSeeingRelatedNodesBeforeApply
		/// holds the before-action record, and ImpactedRolesByNodeAction holds the outgoing actions
		/// with the roles to notify.
		/// </summary>
		private class TransactionalInformations {
			/// <summary>
			/// Ordered, so an inflated action and its event actions keep the order in which
			/// InflateAndAddToActionListByRole adds them: Before, the action, JustAfter, After.
			/// </summary>
			public OrderedDictionary<Action, IndexedCollection<HeapNode>> ImpactedRolesByNodeAction;
			public Dictionary<Node, IndexedCollection<HeapNode>> RolesSeeingRelatedNodesBeforeApply;
			public Dictionary<object, UpdateTreeKeyNodeAction> UpdateKeyNodeActionByNewKeys;
			public IndexedCollection<HeapNode> Roles;
			public TransactionalInformations(IndexedCollection<HeapNode> loggedRoles) {
				ImpactedRolesByNodeAction = new OrderedDictionary<Action, IndexedCollection<HeapNode>>();
				RolesSeeingRelatedNodesBeforeApply = new Dictionary<Node, IndexedCollection<HeapNode>>();
				UpdateKeyNodeActionByNewKeys = new Dictionary<object, UpdateTreeKeyNodeAction>();
				Roles = loggedRoles;
			}
		}

		#region BroadcastWayExplorer - Fields and Properties

		/// <summary>
		/// Reads the transaction's entry directly, so it relies on InitBroadcast having registered
		/// the transaction; EndBroadcast removes the entry again.
		/// </summary>
		public OrderedDictionary<Action, IndexedCollection<HeapNode>> ImpactedRolesByNodeAction(BaseTransaction transaction) {
			return transactionalInformations[transaction].ImpactedRolesByNodeAction;
		}

		/// <summary>
		/// Registered transactions ordered by ascending TimeStamp, so index 0 is the oldest. Every
		/// access locks on the list itself.
		/// </summary>
		private List<BaseTransaction> transactionsSortedList = new List<BaseTransaction>();
		/// <summary>
		/// Per-transaction state keyed by transaction; its Count is the capacity gauge checked in
		/// InitBroadcast.
		/// </summary>
		private ThreadSafeDictionary<BaseTransaction, TransactionalInformations> transactionalInformations = new ThreadSafeDictionary<BaseTransaction, TransactionalInformations>();

		/// <summary>
		/// Set by EndBroadcast after a transaction is removed. As an AutoResetEvent it releases one
		/// waiting thread per Set and then resets.
		/// </summary>
		public readonly EventWaitHandle TransactionBroadcasted = new AutoResetEvent(false);

		private TypedRuleSet.TypedRuleSet ruleSet;
		public TypedRuleSet.TypedRuleSet RuleSet {
			get { return ruleSet; }
		}
		/// <summary>
		/// Read through the rule set on each access rather than cached in a field.
		/// </summary>
		private NodeSet nodeSet {
			get { return ruleSet.WritableNodeSet.NodeSet; }
		}

		/// <summary>
		/// Root of the broadcast graph. Forward walks start here with the role node as the node at
		/// this vertex, and backward visibility walks stop here.
		/// </summary>
		private BroadcastVertex startVertex;
		private List<BroadcastVertex> broadcastVertices;
		/// <summary>
		/// Filled by populateVertices. It holds every wrapped way vertex, the start vertex
		/// included, and also serves as the visited set that isReadyToProcess checks.
		/// </summary>
		internal Dictionary<WayVertex, BroadcastVertex> broadcastVertexByRsVertex;
		/// <summary>
		/// GUI vertices are wrapped and registered but never queued, so their outgoing edges are
		/// not explored.
		/// </summary>
		internal Dictionary<GuiVertex, BroadcastGuiVertex> broadcastGuiVertexByRsVertex;

		/// <summary>
		/// Indexes the wrapped vertices by kind for authorization and visibility lookups. It is
		/// rebuilt by populateVertices and never holds the start vertex.
		/// </summary>
		private BroadcastVerticesManager broadcastVerticesManager;
		public BroadcastVerticesManager BroadcastVerticesManager {
			get { return broadcastVerticesManager; }
		}

		/// <summary>
		/// Resolved in the constructor; the cast throws if the kind found is not a heap kind.
		/// </summary>
		private HeapKind dsetaClassKind;
		private HeapKind modePrefixKind;
		/// <summary>
		/// Pairs relations set up in the constructor: the view key kind of the PropertyColumn link
		/// with its property key kind, the view key kind of the ConfiguredView link with its config
		/// key kind, and the parent relation of OutgoingAction with null.
		/// </summary>
		private Dictionary<IKindRelation, IKindRelation> alternativeParentRelations;

		/******************* Specific treatment ********************/
		//These vertices takes precedence over the others to visusalize nodes
		private Dictionary<Kind, Kind> alwaysVisibleKinds;
		/// <summary>
		/// Filled from the DsetaClass entries in the constructor. Data supervisors see all nodes of
		/// kinds whose DsetaClass has an application or accessing filtering, and all inheritance
		/// layer kinds. alwaysVisibleKinds holds kinds with a runtime filtering that are not in the
		/// constructor's list of role, access and IP kinds, plus every inheritance layer kind.
		/// </summary>
		private Dictionary<Kind, Kind> dataSupervisorVisibleKinds;
		/// <summary>
		/// Kinds whose nodes an application architect sees in full: implemented kinds whose typed
		/// constants are generated.
		/// </summary>
		private Dictionary<Kind, Kind> appliArchitectVisibleKinds;

		//These kinds are excluded by alwaysVisibleKinds to be taken into account
		private string[] broadcastExcludedKindsCodes = new string[] {
			"OutgoingAction",
			"TypedNodeAction",
			"TreeKeyEvaluator",
			"KeyKindEvaluator",
			"PropertyEvaluator",
			"OneToOneEvaluator",
			"OneToOneAttributeEvaluator",
			"SqlServiceInfo",
			"SqlFunctionInfo",
			"SqlArgumentInfo",
			"SqlArgument",
			"ExternalService",
			"ExternalFunction",
			"DataSupervisor",
			"Administrator",
			"AppliArchitect",
			"WebServer",
			"Config",
			"RootPrivate"
		};
		/// <summary>
		/// Built from broadcastExcludedKindsCodes in the constructor; a code with no matching kind
		/// is logged and skipped. getReachableNodes leaves out always-visible kinds whose
		/// GetBaseKind result is in this set.
		/// </summary>
		private Dictionary<Kind, Kind> broadcastExcludedKinds;
		/***********************************************************/

		#endregion

		#region BroadcastWayExplorer - Innitialization

		public BroadcastWayExplorer(TypedRuleSet.TypedRuleSet typedRuleSet, BaseTransaction transaction) {
			// Order matters here: the three visibility sets are filled first, the vertex maps and
			// the manager are created before startVertex and populateVertices use them, and the
			// relation kinds are resolved last.
			Log.CodeDebug("BroadcastWayExplorer_ctor()");
			ruleSet = typedRuleSet;

			alwaysVisibleKinds = new Dictionary<Kind, Kind>();
			dataSupervisorVisibleKinds = new Dictionary<Kind, Kind>();
			appliArchitectVisibleKinds = new Dictionary<Kind, Kind>();
			// The runtime filter decides visibility for all roles; the application and accessing
			// filters decide visibility for data supervisors.
			DsetaClassFilter runtimeDsetaClassFilter = ruleSet.Root.Config.DsetaClassFilter(BaseRuleSetStructure.DsetaClassFilterRuleSet);
			DsetaClassFilter accessingDsetaClassFilter = ruleSet.Root.Config.DsetaClassFilter(BaseRuleSetStructure.DsetaClassFilterAccessing);
			DsetaClassFilter applicationDsetaClassFilter = ruleSet.Root.Config.DsetaClassFilter(BaseRuleSetStructure.DsetaClassFilterApplication);
			// Kinds that have a runtime filtering but are still kept out of alwaysVisibleKinds.
			// They are matched by kind code.
			List<string> universalDsetaClassesWithLogicalEmpty = new List<string>(new string[] {
				ruleSet.Global.Kind.Role.Code,
				ruleSet.Global.Kind.Access.Code,
				ruleSet.Global.Kind.LinkBetweenAccessAndRole.Code,
				ruleSet.Global.Kind.ConfigPriority.Code,
				ruleSet.Global.Kind.Ip.Code,
				ruleSet.Global.Kind.IpAddress.Code,
				ruleSet.Global.Kind.IpFiltering.Code,
				ruleSet.Global.Kind.IpRange.Code,
				ruleSet.Global.Kind.IpSubnet.Code,
			});
			// Each DsetaClass adds its kind to zero or more of the three sets. For example, an
			// implemented kind with a runtime filtering, an accessing filtering and no typed
			// constants goes into alwaysVisibleKinds and dataSupervisorVisibleKinds only; if its
			// code is in the list above, it goes only into the supervisor set. Unimplemented kinds
			// and contributors of other types yield no kind and are skipped.
			foreach(DsetaClass dsetaClass in ruleSet.GetAllConfigs().DsetaClassFilters.DsetaClassFilterings.DsetaClasses) {
				bool reachableByEveryone = true;
				bool reachableByDataSupervisor = false;
				bool reachableByAppliArchitect = false;
				Kind kind = null;
				if(dsetaClass.Contributor is TypedRuleSet.Kind && RuleSetTools.IsImplementedKind((TypedRuleSet.Kind)dsetaClass.Contributor)) {
					kind = nodeSet.FindKind(dsetaClass.KindContributor.Code, transaction);
					if(dsetaClass.DsetaClassFiltering(runtimeDsetaClassFilter) == null) {
						reachableByEveryone = false;
					} else if(universalDsetaClassesWithLogicalEmpty.Contains(kind.GetCode(transaction))) {
						reachableByEveryone = false; //Those kinds are present in the rule set but not accessible by the UI
					}
					if(dsetaClass.DsetaClassFiltering(applicationDsetaClassFilter) != null || dsetaClass.DsetaClassFiltering(accessingDsetaClassFilter) != null) {
						reachableByDataSupervisor = true;
					}
					if(((TypedRuleSet.Kind)dsetaClass.Contributor).AreTypedConstantsGenerated) {
						reachableByAppliArchitect = true;
					}
				} else if(dsetaClass.Contributor is InheritanceLayer) {
					reachableByDataSupervisor = true;
					reachableByEveryone = true;
					kind = nodeSet.FindKind(dsetaClass.InheritanceLayerContributor.Code, transaction);
				}
				// Dictionary.Add throws on a duplicate key, so each kind is expected to come from
				// at most one DsetaClass entry.
				if(kind != null) {
					if(reachableByEveryone) {
						alwaysVisibleKinds.Add(kind, kind);
					}
					if(reachableByDataSupervisor) {
						dataSupervisorVisibleKinds.Add(kind, kind);
					}
					if(reachableByAppliArchitect) {
						appliArchitectVisibleKinds.Add(kind, kind);
					}
				}
			}
			broadcastExcludedKinds = new Dictionary<Kind, Kind>();
			foreach(string kindCode in broadcastExcludedKindsCodes) {
				// A kind that cannot be found is only logged, so the excluded set may hold fewer
				// than the nineteen listed codes.
				try {
					Kind kind = nodeSet.FindKind(kindCode, transaction);
					broadcastExcludedKinds.Add(kind, kind);
				} catch(Exception err) {
					Log.Warning("Unable to find kind '" + kindCode + "'", err);
				}
			}

			// Created before startVertex and populateVertices, because populateVertices clears and
			// refills them.
			broadcastVertexByRsVertex = new Dictionary<WayVertex, BroadcastVertex>();
			broadcastGuiVertexByRsVertex = new Dictionary<GuiVertex, BroadcastGuiVertex>();
			broadcastVerticesManager = new BroadcastVerticesManager(this);

			// populateVertices runs with JustPrint here, so consistency problems are logged
			// instead of failing construction. Init can later rebuild with ThrowError.
			startVertex = new BroadcastVertex(this, WayProcessor.FindStartVertex(typedRuleSet), transaction);
			populateVertices(transaction, ErrorBehavior.JustPrint);

			dsetaClassKind = (HeapKind)nodeSet.FindKind(ruleSet.Global.Kind.DsetaClass.Code, transaction);
			modePrefixKind = (HeapKind)nodeSet.FindKind(ruleSet.Global.Kind.ModePrefix.Code, transaction);

			alternativeParentRelations = new Dictionary<IKindRelation, IKindRelation>();
			Kind viewKind = nodeSet.FindKind(ruleSet.Global.Kind.View.Code, transaction);
			Kind propertyKind = nodeSet.FindKind(ruleSet.Global.Kind.Property.Code, transaction);
			LinkKind propertyColumnLinkKind = (LinkKind)nodeSet.FindKind(ruleSet.Global.Kind.PropertyColumn.Code, transaction);
			KeyKind defaultViewKeyKind = propertyColumnLinkKind.KeyKinds[viewKind, "", transaction];
			KeyKind defaultPropertyKeyKind = propertyColumnLinkKind.KeyKinds[propertyKind, "", transaction];
			alternativeParentRelations.Add(defaultViewKeyKind, defaultPropertyKeyKind);

			Kind configKind = nodeSet.FindKind(ruleSet.Global.Kind.Config.Code, transaction);
			LinkKind configuredViewLinkKind = (LinkKind)nodeSet.FindKind(ruleSet.Global.Kind.ConfiguredView.Code, transaction);
			KeyKind localisationDefaultViewViewKeyKind = configuredViewLinkKind.KeyKinds[viewKind, "", transaction];
			KeyKind localisationDefaultViewConfigKeyKind = configuredViewLinkKind.KeyKinds[configKind, "", transaction];
			alternativeParentRelations.Add(localisationDefaultViewViewKeyKind, localisationDefaultViewConfigKeyKind);

			TreeKind outgoingActionTreeKind = (TreeKind)nodeSet.FindKind(ruleSet.Global.Kind.OutgoingAction.Code, transaction);
			alternativeParentRelations.Add(outgoingActionTreeKind.GetParentRelation(transaction), null);
		}

		/// <summary>
		/// Breadth-first rebuild of the broadcast graph. A way vertex is wrapped only once all its
		/// way predecessors are wrapped, and each predecessor meets it again when dequeued. Example
		/// with start S and edges S→A, A→C, A→B, B→C in that order: dequeuing S wraps A; dequeuing
		/// A skips C because B is not yet wrapped, then wraps B; dequeuing B finds both
		/// predecessors of C wrapped and wraps C. Vertices on a loop never become ready, and
		/// checkConsistency reports them.
		/// </summary>
		private void populateVertices(BaseTransaction transaction, ErrorBehavior errorBehavior) {
			broadcastVertices = new List<BroadcastVertex>();
			// Clearing here lets Init rebuild a graph the constructor already built.
			broadcastVertexByRsVertex.Clear();
			broadcastGuiVertexByRsVertex.Clear();
			broadcastVerticesManager.Clear();
			// The start vertex is the only one not registered in the manager, so kind-based
			// lookups never return it.
			broadcastVertices.Add(startVertex);
			broadcastVertexByRsVertex.Add(startVertex.RsVertex, startVertex);//Not added to broadcastVerticesManager.
			while(broadcastVertices.Count > 0) {
				BroadcastVertex broadcastVertex = broadcastVertices[0];
				// Removing the head each time makes the list a first-in first-out queue.
				broadcastVertices.Remove(broadcastVertices[0]);
				foreach(Edge nodeNextEdge in broadcastVertex.RsVertex.NextEdges) {
					if(nodeNextEdge.NextVertex is WayVertex) {
						WayVertex wayVertex = (WayVertex)nodeNextEdge.NextVertex;
						if(isReadyToProcess(wayVertex)) {
							if(!broadcastVertexByRsVertex.ContainsKey(wayVertex)) {
								BroadcastVertex nextBroadcastVertex = new BroadcastVertex(this, wayVertex, transaction);
								broadcastVertices.Add(nextBroadcastVertex);
								broadcastVertexByRsVertex.Add(wayVertex, nextBroadcastVertex);
								broadcastVerticesManager.Add(nextBroadcastVertex, transaction);
							}
						}
					} else {
						// Any next vertex that is not a way vertex is treated as a GUI vertex; the
						// cast throws otherwise.
						GuiVertex nodeGuiVertex = (GuiVertex)nodeNextEdge.NextVertex;
						if(isReadyToProcess(nodeGuiVertex)) {
							if(!broadcastGuiVertexByRsVertex.ContainsKey(nodeGuiVertex)) {
								BroadcastGuiVertex nextBroadcastGuiVertex = new BroadcastGuiVertex(this, nodeGuiVertex, transaction);
								broadcastGuiVertexByRsVertex.Add(nodeGuiVertex, nextBroadcastGuiVertex);
								broadcastVerticesManager.Add(nextBroadcastGuiVertex, transaction);
							}
						}
					}
				}
			}
			// Runs once the whole graph is wrapped, over every way vertex including the start
			// vertex.
			foreach(BroadcastVertex broadcastVertex in broadcastVertexByRsVertex.Values) {
				broadcastVertex.FillInViewAttributes(transaction);
			}
			// The explorer's own check runs first, then the manager's check; both follow
			// errorBehavior.
			checkConsistency(errorBehavior);
			broadcastVerticesManager.CheckConsistency(transaction, errorBehavior);
		}

		/// <summary>
		/// Reports each way vertex of the rule set that the traversal left unwrapped. A vertex with
		/// no way predecessor is unreachable, and the message lists it and every vertex after it.
		/// Any other unwrapped vertex is treated as blocked by a loop, and findCycle supplies the
		/// loop path. With ThrowError the first problem throws; with any other behavior each
		/// problem is logged and checking continues.
		/// </summary>
		private void checkConsistency(ErrorBehavior errorBehavior) {
			List<Vertex> alreadyCheckedVertices = new List<Vertex>();
			foreach(Vertex vertex in ruleSet.Root.Config.Kinds.Vertices) {
				if(alreadyCheckedVertices.Contains(vertex)) {
					continue;
				}
				if(vertex is WayVertex && !broadcastVertexByRsVertex.ContainsKey((WayVertex)vertex)) {
					bool wayVertexIsPresent = false;
					// A vertex with no predecessors, or with only GUI predecessors, counts as
					// unreachable.
					foreach(Vertex fromVertex in vertex.PreviousEdges.PreviousVertices) {
						if(fromVertex is WayVertex) {
							wayVertexIsPresent = true;
						}
					}
					if(!wayVertexIsPresent) {
						List<Vertex> connectedVertices = getAllConnectedVertices(vertex);
						string connectedVertexPaths = "";
						foreach(Vertex connectedVertex in connectedVertices) {
							if(!string.IsNullOrEmpty(connectedVertexPaths)) {
								connectedVertexPaths += "," + Environment.NewLine;
							}
							connectedVertexPaths += Log.MakeLink(connectedVertex.Path, connectedVertex.Node.Guid.ToString());
						}
						if(errorBehavior == ErrorBehavior.ThrowError) {
							throw new ApplicationErrorException("BroadcastErrorUnreachableVertexMessage", vertex.Node.Node_, connectedVertexPaths);
						} else {
							Log.DsetaError(String.Format(Resources.BroadcastErrorUnreachableVertexTitle, vertex.Node.Node_.LogLink), String.Format(Resources.BroadcastErrorUnreachableVertexMessage, vertex.Node.Node_.LogLink, connectedVertexPaths));
						}
					} else {
						Dictionary<Vertex, Vertex> alreadyFound = new Dictionary<Vertex, Vertex>();
						List<string> cycle = findCycle(vertex, null, alreadyFound);
						// Vertices met on the walk are marked as checked only when a loop was
						// found, so the other unwrapped vertices on that loop are not reported a
						// second time.
						if(cycle.Count > 0) {
							alreadyCheckedVertices.AddRange(alreadyFound.Keys);
						}
						// The first element of a found loop is the empty marker, which adds
						// neither text nor a separator.
						string cycleJointTitles = "";
						foreach(string cycleTitle in cycle) {
							if(!string.IsNullOrEmpty(cycleJointTitles)) {
								cycleJointTitles += "," + Environment.NewLine;
							}
							cycleJointTitles += cycleTitle;
						}
						if(errorBehavior == ErrorBehavior.ThrowError) {
							throw new ApplicationErrorException("BroadcastErrorVerticesCycleMessage", vertex.Node.Node_, Environment.NewLine + cycleJointTitles);
						} else {
							Log.DsetaError(String.Format(Resources.BroadcastErrorVerticesCycleTitle, vertex.Node.Node_.LogLink), String.Format(Resources.BroadcastErrorVerticesCycleMessage, vertex.Node.Node_.LogLink, Environment.NewLine + cycleJointTitles));
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects parentVertex and then, recursively along next edges, every vertex after it. A
		/// vertex is listed once for each path that reaches it.
		/// </summary>
		private List<Vertex> getAllConnectedVertices(Vertex parentVertex) {
			List<Vertex> result = new List<Vertex>();
			result.Add(parentVertex);
			foreach(Vertex vertex in parentVertex.NextEdges.NextVertices) {
				result.AddRange(getAllConnectedVertices(vertex));
			}
			return result;
		}

		/// <param name="alreadyFound">Vertices contained in the cycle</param>
		private List<string> findCycle(Vertex firstVertex, Vertex previousVertex, Dictionary<Vertex, Vertex> alreadyFound) {
			// Depth-first walk backward along previous edges from firstVertex, recording each
			// visited vertex in alreadyFound. Reaching a recorded vertex returns the marker list
			// [""]. While unwinding, each level appends one "predecessor -> successor" link and
			// stops trying its other predecessors. Example: for predecessors A←B, B←C, C←A started
			// at A, the walk visits B, C, A, then B again, and returns ["", "B -> A", "A -> C", "C
			// -> B", "B -> A"].
			List<string> result = new List<string>();
			if(previousVertex != null && alreadyFound.ContainsKey(previousVertex)) {
				result.Add(""); //Cycle found !
			} else if(previousVertex == null || !alreadyFound.ContainsKey(previousVertex)) {
				if(previousVertex != null) {
					alreadyFound.Add(previousVertex, previousVertex);
				}
				foreach(Vertex vertex in previousVertex == null ? firstVertex.PreviousEdges.PreviousVertices : previousVertex.PreviousEdges.PreviousVertices) {
					result.AddRange(findCycle(firstVertex, vertex, alreadyFound));
					if(result.Count > 0) {
						if(previousVertex == null) {
							result.Add(vertex.Node.Node_.LogLink + " -> " + firstVertex.Node.Node_.LogLink);
						} else {
							result.Add(vertex.Node.Node_.LogLink + " -> " + previousVertex.Node.Node_.LogLink);
						}
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// True when every way predecessor is already wrapped; GUI predecessors are ignored. A
		/// vertex with no previous edges is ready at once.
		/// </summary>
		private bool isReadyToProcess(WayVertex rsVertex) {
			foreach(Edge rsEdge in rsVertex.PreviousEdges) {
				if(rsEdge.PreviousVertex is WayVertex) {
					WayVertex previousRsVertex = (WayVertex)rsEdge.PreviousVertex;
					if(!broadcastVertexByRsVertex.ContainsKey(previousRsVertex)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Same rule as for a way vertex, except that GUI predecessors must also be wrapped.
		/// </summary>
		private bool isReadyToProcess(GuiVertex rsGuiVertex) {
			foreach(Edge rsEdge in rsGuiVertex.PreviousEdges) {
				if(rsEdge.PreviousVertex is WayVertex) {
					WayVertex previousRsVertex = (WayVertex)rsEdge.PreviousVertex;
					if(!broadcastVertexByRsVertex.ContainsKey(previousRsVertex)) {
						return false;
					}
				}
				if(rsEdge.PreviousVertex is GuiVertex) {
					GuiVertex previousRsGuiVertex = (GuiVertex)rsEdge.PreviousVertex;
					if(!broadcastGuiVertexByRsVertex.ContainsKey(previousRsGuiVertex)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the whole broadcast graph with the caller's error behavior; for example,
		/// ThrowError turns an unreachable or looped vertex into an ApplicationErrorException.
		/// </summary>
		public void Init(BaseTransaction transaction, ErrorBehavior errorBehavior) {
			populateVertices(transaction, errorBehavior);
		}

		#endregion

		#region BroadcastWayExplorer - Browsing - Actions calculations

		/// <summary>
		/// LazyLoadingMode.On makes the traversal skip kinds that are lazily or late loaded. The
		/// elapsed time is logged under the method name.
		/// </summary>
		public IndexedCollection<Node> GetReachableNodesOfRole(NodeSet nodeSet, HeapNode roleNode, LazyLoadingMode clientLazyLoadingMode, BaseTransaction transaction) {
			PerfWatcher watcher = new PerfWatcher();
			IndexedCollection<Node> result = getReachableNodes(roleNode, clientLazyLoadingMode == LazyLoadingMode.On, transaction);
			watcher.TraceAndLog("BroadcatsWayExplorer.GetReachableNodesOfRole()");
			return result;
		}

		/// <summary>
		/// Union of up to three sources. First comes a special-role part, checked in this order so
		/// that only the first matching role applies: the whole structure from the root for an
		/// administrator, the structure restricted to supervisor kinds for a data supervisor, and
		/// every node of the architect kinds for an application architect. Then come the nodes
		/// reached forward from the role node at the start vertex. Last come all nodes of the
		/// always-visible kinds that are neither abstract nor excluded by base kind.
		/// </summary>
		private IndexedCollection<Node> getReachableNodes(HeapNode roleNode, bool lazyLoading, BaseTransaction transaction) {
			PerfWatcher watcher = new PerfWatcher();
			IndexedCollection<Node> result = new IndexedCollection<Node>();
			if(RuleSetTools.IsAdministrator(roleNode, transaction)) {
				result.AddRange(getReachableNodesWithStructure(nodeSet.Root, null, lazyLoading, transaction));
				watcher.TraceAndLog("BroadCastWayExplorer.getReachableNodes(Administrator)");
			} else if(RuleSetTools.IsDataSupervisor(roleNode, transaction)) {
				result.AddRange(getReachableNodesWithStructure(nodeSet.Root, dataSupervisorVisibleKinds, lazyLoading, transaction));
				watcher.TraceAndLog("BroadCastWayExplorer.getReachableNodes(DataSupervisor)");
			} else if(RuleSetTools.IsAppliArchitect(roleNode, transaction)) {
				foreach(Kind kind in appliArchitectVisibleKinds.Keys) {
					result.AddRange(kind.GetAllNodes(transaction));
				}
				watcher.TraceAndLog("BroadCastWayExplorer.getConstantNodes(AppliArchitect)");
			}

			result.AddRange(getReachableNodes(roleNode, startVertex, lazyLoading, transaction));
			watcher.TraceAndLog("BroadCastWayExplorer.getReachableNodes(everyone)");

			foreach(Kind kind in alwaysVisibleKinds.Keys) {
				if(!kind.GetIsAbstract(transaction) && !broadcastExcludedKinds.ContainsKey(kind.GetBaseKind(transaction))) {
					result.AddRange(kind.GetAllNodes(transaction));
				}
			}
			watcher.TraceAndLog("BroadCastWayExplorer.addRuleSetNodes()");
			return result;
		}

		/// <summary>
		/// True only when the client asked for lazy loading and the kind is lazily or late loaded;
		/// with lazyLoading false nothing is skipped.
		/// </summary>
		private bool isLazyLoaded(bool lazyLoading, Kind kind, BaseTransaction transaction) {
			return lazyLoading && kind.LazyLoadingIsLazyLoadedOrLateLoaded(transaction);
		}

		/// <summary>
		/// Depth-first over the containment structure. For each child tree, only, heap and key kind
		/// of the starting node's kind, it collects the direct children, recurses into them, and
		/// adds startingNode itself last. A null visibleKinds means no filter. The filter only
		/// gates children, so the starting node, such as the root, is always included. Key kinds
		/// are filtered and checked for lazy loading through their link kind.
		/// </summary>
		private IEnumerable<Node> getReachableNodesWithStructure(Node startingNode, Dictionary<Kind, Kind> visibleKinds, bool lazyLoading, BaseTransaction transaction) {
			IndexedCollection<Node> result = new IndexedCollection<Node>();
			foreach(TreeKind childTreeKind in startingNode.GetKind(transaction).ChildTreeKinds[transaction]) {
				if(isLazyLoaded(lazyLoading, childTreeKind, transaction)) {
					continue;
				}
				if(visibleKinds == null || visibleKinds.ContainsKey(childTreeKind)) {
					result.AddRange(startingNode.Children(childTreeKind.GetParentRelation(transaction), transaction));
				}
			}
			foreach(OnlyKind childOnlyKind in startingNode.GetKind(transaction).ChildOnlyKinds[transaction]) {
				if(isLazyLoaded(lazyLoading, childOnlyKind, transaction)) {
					continue;
				}
				if(visibleKinds == null || visibleKinds.ContainsKey(childOnlyKind)) {
					Node childNode = startingNode.Child(childOnlyKind.GetParentRelation(transaction), transaction);
					if(childNode != null) {
						result.Add(childNode);
					}
				}
			}
			foreach(HeapKind childHeapKind in startingNode.GetKind(transaction).ChildHeapKinds[transaction]) {
				if(isLazyLoaded(lazyLoading, childHeapKind, transaction)) {
					continue;
				}
				if(visibleKinds == null || visibleKinds.ContainsKey(childHeapKind)) {
					// A heap child is looked up by the heap kind's contributor kinds rather than
					// by a parent relation.
					Node childNode = startingNode.Child(childHeapKind.GetContributorKinds(transaction), transaction);
					if(childNode != null) {
						result.Add(childNode);
					}
				}
			}
			foreach(KeyKind childKeyKind in startingNode.GetKind(transaction).ChildKeyKinds[transaction]) {
				if(isLazyLoaded(lazyLoading, childKeyKind.LinkKind, transaction)) {
					continue;
				}
				if(visibleKinds == null || visibleKinds.ContainsKey(childKeyKind.LinkKind)) {
					result.AddRange(startingNode.Children(childKeyKind, transaction));
				}
			}
			// Iterates a copy because the recursive results are added to result inside the loop;
			// only the direct children found above are recursed into from this level.
			foreach(Node childNode in new List<Node>(result)) {
				result.AddRange(getReachableNodesWithStructure(childNode, visibleKinds, lazyLoading, transaction));
			}
			result.Add(startingNode);
			return result;
		}

		/// <summary>
		/// Forward walk of the broadcast graph. startingNode is the node at broadcastVertex, each
		/// next edge yields the guids of the nodes at the next vertex, and the walk recurses from
		/// those nodes. A null starting node yields an empty collection. Example: role R at the
		/// start vertex with one edge yielding guids g1 and g2 returns R, the nodes for g1 and g2,
		/// and everything reachable from each of them.
		/// </summary>
		private IndexedCollection<Node> getReachableNodes(Node startingNode, BroadcastVertex broadcastVertex, bool lazyLoading, BaseTransaction transaction) {
			IndexedCollection<Node> result = new IndexedCollection<Node>();
			if(startingNode != null) {
				result.Add(startingNode);
				foreach(BroadcastEdge broadcastNextEdge in broadcastVertex.NextEdges) {
					List<NodeGuid> childNodeGuids = broadcastNextEdge.GetNextNodeGuids(startingNode, transaction);
					List<NodeGuid> filteredNodeGuids;
					// In lazy mode only guids whose kind is always present or loaded at startup
					// are followed.
					if(lazyLoading) {
						filteredNodeGuids = new List<NodeGuid>();
						foreach(NodeGuid childNodeGuid in childNodeGuids) {
							if(childNodeGuid.Kind.LazyLoadingIsAlwaysPresentOrLoadedAtStartUp(transaction)) {
								filteredNodeGuids.Add(childNodeGuid);
							}
						}
					} else {
						filteredNodeGuids = childNodeGuids;
					}
					// Skips the node-set lookup and the recursion when no guid remains.
					if(filteredNodeGuids.Count > 0) {
						IndexedCollection<Node> childNodes = new IndexedCollection<Node>(nodeSet.FindNodes(filteredNodeGuids, transaction));
						IndexedCollection<Node> childReachableNodes = getReachableNodes(childNodes, broadcastNextEdge.NextVertex, lazyLoading, transaction);
						result.AddRange(childReachableNodes);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Unions the forward walks from each starting node at the same vertex.
		/// </summary>
		private IndexedCollection<Node> getReachableNodes(IndexedCollection<Node> startingNodes, BroadcastVertex broadcastVertex, bool lazyLoading, BaseTransaction transaction) {
			IndexedCollection<Node> result = new IndexedCollection<Node>();
			foreach(Node startingNode in startingNodes) {
				IndexedCollection<Node> reachableNodes = getReachableNodes(startingNode, broadcastVertex, lazyLoading, transaction);
				result.AddRange(reachableNodes);
			}
			return result;
		}

		/// <summary>
		/// Registers the transaction before any other per-transaction call. The capacity check
		/// comes first, so a refused transaction leaves no state behind. Calling it again for the
		/// same transaction replaces its state with a fresh one but keeps a single entry in the
		/// sorted list.
		/// </summary>
		public void InitBroadcast(IndexedCollection<HeapNode> loggedRoles, Transaction transaction) {
			if(transactionalInformations.Count > maximumTransactionsCountInBroadcast) {
				throw new BroadcastServerBusyException(this, transaction);
			}
			transactionalInformations[transaction] = new TransactionalInformations(loggedRoles);
			lock(transactionsSortedList) {
				if(!transactionsSortedList.Contains(transaction)) {
					transactionsSortedList.Add(transaction);
					// Sorting ascending by TimeStamp after each insert keeps the oldest
					// transaction at index 0 for IsOldestTransaction.
					transactionsSortedList.Sort(delegate(BaseTransaction t1, BaseTransaction t2) {
						return t1.TimeStamp.CompareTo(t2.TimeStamp);
					});
				}
			}
		}

		/// <summary>
		/// An unknown transaction is ignored and does not signal. Otherwise the three collections
		/// are cleared, the transaction leaves the sorted list and the registry, and
		/// TransactionBroadcasted is set to wake one waiter.
		/// </summary>
		public void EndBroadcast(Transaction transaction) {
			if(transactionalInformations.ContainsKey(transaction)) {
				// Cleared in place, so a dictionary obtained earlier through
				// ImpactedRolesByNodeAction is emptied as well.
				transactionalInformations[transaction].ImpactedRolesByNodeAction.Clear();
				transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Clear();
				transactionalInformations[transaction].UpdateKeyNodeActionByNewKeys.Clear();
				lock(transactionsSortedList) {
					transactionsSortedList.Remove(transaction);
				}
				transactionalInformations.Remove(transaction);
				TransactionBroadcasted.Set();
			}
		}

		/// <summary>
		/// True when no transaction is registered or none registered is older. Example: with
		/// registered timestamps 10 and 20, a transaction at 10 gets true and one at 20 gets false.
		/// A tie with the oldest counts as oldest.
		/// </summary>
		public bool IsOldestTransaction(BaseTransaction transaction) {
			lock(transactionsSortedList) {
				if(transactionsSortedList.Count == 0) {
					return true;
				}
				return transactionsSortedList[0].TimeStamp >= transaction.TimeStamp;
			}
		}

		/// <summary>
		/// Records the before-state that getInflatedActionListAndImpactedRoles later compares
		/// against: for each node whose visibility the action may change, the roles that see it
		/// now. It replaces any earlier record for the transaction. For action types other than
		/// insert, delete and state update, the record stays empty.
		/// </summary>
		public void ComputeRolesSeeingRelatedNodesBeforeApply(Action receivedAction, BaseTransaction transaction) {
			PerfWatcher watcher = new PerfWatcher();
			transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Clear();

			//Some parent node visbility are saved because browsing will be done again from the same nodes later in this method
			Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities = new Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>>();

			if(receivedAction is InsertNodeAction) {
				InsertNodeAction insertNodeAction = (InsertNodeAction)receivedAction;
				// For an insert, each backward edge from a vertex of the inserted kind names a
				// relation that links the new node to a parent. The parent and the nodes reachable
				// from it through the edge's next vertex are recorded. Vertices that cannot
				// perform scope are skipped, and a parent already in the record is not walked
				// again.
				foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(insertNodeAction.ImpactedKind)) {
					if(!broadcastVertex.CanPerformScope) {
						continue;
					}
					foreach(BroadcastEdge broadcastEdge in broadcastVertex.NextEdges) {
						if(broadcastEdge.IsBackward) {
							Node parentNode = insertNodeAction.GetParentNode(broadcastEdge.FilteredRelation.Relation, transaction);
							if(parentNode != null && !transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.ContainsKey(parentNode)) {
								addRolesSeeingNode(parentNode, ref alreadyComputedVisibilities, transaction);
								foreach(Node childNode in getNextNodes(broadcastEdge.NextVertex, parentNode, false, transaction)) {
									addRolesSeeingNode(childNode, ref alreadyComputedVisibilities, transaction);
								}
							}
						}
					}
				}
			} else if(receivedAction is DeleteNodeAction) {
				DeleteNodeAction deleteNodeAction = (DeleteNodeAction)receivedAction;
				Node deletedNode = deleteNodeAction.GetDeletedNode(transaction);
				// For a delete, every node reachable forward from the deleted node through each
				// vertex of its kind is recorded. The deleted node is included, since the walk
				// adds its starting node.
				foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(deleteNodeAction.ImpactedKind)) {
					foreach(Node childNode in getNextNodes(broadcastVertex, deletedNode, false, transaction)) {
						addRolesSeeingNode(childNode, ref alreadyComputedVisibilities, transaction);
					}
				}
			} else if(receivedAction is UpdateStateNodeAction) {
				// For a state change, two directions are walked and their results merged before
				// recording. The first runs from the new state node and the OldValue node through
				// edges of the updated kind's vertices whose next kind shares a mode kind with the
				// state kind. The second runs from the updated node and the OldValue node through
				// edges of the state kind's vertices whose next kind shares a mode kind with the
				// updated kind.
				UpdateStateNodeAction updateStateNodeAction = (UpdateStateNodeAction)receivedAction;
				IndexedCollection<Node> dependantNodes = new IndexedCollection<Node>();
				foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateStateNodeAction.ImpactedKind)) {
					foreach(BroadcastEdge broadcastEdge in broadcastVertex.NextEdges) {
						if(updateStateNodeAction.UpdatedState.GetStateKind(transaction).HasCommonModeKindWith(broadcastEdge.NextVertex.Kind, transaction)) {
							dependantNodes.AddRange(getReachableNodes(updateStateNodeAction.StateNodeGuid.GetNode(transaction), broadcastEdge.NextVertex, false, transaction));
							dependantNodes.AddRange(getReachableNodes(updateStateNodeAction.OldValue.GetNode(transaction), broadcastEdge.NextVertex, false, transaction));
						}
					}
				}
				foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateStateNodeAction.StateNodeGuid.NodeGuid.Kind)) {
					foreach(BroadcastEdge broadcastEdge in broadcastVertex.NextEdges) {
						if(updateStateNodeAction.ImpactedKind.HasCommonModeKindWith(broadcastEdge.NextVertex.Kind, transaction)) {
							dependantNodes.AddRange(getReachableNodes(updateStateNodeAction.ImpactedNodeGuid.GetNode(transaction), broadcastEdge.NextVertex, false, transaction));
							dependantNodes.AddRange(getReachableNodes(updateStateNodeAction.OldValue.GetNode(transaction), broadcastEdge.NextVertex, false, transaction));
						}
					}
				}
				foreach(Node dependantNode in dependantNodes) {
					addRolesSeeingNode(dependantNode, ref alreadyComputedVisibilities, transaction);
				}

			}
			watcher.TraceAndLog("BroadcastWayExplorer.ComputeRolesSeeingRelatedNodesBeforeApply(" + receivedAction.GetType().ToString() + ")");
		}

		/// <summary>
		/// Adds to the record rather than replacing, so a node reached along several paths keeps
		/// the union of its roles. The root node is never recorded.
		/// </summary>
		private void addRolesSeeingNode(Node parentNode, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			if(!parentNode.GetIsRoot(transaction)) {
				if(!transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.ContainsKey(parentNode)) {
					transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Add(parentNode, new IndexedCollection<HeapNode>());
				}
				transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply[parentNode].AddRange(getRolesSeeingNode(parentNode, ref alreadyComputedVisibilities, transaction));
			}
		}

		/// <summary>
		/// Forward walk from node at broadcastVertex, copied into a new collection; the result
		/// includes node itself.
		/// </summary>
		private IndexedCollection<Node> getNextNodes(BroadcastVertex broadcastVertex, Node node, bool lazyLoading, BaseTransaction transaction) {
			IndexedCollection<Node> result = new IndexedCollection<Node>();
			result.AddRange(getReachableNodes(node, broadcastVertex, lazyLoading, transaction));
			return result;
		}

		/// <summary>
		/// Expects the record that ComputeRolesSeeingRelatedNodesBeforeApply made for the same
		/// action, because the inflation compares it with current visibility. If no role sees the
		/// impacted node, nothing is recorded, not even the inflated actions.
		/// </summary>
		public void InflateAndAddToActionListByRole(NodeAction receivedNodeAction, BaseTransaction transaction) {
			Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities = new Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>>();
			IndexedCollection<HeapNode> impactedRoles = getRolesSeeingNode(receivedNodeAction.GetImpactedNode(transaction), ref alreadyComputedVisibilities, transaction);
			if(impactedRoles.Count > 0) {
				IDictionary<NodeAction, IndexedCollection<HeapNode>> nodeActionsAndImpactedRolesList = getInflatedActionListAndImpactedRoles(receivedNodeAction, impactedRoles, ref alreadyComputedVisibilities, transaction);
				foreach(NodeAction inflatedNodeAction in nodeActionsAndImpactedRolesList.Keys) {
					// Each inflated action is stored together with its Before, JustAfter and After
					// event actions, all with empty role sets at first. The line below then gives
					// the action itself its roles, so the event entries stay empty. The received
					// action gets only its own entry.
					if(inflatedNodeAction != receivedNodeAction) {
						foreach(Action action in getActionsPlusEvents(inflatedNodeAction, transaction)) {
							transactionalInformations[transaction].ImpactedRolesByNodeAction.Add(action, new IndexedCollection<HeapNode>());
						}
					}
					transactionalInformations[transaction].ImpactedRolesByNodeAction[inflatedNodeAction] = nodeActionsAndImpactedRolesList[inflatedNodeAction];
				}
				// Building the role list costs one contributor lookup per role, so it runs only in
				// full trace mode.
				if(Log.FullTraceMode) {
					string impactedRolesString = "";
					foreach(HeapNode impactedRoleNode in impactedRoles) {
						impactedRolesString += impactedRoleNode.GetContributor(transaction).ToString() + ", ";
					}
					Log.DsetaDebug("Logged impacted Roles: " + impactedRolesString);
				}
			}
		}

		/// <summary>
		/// Compares each recorded node's roles before the action with its roles now. For an insert,
		/// roles that newly see a node get an insert action for it. For a delete, roles that no
		/// longer see it get a delete action. A state update produces both. The received action
		/// always maps to impactedRoles. Example: node P seen by {R1} before and by {R1, R2} after
		/// an insert yields an insert of P for R2 alone. An action that gains no role is created
		/// but not added.
		/// </summary>
		private IDictionary<NodeAction, IndexedCollection<HeapNode>> getInflatedActionListAndImpactedRoles(NodeAction receivedNodeAction, IndexedCollection<HeapNode> impactedRoles, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			Dictionary<NodeAction, IndexedCollection<HeapNode>> inflatedActionListAndImpactedRoles = new Dictionary<NodeAction, IndexedCollection<HeapNode>>();
			if(receivedNodeAction is InsertNodeAction) {
				inflatedActionListAndImpactedRoles[receivedNodeAction] = impactedRoles;
				Node insertedNode = ((InsertNodeAction)receivedNodeAction).GetImpactedNode(transaction);
				foreach(Node parentNode in transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Keys) {
					// The inserted node is already covered by the received action.
					if(insertedNode == parentNode) {
						continue;
					}
					NodeAction createParentNodeAction = InsertNodeAction.FromNode(parentNode, transaction);
					createParentNodeAction.Source = ActionSource.Broadcast;
					foreach(HeapNode newRoleNode in getRolesSeeingNode(parentNode, ref alreadyComputedVisibilities, transaction)) {
						if(transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply[parentNode].Contains(newRoleNode)) {
							continue;
						}
						addImpactedRoleToNodeAction(newRoleNode, createParentNodeAction, inflatedActionListAndImpactedRoles);
					}
				}
			} else if(receivedNodeAction is DeleteNodeAction) {
				inflatedActionListAndImpactedRoles[receivedNodeAction] = impactedRoles;
				Node deletedNode = ((DeleteNodeAction)receivedNodeAction).GetDeletedNode(transaction);
				foreach(Node parentNode in transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Keys) {
					if(deletedNode == parentNode) {
						continue;
					}
					NodeAction updateParentNodeAction = DeleteNodeAction.FromNode(nodeSet, parentNode, transaction);
					updateParentNodeAction.Source = ActionSource.Broadcast;
					IndexedCollection<HeapNode> newRoleNodes = getRolesSeeingNode(parentNode, ref alreadyComputedVisibilities, transaction);
					foreach(HeapNode oldRoleNode in transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply[parentNode]) {
						if(newRoleNodes.Contains(oldRoleNode)) {
							continue;
						}
						addImpactedRoleToNodeAction(oldRoleNode, updateParentNodeAction, inflatedActionListAndImpactedRoles);
					}
				}
			} else if(receivedNodeAction is UpdateStateNodeAction) {
				Dictionary<NodeAction, IndexedCollection<HeapNode>> insertParentNodeActionAndImpactedRolesList = new Dictionary<NodeAction, IndexedCollection<HeapNode>>();
				Dictionary<NodeAction, IndexedCollection<HeapNode>> deleteParentNodeActionAndImpactedRolesList = new Dictionary<NodeAction, IndexedCollection<HeapNode>>();
				Node updatedNode = ((UpdateStateNodeAction)receivedNodeAction).GetUpdatedNode(transaction);
				// Inserts and deletes are gathered in separate maps and then copied into the
				// result, inserts first and deletes second, with the received action assigned
				// last.
				foreach(Node parentNode in transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply.Keys) {
					NodeAction insertParentNodeAction = InsertNodeAction.FromNode(parentNode, transaction);
					NodeAction deleteParentNodeAction = DeleteNodeAction.FromNode(nodeSet, parentNode, transaction);
					insertParentNodeAction.Source = ActionSource.Broadcast;
					deleteParentNodeAction.Source = ActionSource.Broadcast;
					IndexedCollection<HeapNode> roleNodes = getRolesSeeingNode(parentNode, ref alreadyComputedVisibilities, transaction);
					foreach(HeapNode newRoleNode in roleNodes) {
						if(transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply[parentNode].Contains(newRoleNode)) {
							continue;
						}
						addImpactedRoleToNodeAction(newRoleNode, insertParentNodeAction, insertParentNodeActionAndImpactedRolesList);
					}
					foreach(HeapNode oldRoleNode in transactionalInformations[transaction].RolesSeeingRelatedNodesBeforeApply[parentNode]) {
						if(roleNodes.Contains(oldRoleNode)) {
							continue;
						}
						addImpactedRoleToNodeAction(oldRoleNode, deleteParentNodeAction, deleteParentNodeActionAndImpactedRolesList);
					}
				}
				foreach(NodeAction nodeAction in insertParentNodeActionAndImpactedRolesList.Keys) {
					inflatedActionListAndImpactedRoles[nodeAction] = insertParentNodeActionAndImpactedRolesList[nodeAction];
				}
				foreach(NodeAction nodeAction in deleteParentNodeActionAndImpactedRolesList.Keys) {
					inflatedActionListAndImpactedRoles[nodeAction] = deleteParentNodeActionAndImpactedRolesList[nodeAction];
				}
				inflatedActionListAndImpactedRoles[receivedNodeAction] = impactedRoles;
			} else {
				inflatedActionListAndImpactedRoles[receivedNodeAction] = impactedRoles;
			}
			return inflatedActionListAndImpactedRoles;
		}

		/// <summary>
		/// Creates the role set the first time a node action gains a role, so actions without any
		/// role never appear in the map.
		/// </summary>
		private void addImpactedRoleToNodeAction(HeapNode roleNode, NodeAction nodeAction, Dictionary<NodeAction, IndexedCollection<HeapNode>> inflatedActionListAndImpactedRoles) {
			if(!inflatedActionListAndImpactedRoles.ContainsKey(nodeAction)) {
				inflatedActionListAndImpactedRoles.Add(nodeAction, new IndexedCollection<HeapNode>());
			}
			inflatedActionListAndImpactedRoles[nodeAction].Add(roleNode);
		}

		/// <summary>
		/// Wraps a node action with its event actions in the order Before, action, JustAfter,
		/// After. The list is constructed with null.
		/// </summary>
		private ActionsList getActionsPlusEvents(NodeAction nodeAction, BaseTransaction transaction) {
			ActionsList actions = new ActionsList(null);
			actions.Add(new BeforeEventInvokeAction(nodeAction, false, false), transaction);
			actions.Add((NodeAction)nodeAction, transaction);
			actions.Add(new JustAfterEventInvokeAction(nodeAction, false, false), transaction);
			actions.Add(new AfterEventInvokeAction(nodeAction, false, false), transaction);
			return actions;
		}

		#endregion

		#region BroadcastWayExplorer - Browsing - Authorization tools

		/// <summary>
		/// Checks every node action of a list against the list's role and throws
		/// ApplicationErrorException at the first refused one; other actions pass unchecked. An
		/// administrator approves the whole list at its first node action. A data supervisor passes
		/// actions on supervisor kinds. Any other node action type throws NotSupportedException.
		/// </summary>
		public void CheckAuthorization(ActionsList actions, BaseTransaction transaction) {
			foreach(Action action in actions) {
				if(action is NodeAction) {
					NodeAction nodeAction = (NodeAction)action;
					if(RuleSetTools.IsAdministrator(actions.Role, transaction)) {
						return;
					}
					if(RuleSetTools.IsDataSupervisor(actions.Role, transaction) && dataSupervisorVisibleKinds.ContainsKey(nodeAction.ImpactedKind)) {
						continue;
					}
					if(nodeAction is InsertNodeAction) {
						checkInsertNodeActionAuthorization((InsertNodeAction)nodeAction, actions.Role, transaction);
					} else if(nodeAction is DeleteNodeAction) {
						checkDeleteNodeActionAuthorization((DeleteNodeAction)nodeAction, actions.Role, transaction);
					} else if(nodeAction is UpdateTreeKeyNodeAction) {
						checkUpdateTreeKeyNodeActionAuthorization((UpdateTreeKeyNodeAction)nodeAction, actions.Role, transaction);
					} else if(nodeAction is UpdateFieldNodeAction) {
						checkUpdateFieldNodeActionAuthorization((UpdateFieldNodeAction)nodeAction, actions.Role, transaction);
					} else if(nodeAction is UpdateStateNodeAction) {
						checkUpdateStateNodeActionAuthorization((UpdateStateNodeAction)nodeAction, actions.Role, transaction);
					} else if(nodeAction is UpdateTriggerNodeAction) {
						checkUpdateTriggerNodeActionAuthorization((UpdateTriggerNodeAction)nodeAction, actions.Role, transaction);
					} else {
						throw new NotSupportedException();
					}
				}
			}
		}

		/// <summary>
		/// Actions refused for parent creation when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update.
		/// </summary>
		private void checkInsertNodeActionAuthorization(InsertNodeAction insertNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			List<ExceptionMessage> messages = new List<ExceptionMessage>();
			// Tries each vertex of the inserted kind found for the role. The first vertex that
			// passes the field, state and insert checks authorizes the action. Each refusal adds
			// one message. If no vertex authorizes, all messages are attached to one exception,
			// with no messages when the kind has no vertex for the role.
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(insertNodeAction.NodeKind, roleNode, transaction)) {
				if(broadcastVertex.AllowInsert) {
					ExceptionMessage fieldMessage = broadcastVertex.CanProceedOnInsert(insertNodeAction.FieldValueList, transaction);
					if(fieldMessage != null) {
						messages.Add(fieldMessage);
						continue;
					}
					ExceptionMessage currentStateMessage = broadcastVertex.CanProceedOnInsert(insertNodeAction.StateNodeGuidsList, roleNode, transaction) as ExceptionMessage;
					if(currentStateMessage != null) {
						messages.Add(currentStateMessage);
						continue;
					}
					ExceptionMessage canInsertMessage = broadcastVertex.CanInsert(insertNodeAction, roleNode, transaction);
					if(canInsertMessage != null) {
						messages.Add(canInsertMessage);
						continue;
					}

					//Managing Upsert case
					if(insertNodeAction.AllowConvertToUpdate) {
						// The authorizing vertex decides whether the insert may still become an
						// update: it must allow conversion for both the field values and the
						// states, otherwise conversion is switched off on the action itself.
						if(!broadcastVertex.CanConvertToUpdate(insertNodeAction.FieldValueList) || !broadcastVertex.CanConvertToUpdate(insertNodeAction.StateNodeGuidsList)) {
							insertNodeAction.AllowConvertToUpdate = false;
						}
					}
					return;
				} else {
					messages.Add(new ExceptionMessage("BroadcastAuthorizationVertexDoesNotAllowInsert", broadcastVertex.RsVertex.Node.Node_.LogLink));
				}
			}
			ApplicationErrorException exception = new ApplicationErrorException("UnauthorizedNodeAction", "insert", insertNodeAction, roleNode);
			exception.Append(messages);
			throw exception;
		}

		/// <summary>
		/// Actions refused for parent creation/update when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update
		/// </summary>
		private void checkDeleteNodeActionAuthorization(DeleteNodeAction deleteNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			// Needs a vertex that allows deletion and through which the role currently sees the
			// node.
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(deleteNodeAction.NodeKind, roleNode, transaction)) {
				if(broadcastVertex.AllowDelete) {
					if(broadcastVertex.CanSeeNode(deleteNodeAction.ImpactedNodeGuid.GetNode(transaction), roleNode, transaction)) {
						return;
					}
				}
			}
			throw new ApplicationErrorException("UnauthorizedNodeAction", "delete", deleteNodeAction, roleNode);
		}

		/// <summary>
		/// Actions refused for parent creation/update when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update 
		/// </summary>
		private void checkUpdateTreeKeyNodeActionAuthorization(UpdateTreeKeyNodeAction updateTreeKeyNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			// Needs a vertex where the tree key is editable and through which the role sees the
			// node.
			Node updatedNode = updateTreeKeyNodeAction.GetUpdatedNode(transaction);
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateTreeKeyNodeAction.NodeKind, roleNode, transaction)) {
				//Regles renommer et déplacer/ordonner...
				if(broadcastVertex.IsTreeKeyEditable && broadcastVertex.CanSeeNode(updatedNode, roleNode, transaction)) {
					return;
				}
			}
			throw new ApplicationErrorException("UnauthorizedNodeAction", "update tree key", updateTreeKeyNodeAction, roleNode);
		}

		/// <summary>
		/// Actions refused for parent creation/update when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update
		/// </summary>
		private void checkUpdateFieldNodeActionAuthorization(UpdateFieldNodeAction updateFieldNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			Node updatedNode = updateFieldNodeAction.GetUpdatedNode(transaction);
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateFieldNodeAction.NodeKind, roleNode, transaction)) {
				// The field of the new value must be listed as editable on the vertex; fields not
				// listed are refused even when the node is visible.
				if(broadcastVertex.EditableFields.Contains(updateFieldNodeAction.FieldValue.Field) && broadcastVertex.CanSeeNode(updatedNode, roleNode, transaction)) {
					return;
				}
			}
			throw new ApplicationErrorException("UnauthorizedNodeAction", "update field", updateFieldNodeAction, roleNode);
		}

		/// <summary>
		/// Actions refused for parent creation/update when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update 
		/// </summary>
		private void checkUpdateStateNodeActionAuthorization(UpdateStateNodeAction updateStateNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			Node updatedNode = updateStateNodeAction.GetUpdatedNode(transaction);
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateStateNodeAction.NodeKind, roleNode, transaction)) {
				// CanProceed receives the target state from the action, and the node must also be
				// visible to the role through the same vertex.
				if(broadcastVertex.CanProceed(updateStateNodeAction.StateNodeGuid, roleNode, transaction) && broadcastVertex.CanSeeNode(updatedNode, roleNode, transaction)) {
					return;
				}
			}
			throw new ApplicationErrorException("UnauthorizedNodeAction", "update state", updateStateNodeAction, roleNode);
		}

		/// <summary>
		/// Actions refused for parent creation/update when role cannot see a node - We should not check parent creation : the role may create the structure to see the child after the update
		/// </summary>
		private void checkUpdateTriggerNodeActionAuthorization(UpdateTriggerNodeAction updateTriggerNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			Node updatedNode = updateTriggerNodeAction.GetUpdatedNode(transaction);
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(updateTriggerNodeAction.NodeKind, roleNode, transaction)) {
				// The trigger must be listed as editable on a vertex through which the role sees
				// the node.
				if(broadcastVertex.EditableTriggers.Contains(updateTriggerNodeAction.Trigger) && broadcastVertex.CanSeeNode(updatedNode, roleNode, transaction)) {
					return;
				}
			}
			throw new ApplicationErrorException("UnauthorizedNodeAction", "update trigger", updateTriggerNodeAction, roleNode);
		}
		#endregion

		#region BroadcastWayExplorer - Browsing - Role visulaization

		/// <summary>
		/// Used to short-circuit all role-based walks for kinds every role may see.
		/// </summary>
		public bool IsKindAlwaysVisible(Kind kind) {
			return alwaysVisibleKinds.ContainsKey(kind);
		}

		/// <summary>
		/// Shortcuts are checked first, in this order: administrator, data supervisor on its kinds,
		/// application architect on its kinds, then always-visible kind. Otherwise each vertex of
		/// the node's kind for the role is tried with CanSeeNode on a copy of the vertex list, with
		/// alreadySeenNodes shared as a cache.
		/// </summary>
		public bool IsNodeVisible(Node impactedNode, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			if(RuleSetTools.IsAdministrator(roleNode, transaction)) {
				return true;
			} else if(RuleSetTools.IsDataSupervisor(roleNode, transaction) && dataSupervisorVisibleKinds.ContainsKey(impactedNode.GetKind(transaction))) {
				return true;
			} else if(RuleSetTools.IsAppliArchitect(roleNode, transaction) && appliArchitectVisibleKinds.ContainsKey(impactedNode.GetKind(transaction))) {
				return true;
			} else if(IsKindAlwaysVisible(impactedNode.GetKind(transaction))) {
				return true;
			}
			foreach(BroadcastVertex broadcastVertex in new List<BroadcastVertex>(broadcastVerticesManager.GetBroadcastVertices(impactedNode.GetKind(transaction), roleNode, transaction))) {
				if(broadcastVertex.CanSeeNode(impactedNode, roleNode, ref alreadySeenNodes, transaction)) {
					return true;
				}
			}
			return false;
		}

		private IndexedCollection<HeapNode> getRolesSeeingNode(Node impactedNode, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			return getRolesSeeingNode(impactedNode, null, ref alreadyComputedVisibilities, transaction);
		}

		/// <summary>
		/// Union of the roles found by walking back from each vertex of the node's kind and the
		/// special roles from getSpecialRolesSeeingNode. For an always-visible kind it returns the
		/// transaction's own Roles collection instead.
		/// </summary>
		private IndexedCollection<HeapNode> getRolesSeeingNode(Node impactedNode, Node nodeToIgnore, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			if(IsKindAlwaysVisible(impactedNode.GetKind(transaction))) {
				return transactionalInformations[transaction].Roles;//Roles are visible through StructuredValue.DsetaClass
			}
			IndexedCollection<HeapNode> roleNodes = new IndexedCollection<HeapNode>();
			foreach(BroadcastVertex broadcastVertex in broadcastVerticesManager.GetBroadcastVertices(impactedNode.GetKind(transaction))) {
				roleNodes.AddRange(getRolesSeeingNode(broadcastVertex, impactedNode, nodeToIgnore, ref alreadyComputedVisibilities, transaction));
			}
			roleNodes.AddRange(getSpecialRolesSeeingNode(impactedNode, transaction));
			return roleNodes;
		}

		/// <summary>
		/// Filters the logged roles with the same role shortcuts as IsNodeVisible, without the
		/// always-visible check.
		/// </summary>
		private IndexedCollection<HeapNode> getSpecialRolesSeeingNode(Node impactedNode, BaseTransaction transaction) {
			IndexedCollection<HeapNode> result = new IndexedCollection<HeapNode>();
			foreach(HeapNode roleNode in transactionalInformations[transaction].Roles) {
				if(RuleSetTools.IsAdministrator(roleNode, transaction)) {
					result.Add(roleNode);
				} else if(RuleSetTools.IsDataSupervisor(roleNode, transaction) && dataSupervisorVisibleKinds.ContainsKey(impactedNode.GetKind(transaction))) {
					result.Add(roleNode);
				} else if(RuleSetTools.IsAppliArchitect(roleNode, transaction) && appliArchitectVisibleKinds.ContainsKey(impactedNode.GetKind(transaction))) {
					result.Add(roleNode);
				}
			}
			return result;
		}

		/// <summary>
		/// Always-visible kinds short-circuit; otherwise the result comes from a backward walk
		/// starting at broadcastVertex.
		/// </summary>
		internal bool IsRoleSeeingNode(BroadcastVertex broadcastVertex, Node impactedNode, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			if(IsKindAlwaysVisible(impactedNode.GetKind(transaction))) {
				return true;
			}
			return isRoleSeeingNode(broadcastVertex, impactedNode, roleNode, ref alreadySeenNodes, transaction);
		}

		/// <summary>
		/// Starts with a fresh cache, so results are not shared between calls.
		/// </summary>
		internal bool IsRoleSeeingNode(BroadcastVertex broadcastVertex, Node impactedNode, HeapNode roleNode, BaseTransaction transaction) {
			Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes = new Dictionary<BroadcastVertex, IndexedCollection<Node>>();
			return IsRoleSeeingNode(broadcastVertex, impactedNode, roleNode, ref alreadySeenNodes, transaction);
		}

		private bool isRoleSeeingNode(BroadcastVertex broadcastVertex, Node impactedNode, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			return isRoleSeeingNodeWithWays(broadcastVertex, impactedNode, roleNode, ref alreadySeenNodes, transaction);
		}

		/// <summary>
		/// True when walking backward from the node at broadcastVertex reaches roleNode itself. At
		/// each step, every previous edge maps the node to its previous nodes at the previous
		/// vertex. The walk stops at the start vertex and at kinds the manager does not hold.
		/// Example: node A at a vertex whose previous edge from the start vertex yields R gives
		/// true for role R and false for any other role.
		/// </summary>
		private bool isRoleSeeingNodeWithWays(BroadcastVertex broadcastVertex, Node impactedNode, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			if(impactedNode == roleNode) {
				return true;
			}
			if(alreadySeenNodes != null && alreadySeenNodes.ContainsKey(broadcastVertex) && alreadySeenNodes[broadcastVertex].Contains(impactedNode)) {
				return true;
			}
			if(broadcastVertex != startVertex && broadcastVerticesManager.ContainsKind(impactedNode.GetKind(transaction))) {
				foreach(BroadcastEdge broadcastEdge in broadcastVertex.PreviousEdges) {
					bool result = isRoleSeeingNodeWithWays(broadcastEdge.PreviousVertex, broadcastEdge.GetPreviousNodes(impactedNode, transaction), roleNode, ref alreadySeenNodes, transaction);
					if(result) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only positive answers are cached: the first visible node is recorded under
		/// broadcastVertex, and the remaining nodes are not examined.
		/// </summary>
		private bool isRoleSeeingNodeWithWays(BroadcastVertex broadcastVertex, IndexedCollection<Node> impactedNodes, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			foreach(Node impactedNode in impactedNodes) {
				bool result = isRoleSeeingNodeWithWays(broadcastVertex, impactedNode, roleNode, ref alreadySeenNodes, transaction);
				if(result) {
					if(alreadySeenNodes != null) {
						if(!alreadySeenNodes.ContainsKey(broadcastVertex)) {
							alreadySeenNodes[broadcastVertex] = new IndexedCollection<Node>();
						}
						alreadySeenNodes[broadcastVertex].Add(impactedNode);
					}
					return true;
				}
			}
			return false;
		}

		private IndexedCollection<HeapNode> getRolesSeeingNode(BroadcastVertex broadcastVertex, Node impactedNode, Node nodeToIgnore, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			return getRolesSeeingNodeWithWays(broadcastVertex, impactedNode, nodeToIgnore, ref alreadyComputedVisibilities, transaction);
		}

		/// <summary>
		/// Collects every logged role from which the node is reachable backward, memoized per node
		/// and vertex. A HeapNode counts as a role itself when it is among the logged roles, or
		/// when no state is registered for the transaction. nodeToIgnore yields an empty set and
		/// stops the walk through it.
		/// </summary>
		private IndexedCollection<HeapNode> getRolesSeeingNodeWithWays(BroadcastVertex broadcastVertex, Node impactedNode, Node nodeToIgnore, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			IndexedCollection<HeapNode> result = new IndexedCollection<HeapNode>();
			if(alreadyComputedVisibilities.ContainsKey(impactedNode) && alreadyComputedVisibilities[impactedNode].ContainsKey(broadcastVertex)) {
				return alreadyComputedVisibilities[impactedNode][broadcastVertex];
			}
			if(impactedNode != nodeToIgnore) {
				if(impactedNode is HeapNode && (!transactionalInformations.ContainsKey(transaction) || transactionalInformations[transaction].Roles.Contains((HeapNode)impactedNode))) {
					result.Add((HeapNode)impactedNode);
				}
				// Example: node A at vertex V whose previous edge from the start vertex yields R.
				// The call for (A, V) recurses into (R, start), which returns {R} because R is
				// logged and the start vertex ends the walk; both results are then cached.
				if(broadcastVertex != startVertex && broadcastVerticesManager.ContainsKind(impactedNode.GetKind(transaction))) {
					foreach(BroadcastEdge broadcastEdge in broadcastVertex.PreviousEdges) {
						result.AddRange(getRolesSeeingNodesWithWays(broadcastEdge.PreviousVertex, broadcastEdge.GetPreviousNodes(impactedNode, transaction), nodeToIgnore, ref alreadyComputedVisibilities, transaction));
					}
				}
			}
			// The result is stored even when empty, so later calls for the same node and vertex
			// reuse it without walking again.
			if(!alreadyComputedVisibilities.ContainsKey(impactedNode)) {
				alreadyComputedVisibilities.Add(impactedNode, new Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>());
			}
			alreadyComputedVisibilities[impactedNode].Add(broadcastVertex, result);
			return result;
		}

		/// <summary>
		/// Unions the backward walks of several previous nodes at one vertex, each going through
		/// the shared cache.
		/// </summary>
		private IndexedCollection<HeapNode> getRolesSeeingNodesWithWays(BroadcastVertex broadcastVertex, IndexedCollection<Node> impactedNodes, Node nodeToIgnore, ref Dictionary<Node, Dictionary<BroadcastVertex, IndexedCollection<HeapNode>>> alreadyComputedVisibilities, BaseTransaction transaction) {
			IndexedCollection<HeapNode> result = new IndexedCollection<HeapNode>();
			foreach(Node impactedNode in impactedNodes) {
				result.AddRange(getRolesSeeingNodeWithWays(broadcastVertex, impactedNode, nodeToIgnore, ref alreadyComputedVisibilities, transaction));
			}
			return result;
		}
		#endregion
	}
}
