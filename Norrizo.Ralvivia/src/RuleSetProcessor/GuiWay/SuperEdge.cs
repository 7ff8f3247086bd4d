/*
 * Chains several GuiEdges into one edge between two GUI vertices. The main path in edgeList alone
 * defines the endpoints, the first and last edge, the identifier and the ordering.
 * alternativeEdgesLists holds complete variant paths that run between the same endpoints. Each
 * variant is built by splicing a partial path into a copy of the main path. Most queries either
 * delegate to the first or last main edge or walk every path in turn. Mutators unregister the edge
 * from its endpoint vertices, change the lists and then register it again, because the endpoints
 * are recomputed from edgeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Node = Norrizo.Ralvivia.Data.Node;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.Data.Kind;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
	/// <summary>
	/// One or many GuiEdges squared together to shape a SuperEdge. One am more Paths can exist inside so the edgesList is mostly an AND relation, alternativeEdgesLists is OR. 
	/// </summary>
	public class SuperEdge : IComparable<SuperEdge>, IGuiEdge
	{
		/// <summary>
		/// Ordered main path: edge i's NextVertex is expected to be edge i+1's PreviousVertex;
		/// PreviousVertex, NextVertex, FirstGuiEdge and LastGuiEdge all read from this list.
		/// </summary>
		private readonly List<GuiEdge> edgeList = new List<GuiEdge>();
		/// <summary>
		/// Each entry is a full path from the same start vertex to the same end vertex, produced by
		/// createAlternativePath, so edges shared with the main path appear in several lists.
		/// </summary>
		private readonly List<List<GuiEdge>> alternativeEdgesLists = new List<List<GuiEdge>>();

		/// <summary>
		/// Returns a fresh list with the main path first and the alternatives after it, so callers
		/// can iterate without altering the stored lists.
		/// </summary>
		private IEnumerable<List<GuiEdge>> getAllPaths()
		{
			List<List<GuiEdge>> ret = new List<List<GuiEdge>>(alternativeEdgesLists);
			ret.Insert(0, edgeList);
			return ret;
		}

		/// <summary>
		/// Walks every path backwards, main path first, so the deepest edges are tried before
		/// shallower ones; shared edges are visited once per path containing them.
		/// </summary>
		private IEnumerable<GuiEdge> fromEndToStart()
		{
			foreach (List<GuiEdge> path in getAllPaths())
				for (int i = path.Count - 1; i >= 0; i--)
					yield return path[i];
		}

		/// <summary>
		/// Flattens the main path and then each alternative in forward order; edges shared between
		/// paths are repeated.
		/// </summary>
		private IEnumerable<GuiEdge> fromStartToEnd()
		{
			List<GuiEdge> ret = new List<GuiEdge>(edgeList);
			foreach (List<GuiEdge> path in alternativeEdgesLists)
				ret.AddRange(path);
			return ret;
		}


		public string UniqueID
		{
			get
			{
				// Built only from the main path; for edges 1->2 and 2->3 it yields "[1->2][2->3]".
				string ret = "";
				foreach (GuiEdge guiEdge in edgeList)
					ret += "[" + guiEdge.PreviousVertex.VertexId + "->" + guiEdge.NextVertex.VertexId + "]";
				return ret;
			}
		}


		public FilteredRelation LastFilteredRelation
		{
			get
			{
				if (edgeList.Count != 0)
					return LastGuiEdge.FilteredRelation;
				return null;
			}
		}

		/// <summary>
		/// Returns null for an empty edge; otherwise prefers an alternative label from the deepest
		/// edge whose start node can be resolved, falling back to the last main edge's plain label.
		/// </summary>
		public string GetGroupingNodeLabel(Node nodeOfPreviousVertex, WritableNodeSet.HeapNode wRole, BaseTransaction transaction)
		{
			if (edgeList.Count == 0)
				return null;

			if (wRole == null)
				throw new ArgumentNullException("wRole");

			// Maps each edge to the node at its start: the first edge gets the caller's node, and
			// later edges inherit a node only if some already mapped predecessor edge leads from
			// its node to exactly one node.
			Dictionary<GuiEdge, Node> endParentChildLink = new Dictionary<GuiEdge, Node>();
			// Forward order guarantees a predecessor on the same path is mapped before the edges
			// that follow it.
			foreach (GuiEdge edge in fromStartToEnd())
				if (edge == FirstGuiEdge)
					endParentChildLink[edge] = nodeOfPreviousVertex;
				else
				{
					GuiEdge foundMasterEdge = null;
					foreach (GuiEdge masterEdge in edge.PreviousVertex.PreviousEdges)
						if (endParentChildLink.ContainsKey(masterEdge))
						{
							foundMasterEdge = masterEdge;
							break;
						}

					if (foundMasterEdge != null)
					{
						List<Node> nextNodes = foundMasterEdge.FilteredRelation.GetEndNodes(
							endParentChildLink[foundMasterEdge], transaction);
						// Zero or several end nodes leave the edge unmapped, so it cannot supply
						// an alternative label below.
						if (nextNodes.Count == 1)
							endParentChildLink[edge] = nextNodes[0];
					}
				}

			// It is important to take the first non null one in the dictionary to respect also the justification ?(*| ).
			foreach (GuiEdge edge in fromEndToStart())
				if (endParentChildLink.ContainsKey(edge))
					if (edge.HasAlternativeGroupingNodeLabel)
					{
						Node parentNode = endParentChildLink[edge];
						WritableNodeSet.Node parentWNode = wRole.WritableNodeSet.Convert(endParentChildLink[edge]);
						string alternativeString = edge.AlternativeGroupingNodeLabel(parentWNode, wRole, transaction);
						if (alternativeString != null)
							return alternativeString;
					}

			return edgeList[edgeList.Count - 1].GroupingNodeLabel;
		}

		/// <summary>
		/// Returns the icon from the deepest edge that provides one, searching all paths from their
		/// ends.
		/// </summary>
		public Cell GetAlternativeGroupingNodeIcon()
		{
			foreach (GuiEdge edge in fromEndToStart())
			{
				Cell alternativeString = edge.GetAlternativeGroupingNodeIcon();
				if (alternativeString != null)
					return alternativeString;
			}
			return null;
		}

		/// <summary>
		/// Unlike the icon lookup, this searches from the start, so the shallowest edge that offers
		/// a tooltip wins.
		/// </summary>
		public string GetNodeToolTip(WritableNodeSet.Node sourceNode, WritableNodeSet.HeapNode wRole, BaseTransaction transaction)
		{
			foreach (GuiEdge edge in fromStartToEnd())
			{
				string alternativeString = edge.GetNodeToolTip(sourceNode, wRole, transaction);
				if (alternativeString != null)
					return alternativeString;
			}
			return null;
		}

		public bool AllowInsert
		{
			get
			{
				if (edgeList.Count != 0)
					return edgeList[edgeList.Count - 1].AllowInsert;
				return false;
			}
		}

		public bool AllowDelete
		{
			get
			{
				if (edgeList.Count != 0)
					return edgeList[edgeList.Count - 1].AllowDelete;
				return false;
			}
		}

		public bool DataGridShowAutoFilterRow
		{
			get
			{
				if (edgeList.Count != 0)
					return edgeList[edgeList.Count - 1].DataGridShowAutoFilterRow;
				return false;
			}
		}


		/// <summary>
		/// A grouping node is useful only when some edge on any path can lead to more than one
		/// node.
		/// </summary>
		public bool IsUsefullGroupingNode(Node nodeOfThisVertex, HeapNode wRole, BaseTransaction transaction)
		{
			return !IsOneToOne(transaction);
		}


		public bool HasColumnsToDisplay(BaseTransaction transaction)
		{
			return NextVertex.SubVertex.HasColumnsToDisplay(transaction);
		}


		/// <summary>
		/// Returns true if one of the contained edges ends on the given rule set vertex
		/// </summary>
		internal bool Contains(Vertex rsVertex)
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (guiEdge.NextVertex is RuleSetGuiVertex && ((RuleSetGuiVertex)guiEdge.NextVertex).RsVertex == rsVertex)
					return true;

			return false;
		}


		public SuperEdge()
		{
		}


		/// <summary>
		/// Builds a new edge whose main path is tvEdge1's main path followed by tvEdge2's; each
		/// source's alternatives are spliced into that combined path.
		/// </summary>
		public static SuperEdge Concatenate(SuperEdge tvEdge1, SuperEdge tvEdge2)
		{
			SuperEdge ret = new SuperEdge();
			// Main edges must be added before the alternatives, because createAlternativePath
			// copies from ret.edgeList.
			foreach (GuiEdge edge in tvEdge1.edgeList)
				ret.AddAndRegisterAsNext(edge);
			foreach (GuiEdge edge in tvEdge2.edgeList)
				ret.AddAndRegisterAsNext(edge);
			foreach (List<GuiEdge> path in tvEdge1.alternativeEdgesLists)
				ret.alternativeEdgesLists.Add(ret.createAlternativePath(path));
			foreach (List<GuiEdge> path in tvEdge2.alternativeEdgesLists)
				ret.alternativeEdgesLists.Add(ret.createAlternativePath(path));
			return ret;
		}


		/// <summary>
		/// Unregisters from the current endpoints before appending, since adding changes
		/// NextVertex; then registers on the new endpoints, which are non-null because the list is
		/// no longer empty.
		/// </summary>
		internal void AddAndRegisterAsNext(GuiEdge edge)
		{
			if (PreviousVertex != null)
				PreviousVertex.removeTreeViewNextEdge(this);
			if (NextVertex != null)
				NextVertex.removeTreeViewPreviousEdge(this);

			// The edge is appended to every path so that all alternatives keep ending at the same
			// vertex.
			foreach (List<GuiEdge> path in getAllPaths())
				path.Add(edge);

			PreviousVertex.addTreeViewNextEdge(this);
			NextVertex.addTreeViewPreviousEdge(this);
		}


		internal void AddAndRegisterAsPrevious(GuiEdge edge)
		{
			if (PreviousVertex != null)
				PreviousVertex.removeTreeViewNextEdge(this);
			if (NextVertex != null)
				NextVertex.removeTreeViewPreviousEdge(this);

			// Prepending to every path moves the shared start vertex for all of them at once.
			foreach (List<GuiEdge> path in getAllPaths())
				path.Insert(0, edge);

			PreviousVertex.addTreeViewNextEdge(this);
			NextVertex.addTreeViewPreviousEdge(this);
		}


		/// <summary>
		/// Inserts the other edge's main edges in reverse order so that repeated prepending leaves
		/// them in their original order in front of this path.
		/// </summary>
		internal void AddAndRegisterAsPrevious(SuperEdge edge)
		{
			for (int i = edge.edgeList.Count - 1; i >= 0; i--)
				AddAndRegisterAsPrevious(edge.edgeList[i]);
			foreach (List<GuiEdge> guiEdgeList in edge.alternativeEdgesLists)
				alternativeEdgesLists.Add(createAlternativePath(guiEdgeList));
		}


		/// <summary>
		/// Every path of the other edge, its main path included, becomes an alternative here after
		/// being spliced into this main path.
		/// </summary>
		internal void AddAndRegisterAsAlternative(SuperEdge edge)
		{
			foreach (List<GuiEdge> path in edge.getAllPaths())
				alternativeEdgesLists.Add(createAlternativePath(path));
		}


		/// <summary>
		/// Expects a non-empty partial path whose endpoints lie on the main path. Main edges before
		/// the partial path's start vertex are copied, the partial path is inserted in their place,
		/// main edges are skipped up to the one ending at its end vertex, and the rest are copied.
		/// With a main path A-&gt;B, B-&gt;C, C-&gt;D and a partial path B-&gt;X, X-&gt;C the
		/// result is A-&gt;B, B-&gt;X, X-&gt;C, C-&gt;D.
		/// </summary>
		private List<GuiEdge> createAlternativePath(List<GuiEdge> partOfThePath)
		{
			List<GuiEdge> ret = new List<GuiEdge>();
			GuiVertex lastVertex = partOfThePath[partOfThePath.Count - 1].NextVertex;
			GuiVertex firstVertex = partOfThePath[0].PreviousVertex;
			bool startCopy = false;
			bool startInsert = false;
			foreach (GuiEdge edgeThis in edgeList)
			{
				if (!startInsert)
				{
					if (edgeThis.PreviousVertex == firstVertex)
					{
						ret.AddRange(partOfThePath);
						startInsert = true;
					}
					else
						ret.Add(edgeThis);
				}

				// startCopy turns on only after the matching edge has been checked, so the main
				// edge that ends at lastVertex is replaced by the partial path rather than kept.
				if (startCopy)
					ret.Add(edgeThis);
				else
				{
					if (edgeThis.NextVertex == lastVertex)
						startCopy = true;
				}
			}

			return ret;
		}


		/// <summary>
		/// Unregisters while the endpoints can still be computed, then clears both lists;
		/// afterwards the edge reports isEmpty and null endpoints.
		/// </summary>
		internal void Delete()
		{
			if (PreviousVertex != null)
				PreviousVertex.removeTreeViewNextEdge(this);
			if (NextVertex != null)
				NextVertex.removeTreeViewPreviousEdge(this);

			edgeList.Clear();
			alternativeEdgesLists.Clear();
		}


		internal bool CanBeNextOf(Node nodeOfPreviousVertex, BaseTransaction transaction)
		{
			// When every edge but the last is unique, the check is made on the single node reached
			// before the last edge instead of on the starting node.
			if (IsAUniquePathThenChildrenCase(transaction))
			{
				Node lastParentNodeForInsert = GetTheLastParentNodeForInsert(nodeOfPreviousVertex, transaction);
				if (lastParentNodeForInsert == null)
					return false;
				return LastGuiEdge.canBeNextOf(lastParentNodeForInsert, transaction);
			}

			if (FirstGuiEdge == null)
				return false;

			return FirstGuiEdge.canBeNextOf(nodeOfPreviousVertex, transaction);
		}


		/// <summary>
		/// Returns the nodes at the end of all edges, if one edge is obsolete returns an empty list
		/// </summary>
		public List<Node> GetNextNodes(Node nodeOfPreviousVertex, HeapNode wRole, BaseTransaction transaction)
		{
			// Results of all paths are merged without duplicates; a single obsolete edge on any
			// path makes the whole result empty, even if earlier paths already produced nodes.
			UniqueList<Node> ret = new UniqueList<Node>();
			foreach (List<GuiEdge> path in getAllPaths())
			{
				List<Node> nextNodes = new List<Node>();
				nextNodes.Add(nodeOfPreviousVertex);
				foreach (GuiEdge edge in path)
				{
					if (edge.IsObsolete(transaction))
						return new List<Node>();
					nextNodes = edge.GetNextNodes(nextNodes, wRole, transaction);
				}
				ret.AddRange(nextNodes);
			}
			return ret.ToList();
		}


		public bool HasNextNodes(Node nodeOfPreviousVertex, HeapNode wRole, BaseTransaction transaction)
		{
			foreach (List<GuiEdge> path in getAllPaths())
			{
				List<Node> nextNodes = new List<Node>();
				nextNodes.Add(nodeOfPreviousVertex);
				foreach (GuiEdge edge in path)
				{
					if (edge.IsObsolete(transaction))
						return false;
					// For the final edge only existence is tested per node, which avoids computing
					// the full last set of nodes.
					if (edge == path[path.Count - 1])
					{
						foreach (Node node in nextNodes)
							if (edge.HasNextNodes(node, wRole, transaction))
								return true;
					}
					else
						nextNodes = edge.GetNextNodes(nextNodes, wRole, transaction);
				}
			}
			return false;
		}


		/// <summary>
		/// Expects a non-empty edge, since it reads LastFilteredRelation directly. The result
		/// starts as the last relation's end kind and is narrowed to a single kind when the
		/// parent's child constraints permit exactly one.
		/// </summary>
		public Kind GetConstrainedKind(Node parentNodeInTreeView, BaseTransaction transaction)
		{
			Kind ret = LastFilteredRelation.EndKind;
			if (parentNodeInTreeView != null)
			{
				// Falls back to the tree-view parent itself when no unique path to an insertion
				// parent exists.
				Node parentNodeForInsert = GetTheLastParentNodeForInsert(parentNodeInTreeView, transaction) 
					?? parentNodeInTreeView;
				IKindRelation kRelation = LastFilteredRelation.Relation;
				if (parentNodeForInsert.GetKind(transaction).Is(kRelation.GetParentKind(transaction), transaction))
				{
					List<Kind> insertableChildren = parentNodeForInsert.GetKind(transaction).ChildConstraints.GetChildren(kRelation, transaction);
					if (insertableChildren.Count == 1)
						ret = insertableChildren[0];
				}
			}
			return ret;
		}


		/// <summary>
		/// return true if all graph is unique links from first vertex up to last vertex
		/// </summary>
		public bool IsOneToOne(BaseTransaction transaction)
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.isAUniqueEdge(transaction))
					return false;

			return true;
		}


		/// <summary>
		/// return true if all contained edges are reducible
		/// </summary>
		internal bool ContainsOnlyReducibleGuiEdges(BaseTransaction transaction)
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.isAReducibleEdge(transaction))
					return false;

			return true;
		}


		/// <summary>
		/// return true if all contained edges are forward unique
		/// </summary>
		internal bool ContainsOnlyForwardUniqueGuiEdges(BaseTransaction transaction)
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.isAForwardUniqueEdge(transaction))
					return false;

			return true;
		}


		/// <summary>
		/// return true if all contained edges are backward and heap or only ones
		/// </summary>
		internal bool ContainsOnlyBackwardOnlyOrHeapGuiEdges()
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
			{
				if (!guiEdge.isABackwardEdge())
					return false;

				if (!guiEdge.isAHeapOrOnlyEdge())
					return false;
			}

			return true;
		}


		/// <summary>
		/// return true if all contained edges are forward
		/// </summary>
		internal bool IsAllForward()
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.FilteredRelation.IsForward)
					return false;

			return true;
		}


		/// <summary>
		/// return true if all edges but the last one are unique, and if the last one is forward
		/// </summary>
		internal bool IsAUniquePathThenChildrenCase(BaseTransaction transaction)
		{
			// A single edge has no unique prefix, so it never counts as this case.
			if (edgeList.Count <= 1)
				return false;

			GuiEdge lastGuiEdge = LastGuiEdge;
			foreach (GuiEdge guiEdge in fromStartToEnd())
			{
				if (guiEdge == lastGuiEdge)
					continue;

				if (!guiEdge.isAUniqueEdge(transaction))
					return false;
			}

			return lastGuiEdge.FilteredRelation.IsForward;
		}


		/// <summary>
		/// return true if all edges are backward
		/// </summary>
		internal bool ContainsOnlyBackwardEdges()
		{
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.isABackwardEdge())
					return false;

			return true;
		}


		/// <summary>
		/// return true is the configuration section specifies that we must hide all the next vertex
		/// </summary>
		internal bool HideAllBranch()
		{
			GuiEdge guiEdge = LastGuiEdge;
			return guiEdge.AreAllTheNextVerticesHidden;
		}


		/// <summary>
		/// return true is the configuration section specifies that we must hide this level
		/// </summary>
		internal bool HideLevel()
		{
			GuiEdge guiEdge = LastGuiEdge;
			return guiEdge.IsNextVertexHidden;
		}


		/// <summary>
		/// return true if the start vertex is the supper most parent allowed by the gui tree
		/// </summary>
		internal bool IsPreviousOfStartVertex()
		{
			return PreviousVertex.IsStartVertex;
		}


		/// <summary>
		/// Any previous edge that is empty or has a non-backward edge fails the check; a start
		/// vertex with no previous edges passes.
		/// </summary>
		internal bool AllPreviousEdgesAreBackward()
		{
			foreach (SuperEdge tvPreviousEdge in PreviousVertex.TreeViewPreviousEdges)
				if (tvPreviousEdge.edgeList.Count == 0 || !tvPreviousEdge.ContainsOnlyBackwardEdges())
					return false;
			return true;
		}


		public Node GetTheLastParentNodeForInsert(Node parentNode, BaseTransaction transaction)
		{
			GuiEdge dummyItem;
			return GetTheLastParentNodeForInsert(parentNode, transaction, out dummyItem);
		}

		public Node GetTheLastParentNodeForInsert(WritableNodeSet.Node parentNode, BaseTransaction transaction)
		{
			return GetTheLastParentNodeForInsert(parentNode.Node_, transaction);
		}

		/// <summary>
		/// With one edge the caller's node is already the parent for insertion. Otherwise each path
		/// is walked up to but excluding its last edge, and every step must be unique and yield
		/// exactly one node; for a path P-&gt;Q-&gt;R the result is the single Q reached from
		/// parentNode. The value returned and guiEdge come from the last path walked, and guiEdge
		/// is the last edge followed on it.
		/// </summary>
		public Node GetTheLastParentNodeForInsert(Node parentNode, BaseTransaction transaction, out GuiEdge guiEdge)
		{
			guiEdge = null;
			if (edgeList.Count == 0)
				return null;
			if (edgeList.Count == 1)
			{
				guiEdge = edgeList[0];
				return parentNode;
			}

			Node ret = null;
			foreach (List<GuiEdge> path in getAllPaths())
			{
				ret = parentNode;
				for (int i = 0; i < path.Count - 1; i++)
				{
					GuiEdge edge = path[i];

					if (!edge.isAUniqueEdge(transaction))
					{
						guiEdge = null;
						return null;
					}

					FilteredRelation relation = edge.FilteredRelation;
					List<Node> nextNodes = relation.GetEndNodes(ret, transaction);
					if (nextNodes.Count == 1)
					{
						guiEdge = edge;
						ret = nextNodes[0];
					}
					else if (nextNodes.Count > 1)
						Log.CodeError("GetTheLastParentNodeForInsert() should not be able to get more than one nodes following the 1-to-1 path.");
					else
					{
						guiEdge = null;
						return null;
					}
				}
			}
			return ret;
		}


		public Node GetTheLastParentNodeForInsert(Node parentNode, out GuiEdge guiEdge, BaseTransaction transaction)
		{
			return GetTheLastParentNodeForInsert(parentNode, transaction, out guiEdge);
		}


		public Tree<Kind> GetInsertableKinds(Node parentNode, BaseTransaction transaction)
		{
			return LastGuiEdge.GetMenuInsertableKinds(parentNode, transaction);
		}


		/// <summary>
		/// True only if at least one edge is non-unique and all non-unique edges are ranked; an
		/// edge made only of unique edges returns false.
		/// </summary>
		public bool IsNodeRanked(BaseTransaction transaction)
		{
			bool ret = false;
			foreach (GuiEdge guiEdge in fromStartToEnd())
				if (!guiEdge.isAUniqueEdge(transaction))
				{
					if (!guiEdge.IsNodeRanked(transaction))
						return false;
					ret = true;
				}
			return ret;
		}


		public DataTypeGetter DataTypeGetterSorter
		{
			get
			{
				if (LastGuiEdge is RuleSetGuiEdge)
					return ((RuleSetGuiEdge)LastGuiEdge).RsEdge.SortByDataTypeGetter;
				return null;
			}
		}


		/// <summary>
		/// Returns true if visited vertices contains vertex
		/// </summary>
		public bool Contains(GuiVertex vertex, IndexedCollection<GuiVertex> visited)
		{
			return LastGuiEdge.Contains(vertex, visited);
		}


		/// <summary>
		/// Compares the main paths edge by edge, and when one is a prefix of the other the shorter
		/// sorts first; alternatives are ignored.
		/// </summary>
		public int CompareTo(SuperEdge other)
		{
			for (int i = 0; i < edgeList.Count && i < other.edgeList.Count; i++)
			{
				int c = edgeList[i].CompareTo(other.edgeList[i]);
				if (c != 0)
					return c;
			}
			return edgeList.Count.CompareTo(other.edgeList.Count);
		}


		public override string ToString()
		{
			// Uses committed codes, whereas the overload below reads codes inside the given
			// transaction.
			if (edgeList.Count == 0)
				return "Empty SuperEdge";
			else
				return PreviousVertex.Kind.GetCommittedCode() +
					" --> " +
					NextVertex.Kind.GetCommittedCode();
		}

		public string ToString(BaseTransaction transaction)
		{
			if (edgeList.Count == 0)
				return "Empty SuperEdge";
			else
				return PreviousVertex.Kind.GetCode(transaction) +
					" --> " +
					NextVertex.Kind.GetCode(transaction);
		}


		public GuiVertex PreviousVertex
		{
			get
			{
				if (edgeList.Count == 0)
					return null;
				return edgeList[0].PreviousVertex;
			}
		}


		public GuiVertex NextVertex
		{
			get
			{
				if (edgeList.Count == 0)
					return null;
				return edgeList[edgeList.Count - 1].NextVertex;
			}
		}


		public GuiEdge FirstGuiEdge
		{
			get
			{
				if (edgeList.Count == 0)
					return null;
				return edgeList[0];
			}
		}


		public GuiEdge LastGuiEdge
		{
			get
			{
				if (edgeList.Count == 0)
					return null;
				return edgeList[edgeList.Count - 1];
			}
		}


		internal bool isEmpty
		{
			get
			{
				return edgeList.Count == 0;
			}
		}
	}
}
