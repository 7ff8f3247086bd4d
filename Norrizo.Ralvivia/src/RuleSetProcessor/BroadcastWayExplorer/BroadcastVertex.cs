/*
 * Wraps a rule-set WayVertex as a vertex of a broadcast graph, resolves its kinds in the vertex
 * node's node set, and links it to previously built broadcast vertices through BroadcastEdge
 * objects. FillInViewAttributes then reads the vertex's views to collect editable fields, states
 * and triggers, the tree-key flag, and the wrapping vertices used for visibility checks. The
 * authorization methods use these collections. Values not set by the expander are checked against
 * the editable sets. Visibility is delegated to BroadcastWayExplorer.IsRoleSeeingNode through
 * previous-edge vertices, parent wrapping vertices and state wrapping vertices. Vertices must be
 * built predecessor-first, and FillInViewAttributes must run once every vertex is registered in
 * broadcastVertexByRsVertex.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Norrizo.Ralvivia.CommunicationData;
	using Norrizo.Ralvivia.Data;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Ralvivia.TypedRuleSet;
	using Norrizo.Tools.Common;
	using State = Norrizo.Ralvivia.Data.State;
	using Field = Norrizo.Ralvivia.Data.Field;
	using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
	using Kind = Norrizo.Ralvivia.Data.Kind;
	using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
	using Trigger = Norrizo.Ralvivia.Data.Trigger;

	public class BroadcastVertex {
		private readonly BroadcastWayExplorer broadcastWayExplorer;
		private readonly NodeSet nodeSet;

		private readonly Kind kind;
		private readonly WayVertex rsVertex;
		private readonly Kind startingPointKind;
		/// <summary>
		/// Filled only by this vertex's constructor; each edge kept here is also appended to the
		/// previous vertex's nextEdges, so the two lists mirror each other.
		/// </summary>
		private readonly List<BroadcastEdge> previousEdges = new List<BroadcastEdge>();
		/// <summary>
		/// Internal so that the constructors of later vertices can append the edges they create
		/// toward this vertex.
		/// </summary>
		internal readonly List<BroadcastEdge> nextEdges = new List<BroadcastEdge>();
		internal readonly List<BroadcastGuiEdge> nextGuiEdges = new List<BroadcastGuiEdge>();

		private readonly IndexedCollection<Field> editableFields = new IndexedCollection<Field>();
		private readonly IndexedCollection<State> editableStates = new IndexedCollection<State>();
		private readonly IndexedCollection<Trigger> editableTriggers = new IndexedCollection<Trigger>();
		/// <summary>
		/// A state gets a key for every state column seen, even with no wrapping vertex; an empty
		/// collection means visibility of that state's node is not restricted.
		/// </summary>
		private readonly Dictionary<State, IndexedCollection<BroadcastVertex>> stateWrappingVertices = new Dictionary<State, IndexedCollection<BroadcastVertex>>();
		/// <summary>
		/// Vertices through which a parent node may be seen, gathered from parent, key, contributor
		/// and child-link columns; consulted by canSeeParentNode after the previous-edge vertices.
		/// </summary>
		private readonly IndexedCollection<BroadcastVertex> parentWrappingVertices = new IndexedCollection<BroadcastVertex>();

		/// <summary>
		/// Accumulated with OR over all tree views, so once true it stays true.
		/// </summary>
		private bool isTreeKeyEdidatble;

		public BroadcastWayExplorer BroadcastWayExplorer => broadcastWayExplorer;

		public Kind Kind => kind;
		public Kind StartingPointKind => startingPointKind;
		public WayVertex RsVertex => rsVertex;

		public ICollection<BroadcastEdge> PreviousEdges => previousEdges;
		public ICollection<BroadcastEdge> NextEdges => nextEdges;
		public ICollection<BroadcastGuiEdge> NextGuiEdges => nextGuiEdges;

		public ICollection<Field> EditableFields => editableFields;
		public ICollection<State> EditableStates => editableStates;
		public ICollection<Trigger> EditableTriggers => editableTriggers;

		public bool IsTreeKeyEditable => isTreeKeyEdidatble;

		public bool IsStartVertex => WayProcessor.IsStartVertex(RsVertex);

		/// <summary>
		/// True as soon as any incoming edge allows insert; a vertex with no previous edges yields
		/// false.
		/// </summary>
		public bool AllowInsert {
			get {
				foreach(BroadcastEdge previousEdge in PreviousEdges) {
					if(previousEdge.AllowInsert) {
						return true;
					}
				}
				return false;
			}
		}

		public bool AllowDelete {
			get {
				foreach(BroadcastEdge previousEdge in PreviousEdges) {
					if(previousEdge.AllowDelete) {
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when at least one incoming edge is forward; false with no previous edges.
		/// </summary>
		public bool CanPerformScope {
			get {
				foreach(BroadcastEdge previousEdge in PreviousEdges) {
					if(previousEdge.IsForward) {
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// The broadcast kinds are looked up by code in the node set of the rule-set vertex's node;
		/// startingPointKind stays null when the rule-set vertex has none.
		/// </summary>
		internal BroadcastVertex(BroadcastWayExplorer broadcastWayExplorer, WayVertex rsVertex, BaseTransaction transaction) {
			this.broadcastWayExplorer = broadcastWayExplorer;
			this.nodeSet = rsVertex.Node.WritableNodeSet.NodeSet;
			this.rsVertex = rsVertex;
			this.kind = nodeSet.FindKind(this.RsVertex.Kind.Code, transaction);
			if(rsVertex.StartingPointKind != null) {
				this.startingPointKind = nodeSet.FindKind(this.RsVertex.StartingPointKind.Code, transaction);
			}
			foreach(Edge rsPreviousEdge in rsVertex.PreviousEdges) {
				// Only complete edges coming from a WayVertex are kept; the dictionary indexer
				// throws if that predecessor has no broadcast vertex yet, which is why
				// predecessors must be built first.
				if(WayProcessor.IsComplete(rsPreviousEdge, transaction) && rsPreviousEdge.PreviousVertex is WayVertex) {
					BroadcastVertex previousBroadcastVertex = this.broadcastWayExplorer.broadcastVertexByRsVertex[(WayVertex)rsPreviousEdge.PreviousVertex];
					// Forward heap edge: this vertex's base kind must be a HeapKind (the cast
					// throws otherwise), and one edge is made per contributor kind sharing a
					// common mode kind with the previous vertex's kind, each carrying that
					// contributor's relation.
					if(rsPreviousEdge.ForwardHeapEdge != null) {
						HeapKind heapKind = (HeapKind)this.Kind.GetBaseKind(transaction);
						foreach(Kind heapKindInheritor in heapKind.GetContributorKinds(transaction)[transaction]) {
							if(heapKindInheritor.HasCommonModeKindWith(previousBroadcastVertex.Kind, transaction)) {
								BroadcastEdge previousBroadcastEdge = new BroadcastEdge(previousBroadcastVertex, this, rsPreviousEdge, heapKind.GetContributorRelation(heapKindInheritor, transaction), transaction);
								// Edges whose FilteredRelation comes back null are dropped and
								// attached to neither end.
								if(previousBroadcastEdge.FilteredRelation != null) {
									this.previousEdges.Add(previousBroadcastEdge);
									previousBroadcastVertex.nextEdges.Add(previousBroadcastEdge);
								}
							}
						}
					} else if(rsPreviousEdge.BackwardHeapEdge != null) {
						HeapKind heapKind = (HeapKind)previousBroadcastVertex.Kind.GetBaseKind(transaction);
						foreach(Kind heapKindInheritor in heapKind.GetContributorKinds(transaction)[transaction]) {
							if(this.Kind.Is(heapKindInheritor, transaction)) {
								BroadcastEdge previousBroadcastEdge = new BroadcastEdge(previousBroadcastVertex, this, rsPreviousEdge, heapKind.GetContributorRelation(heapKindInheritor, transaction), transaction);
								if(previousBroadcastEdge.FilteredRelation != null) {
									this.previousEdges.Add(previousBroadcastEdge);
									previousBroadcastVertex.nextEdges.Add(previousBroadcastEdge);
								}
							}
						}
					} else {
						BroadcastEdge previousBroadcastEdge = new BroadcastEdge(previousBroadcastVertex, this, rsPreviousEdge, transaction);
						if(previousBroadcastEdge.FilteredRelation != null) {
							this.previousEdges.Add(previousBroadcastEdge);
							previousBroadcastVertex.nextEdges.Add(previousBroadcastEdge);
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up other broadcast vertices, so it must run after all vertices exist; views whose
		/// own WayVertex has no broadcast vertex are skipped entirely.
		/// </summary>
		internal void FillInViewAttributes(BaseTransaction transaction) {
			foreach(View view in this.RsVertex.Views) {
				if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(view.WayVertex)) {
					if(view is TreeView) {
						TreeView treeView = (TreeView)view;
						if(treeView.TreeKeyColumn != null) {
							// When the view's nullable ReadOnly is null, the tree key column's
							// AllowUpdate decides.
							this.isTreeKeyEdidatble = this.isTreeKeyEdidatble || ((view.ReadOnly == true) ? true : ((view.ReadOnly == false) ? false : ((TreeView)view).TreeKeyColumn.AllowUpdate));
						}
						// Wrapping vertices without a broadcast vertex are ignored rather than
						// failing.
						if(treeView.TreeParentNodeColumn != null && treeView.TreeParentNodeColumn.WrappingWayVertex != null) {
							if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(treeView.TreeParentNodeColumn.WrappingWayVertex)) {
								this.parentWrappingVertices.Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[treeView.TreeParentNodeColumn.WrappingWayVertex]);
							}
						}
					} else if(view is OnlyView) {
						OnlyView onlyView = (OnlyView)view;
						if(onlyView.OnlyParentNodeColumn != null && onlyView.OnlyParentNodeColumn.WrappingWayVertex != null) {
							if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(onlyView.OnlyParentNodeColumn.WrappingWayVertex)) {
								this.parentWrappingVertices.Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[onlyView.OnlyParentNodeColumn.WrappingWayVertex]);
							}
						}
					} else if(view is LinkView) {
						LinkView linkView = (LinkView)view;
						// Every key parent column of a link view can contribute a wrapping vertex;
						// null entries are skipped.
						foreach(WayVertex linkKeyParentWayVertex in linkView.KeyParentNodeColumns.WrappingWayVertices) {
							if(linkKeyParentWayVertex == null) {
								continue;
							}
							if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(linkKeyParentWayVertex)) {
								this.parentWrappingVertices.Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[linkKeyParentWayVertex]);
							}
						}
					} else if(view is HeapView) {
						HeapView heapView = (HeapView)view;
						if(heapView.ContributorNodeColumn != null) {
							foreach(WayVertex heapContributorParentWayVertex in heapView.ContributorNodeColumn.ContributorNodeColumnContributors.WrappingWayVertices) {
								if(heapContributorParentWayVertex == null) {
									continue;
								}
								if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(heapContributorParentWayVertex)) {
									this.parentWrappingVertices.Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[heapContributorParentWayVertex]);
								}
							}
						}
					}
					// A field is editable when the ReadOnly/AllowUpdate rule yields true or the
					// column has a formula; it is resolved on the kind that owns the property
					// group, by property code.
					foreach(FieldColumn fieldColumn in view.FieldColumns) {
						Kind fieldKind = this.nodeSet.FindKind(fieldColumn.Property.PropertyGroup.Kind.Code, transaction);
						if((fieldColumn.View.ReadOnly == true ? true : (fieldColumn.View.ReadOnly == false ? false : fieldColumn.AllowUpdate)) || fieldColumn.Formula != null) {
							this.editableFields.Add(fieldKind.Fields[fieldColumn.Property.Code, transaction]);
						}
					}
					foreach(StateColumn stateColumn in view.StateColumns) {
						// The cast requires the column's property to be the typed rule-set State.
						// The data State is found by its kind, its parent kind and its version.
						Norrizo.Ralvivia.TypedRuleSet.State ruleSetState = (Norrizo.Ralvivia.TypedRuleSet.State)stateColumn.Property;
						Kind stateKind = this.nodeSet.FindKind(ruleSetState.PropertyGroup.Kind.Code, transaction);
						Kind stateParentKind = this.nodeSet.FindKind(ruleSetState.StateParentKind.Code, transaction);
						State state = stateKind.States[stateParentKind, ruleSetState.Version, transaction];
						if((stateColumn.View.ReadOnly == true ? true : (stateColumn.View.ReadOnly == false ? false : stateColumn.AllowUpdate)) || stateColumn.Formula != null) {
							this.editableStates.Add(state);
						}
						// Registering the state before the wrapping check keeps the indexer in
						// canSeeStateNode from throwing for states without a wrapping vertex.
						if(!this.stateWrappingVertices.ContainsKey(state)) {
							this.stateWrappingVertices.Add(state, new IndexedCollection<BroadcastVertex>());
						}
						if(stateColumn.WrappingWayVertex != null) {
							if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(stateColumn.WrappingWayVertex)) {
								this.stateWrappingVertices[state].Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[stateColumn.WrappingWayVertex]);
							}
						}
					}
					foreach(TriggerColumn triggerColumn in view.TriggerColumns) {
						Kind triggerKind = this.nodeSet.FindKind(triggerColumn.Property.PropertyGroup.Kind.Code, transaction);
						// Unlike fields and states, a formula does not make a trigger editable.
						if(triggerColumn.View.ReadOnly == true ? true : (triggerColumn.View.ReadOnly == false ? false : triggerColumn.AllowUpdate)) {
							this.editableTriggers.Add(triggerKind.Triggers[triggerColumn.Property.Code, transaction]);
						}
					}
				}
			}
			// For link-kind vertices, child-link columns in the views of each predecessor add
			// further parent wrapping vertices; this relies on previousEdges already filled by the
			// constructor.
			if(this.RsVertex.Kind is LinkKind) {
				foreach(BroadcastEdge previousBroadcastEdge in this.PreviousEdges) {
					foreach(View previousVertexView in previousBroadcastEdge.PreviousVertex.RsVertex.Views) {
						foreach(ChildLinkNodesColumn childLinkNodesColumn in previousVertexView.ChildLinkNodesColumns) {
							if(childLinkNodesColumn.WrappingWayVertex == null) {
								continue;
							}
							if(this.BroadcastWayExplorer.broadcastVertexByRsVertex.ContainsKey(childLinkNodesColumn.WrappingWayVertex)) {
								this.parentWrappingVertices.Add(this.BroadcastWayExplorer.broadcastVertexByRsVertex[childLinkNodesColumn.WrappingWayVertex]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// True when the only incoming edge uses parentRelation, or any outgoing edge does.
		/// Example: two incoming edges both using it still fail the first test, so the answer then
		/// depends on the outgoing edges.
		/// </summary>
		public bool CanAlwaysReach(IKindRelation parentRelation) {
			// The count check comes first, so an indexed read is made only when exactly one edge
			// exists.
			if(this.PreviousEdges.Count == 1 && this.previousEdges[0].FilteredRelation.Relation == parentRelation) {
				return true;
			}
			foreach(BroadcastEdge nextBroadcastEdge in this.NextEdges) {
				if(nextBroadcastEdge.FilteredRelation.Relation == parentRelation) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Values set by the expander are ignored; any other value whose field is not editable
		/// makes the conversion impossible. An empty list yields true.
		/// </summary>
		public bool CanConvertToUpdate(List<FieldValue> fieldValueList) {
			foreach(FieldValue fieldValue in fieldValueList) {
				if(!fieldValue.HasBeenSetByExpander) {
					if(!this.EditableFields.Contains(fieldValue.Field)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A non-editable field blocks the insert only when its default value is non-null. The
		/// first offending field produces the message; null means the insert may proceed.
		/// </summary>
		public ExceptionMessage CanProceedOnInsert(List<FieldValue> fieldValueList, BaseTransaction transaction) {
			foreach(FieldValue fieldValue in fieldValueList) {
				if(!fieldValue.HasBeenSetByExpander) {
					if(!this.EditableFields.Contains(fieldValue.Field) && fieldValue.Field.GetDefaultValue(transaction) != null) {
						return new ExceptionMessage("BroadcastAuthorizationVertexDoesNotAllowUpdate", 
							this.RsVertex.Node.Node_.LogLink,
							fieldValue.Field.ToString(transaction));
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A state value set by the expander is accepted without checks; otherwise it must be
		/// editable and its target node must be visible.
		/// </summary>
		public bool CanProceed(StateNodeGuid stateNodeGuid, HeapNode roleNode, BaseTransaction transaction) {
			if(!stateNodeGuid.HasBeenSetByExpander) {
				if(!this.EditableStates.Contains(stateNodeGuid.State)) {
					return false;
				}
				if(!canSeeStateNode(stateNodeGuid, roleNode, transaction)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Same rule as the field overload, applied to state values.
		/// </summary>
		public bool CanConvertToUpdate(List<StateNodeGuid> stateNodeGuidList) {
			foreach(StateNodeGuid stateNodeGuid in stateNodeGuidList) {
				if(!stateNodeGuid.HasBeenSetByExpander) {
					if(!this.EditableStates.Contains(stateNodeGuid.State)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Each state value is checked for editability first and visibility second, and the first
		/// failure is returned as a message. Null means every value passed.
		/// </summary>
		public ExceptionMessage CanProceedOnInsert(List<StateNodeGuid> stateNodeGuidsList, HeapNode roleNode, BaseTransaction transaction) {
			foreach(StateNodeGuid stateNodeGuid in stateNodeGuidsList) {
				if(!stateNodeGuid.HasBeenSetByExpander) {
					if(!this.EditableStates.Contains(stateNodeGuid.State) && stateNodeGuid.State.GetDefaultValue(transaction) != null) {
						return new ExceptionMessage("BroadcastAuthorizationVertexDoesNotAllowUpdate", 
							this.RsVertex.Node.Node_.LogLink,
							stateNodeGuid.State.ToString(transaction));
					}
					if(!canSeeStateNode(stateNodeGuid, roleNode, transaction)) {
						return new ExceptionMessage("BroadcastAuthorizationVertexDoesNotAllowParentVisibility",
							this.RsVertex.Node.Node_.LogLink,
							stateNodeGuid.ToString(transaction));
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A link insert has one parent per key node guid; any other insert action is cast to the
		/// single-parent form. Each parent must be visible to the role, and the first invisible
		/// parent is reported.
		/// </summary>
		public ExceptionMessage CanInsert(InsertNodeAction insertNodeAction, HeapNode roleNode, BaseTransaction transaction) {
			List<Node> parentNodesList = new List<Node>();
			if(insertNodeAction is InsertLinkNodeAction) {
				foreach(KeyNodeGuid keyNodeGuid in ((InsertLinkNodeAction)insertNodeAction).GetKeyNodesGuids()) {
					parentNodesList.Add(keyNodeGuid.NodeGuid.GetNode(transaction));
				}
			} else {
				parentNodesList.Add(((InsertMonoParentNodeAction)insertNodeAction).GetParentNode(transaction));
			}
			foreach(Node parentNode in parentNodesList) {
				if(!this.canSeeParentNode(parentNode, roleNode, transaction)) {
					return new ExceptionMessage("BroadcastAuthorizationVertexDoesNotAllowParentVisibility", 
						this.RsVertex.Node.Node_.LogLink,
						parentNode.ToString(transaction));
				}
			}
			return null;
		}

		/// <summary>
		/// A null node counts as visible. The shared alreadySeenNodes dictionary lets callers carry
		/// lookups across several checks.
		/// </summary>
		internal bool CanSeeNode(Node node, HeapNode roleNode, ref Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes, BaseTransaction transaction) {
			if(node == null) {
				return true;
			}
			return this.BroadcastWayExplorer.IsRoleSeeingNode(this, node, roleNode, ref alreadySeenNodes, transaction);
		}

		/// <summary>
		/// Same null rule as the overload above, but without a caller-supplied alreadySeenNodes
		/// dictionary.
		/// </summary>
		internal bool CanSeeNode(Node node, HeapNode roleNode, BaseTransaction transaction) {
			if(node == null) {
				return true;
			}
			return this.BroadcastWayExplorer.IsRoleSeeingNode(this, node, roleNode, transaction);
		}

		/// <summary>
		/// The indexer throws unless FillInViewAttributes registered the state. No wrapping
		/// vertices, or a null target node, means visible; otherwise any one wrapping vertex seeing
		/// the node is enough. A fresh alreadySeenNodes dictionary is used per call.
		/// </summary>
		private bool canSeeStateNode(StateNodeGuid stateNodeGuid, HeapNode roleNode, BaseTransaction transaction) {
			Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes = new Dictionary<BroadcastVertex, IndexedCollection<Node>>();
			if(this.stateWrappingVertices[stateNodeGuid.State].Count == 0) {
				return true;
			}
			foreach(BroadcastVertex stateWrappingVertex in this.stateWrappingVertices[stateNodeGuid.State]) {
				if(stateNodeGuid.GetNode(transaction) == null || this.broadcastWayExplorer.IsRoleSeeingNode(stateWrappingVertex, stateNodeGuid.GetNode(transaction), roleNode, ref alreadySeenNodes, transaction)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tries three sources in order, sharing one alreadySeenNodes dictionary. First come the
		/// previous vertices whose kind the parent node's kind is, then the parent wrapping
		/// vertices, and finally the explorer's general IsNodeVisible check. A null parent counts
		/// as visible.
		/// </summary>
		private bool canSeeParentNode(Node parentNode, HeapNode roleNode, BaseTransaction transaction) {
			if(parentNode == null) {
				return true;
			}
			Kind parentNodeKind = parentNode.GetKind(transaction);
			Dictionary<BroadcastVertex, IndexedCollection<Node>> alreadySeenNodes = new Dictionary<BroadcastVertex, IndexedCollection<Node>>();
			foreach(BroadcastEdge previousBroadcastEdge in this.PreviousEdges) {
				if(parentNodeKind.Is(previousBroadcastEdge.PreviousVertex.Kind, transaction)) {
					if(this.BroadcastWayExplorer.IsRoleSeeingNode(previousBroadcastEdge.PreviousVertex, parentNode, roleNode, ref alreadySeenNodes, transaction)) {
						return true;
					}
				}
			}
			foreach(BroadcastVertex parentWrappingVertex in this.parentWrappingVertices) {
				if(this.BroadcastWayExplorer.IsRoleSeeingNode(parentWrappingVertex, parentNode, roleNode, ref alreadySeenNodes, transaction)) {
					return true;
				}
			}
			return this.BroadcastWayExplorer.IsNodeVisible(parentNode, roleNode, ref alreadySeenNodes, transaction);
		}

		/// <summary>
		/// A vertex of kind code K at path P prints as "(K)P".
		/// </summary>
		public override string ToString() {
			return "(" + this.RsVertex.Kind.Code + ")" + this.RsVertex.Path;
		}
	}
}
