/*
 * Builds and queries a tree of sub vertices by walking a GUI graph outward from a starting vertex.
 * Each sub vertex keeps the edge it was reached by and the edges it expands to. The constructors
 * expand recursively, following only the edges that pass a filter, and track the vertices on the
 * current path to detect cycles. The tree is then used to map a core node to the node of each
 * vertex by walking back along previous edges, to find the vertices that display columns, to
 * choose a core vertex by weight, and to sort vertices by depth. A separate primary-key subgraph
 * is built upward through parent relations, and column creation is handed to a generator that must
 * be set through SetGenerator first.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using LinkKind = Norrizo.Ralvivia.WritableNodeSet.LinkKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using OnlyKind = Norrizo.Ralvivia.WritableNodeSet.OnlyKind;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using HeapKind = Norrizo.Ralvivia.TypedRuleSet.HeapKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay {
	#region Delegate

	/// <summary>
	/// Factory that builds a column generator for a given sub vertex; GetPKSubGraph stores it and
	/// calls it for each sub vertex that takes the GuiView of a wrapping way vertex.
	/// </summary>
	public delegate IColumnsGenerator CreateGenerator(SubVertex parent);
	#endregion Delegate

	/// <summary>
	/// A SubVertex is an instance of a GuiVertex for the well known GuiWay
	/// of a given RuleSet that is linked to a given starting node instance 
	/// (not necessarily the Root).
	/// </summary>
	public class SubVertex : ISubVertex, IColumnsGenerator, IGuiVertex {
		#region Attributes

		/// <summary>
		/// New for every instance and used in GetUniquePathKey, so vertices of the same kind on the
		/// same path still give distinct keys; Equals and GetHashCode ignore it.
		/// </summary>
		public readonly Guid Guid;
		/// <summary>
		/// Null for a starting vertex; many methods climb to the start through
		/// previousEdge.PreviousVertex.
		/// </summary>
		private SubEdge previousEdge;
		/// <summary>
		/// Stays null when the public constructor gets no previous GuiEdge, which is why the label,
		/// icon and tooltip methods test it.
		/// </summary>
		private GuiVertex guiVertex;
		private Kind kind;
		private IColumnsGenerator generator;
		private List<Config> rsConfigs;
		private CreateGenerator createGeneratorMethod;

		/// <summary>
		/// Starts empty, so a vertex whose expansion is skipped (a cycle or no previous edge) still
		/// has a usable list.
		/// </summary>
		internal List<SubEdge> nextEdges = new List<SubEdge>();

		/// <summary>
		/// Cached result of the core vertex search; initNextEdges resets it to null.
		/// </summary>
		private SubVertex coreVertex = null;
		/// <summary>
		/// Lazily computed by IsCoreVertex and kept once set.
		/// </summary>
		private bool? isCoreVertex = null;

		public GuiVertex GuiVertex {
			get {
				return guiVertex;
			}
		}
		#endregion Attributes

		#region constructors
		/// <summary>
		/// With a null previousGuiEdge this leaves the vertex bare: no previous edge, no GuiVertex
		/// and no next edges, which is how bare parent kinds are made in the primary-key subgraph.
		/// Unlike the internal constructor, it does not add its own GuiVertex to previousVertices
		/// before expanding.
		/// </summary>
		public SubVertex(Dictionary<GuiVertex, GuiVertex> previousVertices, GuiEdge previousGuiEdge, Kind kind, BaseTransaction transaction) {
			this.Guid = System.Guid.NewGuid();
			this.kind = kind;
			
			if (previousGuiEdge != null) {
				previousEdge = new SubEdge(previousGuiEdge, this);
				guiVertex = previousGuiEdge.NextVertex;
				this.nextEdges = initNextEdges(previousVertices, previousGuiEdge.NextVertex, null, kind.WritableNodeSet, transaction);
			}
		}

		internal SubVertex(Dictionary<GuiVertex, GuiVertex> previousVertices, SubEdge previousEdge, GuiVertex guiVertex, WritableNodeSet.WritableNodeSet writableNodeSet, BaseTransaction transaction)
			: this(previousVertices, previousEdge, guiVertex, null, writableNodeSet, transaction) {
		}
		/// <summary>
		/// The kind is converted from the GuiVertex kind rather than passed in. previousVertices
		/// holds only the GuiVertices on the current recursion path.
		/// </summary>
		internal SubVertex(Dictionary<GuiVertex, GuiVertex> previousVertices, SubEdge previousEdge, GuiVertex guiVertex, List<GuiEdge> edgesToFollow, WritableNodeSet.WritableNodeSet writableNodeSet, BaseTransaction transaction) {
			this.Guid = System.Guid.NewGuid();
			this.previousEdge = previousEdge;
			this.guiVertex = guiVertex;
			this.kind = writableNodeSet.Convert(guiVertex.Kind);

			// Reaching a GuiVertex already on the path is a cycle: under JustPrint it is only
			// logged and the vertex keeps an empty nextEdges; otherwise construction throws.
			if (previousVertices.ContainsKey(guiVertex)) {
				if (guiVertex.Explorer.ErrorBehavior == ErrorBehavior.JustPrint) {
					Log.Warning(Resources.GuiWayExplorerGuiVerticesCycleDetectedTitle, string.Format(Resources.GuiWayExplorerGuiVerticesCycleDetectedMessage,
						(guiVertex is RuleSetGuiVertex ? (guiVertex as RuleSetGuiVertex).RsVertex.Node.Node_.LogLink : guiVertex.VertexPath)));
				} else {
					throw new ApplicationErrorException(Resources.GuiWayExplorerGuiVerticesCycleDetectedMessage,
						guiVertex is RuleSetGuiVertex ? (guiVertex as RuleSetGuiVertex).RsVertex.Node.Node_.LogLink : guiVertex.VertexPath);
				}
			} else {
				// Registered only while its subtree is built and removed afterwards, so sibling
				// branches may wrap the same GuiVertex again; only a return to an ancestor counts
				// as a cycle.
				previousVertices.Add(guiVertex, guiVertex);

				this.nextEdges = initNextEdges(previousVertices, guiVertex, edgesToFollow, writableNodeSet, transaction);

				previousVertices.Remove(guiVertex);
			}
		}

		/// <summary>
		/// Each followed edge becomes a SubEdge that receives the same path dictionary, edge filter
		/// and node set, so expansion recurses through the SubEdge constructor.
		/// </summary>
		private List<SubEdge> initNextEdges(Dictionary<GuiVertex, GuiVertex> previousVertices, GuiVertex guiVertex, List<GuiEdge> edgesToFollow, WritableNodeSet.WritableNodeSet writableNodeSet, BaseTransaction transaction) {
			coreVertex = null;
			List<SubEdge> nextEdges = new List<SubEdge>();
			foreach (GuiEdge guiEdge in guiVertex.NextEdges) {
				if (followGuiEdge(guiEdge, edgesToFollow, transaction)) {
					nextEdges.Add(new SubEdge(previousVertices, guiEdge, this, edgesToFollow, writableNodeSet, transaction));
				}
			}
			// The order comes from SubEdge's own comparison, and later preorder walks follow this
			// order.
			nextEdges.Sort();
			return nextEdges;
		}

		/// <summary>
		/// A null list means no restriction; a listed edge is still rejected when all its next
		/// vertices are hidden or it is not reducible.
		/// </summary>
		private bool followGuiEdge(GuiEdge guiEdge, List<GuiEdge> guiEdgesToFollow, BaseTransaction transaction) {
			// an edge is to follow if it is in the list of edges to follow
			if (guiEdgesToFollow != null && !guiEdgesToFollow.Contains(guiEdge)) {
				return false;
			}
			// an edge is to follow if it is not hidden
			if (guiEdge.AreAllTheNextVerticesHidden) {
				return false;
			}
			// otherwise it depends on the reducibility of the edge
			return guiEdge.isAReducibleEdge(transaction);
		}

		public void SetGenerator(IColumnsGenerator generator) {
			this.generator = generator;
		}
		#endregion constructors

		#region GetGuiViewKey

		/// <summary>
		/// The key runs from this vertex back to the start; e.g. a vertex of code B under a start
		/// of code A gives "B[g2]; A[g1]; ".
		/// </summary>
		public string GetUniquePathKey() {
			string followingVertexKey = "";
			getUniquePathKey(ref followingVertexKey);
			return followingVertexKey;
		}

		private void getUniquePathKey(ref string followingVertexKey) {
			followingVertexKey += kind.Code + "[" + Guid + "]; ";
			if (previousEdge != null) {
				(previousEdge.PreviousVertex as SubVertex).getUniquePathKey(ref followingVertexKey);
			}
		}
		#endregion GetGuiViewKey

		#region Primary Key SubGraph

		/// <summary>
		/// The generator factory and configs are stored on this instance because
		/// getSubVertexFromColumn uses them later. With zero or several wrapping way vertices the
		/// result is one bare vertex per absolute parent kind key. With exactly one, the result
		/// lists the collected ancestors first and the parent-kind vertex last.
		/// </summary>
		public List<ISubVertex> GetPKSubGraph(List<GuiVertex> firstWrappingWayVertices, Kind parentKind, CreateGenerator createGeneratorMethod, List<Config> rsConfigs, BaseTransaction transaction) {
			this.createGeneratorMethod = createGeneratorMethod;
			this.rsConfigs = rsConfigs;

			List<ISubVertex> pkSubGraph = new List<ISubVertex>();
			WritableNodeSet.WritableNodeSet wNodeSet = parentKind.WritableNodeSet;

			// the vertex ending to the parent kind
			if (firstWrappingWayVertices.Count != 1) {
				foreach (Data.Kind parentKindKey in parentKind.Kind_.GetAbsoluteParentKindKeyList(transaction)) {
					pkSubGraph.Add(new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), null, wNodeSet.Convert(parentKindKey), transaction));
				}
				return pkSubGraph;
			}
			// The vertex is reached through the first previous edge of the wrapping way vertex, so
			// its GuiVertex is that edge's next vertex, or null if there is none.
			SubVertex subVertex = new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), getFirstPreviousEdge(firstWrappingWayVertices[0]), parentKind, transaction);

			// it has the GuiView of the first wrapping way vertex
			subVertex.SetGenerator(createGeneratorMethod(subVertex));

			getPKSubGraph(subVertex, firstWrappingWayVertices[0], pkSubGraph, transaction);

			pkSubGraph.Add(subVertex);
			return pkSubGraph;
		}

		/// <summary>
		/// Works in post-order: parents are visited before the current vertex is added, so remote
		/// ancestors appear earlier in the list. Only non-root tree kinds and heap kinds are added;
		/// other kinds are walked through but left out.
		/// </summary>
		private void getPKSubGraph(SubVertex subVertex, GuiVertex guiVertex, List<ISubVertex> pkSubGraph, BaseTransaction transaction) {
			// the GuiView of the given GuiVertex
			GuiView guiView = null;
			if (guiVertex != null) {
				// The GuiView is looked up for this vertex's kind; with no GuiVertex there is
				// none.
				guiView = guiVertex.GetGuiView(subVertex.Kind.Kind_, transaction);
			}

			// Without a GuiView every parent becomes a bare vertex and is climbed with a null
			// GuiVertex, so the whole chain above stays bare.
			if (guiView == null) {
				// it goes up from this GuiVertex to the parent kind, if it exists
				foreach (Data.IKindRelation parentRelation in findParentRelations(subVertex.Kind, transaction)) {
					// the parent relation
					Data.IKindRelation guiParentRelation = parentRelation;
					Data.Kind parentKind = guiParentRelation.GetParentKind(transaction);
					// This converts through the writable node set of this instance's kind, not of
					// subVertex.
					SubVertex previousSubVertex = new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), null, Kind.WritableNodeSet.Convert(parentKind), transaction);
					getPKSubGraph(previousSubVertex, null, pkSubGraph, transaction);
				}
			} else {
				// it goes up from this GuiVertex with a GuiEdge between two previous GuiVertices per OnlyRelation
				foreach (Data.IKindRelation parentRelation in findParentRelations(subVertex.Kind, transaction)) {
					Data.IKindRelation guiParentRelation = parentRelation;
					SubVertex previousSubVertex = getSubVertexFromRelation(subVertex, guiView, guiParentRelation, transaction);
					// previousSubVertex may have a null GuiVertex when no column or wrapping way
					// matched, and the next level then falls into the bare branch.
					getPKSubGraph(previousSubVertex, previousSubVertex.guiVertex, pkSubGraph, transaction);
				}
			}

			// a GuiVertex to a TreeKind which is not the root is to add
			if (subVertex.Kind is TreeKind && !subVertex.Kind.Kind_.IsRoot) {
				pkSubGraph.Add(subVertex);
			} else if (subVertex.Kind is HeapKind) {
				pkSubGraph.Add(subVertex);
			}
		}
		/// <summary>
		/// The first column whose kind feature equals the relation wins; if none matches, a bare
		/// parent vertex is returned.
		/// </summary>
		private SubVertex getSubVertexFromRelation(SubVertex currentWayVertex, GuiView guiView, IKindRelation parentRelation, BaseTransaction transaction) {
			// the parent kind
			Kind parentKind = Kind.WritableNodeSet.Convert(parentRelation.GetParentKind(transaction));

			// the column kind feature
			foreach (ConfigColumn column in guiView.ConfigColumns(transaction)) {
				if (parentRelation.Equals(column.KindFeature)) {
					// it exists a column GuiView for the parent relation
					// in that case, it uses this GuiView to create a virtual GuiVertex
					return getSubVertexFromColumn(currentWayVertex, parentRelation, parentKind, column, transaction);
				}
			}
			// it goes to the parent kind without a predefined GuiView
			Log.CodeDebug("No column found for the relation " + parentRelation.ToString());
			return new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), null, parentKind, transaction);
		}

		/// <summary>
		/// Depends on createGeneratorMethod, which GetPKSubGraph sets first. Only a column with
		/// exactly one wrapping way vertex yields a vertex with a generator.
		/// </summary>
		private SubVertex getSubVertexFromColumn(SubVertex currentWayVertex, Data.IKindFeature parentRelation, Kind parentKind, ConfigColumn column, BaseTransaction transaction) {
			List<GuiVertex> firstWrappingWayVertices = column.WrappingWayVertices;
			// it is limited to one wrapping way (per relation)
			if (firstWrappingWayVertices.Count == 1) {
				SubVertex subVertex = new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), getFirstPreviousEdge(firstWrappingWayVertices[0]), parentKind, transaction);

				// and this is only for the PK types so this GuiVertex has the GuiView of the given column
				IColumnsGenerator generator = createGeneratorMethod(subVertex);

				subVertex.SetGenerator(generator);

				return subVertex;
			}
			// it goes to the parent kind without a predefined GuiView
			Log.CodeDebug("No wrapping way vertex for the column " + parentRelation.ToString());
			return new SubVertex(new Dictionary<GuiVertex, GuiVertex>(), null, parentKind, transaction);
		}

		/// <summary>
		/// Returns null when the vertex has no previous edges, which gives a sub vertex without a
		/// GuiVertex.
		/// </summary>
		private GuiEdge getFirstPreviousEdge(GuiVertex guiVertex) {
			foreach (GuiEdge guiEdge in guiVertex.PreviousEdges) {
				return guiEdge; // return the first previous edge
			}
			return null;
		}

		/// <summary>
		/// A non-root tree kind and an only kind give one relation each, and a link kind gives one
		/// relation per key kind. Any other kind, including a root tree kind that is not a link
		/// kind, gives an empty list, which ends the upward recursion.
		/// </summary>
		private List<IKindRelation> findParentRelations(Kind kind, BaseTransaction transaction) {
			List<IKindRelation> parentRelations = new List<IKindRelation>();
			// tree kind
			if (kind is TreeKind && !(kind.Kind_ as Data.TreeKind).IsRoot)
				parentRelations.Add((kind.Kind_ as Data.TreeKind).GetParentRelation(transaction));
			// only kind
			else if (kind is OnlyKind) parentRelations.Add((kind.Kind_ as Data.OnlyKind).GetParentRelation(transaction));
			// link kind
			else {
				if (kind is LinkKind) {
					foreach (Data.KeyKind parentRelation in (kind.Kind_ as Data.LinkKind).KeyKinds[transaction]) {
						parentRelations.Add(parentRelation);
					}
				}
			}
			return parentRelations;
		}
		#endregion Primary Key SubGraph

		#region IColumnsGenerator Members

		/// <summary>
		/// Requires SetGenerator to have been called, because generator is used without a check.
		/// </summary>
		public Dictionary<IColumn, ISubVertex> CreateColumns(Data.Kind selectedNodeKind) {
			return generator.CreateColumns(selectedNodeKind);
		}

		public bool GetCollapsedByDefault(Data.Kind selectedNodeKind, BaseTransaction transaction) {
			// GuiView could be set a posteriori
			return guiVertex.GetCollapsedByDefault(selectedNodeKind, transaction);
		}

		public Dictionary<Data.Kind, List<ConfigColumn>> GetColumns(BaseTransaction transaction) {
			return guiVertex.GetAllColumns(transaction);
		}

		/// <summary>
		/// Returns the columns of the given view kind.
		/// </summary>
		public List<Column> GetViewColumns(Data.Kind viewKind, BaseTransaction transaction) {
			// the view kind (GuiView) of the given name in the IColumnsGenerator
			GuiView guiView = guiVertex.GetGuiView(viewKind, transaction);
			if (guiView != null) {
				// expand the given GuiView
				return new List<Column>(guiView.Columns);
			}
			return new List<Column>();
		}
		#endregion IColumnsGenerator Members

		#region HasColumnsToDisplay

		public bool HasColumnsToDisplay(BaseTransaction transaction) {
			return HasColumnsToDisplay(null, transaction);
		}

		/// <summary>
		/// True when this vertex has a view and a displayed column. With no view kind all columns
		/// count; otherwise only those of that kind's GuiView count, and a column without an
		/// RsColumn counts as displayed. Failing that, the search goes to the children: a child
		/// with a view whose edge allows insert or delete counts, and so does a child that
		/// recursively has columns to display.
		/// </summary>
		public bool HasColumnsToDisplay(Data.Kind viewKind, BaseTransaction transaction) {
			bool result = HasView;

			if (result) {
				if (viewKind == null) {
					Dictionary<Data.Kind, List<ConfigColumn>> columns = GetColumns(transaction);
					foreach (Data.Kind kind in columns.Keys)
						foreach (ConfigColumn column in columns[kind])
							if (column.IsDisplayed)
								return true;
				} else {
					foreach (Column column in GetViewColumns(viewKind, transaction))
						if (column.RsColumn == null || column.RsColumn.Displayed)
							return true;
				}
			}

			foreach (SubEdge nextEdge in nextEdges) {
				if ((nextEdge.NextVertex as SubVertex).HasView && (nextEdge.AllowInsert || nextEdge.AllowDelete))
					return true;

				if ((nextEdge.NextVertex as SubVertex).HasColumnsToDisplay(viewKind, transaction))
					return true;
			}

			return false;
		}
		#endregion HasColumnsToDisplay

		#region IGuiVertex Membres

		public string GetAlternativeName(Data.Kind sourceKind, BaseTransaction transaction) {
			return guiVertex.GetAlternativeName(sourceKind, transaction);
		}

		public string GetAlternativeHeader(Data.Kind sourceKind, BaseTransaction transaction) {
			return guiVertex.GetAlternativeHeader(sourceKind, transaction);
		}

		public string VertexPath {
			get { return guiVertex.VertexPath; }
		}

		/// <summary>
		/// The GuiVertex's view is hidden when the incoming edge marks its next vertex hidden.
		/// </summary>
		public bool HasView {
			get {
				return guiVertex.HasView && !(previousEdge != null && previousEdge.NextVertexHidden);
			}
		}

		public Kind Kind {
			get { return kind; }
		}
		#endregion IGuiVertex Membres

		#region InsertyFactory and FilterManager
		/// <summary>
		/// These overloads need a previous edge, which a starting vertex lacks.
		/// </summary>
		public List<Data.Kind> GetInsertableKinds(Data.Node parentNode, BaseTransaction transaction) {
			return previousEdge.GetInsertableKinds(parentNode, transaction);
		}

		public List<Data.Kind> GetInsertableKinds(WritableNodeSet.Node parentNode, BaseTransaction transaction) {
			return GetInsertableKinds(parentNode.Node_, transaction);
		}

		public List<Data.Kind> GetInsertableKinds(Data.Kind parentKind, BaseTransaction transaction) {
			return previousEdge.GetInsertableKinds(parentKind, transaction);
		}

		public List<Data.Kind> GetInsertableKinds(Kind parentKind, BaseTransaction transaction) {
			return GetInsertableKinds(parentKind.Kind_, transaction);
		}

		public UniqueList<Data.Kind> GetFilteredKinds(Data.Kind parentKind, BaseTransaction transaction) {
			return previousEdge.GetFilteredKinds(parentKind, transaction);
		}

		public UniqueList<Data.Kind> GetFilteredKinds(Kind parentKind, BaseTransaction transaction) {
			return GetFilteredKinds(parentKind.Kind_, transaction);
		}

		public bool IsWrapperOf(GuiVertex guiVertex) {
			return this.guiVertex.Equals(guiVertex);
		}

		/// <summary>
		/// Climbs previous edges from this vertex and compares with Equals (GuiVertex, previous
		/// edge and kind), so it is true for this vertex itself or any equal ancestor.
		/// </summary>
		public bool IsNextVertexOf(SubVertex previousVertex) {
			if (Object.Equals(previousVertex, this))
				return true;

			if (previousEdge == null)
				return false;

			return (previousEdge.PreviousVertex as SubVertex).IsNextVertexOf(previousVertex);
		}
		#endregion InsertyFactory and FilterManager

		#region Persistable
		/// <summary>
		/// True only for an only kind that has a view and is not mandatory.
		/// </summary>
		public bool NeedsOnlyInsertor(BaseTransaction transaction) {
			if (!(kind is OnlyKind)) {
				return false;
			}
			if (!this.HasView) {
				return false;
			}
			if ((kind.Kind_ as Data.OnlyKind).GetIsMandatory(transaction)) {
				return false;
			}
			return true;
		}

		public string GetGroupBoxHeader() {
			string header = null;

			if (previousEdge != null)
				header = previousEdge.GetGroupBoxHeader();

			return header;
		}
		#endregion Persistable

		#region GuiVertex
		public string GetNodeLabel(WritableNodeSet.Node sourceNode, HeapNode wRole, BaseTransaction transaction) {
			if (guiVertex == null)
				return null;

			return guiVertex.GetDisplayName(sourceNode, wRole, transaction);
		}

		public Cell GetAlternativeNodeIcon(Node sourceNode, BaseTransaction transaction) {
			if (guiVertex == null)
				return null;
			return guiVertex.GetAlternativeNodeIcon(sourceNode, transaction);
		}

		public string GetNodeToolTip(WritableNodeSet.Node sourceNode, HeapNode wRole, BaseTransaction transaction) {
			if (guiVertex != null)
				return guiVertex.GetNodeToolTip(sourceNode, wRole, transaction);
			return null;
		}

		/// <returns>Never null</returns>
		public string GetTreeViewNodeLabel(WritableNodeSet.Node sourceNode, WritableNodeSet.Node fromNode, Role rsRole, BaseTransaction transaction) {
			// The node is mapped onto the label vertex; if that fails, this vertex's own baptizer
			// labels the source node.
			SubVertex vertex = GetVertexForTreeViewNodeLabel();

			Node coreNode = vertex.GetNode(sourceNode, false, transaction);
			if (coreNode == null) {
				return guiVertex.NodeLabelBaptizer.GetNodeLabel(rsRole.HeapNode, sourceNode, fromNode, transaction);
			}
			return vertex.guiVertex.NodeLabelBaptizer.GetNodeLabel(rsRole.HeapNode, coreNode, fromNode, transaction);
		}

		/// <summary>
		/// Searches the subgraph in preorder (this vertex, then each child's subtree in next-edge
		/// order) for the first vertex flagged for labels. Otherwise it runs the core search
		/// without backward tree edges, starting at weight 0 below the bound 1 so this vertex is
		/// always the first candidate.
		/// </summary>
		public SubVertex GetVertexForTreeViewNodeLabel() {
			foreach (SubVertex vertex in GetSubGraph()) {
				if (vertex.guiVertex.UseLabelInTreeView) {
					return vertex;
				}
			}
			int minvdepth = 1;
			return findCoreVertex(0, false, ref minvdepth);
		}

		/// <returns>Never null</returns>
		public string GetTreeViewNodeIcon(WritableNodeSet.Node sourceNode, TreeViewIconManager treeViewIconManager, Data.IKindRelation fromParent, BaseTransaction transaction) {
			// The icon manager receives this vertex and not the chosen one, and gets the source
			// node when mapping fails.
			SubVertex vertex = GetVertexForTreeViewNodeIcon();
			Node coreNode = vertex.GetNode(sourceNode, false, transaction);
			return treeViewIconManager.GetIconKey(coreNode ?? sourceNode, this, fromParent, transaction);
		}

		public SubVertex GetVertexForTreeViewNodeIcon() {
			foreach (SubVertex vertex in GetSubGraph()) {
				if (vertex.guiVertex.UseIconInTreeView) {
					return vertex;
				}
			}
			int minvdepth = 1;
			return findCoreVertex(0, false, ref minvdepth);
		}
		#endregion Vertex

		#region SubVertex

		/// <summary>
		/// ToArray gives callers a copy, so they cannot change the internal list.
		/// </summary>
		public IEnumerable<ISubEdge> NextEdges { get { return nextEdges.ToArray(); } }
		public ISubEdge PreviousEdge { get { return previousEdge; } }

		/// <summary>
		/// Collects heap or only neighbours in the child direction: next vertices reached forward,
		/// plus the previous vertex when this vertex was reached backward.
		/// </summary>
		public List<SubVertex> GetNeighbourOnlyAndHeapChildren() {
			List<SubVertex> neighbours = new List<SubVertex>();
			foreach (SubEdge nextEdge in this.nextEdges) {
				if (nextEdge.Forward && nextEdge.GuiEdge.isAHeapOrOnlyEdge())
					neighbours.Add(nextEdge.NextVertex as SubVertex);
			}
			if (previousEdge != null && !previousEdge.Forward && previousEdge.GuiEdge.isAHeapOrOnlyEdge())
				neighbours.Add(previousEdge.PreviousVertex as SubVertex);
			return neighbours;
		}

		/// <summary>
		/// Collects the parent direction: next vertices reached backward, plus the previous vertex
		/// when this vertex was reached forward.
		/// </summary>
		public List<SubVertex> GetNeighbourParents() {
			List<SubVertex> neighbours = new List<SubVertex>();
			foreach (SubEdge nextEdge in this.nextEdges) {
				if (!nextEdge.Forward)
					neighbours.Add(nextEdge.NextVertex as SubVertex);
			}
			if (previousEdge != null && previousEdge.Forward)
				neighbours.Add(previousEdge.PreviousVertex as SubVertex);
			return neighbours;
		}

		/// <summary>
		/// State neighbours are collected on both sides, whatever the edge direction.
		/// </summary>
		public List<SubVertex> GetNeighbourStates() {
			List<SubVertex> neighbours = new List<SubVertex>();
			foreach (SubEdge nextEdge in this.nextEdges) {
				if (nextEdge.IsStateEdge)
					neighbours.Add(nextEdge.NextVertex as SubVertex);
			}
			if (previousEdge != null && previousEdge.IsStateEdge)
				neighbours.Add(previousEdge.PreviousVertex as SubVertex);
			return neighbours;
		}

		/// <summary>
		/// Opens its own readable transaction on the node set only for the sort.
		/// </summary>
		public List<SubVertex> GetSortedSubGraph() {
			List<SubVertex> vertices = new List<SubVertex>(GetSubGraph());
			using (UsableTransaction nsTransaction = new ReadableUsableTransaction(Kind.WritableNodeSet.NodeSet)) {
				SubVertex.Sort(vertices, nsTransaction);
			}
			return vertices;
		}

		/// <summary>
		/// Preorder: this vertex first, then each child's whole subtree.
		/// </summary>
		public IndexedCollection<SubVertex> GetSubGraph() {
			IndexedCollection<SubVertex> vertices = new IndexedCollection<SubVertex>();
			vertices.Add(this);
			foreach (SubEdge nextEdge in nextEdges) {
				vertices.AddRange((nextEdge.NextVertex as SubVertex).GetSubGraph());
			}
			return vertices;
		}

		/// <summary>
		/// Descent stops at any vertex whose node cannot be resolved, so unmatched branches add
		/// nothing.
		/// </summary>
		public UniqueList<WritableNodeSet.Node> GetSubGraph(WritableNodeSet.Node coreNode, BaseTransaction transaction) {
			UniqueList<WritableNodeSet.Node> nodes = new UniqueList<WritableNodeSet.Node>();

			WritableNodeSet.Node node = GetNode(coreNode, false, transaction);
			if (node != null) {
				nodes.Add(node);
				foreach (SubEdge nextEdge in nextEdges) {
					nodes.AddRange((nextEdge.NextVertex as SubVertex).GetSubGraph(coreNode, transaction));
				}
			}
			return nodes;
		}

		/// <summary>
		/// The start vertex returns the core node itself, and every other vertex asks its previous
		/// edge, which walks back to the start. A result of the wrong kind gives null. An
		/// unbuffered result for a buffered core node is swapped for its copy in the core node's
		/// input buffer.
		/// </summary>
		public WritableNodeSet.Node GetNode(WritableNodeSet.Node coreNode, bool lookAtDeletedNodes, BaseTransaction transaction) {
			if (previousEdge == null || coreNode == null)
				return coreNode;

			WritableNodeSet.Node previousNode = previousEdge.GetNode(coreNode, lookAtDeletedNodes, transaction);

			if (previousNode == null || !previousNode.Is(this.Kind))
				return null;

			if (!previousNode.UseBuffer && coreNode.UseBuffer)
				return previousNode.GetBufferedNode(coreNode.InputBuffer);

			return previousNode;
		}

		/// <summary>
		/// Any exception is logged and the vertex counts as displayed; the node the edge hands back
		/// through newCoreNode is discarded.
		/// </summary>
		public bool IsDisplayed(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node coreNode, BaseTransaction transaction) {
			try {
				if (coreNode == null) return false;
				if (previousEdge == null)
					return true;

				WritableNodeSet.Node newCoreNode = null;
				return previousEdge.IsDisplayed(roleNode, coreNode, ref newCoreNode, transaction);
			} catch (Exception e) {
				Log.DsetaError(e);
				return true;
			}
		}

		/// <summary>
		/// Indicates whether a vertex of the sub graph is the specified Gui Vertex for the specified core node
		/// A Gui Vertex could be wrapped: it could be matched with a vertex which holds a wrapped Gui Vertex
		/// When it matches, matchVertex out param is true.
		/// Else matchVertex out param is false. The specified GuiVertex is not registered in the sub graph due to the cycle. 
		/// </summary>
		public bool ContainsInSubGraph(Node coreNode, GuiVertex vertexToFind, Data.Node nodeToFind, out bool matchVertex, BaseTransaction transaction) {
			// matchVertex is reset at each level and set when any searched branch matched the
			// vertex.
			matchVertex = false;

			// Once this vertex wraps the target, its children are not searched: if its node
			// differs, the result is false with matchVertex true.
			if (this.guiVertex == vertexToFind) {
				matchVertex = true;
				Node node = GetNode(coreNode, false, transaction);
				if (node != null && node.Node_ == nodeToFind) {
					return true;
				}
			} else {
				foreach (SubEdge nextEdge in this.NextEdges) {
					bool childMatch;
					if ((nextEdge.NextVertex as SubVertex).ContainsInSubGraph(coreNode, vertexToFind, nodeToFind, out childMatch, transaction)) {
						matchVertex = true;
						return true;
					}
					matchVertex = matchVertex || childMatch;
				}
			}
			return false;
		}

		/// <summary>
		/// Reference comparison with the cached core vertex, since SubVertex does not overload ==.
		/// </summary>
		public bool IsCoreVertex {
			get {
				if (!isCoreVertex.HasValue) {
					isCoreVertex = this == GetCoreVertex();
				}
				return isCoreVertex.Value;
			}
		}

		/// <summary>
		/// The search starts at weight 0 with the bound 1 and follows backward tree edges.
		/// </summary>
		public SubVertex GetCoreVertex() {
			if (coreVertex == null) {
				int minvdepth = 1;
				coreVertex = findCoreVertex(0, true, ref minvdepth);
			}
			return coreVertex;
		}

		/// <summary>
		/// Weights rise by one on forward edges and fall by one on backward edges. State edges are
		/// skipped, and backward tree edges are too when the flag is off. minWeight is shared
		/// across the whole walk, so a vertex becomes a candidate only when its weight is strictly
		/// below every weight seen so far. E.g. the start (0) becomes a candidate with min 0, and a
		/// backward child (-1) with min -1. A cached core vertex is returned as is.
		/// </summary>
		private SubVertex findCoreVertex(int currentVertexWeight, bool followBackTreeEdges, ref int minWeight) {
			if (coreVertex != null) {
				return coreVertex;
			}

			SubVertex vertex = null;

			if (currentVertexWeight < minWeight) {
				vertex = this;
				minWeight = currentVertexWeight;
			}

			foreach (SubEdge subEdge in nextEdges) {
				if (subEdge.IsStateEdge)
					continue;
				if (!followBackTreeEdges && subEdge.IsBackwardTreeEdge)
					continue;

				int subVertexWeight = currentVertexWeight;
				if (subEdge.Forward) {
					++subVertexWeight;
				} else {
					--subVertexWeight;
				}

				SubVertex subVertex = (subEdge.NextVertex as SubVertex).findCoreVertex(subVertexWeight, followBackTreeEdges, ref minWeight);
				// A child's result replaces the candidate only if it has columns to display, and
				// later children override earlier ones; each check opens its own reading
				// transaction.
				if (subVertex != null) {
					using (ReadingNoConstraintsTransaction transaction = Kind.WritableNodeSet.NodeSet.CreateReadingNoConstraintsTransaction()) {
						if (subVertex.HasColumnsToDisplay(transaction))
							vertex = subVertex;
					}
				}
			}

			return vertex;
		}

		/// <summary>
		/// The comparer is disposed to clear its depth cache.
		/// </summary>
		public static void Sort(List<SubVertex> vertices, BaseTransaction transaction) {
			using (SubVertexComparer vertexComparer = new SubVertexComparer(transaction)) {
				vertexComparer.SortList(vertices);
			}
		}

		private class SubVertexComparer : IComparer<SubVertex>, IDisposable {
			private Dictionary<SubVertex, int> depths = new Dictionary<SubVertex, int>();
			private readonly BaseTransaction transaction;

			public SubVertexComparer(BaseTransaction transaction) {
				this.transaction = transaction;
			}

			/// <summary>
			/// Counts previous edges back to the start vertex.
			/// </summary>
			private int getDistanceFromStart(SubVertex vertex) {
				if (vertex.PreviousEdge == null) {
					return 0;
				}
				return getDistanceFromStart(vertex.PreviousEdge.PreviousVertex as SubVertex) + 1;
			}

			/// <summary>
			/// Registered vertices return their stored depth. Otherwise the start gets 0, a state
			/// edge gives the distance from the start, and a forward or backward edge gives the
			/// previous vertex's depth plus or minus one. The value is then raised past any depth
			/// already stored, e.g. parent 2 forward gives 3, or 4 if 3 is taken, so stored depths
			/// stay distinct.
			/// </summary>
			private int getVertexDepth(SubVertex vertex) {
				if (depths.ContainsKey(vertex)) {
					return depths[vertex];
				}

				int minValue;

				if (vertex.PreviousEdge == null) {
					minValue = 0;
				} else if (vertex.PreviousEdge.IsStateEdge) {
					minValue = getDistanceFromStart(vertex);
				} else if (vertex.PreviousEdge.Forward) {
					minValue = getVertexDepth(vertex.PreviousEdge.PreviousVertex as SubVertex) + 1;
				} else {
					minValue = getVertexDepth(vertex.PreviousEdge.PreviousVertex as SubVertex) - 1;
				}

				while (depths.ContainsValue(minValue)) {
					minValue++;
				}
				return minValue;
			}

			public int Compare(SubVertex vertex1, SubVertex vertex2) {
				return (getVertexDepth(vertex1) - getVertexDepth(vertex2));
			}

			/// <summary>
			/// Depths are anchored at the core vertex of the first element before sorting; a null
			/// or empty list is left unchanged.
			/// </summary>
			public void SortList(List<SubVertex> vertices) {
				if (vertices != null && vertices.Count > 0) {
					SubVertex coreVertex = vertices[0].GetCoreVertex();
					registerVertex(coreVertex);

					vertices.Sort(this);
				}
			}

			/// <summary>
			/// Parents are registered before the vertex, so they claim depth slots first; then its
			/// only and heap children and its state neighbours follow.
			/// </summary>
			private void registerVertex(SubVertex vertex) {
				if (depths.ContainsKey(vertex)) {
					return;
				}
				foreach (SubVertex parent in vertex.GetNeighbourParents()) {
					registerVertex(parent);
				}

				// Walking parents can come back to this vertex and register it, so the check is
				// repeated before adding.
				if (depths.ContainsKey(vertex)) {
					// Loop detected: possible because followed through parent associations.
					// Check the value again due to parents issue
					return;
				}

				depths.Add(vertex, getVertexDepth(vertex));
				foreach (SubVertex child in vertex.GetNeighbourOnlyAndHeapChildren()) {
					registerVertex(child);
				}
				foreach (SubVertex state in vertex.GetNeighbourStates()) {
					registerVertex(state);
				}
			}

			public void Dispose() {
				depths.Clear();
			}
		}

		#endregion SubVertex

		#region is equivalent

		/// <summary>
		/// Only the kind and the number of view kinds with columns are compared; the columns
		/// themselves are not.
		/// </summary>
		public bool IsEquivalent(SubVertex vertexToCompare, BaseTransaction transaction) {
			if (kind != vertexToCompare.kind) {
				return false;
			}
			Dictionary<Data.Kind, List<ConfigColumn>> columns = this.guiVertex.GetAllColumns(transaction);
			Dictionary<Data.Kind, List<ConfigColumn>> columnsToCompare = vertexToCompare.guiVertex.GetAllColumns(transaction);
			if (columns.Count != columnsToCompare.Count) {
				return false;
			}

			return true;
		}
		#endregion is equivalent

		#region Object Membres

		/// <summary>
		/// Equal vertices share their GuiVertex and kind, so this hash agrees with Equals.
		/// </summary>
		public override int GetHashCode() {
			if (guiVertex != null)
				return guiVertex.GetHashCode();
			else return kind.GetHashCode();
		}

		/// <summary>
		/// The Guid is ignored, so separately built vertices with the same GuiVertex, previous edge
		/// and kind are equal.
		/// </summary>
		public override bool Equals(object obj) {
			if (!(obj is SubVertex))
				return false;

			SubVertex subVertex = (SubVertex)obj;

			if (!Object.Equals(guiVertex, subVertex.guiVertex))
				return false;
			if (!Object.Equals(previousEdge, subVertex.previousEdge))
				return false;
			if (!Object.Equals(kind, subVertex.kind))
				return false;

			return true;
		}

		public override string ToString() {
			return "SubVertex of " + kind.Code + " [" + nextEdges.Count + " next edges]";
		}
		#endregion Object Membres

		#region LogDebugInfo
		public void LogDebugInfo() {
			Log.CodeDebug("Composition of the PropertyView: " + Environment.NewLine + logDebugInfo(0));
		}

		/// <summary>
		/// Each level indents by three more columns: level 0 gives "+ " and level 1 gives "   + ".
		/// A vertex without a GuiVertex writes no line, but its children are still printed one
		/// level deeper.
		/// </summary>
		private string logDebugInfo(int level) {
			string info = string.Empty;
			if (guiVertex != null) {
				string skip = Environment.NewLine + "+ ".PadLeft(level * 3 + 2);
				info = skip + guiVertex.VertexPath;
			}
			foreach (ISubEdge nextEdge in this.NextEdges) {
				info += (nextEdge.NextVertex as SubVertex).logDebugInfo(level + 1);
			}
			return info;
		}

		#endregion
	}
}
