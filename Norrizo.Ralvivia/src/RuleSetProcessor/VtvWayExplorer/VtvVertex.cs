using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.Data.Kind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using RsProperty = Norrizo.Ralvivia.TypedRuleSet.Property;
using RsColumn = Norrizo.Ralvivia.TypedRuleSet.Column;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer
{
	/// <summary>
	/// Represents a cluster of TypedRuleSet WayVertices for which the global View is made.
	/// A single Ruleset Vertex cluster can hosts multiple RuleSet Views.
	/// Ror each WayVertex cluster, the global View includes columns of each RuleSet View.
	/// </summary>
	public class VtvVertex
	{
		#region Fields and Properties

		private readonly VtvWayExplorer wayExplorer;
		internal VtvWayExplorer WayExplorer { get { return wayExplorer; } }

		private readonly List<WayVertex> rsWayVertices;
		public List<WayVertex> RsWayVertices { get { return rsWayVertices; } }

		private readonly VtvEdgeList previousEdges = new VtvEdgeList();

		private readonly VtvEdgeList nextEdges = new VtvEdgeList();

		private readonly UniqueList<View> rsViews;
		public UniqueList<View> RsViews { get { return rsViews; } }

		private readonly Kind coreKind;
		public Kind CoreKind { get { return coreKind; } }

		public VtvEdgeList PreviousEdges { get { return previousEdges; } }

		internal string nameSpace;
		public string NameSpace { get { return nameSpace; } }

		public VtvEdgeList NextEdges { get { return nextEdges; } }

		/// <summary>
		/// The list of the direct One to One kinds with the CoreKind.
		/// The list includes the OneToOne kinds for ascendant TreeKinds and for ancestor Abstract Kinds.
		/// </summary>
		private readonly List<Kind> oneToOneKindList = new List<Kind>();
		public List<Kind> OneToOneKindList { get { return oneToOneKindList; } }

		/// <summary>
		/// The list of the mandatory Key kinds, sorted by final Mode.
		/// For each final mode, the list contains the different license groups of Mandatory kind combinations.
		/// </summary>
		private readonly Dictionary<Kind, List<List<OnlyKind>>> mandatoryKindListsByFinalKind = new Dictionary<Kind, List<List<OnlyKind>>>();
		public Dictionary<Kind, List<List<OnlyKind>>> MandatoryKindListsByFinalKind { get { return mandatoryKindListsByFinalKind; } }

		private readonly Dictionary<VtvEdge, Kind> constrainedPreviousKindByEdge = new Dictionary<VtvEdge, Kind>();
		public Dictionary<VtvEdge, Kind> ConstrainedPreviousKindByEdge { get { return constrainedPreviousKindByEdge; } }

		private readonly Dictionary<Kind, List<Column>> columnsByKind = new Dictionary<Kind, List<Column>>();
		public Dictionary<Kind, List<Column>> ColumnsByKind { get { return columnsByKind; } }

		public bool HasView { get { return RsViews.Count != 0; } }

		public int ColumnsCount { get { return columnsByKind.Count; } }

		public bool IsStartVertex
		{
			get { return RsWayVertices.Count == 1 && WayProcessor.IsStartVertex(RsWayVertices[0]); }
		}

		#endregion

		#region Methods

		internal VtvVertex(Norrizo.Ralvivia.TypedRuleSet.Kind coreKind, List<WayVertex> rsWayVertices, VtvWayExplorer wayExplorer, BaseTransaction transaction)
		{
			this.rsWayVertices = rsWayVertices;
			this.wayExplorer = wayExplorer;

			//We add all the Views for all RuleSet Vertices in the cluster.
			rsViews = new UniqueList<View>();
			foreach (WayVertex rsWayVertex in RsWayVertices)
			{
				rsViews.AddRange(rsWayVertex.Views);

				// Each RuleSet vertex belongs to exactly one cluster, and a second claim throws.
				if (!WayExplorer.VertexByRsVertex.ContainsKey(rsWayVertex))
					WayExplorer.VertexByRsVertex.Add(rsWayVertex, this);
				else
					throw (new Exception("Unexpected exception: RuleSet.WayVertex '" + rsWayVertex + "' is associated with multiple VtvVertices."));
			}

			// The TypedRuleSet kind is resolved into the Data kind by its code. The two one-to-one
			// and mandatory computations below depend on this resolved CoreKind.
			this.coreKind = wayExplorer.NodeSet.FindKind(coreKind.Code, transaction);

			computeOneToOneKindList(transaction);
			computeMandatoryKindListsByFinalKind(transaction);
		}

		/// <summary>
		/// This method is called by the central VtvWayExplorer object once VtvVertices have all been initialized.
		/// </summary>
		internal void ConnectPreviousVertices(BaseTransaction transaction)
		{
			FilteredRelation filteredRelation;

			// First we compute the global edges to and from other VtvVertices.
			foreach (WayVertex rsWayVertex in RsWayVertices)
			{
				foreach (Edge edge in rsWayVertex.PreviousEdges)
					if (WayProcessor.IsComplete(edge, transaction) && edge.PreviousVertex is WayVertex)
					{
						WayVertex previousRsVertex = (WayVertex)edge.PreviousVertex;
						// Assumes every complete previous vertex was already clustered; otherwise
						// the indexer throws. This is why the call must come after all VtvVertices
						// are built.
						VtvVertex vtvPreviousVertex = WayExplorer.VertexByRsVertex[previousRsVertex];
						filteredRelation = WayProcessor.NewFilteredRelation(edge, WayExplorer.ControlType, true, transaction);

						VtvEdge vtvEdge = new VtvEdge(vtvPreviousVertex, this, edge, filteredRelation, transaction);

						// The same edge object is registered on both ends, so the two vertices
						// share it.
						this.PreviousEdges.Add(vtvEdge);
						vtvPreviousVertex.NextEdges.Add(vtvEdge);
					}
			}
		}

		private void addCandidateVertices(Column column)
		{
			foreach (WayVertex rsWayVertex in column.RsWrappingWayVertices)
				if (WayExplorer.VertexByRsVertex.ContainsKey(rsWayVertex))
					column.AddCandidateVtvVertex(WayExplorer.VertexByRsVertex[rsWayVertex]);
		}

		/// <summary>
		/// This method is called by the central VtvWayExplorer object once VtvVertices have all been initialized.
		/// </summary>
		internal void AddColumns(BaseTransaction transaction)
		{
			List<RsProperty> rsColumnRsProperties = new List<RsProperty>();
			List<KeyKind> rsColumnKeyKinds = new List<KeyKind>();
			bool rsParentNodeColumnAdded = false;
			bool rsTreeKeyColumnAdded = false;

			foreach (View rsView in RsViews)
			{
				Kind kind = WayExplorer.NodeSet.FindKind(rsView.WayVertex.Kind.Code, transaction);

				#region PropertyColumns

				List<Column> columns;
				// Views in the cluster that resolve to the same kind share one column list.
				if (!columnsByKind.TryGetValue(kind, out columns))
				{
					columns = new List<Column>();
					columnsByKind.Add(kind, columns);
				}

				foreach (RsColumn rsColumn in rsView.PropertyColumns.Columns)
				{
					RsProperty rsProperty = ((PropertyColumn)rsColumn.Contributor).Property;

					// The second argument is true when an earlier column in this cluster already
					// used the same property. The tree key, parent node and key-kind flags below
					// follow the same rule.
					Column column = new Column(rsColumn, rsColumnRsProperties.Contains(rsProperty), wayExplorer.ControlType, transaction);
					rsColumnRsProperties.Add(rsProperty);

					columnsByKind[kind].Add(column);
				}

				#endregion

				#region TreeView

				// There are no Parent_Node_Column or Tree_Key_Column for Link or Heap Views

				if (rsView is TreeView)
				{
					#region TreeKeyColumn

					if (((TreeView)rsView).TreeKeyColumn != null)
					{
						Column column = new Column(((TreeView)rsView).TreeKeyColumn.Column, rsTreeKeyColumnAdded, wayExplorer.ControlType, transaction);
						rsTreeKeyColumnAdded = true;

						columnsByKind[kind].Add(column);
					}

					#endregion

					#region TreeParentNodeColumn

					if (((TreeView)rsView).TreeParentNodeColumn != null)
					{
						// OnlyView and HeapView columns share this flag, so only the first
						// parent-like column in the cluster is flagged false.
						Column column = new Column(((TreeView)rsView).TreeParentNodeColumn.Column, rsParentNodeColumnAdded, wayExplorer.ControlType, transaction);
						rsParentNodeColumnAdded = true;

						columnsByKind[kind].Add(column);
					}

					#endregion
				}

				#endregion

				#region OnlyView

				if (rsView is OnlyView)
				{
					#region OnlyParentNodeColumn

					if (((OnlyView)rsView).OnlyParentNodeColumn != null)
					{
						Column column = new Column(((OnlyView)rsView).OnlyParentNodeColumn.Column, rsParentNodeColumnAdded, wayExplorer.ControlType, transaction);
						rsParentNodeColumnAdded = true;

						columnsByKind[kind].Add(column);
					}

					#endregion
				}

				#endregion

				#region LinkView

				// The Key_Column JOIN a LinkView to its parent object through the Key.

				if (rsView is LinkView)
				{
					foreach (KeyParentNodeColumn rsKeyParentNodeColumn in ((LinkView)rsView).KeyParentNodeColumns)
					{
						Column column = new Column(rsKeyParentNodeColumn.Column, rsColumnKeyKinds.Contains(rsKeyParentNodeColumn.KeyKind), wayExplorer.ControlType, transaction);
						rsColumnKeyKinds.Add(rsKeyParentNodeColumn.KeyKind);

						columnsByKind[kind].Add(column);
					}
				}

				#endregion

				#region HeapView

				if (rsView is HeapView)
				{
					#region ContributorNodeColumn

					if (((HeapView)rsView).ContributorNodeColumn != null)
					{
						Column column = new Column(((HeapView)rsView).ContributorNodeColumn.Column, rsParentNodeColumnAdded, wayExplorer.ControlType, transaction);
						rsParentNodeColumnAdded = true;

						columnsByKind[kind].Add(column);
					}

					#endregion
				}

				#endregion
			}
		}

		internal void ComputeNameSpace()
		{
			// A start vertex, or a vertex with no incoming edges, is a root and gets the empty
			// namespace.
			if (PreviousEdges.Count == 0 || IsStartVertex)
				nameSpace = "";
			else
			{
				foreach (VtvEdge previousEdge in PreviousEdges)
				{
					string commonPath = getNameSpaceBy(previousEdge);
					// The first edge seeds the namespace, and each later edge narrows it to the
					// common path. This assumes nameSpace is still null here; a second call would
					// start from the earlier value.
					if (NameSpace == null)
						nameSpace = commonPath;
					else
						nameSpace = WayProcessor.CommonPathBetween(nameSpace, commonPath);
				}
			}
		}

		private string getNameSpaceBy(VtvEdge previousEdge)
		{
			VtvVertex previousVertex = previousEdge.PreviousVertex;
			if (previousVertex.IsStartVertex)
				return "";
			else
			{
				// ComputeConstrainedPreviousKindsByEdge must already have run, because edges it
				// skipped have no entry here and the indexer would throw. Previous vertices must
				// have their namespace computed before this one.
				string commitedCode = ConstrainedPreviousKindByEdge[previousEdge].GetCommittedCode();
				// The edge Version is put in front of the committed code, and the previous
				// namespace is added as a dotted prefix. For example, "ns" and "v" + "Code" give
				// "ns.vCode".
				commitedCode = previousEdge.Version + commitedCode;

				if (previousVertex.NameSpace != "")
					commitedCode = previousVertex.NameSpace + "." + commitedCode;

				return commitedCode;
			}
		}

		internal void ComputeConstrainedPreviousKindsByEdge(BaseTransaction transaction)
		{
			foreach (VtvEdge previousEdge in PreviousEdges)
			{
				// Edges without a filtered relation get no constrained kind.
				if (previousEdge.FilteredRelation == null)
					continue;

                Kind constrainedPreviousVertexKind = WayProcessor.ConstrainedPreviousVertexKind(previousEdge, previousEdge.NextVertex.CoreKind, transaction);

				if (constrainedPreviousVertexKind != null)
					constrainedPreviousKindByEdge.Add(previousEdge, constrainedPreviousVertexKind);
			}
		}

		public bool IsOneToOneWithPreviousVertex(VtvEdge previousEdge)
		{
			// A backward edge whose relation kind is a Tree or Link kind is one-to-many, seen from
			// the next vertex. Every other edge counts as one-to-one.
			if (previousEdge.IsBackward)
			{
				IKindRelation kindRelation = (IKindRelation)previousEdge.FilteredRelation.Relation;
				if (kindRelation.Kind is TreeKind || kindRelation.Kind is LinkKind)
					return false;
			}

			return true;
		}

		public bool IsOneToOneWithNextVertex(VtvEdge nextEdge)
		{
			// Mirror of IsOneToOneWithPreviousVertex: here, forward edges through Tree or Link
			// kinds break the one-to-one relation.
			if (!nextEdge.IsBackward)
			{
				IKindRelation kindRelation = (IKindRelation)nextEdge.FilteredRelation.Relation;
				if (kindRelation.Kind is TreeKind || kindRelation.Kind is LinkKind)
					return false;
			}

			return true;
		}

		public override string ToString()
		{
			// Uses the first vertex path only, and throws if the cluster is empty.
			return "(" + CoreKind.GetCommittedCode() + ")" + RsWayVertices[0].Path;
		}

		private void computeOneToOneKindList(BaseTransaction transaction)
		{
			List<Kind> finalModeKinds = getAllFinalModeKinds(CoreKind, transaction);

			// One to one kind can be fount through components of all Abstract kinds.
			// All 1:1 kinds are added to oneToOneKindList.

			foreach(Kind finalModeKind in finalModeKinds)
			{
				foreach (OnlyKind componentKind in finalModeKind.ChildOnlyKinds[transaction])
					if (!oneToOneKindList.Contains(componentKind))
						// We call the addOneToOneKinds() recursively.
						// In order to do that, we start from the biggest logical upper kind (the one that is not set as a component).
						addOneToOneKinds(componentKind, transaction);

				foreach (HeapKind componentKind in finalModeKind.ChildHeapKinds[transaction])
					if (!oneToOneKindList.Contains(componentKind))
						addOneToOneKinds(componentKind, transaction);
			}
		}

		private void addOneToOneKinds(Kind oneToOneKind, BaseTransaction transaction)
		{
			// Adds every mode kind of the base kind, then recurses into their Only and Heap
			// components. The Contains checks keep each component from being expanded twice, but
			// mode kinds themselves may be added more than once.
			List<Kind> oneToOneKindTable = oneToOneKind.GetBaseKind(transaction).GetAllModeKinds(transaction);

			foreach (Kind logicalUpKind in oneToOneKindTable)
			{
				oneToOneKindList.Add(logicalUpKind);

				foreach (OnlyKind componentKind in logicalUpKind.ChildOnlyKinds[transaction])
					if (!oneToOneKindList.Contains(componentKind))
						// We call the addOneToOneKinds() recursively.
						// In order to do that, we start from the biggest logical upper kind (the one that is not set as a component).
						addOneToOneKinds(componentKind, transaction);

				foreach (HeapKind componentKind in logicalUpKind.ChildHeapKinds[transaction])
					if (!oneToOneKindList.Contains(componentKind))
						addOneToOneKinds(componentKind, transaction);
			}
		}

		private void computeMandatoryKindListsByFinalKind(BaseTransaction transaction)
		{
			List<Kind> allFinalModeKinds = getAllFinalModeKinds(CoreKind, transaction);

			foreach (Kind finalModeKind in allFinalModeKinds)
			{
				List<List<OnlyKind>> mandatoryKindLists = new List<List<OnlyKind>>();

				// Starts from one empty combination, so a final kind with no mandatory components
				// still maps to a single empty list.
				mandatoryKindLists.Add(new List<OnlyKind>());

				foreach (OnlyKind componentKind in finalModeKind.ChildOnlyKinds[transaction])
				{
					if (!componentKind.GetIsMandatory(transaction))
						continue;

					addMandatoryKinds(componentKind, ref mandatoryKindLists, transaction);
				}

				mandatoryKindListsByFinalKind.Add(finalModeKind, mandatoryKindLists);
			}
		}

		/// <summary>
		/// Replaces every list in mandatoryKindLists with one copy per final mode kind of
		/// mandatoryKind, each extended by that kind. For example, with [[A],[B]] and two final
		/// modes M1 and M2, the result is [[A,M1],[A,M2],[B,M1],[B,M2]]. Recursion works on the
		/// copies of one mode only, so mandatory children reached through M1 are added to [A,M1]
		/// and [B,M1] alone.
		/// </summary>
		private void addMandatoryKinds(OnlyKind mandatoryKind, ref List<List<OnlyKind>> mandatoryKindLists, BaseTransaction transaction)
		{
			// The lists are replaced by their copies, so a prefix never stays in the result on its
			// own. If getAllFinalModeKinds returns no kinds, every combination is dropped.
			List<List<OnlyKind>> extendedKindLists = new List<List<OnlyKind>>();

			foreach (List<OnlyKind> mandatoryKindListToClone in mandatoryKindLists)
				foreach (OnlyKind finalModeKind in getAllFinalModeKinds(mandatoryKind, transaction))
				{
					List<OnlyKind> mandatoryKindList = new List<OnlyKind>(mandatoryKindListToClone);
					mandatoryKindList.Add(finalModeKind);
					List<List<OnlyKind>> modeKindLists = new List<List<OnlyKind>> { mandatoryKindList };

					foreach (OnlyKind componentKind in getAllFinalModeKinds(finalModeKind, transaction))
						foreach (OnlyKind nextMandatoryKind in componentKind.ChildOnlyKinds[transaction])
						{
							if (!nextMandatoryKind.GetIsMandatory(transaction))
								continue;

							addMandatoryKinds(nextMandatoryKind, ref modeKindLists, transaction);
						}

					extendedKindLists.AddRange(modeKindLists);
				}

			mandatoryKindLists = extendedKindLists;
		}

		/// <summary>
		/// Keeps only the non-abstract mode kinds of kind, in the order GetAllModeKinds returns
		/// them.
		/// </summary>
		private List<Kind> getAllFinalModeKinds(Kind kind, BaseTransaction transaction)
		{
			List<Kind> finalKindList = new List<Kind>();

			foreach (Kind modeKind in kind.GetAllModeKinds(transaction))
				if (!modeKind.GetIsAbstract(transaction))
					finalKindList.Add(modeKind);

			return finalKindList;
		}

        /// <summary>
        /// False for any core kind that is not an OnlyKind.
        /// </summary>
        public bool IsModal(BaseTransaction transaction) => CoreKind is OnlyKind && ((OnlyKind)CoreKind).GetIsModal(transaction);

		#endregion
	}
}
