/*
 * Listens for edge insertions in a typed rule set and gives each new edge one typed
 * specialization: tree, only, link, heap or state, in a fixed order of preference. The constructor
 * registers two AfterInsert handlers through a shared EventsManager, which Dispose later releases.
 * When the user inserts a typed edge directly, that edge is validated against the kinds at its two
 * ends. Plain edge insertions go through specializeEdge, which tries the insert* helpers until one
 * returns an edge. GetAvailableRelations runs the same matching tests without inserting anything
 * and returns readable descriptions of every relation that would fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using HeapKind = Norrizo.Ralvivia.TypedRuleSet.HeapKind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using LinkKind = Norrizo.Ralvivia.TypedRuleSet.LinkKind;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using TreeKind = Norrizo.Ralvivia.TypedRuleSet.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class ServerEdgeSpecializer: IDisposable
	{
		/// <summary>
		/// Rule set whose global TypedEdge and Edge events are observed; its RoleNode and Root
		/// config are also read when a link edge is specialized.
		/// </summary>
		readonly TypedRuleSet.TypedRuleSet ruleSet;
		TypedRuleSet.TypedRuleSet RuleSet { get { return ruleSet; } }

		/// <summary>
		/// Holds both event registrations made in the constructor; Dispose disposes it and sets it
		/// to null, so a second Dispose does nothing.
		/// </summary>
		EventsManager eventsManager;

		/// <summary>
		/// Handlers are attached here, so specialization starts as soon as the object exists and
		/// runs for every edge inserted while it stays undisposed.
		/// </summary>
		public ServerEdgeSpecializer(TypedRuleSet.TypedRuleSet ruleSet)
		{
			this.ruleSet = ruleSet;

			eventsManager = new EventsManager();
			eventsManager.Register(this.ruleSet.Global.TypedEdge, "AfterInsert", new TypedRuleSet.Global.TypedEdgeGlobal.EventDelegate(TypedEdge_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.Edge, "AfterInsert", new TypedRuleSet.Global.EdgeGlobal.EventDelegate(Edge_AfterInsert));
		}

		/// <summary>
		/// Checks user-made typed edges only; insertions that do not come from a user action skip
		/// every check below. A forward edge needs the next vertex to have the matching kind
		/// family, and the previous kind must share a mode kind with that family's parent. A
		/// backward edge mirrors this with the two ends swapped. Link and heap edges pass if any
		/// key parent or contributor kind matches. A typed edge of any other type passes without a
		/// check.
		/// </summary>
		void TypedEdge_AfterInsert(TypedEdge typedEdge, EventContextArgs advancedDetails)
		{
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if (advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
			{
				Kind previous = typedEdge.Edge.PreviousVertex.Kind;
				Kind next = typedEdge.Edge.NextVertex.Kind;

				if (typedEdge is ForwardTreeEdge)
				{
					// The cast chain assumes that the base kind of a TreeKind is a BaseTreeKind
					// that is also a MonoParentKind; the is-test guards only the outer kind.
					if ((next is TreeKind) && RuleSetTools.HaveCommonModeKind(previous, ((MonoParentKind)(next.GetBaseKind as BaseTreeKind)).ParentKind, transaction)) return;
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "ForwardTreeEdge" });
				}
				else if (typedEdge is BackwardTreeEdge)
				{
					if ((previous is TreeKind) && RuleSetTools.HaveCommonModeKind(next, ((MonoParentKind)(previous.GetBaseKind as BaseTreeKind)).ParentKind, transaction)) return;
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "BackwardTreeEdge" });
				}
				else if (typedEdge is ForwardOnlyEdge)
				{
					if ((next is OnlyKind) && RuleSetTools.HaveCommonModeKind(previous, ((MonoParentKind)(next.GetBaseKind as BaseOnlyKind)).ParentKind, transaction)) return;
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "ForwardOnlyEdge" });
				}
				else if (typedEdge is BackwardOnlyEdge)
				{
					if ((previous is OnlyKind) && RuleSetTools.HaveCommonModeKind(next, ((MonoParentKind)(previous.GetBaseKind as BaseOnlyKind)).ParentKind, transaction)) return;
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "BackwardOnlyEdge" });
				}
				else if (typedEdge is ForwardLinkEdge)
				{
					// A link edge is valid if at least one of the link kind's key kinds has a
					// parent sharing a mode kind with the previous kind. With no match, the loop
					// ends and the throw runs.
					if (next is LinkKind)
						foreach (KeyKind k in (next.GetBaseKind as BaseLinkKind).KeyKinds)
						{
							if (RuleSetTools.HaveCommonModeKind(previous, k.KeyParentKind, transaction)) return;
						}
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "ForwardLinkEdge" });
				}
				else if (typedEdge is BackwardLinkEdge)
				{
					if (previous is LinkKind)
						foreach (KeyKind k in (previous.GetBaseKind as BaseLinkKind).KeyKinds)
						{
							if (RuleSetTools.HaveCommonModeKind(next, k.KeyParentKind, transaction)) return;
						}
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "BackwardLinkEdge" });
				}
				else if (typedEdge is ForwardHeapEdge)
				{
					// For heaps, any contributor kind taken from the contribution links of the
					// heap's base kind can justify the edge.
					if (next is HeapKind)
						foreach (Kind h in (next.GetBaseKind as BaseHeapKind).ContributionLinks.ContributorDsetaClasses.KindsContributors)
						{
							if (RuleSetTools.HaveCommonModeKind(previous, h, transaction)) return;
						}
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "ForwardHeapEdge" });
				}
				else if (typedEdge is BackwardHeapEdge)
				{
					if (previous is HeapKind)
						foreach (Kind h in (previous.GetBaseKind as BaseHeapKind).ContributionLinks.ContributorDsetaClasses.KindsContributors)
						{
							if (RuleSetTools.HaveCommonModeKind(next, h, transaction)) return;
						}
					throw new ApplicationErrorException("InvalidTypedEdge", new object[] { "BackwardHeapEdge" });
				}
			}
		}

		/// <summary>
		/// Specialization runs before checkVersion. Because specializeEdge throws when no relation
		/// fits, the edge event fails in that case.
		/// </summary>
		void Edge_AfterInsert(Edge insertedEdge, EventContextArgs advancedDetails)
		{
			specializeEdge(insertedEdge, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			checkVersion(insertedEdge);
		}

		/// <summary>
		/// If another edge leaving the same previous vertex reaches a kind that shares a mode kind
		/// with the new target, and that edge already carries a tree, only, link or heap
		/// specialization, a state edge is tried first. Otherwise, or if no state fits, the
		/// structural kinds are tried in order and the first non-null result wins.
		/// </summary>
		void specializeEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			Vertex previousVertex = insertedEdge.PreviousVertex;
			Vertex nextVertex = insertedEdge.NextVertex;

			bool isStateTransition = false;
			foreach (Edge edge in previousVertex.NextEdges)
			{
				Kind nextKind = edge.NextVertex.Kind;
				if (RuleSetTools.HaveCommonModeKind(nextVertex.Kind, nextKind, transaction))
				{
					if (edge.TypedEdge is TreeEdge || edge.TypedEdge is OnlyEdge || edge.TypedEdge is LinkEdge || edge.TypedEdge is HeapEdge)
					{
						isStateTransition = true;
						break;
					}
				}
			}
			// If this early state attempt returns null, the ladder below still tries tree, only,
			// link and heap before trying state again.
			if (isStateTransition)
			{
				if (insertStateEdge(insertedEdge, transaction) != null) return;
			}

			if (insertTreeEdge(insertedEdge, transaction) != null) return;
			if (insertOnlyEdge(insertedEdge, transaction) != null) return;
			if (insertLinkEdge(insertedEdge, transaction) != null) return;
			if (insertHeapEdge(insertedEdge, transaction) != null) return;
			if (insertStateEdge(insertedEdge, transaction) != null) return;
			// Reached only when all five helpers return null. The error carries the next kind, the
			// previous kind and the edge's node.
			throw new ApplicationErrorException("CannotInsertEdgeNoParenthood", new object[] { nextVertex.Kind, previousVertex.Kind, insertedEdge.Node.Node_ });
		}

		/// <summary>
		/// Returns any tree edge already attached, so a repeated call on the same edge does not
		/// insert a second one. A forward match is tested first, so if both directions fit, the
		/// edge becomes forward.
		/// </summary>
		TreeEdge insertTreeEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			if (insertedEdge.TreeEdge != null)
			{
				return insertedEdge.TreeEdge;
			}
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			// Root tree kinds are skipped as targets. The test runs over every mode kind of the
			// parent, not only the parent kind itself.
			if ((next is TreeKind) && (!next.IsRoot))
			{
				BaseTreeKind nextBase = next.GetBaseKind as BaseTreeKind;
				foreach (Kind h in nextBase.ParentKind.GetAllModeKinds)
				{
					if (RuleSetTools.HaveCommonModeKind(previous, h, transaction))
					{
						return insertedEdge.InsertForwardTreeEdge();
					}
				}
			}
			if (previous is TreeKind)
			{
				BaseTreeKind previousBase = previous.GetBaseKind as BaseTreeKind;
				// ParentKind is null-checked before use, so a tree kind without a parent yields no
				// backward edge.
				if (previousBase.ParentKind != null && RuleSetTools.HaveCommonModeKind(next, previousBase.ParentKind, transaction))
				{
					return insertedEdge.InsertBackwardTreeEdge();
				}
			}
			return null;
		}

		/// <summary>
		/// Works like insertTreeEdge for only kinds, except that the parent kind itself is
		/// compared, not each of its mode kinds, and root kinds are not excluded.
		/// </summary>
		OnlyEdge insertOnlyEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			if (insertedEdge.OnlyEdge != null)
			{
				return insertedEdge.OnlyEdge;
			}
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			if (next is OnlyKind)
			{
				BaseOnlyKind nextBase = next.GetBaseKind as BaseOnlyKind;
				if (RuleSetTools.HaveCommonModeKind(previous, nextBase.ParentKind, transaction))
				{
					return insertedEdge.InsertForwardOnlyEdge();
				}
			}
			if (previous is OnlyKind)
			{
				BaseOnlyKind previousBase = previous.GetBaseKind as BaseOnlyKind;
				if (previousBase.ParentKind != null && RuleSetTools.HaveCommonModeKind(next, previousBase.ParentKind, transaction))
				{
					return insertedEdge.InsertBackwardOnlyEdge();
				}
			}
			return null;
		}

		/// <summary>
		/// Chooses a key kind for the new link edge. The loop keeps overwriting result.KeyKind, so
		/// the last compatible key whose parent kind is absent among sibling vertex kinds wins. For
		/// example, with keys A, B and C, where siblings already hold the parents of A and C, B is
		/// chosen. If every key's parent is already present, the first key is chosen.
		/// </summary>
		LinkEdge insertLinkEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			if (insertedEdge.LinkEdge != null)
			{
				return insertedEdge.LinkEdge;
			}
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			if (next is LinkKind)
			{
				List<KeyKind> compatibleKeys = WayProcessor.GetCompatibleKeyKinds(next.GetBaseKind as BaseLinkKind, previous, transaction);
				if (compatibleKeys.Count > 0)
				{
					IndexedCollection<Kind> siblingVertexKinds = siblingVerticesKindsBeingNextVertex(insertedEdge.NextVertex);
					ForwardLinkEdge result = insertedEdge.InsertForwardLinkEdge();
					foreach (KeyKind compatibleKeyKind in compatibleKeys)
					{
						KeyKind compatibleKey = compatibleKeyKind;
						if (!siblingVertexKinds.Contains(compatibleKey.KeyParentKind))
						{
							result.KeyKind = compatibleKey;
						}
					}
					if (result.KeyKind == null)
					{
						result.KeyKind = compatibleKeys[0];
					}
					// Only forward link edges do this lookup. When a lost degree of freedom is
					// found for the chosen key, its code is resolved to a configured kind, and
					// that kind's grouping icon becomes the edge's alternative icon.
					Data.Kind losted = LinkRelevantParents.GetLostDegreeOfFreedom(ruleSet.RoleNode, result.KeyKind, transaction);
					if (losted != null)
					{
						Kind groupingKind = ruleSet.Root.Config.Kind(losted.GetCode(transaction));
						result.AlternativeGroupingNodeIcon = groupingKind.GroupingNodeIcon;
					}
					return result;
				}
			}
			// The backward branch picks a key in the same way but sets no alternative grouping
			// icon.
			if (previous is LinkKind)
			{
				List<KeyKind> compatibleKeys = WayProcessor.GetCompatibleKeyKinds(previous.GetBaseKind as BaseLinkKind, next, transaction);
				if (compatibleKeys.Count > 0)
				{
					IndexedCollection<Kind> siblingVertexKinds = siblingVerticesKindsBeingPreviousVertex(insertedEdge.PreviousVertex);
					BackwardLinkEdge result = insertedEdge.InsertBackwardLinkEdge();
					foreach (KeyKind compatibleKeyKind in compatibleKeys)
					{
						KeyKind compatibleKey = compatibleKeyKind;
						if (!siblingVertexKinds.Contains(compatibleKey.KeyParentKind))
						{
							result.KeyKind = compatibleKey;
						}
					}
					if (result.KeyKind == null)
					{
						result.KeyKind = compatibleKeys[0];
					}
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Static and side-effect free: it inserts nothing and reports every direction and family
		/// that matches, not just the first. Entries can repeat. For example, two parent mode kinds
		/// or two heap contributors that both match add two identical lines.
		/// </summary>
		public static List<string> GetAvailableRelations(Edge insertedEdge, BaseTransaction transaction)
		{
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			List<string> result = new List<string>();

			if ((next is TreeKind) && (!next.IsRoot))
			{
				BaseTreeKind nextBase = next.GetBaseKind as BaseTreeKind;
				foreach (Kind h in nextBase.ParentKind.GetAllModeKinds)
				{
					if (RuleSetTools.HaveCommonModeKind(previous, h, transaction))
					{
						result.Add("Forward Tree parent relation");
					}
				}
			}
			if (previous is TreeKind)
			{
				BaseTreeKind previousBase = previous.GetBaseKind as BaseTreeKind;
				if (previousBase.ParentKind != null && RuleSetTools.HaveCommonModeKind(next, previousBase.ParentKind, transaction))
				{
					result.Add("Backward Tree parent relation");
				}
			}
			if (next is OnlyKind)
			{
				BaseOnlyKind nextBase = next.GetBaseKind as BaseOnlyKind;
				if (RuleSetTools.HaveCommonModeKind(previous, nextBase.ParentKind, transaction))
				{
					result.Add("Forward Only parent relation");
				}
			}
			if (previous is OnlyKind)
			{
				BaseOnlyKind previousBase = previous.GetBaseKind as BaseOnlyKind;
				if (previousBase.ParentKind != null && RuleSetTools.HaveCommonModeKind(next, previousBase.ParentKind, transaction))
				{
					result.Add("Backward Only parent relation");
				}
			}

			// Unlike insertTreeEdge, the heap checks pass the contributor first to
			// HaveCommonModeKind; the order is the same as in insertHeapEdge.
			if (next is HeapKind)
			{
				BaseHeapKind nextBase = next.GetBaseKind as BaseHeapKind;
				foreach (Kind h in nextBase.ContributionLinks.ContributorDsetaClasses.KindsContributors)
				{
					if (RuleSetTools.HaveCommonModeKind(h, previous, transaction))
					{
						result.Add("Forward Heap parent relation");
					}
				}
			}
			if (previous is HeapKind)
			{
				BaseHeapKind previousBase = previous.GetBaseKind as BaseHeapKind;
				foreach (Kind h in previousBase.ContributionLinks.ContributorDsetaClasses.KindsContributors)
				{
					if (RuleSetTools.HaveCommonModeKind(h, next, transaction))
					{
						result.Add("Backward Heap parent relation");
					}
				}
			}

			// Each compatible key kind adds its own entry, named by the LogLink of its node.
			if (next is LinkKind)
			{
				List<KeyKind> compatibleKeys = WayProcessor.GetCompatibleKeyKinds(
					next.GetBaseKind as BaseLinkKind,
					previous,
					transaction);
				foreach (KeyKind key in compatibleKeys)
				{
					result.Add(string.Format("Forward Link relation (via keykind '{0}')", key.Node.Node_.LogLink));
				}
			}
			if (previous is LinkKind)
			{
				List<KeyKind> compatibleKeys = WayProcessor.GetCompatibleKeyKinds(
					previous.GetBaseKind as BaseLinkKind,
					next,
					transaction);
				foreach (KeyKind key in compatibleKeys)
				{
					result.Add(string.Format("Backward Link relation (via keykind '{0}')", key.Node.Node_.LogLink));
				}
			}

			// State entries come from the same queries insertStateEdge uses, so the first forward
			// entry listed is the state it would choose.
			List<State> states = getForwardStates(insertedEdge, transaction);
			foreach (State state in states)
			{
				result.Add(string.Format("Forward State relation (via state '{0}')", state.Node.Node_.LogLink));
			}
			List<State> stateList = getBackwardStates(insertedEdge, transaction);
			foreach (State state in stateList)
			{
				result.Add(string.Format("Backward State relation (via state '{0}')", state.Node.Node_.LogLink));
			}

			return result;
		}

		/// <summary>
		/// Collects the kinds of vertices that share a previous vertex with nextVertex: it steps
		/// back to every previous vertex, then forward to all their next vertices, leaving out
		/// nextVertex itself.
		/// </summary>
		static IndexedCollection<Kind> siblingVerticesKindsBeingNextVertex(Vertex nextVertex)
		{
			IndexedCollection<Kind> result = new IndexedCollection<Kind>();
			foreach (Vertex availableSiblingVertex in nextVertex.PreviousEdges.PreviousVertices.NextEdges.NextVertices)
			{
				if (!availableSiblingVertex.Equals(nextVertex))
				{
					result.Add(availableSiblingVertex.Kind);
				}
			}
			return result;
		}

		/// <summary>
		/// Mirror of the method above: it collects the kinds of vertices that share a next vertex
		/// with previousVertex, excluding previousVertex itself.
		/// </summary>
		static IndexedCollection<Kind> siblingVerticesKindsBeingPreviousVertex(Vertex previousVertex)
		{
			IndexedCollection<Kind> result = new IndexedCollection<Kind>();
			foreach (Vertex availableSiblingVertex in previousVertex.NextEdges.NextVertices.PreviousEdges.PreviousVertices)
			{
				if (!availableSiblingVertex.Equals(previousVertex))
				{
					result.Add(availableSiblingVertex.Kind);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns any heap edge already attached. A forward edge is inserted when any contributor
		/// of the target heap kind shares a mode kind with the source; otherwise the backward test
		/// runs.
		/// </summary>
		HeapEdge insertHeapEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			if (insertedEdge.HeapEdge != null)
			{
				return insertedEdge.HeapEdge;
			}
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			if ( next is HeapKind)
			{
				BaseHeapKind nextBase = next.GetBaseKind as BaseHeapKind;
				foreach (Kind h in nextBase.ContributionLinks.ContributorDsetaClasses.KindsContributors)
				{
					if (RuleSetTools.HaveCommonModeKind(h, previous, transaction))
					{
						return insertedEdge.InsertForwardHeapEdge();
					}
				}
			}
			if (previous is HeapKind)
			{
				BaseHeapKind previousBase = previous.GetBaseKind as BaseHeapKind;
				foreach (Kind h in previousBase.ContributionLinks.ContributorDsetaClasses.KindsContributors)
				{
					if (RuleSetTools.HaveCommonModeKind(h, next, transaction))
					{
						return insertedEdge.InsertBackwardHeapEdge();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Forward states are tried before backward ones, and when several match, only the first is
		/// attached.
		/// </summary>
		StateEdge insertStateEdge(Edge insertedEdge, BaseTransaction transaction)
		{
			if (insertedEdge.StateEdge != null)
			{
				return insertedEdge.StateEdge;
			}
			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;

			List<State> forwardStates = getForwardStates(insertedEdge, transaction);
			if (forwardStates.Count > 0)
			{
				ForwardStateEdge result = insertedEdge.InsertForwardStateEdge();
				// A forward state edge into an OnlyKind is marked as not allowing inserts; a
				// backward state edge is left unchanged.
				if (next is OnlyKind)
				{
					result.AllowInsert = false;
				}
				result.State = forwardStates[0];
				return result;
			}

			List<State> backwardStates = getBackwardStates(insertedEdge, transaction);
			if (backwardStates.Count > 0)
			{
				StateEdge result = insertedEdge.InsertBackwardStateEdge();
				result.State = backwardStates[0];
				return result;
			}

			return null;
		}

		/// <summary>
		/// Collects states declared in the property groups of the previous kind's core kinds whose
		/// state parent shares a mode kind with the next kind. An empty list means no backward
		/// state edge is possible.
		/// </summary>
		static List<State> getBackwardStates(Edge insertedEdge, BaseTransaction transaction)
		{
			List<State> result = new List<State>();

			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			foreach (Kind c in RuleSetTools.GetAllCoreKinds(previous))
			{
				foreach (PropertyGroup pg in c.PropertyGroups)
				{
					foreach (State state in pg.States)
					{
						Kind parentKind = state.StateParentKind;
						if (RuleSetTools.HaveCommonModeKind(parentKind, next, transaction))
						{
							result.Add(state);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Mirror of getBackwardStates: states come from the next kind's core kinds, and their
		/// parent must match the previous kind.
		/// </summary>
		static List<State> getForwardStates(Edge insertedEdge, BaseTransaction transaction)
		{
			List<State> result = new List<State>();

			Kind previous = insertedEdge.PreviousVertex.Kind;
			Kind next = insertedEdge.NextVertex.Kind;
			foreach (Kind h in RuleSetTools.GetAllCoreKinds(next))
			{
				foreach (PropertyGroup pg in h.PropertyGroups)
				{
					foreach (State state in pg.States)
					{
						Kind parentKind = state.StateParentKind;
						if (RuleSetTools.HaveCommonModeKind(parentKind, previous, transaction))
						{
							result.Add(state);
						}
					}
				}
			}
			return result;
		}

		void checkVersion(Edge insertedEdge)
		{
		}

		/// <summary>
		/// The finalizer path passes false, which releases nothing, because eventsManager is
		/// managed and is disposed only on the explicit Dispose path.
		/// </summary>
		~ServerEdgeSpecializer()
		{
			Dispose(false);
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the finalizer is suppressed, because nothing is left for
			// it to do.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}
		}

		#endregion
	}
}
