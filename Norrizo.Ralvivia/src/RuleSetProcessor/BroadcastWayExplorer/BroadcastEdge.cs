/*
 * Wraps one rule-set Edge between two BroadcastVertex objects and pairs it with a FilteredRelation
 * that is built once in the constructor and answers every node query. GetNextNodeGuids walks that
 * relation from a start node to end-node guids, and GetPreviousNodes walks it back from one or
 * several end nodes. The direction flags and the insert and delete permissions are derived from
 * the wrapped edge's typed edge on each read. The static CanInsert and CanDelete work on a bare
 * Edge, so they can be called without building a BroadcastEdge.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer
{
  public class BroadcastEdge
  {
    #region consts

    private readonly BroadcastVertex previousVertex;
    private readonly BroadcastVertex nextVertex;
    private readonly Edge rsEdge;
    private readonly FilteredRelation filteredRelation;

    #endregion

    #region get

    public BroadcastVertex PreviousVertex { get { return previousVertex; } }
    public BroadcastVertex NextVertex { get { return nextVertex; } }
    public Edge RsEdge { get { return rsEdge; } }
    public FilteredRelation FilteredRelation { get { return filteredRelation; } }
    /// <summary>
    /// Both flags are false when RsEdge is null, so a null edge counts as neither forward nor
    /// backward.
    /// </summary>
    public bool IsForward { get { return RsEdge != null && RsEdge.TypedEdge is ForwardEdge; } }
    public bool IsBackward { get { return RsEdge != null && RsEdge.TypedEdge is BackwardEdge; } }
    /// <summary>
    /// Recomputed by the static CanInsert on every read rather than cached; a null RsEdge gives
    /// false.
    /// </summary>
    public bool AllowInsert { get { return CanInsert (RsEdge); } }
    public bool AllowDelete { get { return CanDelete (RsEdge); } }

    #endregion

    #region ctor

    /// <summary>
    /// The relation is built from the edge alone through WayProcessor.NewFilteredRelation, with
    /// ErrorBehavior.JustPrint passed for errors.
    /// </summary>
    public BroadcastEdge(BroadcastVertex previousVertex, BroadcastVertex nextVertex, Edge rsEdge, BaseTransaction transaction)
    {
      this.previousVertex = previousVertex;
      this.nextVertex = nextVertex;
      this.rsEdge = rsEdge;
      filteredRelation = WayProcessor.NewFilteredRelation (rsEdge,
        ErrorBehavior.JustPrint, false, transaction);
    }

    /// <summary>
    /// Used when the caller already holds the heap contributor relation; both branches build a heap
    /// relation ending at nextVertex.Kind, marked huge when the edge has a HugeEdge.
    /// </summary>
    public BroadcastEdge(BroadcastVertex previousVertex, BroadcastVertex nextVertex, Edge rsEdge, Contributor contributorRelation, BaseTransaction transaction)
    {
      this.previousVertex = previousVertex;
      this.nextVertex = nextVertex;
      this.rsEdge = rsEdge;
      // For a forward edge the start kind is the contributor relation's parent kind and the type
      // is ForwardHeap; otherwise the start kind is previousVertex.Kind and the type is
      // BackwardHeap.
      if (rsEdge.ForwardEdge != null)
        filteredRelation = new FilteredRelation (
          ((IKindRelation)contributorRelation).GetParentKind(transaction), nextVertex.Kind, contributorRelation,
          EdgeType.ForwardHeap, false, rsEdge.HugeEdge != null, transaction);
      else
        filteredRelation = new FilteredRelation (
          previousVertex.Kind, nextVertex.Kind, contributorRelation, EdgeType.BackwardHeap, false, rsEdge.HugeEdge != null, transaction);
    }
    #endregion

    #region private

    #region getDataRelation

    /// <summary>
    /// Resolves the data relation matching the typed edge by casting childKind to the kind class
    /// paired with each edge class, so the caller must pass a child kind of that class. Any edge
    /// not matched by the first four tests is handled as a StateEdge, and parentKind is read only
    /// for heap edges.
    /// </summary>
    private IKindRelation getDataRelation (TypedEdge rsTypedEdge, Kind childKind, Kind parentKind, BaseTransaction transaction)
    {
      IKindRelation result;
      if (rsTypedEdge is TreeEdge)
        result = ((TreeKind) childKind).GetParentRelation (transaction);
      else if (rsTypedEdge is OnlyEdge)
        result = ((OnlyKind) childKind).GetParentRelation (transaction);
      else if (rsTypedEdge is LinkEdge) {
        LinkEdge linkEdge = (LinkEdge) rsTypedEdge;
        string ver = linkEdge.KeyKind.Version;
        // Link and state relations are indexed by the parent kind found by code in the child's own
        // node set, plus the version taken from the rule-set definition.
        Kind keyParentKind = childKind.NodeSet.FindKind (linkEdge.KeyKind.KeyParentKind.Code, transaction);
        result = ((LinkKind) childKind).KeyKinds[keyParentKind, ver, transaction];
      } else if (rsTypedEdge is HeapEdge)
        result = ((HeapKind) childKind).GetContributorRelation (parentKind, transaction);
      else {
        StateEdge rsStateEdge = (StateEdge) rsTypedEdge;
        string ver = rsStateEdge.State.Version;
        Kind stateKind = childKind.NodeSet.FindKind (rsStateEdge.State.StateParentKind.Code, transaction);
        result = childKind.States[stateKind, ver, transaction];
      }
      return result;
    }

    #endregion

    #region getEdgeType

    /// <summary>
    /// Direction comes from IsBackward, that is from the wrapped RsEdge, not from rsTypedEdge; a
    /// null RsEdge yields the forward values. For example, a LinkEdge argument while RsEdge holds a
    /// BackwardEdge gives BackwardLink, and any unmatched class falls through to the State value.
    /// </summary>
    private EdgeType getEdgeType (TypedEdge rsTypedEdge)
    {
      EdgeType result;
      if (IsBackward) {
        if (rsTypedEdge is TreeEdge)
          result = EdgeType.BackwardTree;
        else if (rsTypedEdge is OnlyEdge)
          result = EdgeType.BackwardOnly;
        else if (rsTypedEdge is LinkEdge)
          result = EdgeType.BackwardLink;
        else if (rsTypedEdge is HeapEdge)
          result = EdgeType.BackwardHeap;
        else
          result = EdgeType.BackwardState;
      } else {
        if (rsTypedEdge is TreeEdge)
          result = EdgeType.ForwardTree;
        else if (rsTypedEdge is OnlyEdge)
          result = EdgeType.ForwardOnly;
        else if (rsTypedEdge is LinkEdge)
          result = EdgeType.ForwardLink;
        else if (rsTypedEdge is HeapEdge)
          result = EdgeType.ForwardHeap;
        else
          result = EdgeType.ForwardState;
      }
      return result;
    }
    #endregion
    #endregion
    #region GetNextNodeGuids

    /// <summary>
    /// previousNode is on the start side of the edge, and the relation returns guids of the nodes
    /// at its end side.
    /// </summary>
    public List<NodeGuid> GetNextNodeGuids (Node previousNode, BaseTransaction transaction)
    {
      return FilteredRelation.GetEndNodeGuids (previousNode, transaction);
    }

    #endregion

    #region GetPreviousNodes

    public IndexedCollection <Node> GetPreviousNodes (Node nextNode, BaseTransaction transaction)
    {
      return new IndexedCollection <Node> (FilteredRelation.GetStartNodes (nextNode, transaction));
    }

    public IndexedCollection <Node> GetPreviousNodes (IndexedCollection <Node> nextNodes, BaseTransaction transaction)
    {
      return new IndexedCollection <Node> (FilteredRelation.GetStartNodes (nextNodes, transaction));
    }

    #endregion

    #region CanInsert

    /// <summary>
    /// A null edge never allows insertion. Forward heap edges always allow it, a forward only edge
    /// into a MandatoryOnlyKind vertex always does, and any other forward edge returns its own
    /// AllowInsert. Among backward edges only a backward only edge leaving a MandatoryOnlyKind
    /// vertex can return true.
    /// </summary>
    public static bool CanInsert (Edge rsEdge)
    {
      if (rsEdge == null)
        return false;
      TypedEdge typedEdge = rsEdge.TypedEdge;
      if (typedEdge is ForwardEdge) { // forward edge endNode is normal target
        if (typedEdge is ForwardHeapEdge)
          return true;
        if (typedEdge is ForwardOnlyEdge && rsEdge.NextVertex.Kind is MandatoryOnlyKind)
          return true; // this case is forced by designer app.
        return ((ForwardEdge) typedEdge).AllowInsert;
      }
      // typedEdge is backward, backward edge endNode is target attribute start. 
      if (typedEdge is BackwardOnlyEdge && rsEdge.PreviousVertex.Kind is MandatoryOnlyKind) {
        // we can insert backward only end only if it has any forward state
        foreach (Edge previousEdge in rsEdge.PreviousVertex.PreviousEdges) {
          // One qualifying incoming edge is enough: with two incoming edges where only the second
          // has an insert-enabled forward state edge, the loop still returns true.
          if (previousEdge.ForwardStateEdge != null && previousEdge.ForwardStateEdge.AllowInsert)
            return true;
        }
        return false;
      }
      return false;
    }
    #endregion
    #region CanDelete

    /// <summary>
    /// Follows the same decision tree as CanInsert, reading the AllowDelete flags instead of
    /// AllowInsert.
    /// </summary>
    public static bool CanDelete (Edge rsEdge)
    {
      if (rsEdge == null)
        return false;
      TypedEdge typedEdge = rsEdge.TypedEdge;
      if (typedEdge is ForwardEdge) { // forward edge endNode is normal target
        if (typedEdge is ForwardHeapEdge)
          return true;
        if (typedEdge is ForwardOnlyEdge && rsEdge.NextVertex.Kind is MandatoryOnlyKind)
          return true; // this case is forced by designer app.
        return ((ForwardEdge) typedEdge).AllowDelete;
      }
      // typedEdge is backward, backward edge endNode is target attribute start. 
      if (typedEdge is BackwardOnlyEdge && rsEdge.PreviousVertex.Kind is MandatoryOnlyKind) {
        // we can delete backward only end only if it has any forward state
        foreach (Edge previousEdge in rsEdge.PreviousVertex.PreviousEdges) {
          if (previousEdge.ForwardStateEdge != null && previousEdge.ForwardStateEdge.AllowDelete)
            return true;
        }
        return false;
      }
      return false;
    }

    #endregion

    /// <summary>
    /// Only the two vertices are printed, so two edges between the same pair of vertices look
    /// alike.
    /// </summary>
    public override string ToString() {
      return PreviousVertex + " -> " + NextVertex;
    }
  }
}
