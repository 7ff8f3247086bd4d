/*
 * Maps parts of a typed rule set's ways onto kinds of the writable node set and back, using only
 * static methods that pass a BaseTransaction to every lookup. NewFilteredRelation turns a rule-set
 * edge into a FilteredRelation: it resolves both end kinds by code and tries each edge family in
 * turn. ConstrainedNextVertexKind and ConstrainedPreviousVertexKind then narrow the kind at one
 * end of such a relation from the kind already chosen at the other end. Other helpers find the
 * start vertex, pick the wrapping way vertex whose path best matches a vertex, list the kinds and
 * vertices a column may target, and give sibling edges distinct versions. IsComplete must hold for
 * an edge before NewFilteredRelation is called, which throws otherwise.
 */
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

using Kind = Norrizo.Ralvivia.Data.Kind;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using State = Norrizo.Ralvivia.Data.State;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// Holds no state: every member is static, so callers use the methods directly and results
    /// depend only on the arguments and the transaction.
    /// </summary>
    public class WayProcessor
    {
        /// <summary>
        /// Accepts a rule set but keeps nothing from it, so an instance carries no data for the
        /// static methods below.
        /// </summary>
        public WayProcessor(TypedRuleSet.TypedRuleSet ruleSet)
        {
        }
        #region Public WayExplorer
        #region VtvWay modifications
        #region get constrained whole kinds
        /// <summary>
        /// Narrows the kind at the next vertex of vtvEdge, given the kind already fixed for the
        /// previous vertex. Each forward case follows one pattern. It takes the parent relation (or
        /// key) behind the edge and the previous kind as the parent. When the relation's parent
        /// kind Is that kind, it uses the relation's parent kind instead. If the parent then Is the
        /// relation's parent kind, it asks the parent's child constraints for the children under
        /// that relation. Exactly one child is taken as the answer; otherwise the next vertex's own
        /// kind stays. Backward cases read the parent constraints of the previous kind instead.
        /// </summary>
        public static Kind ConstrainedNextVertexKind(VtvEdge vtvEdge, Kind previousKind, BaseTransaction transaction)
        {
            // Stays null for edge types that have no case below, such as the state edges, and the
            // method then returns null without looking at the vertex.
            Kind nextKind = null;
            switch (vtvEdge.FilteredRelation.EdgeType)
            {
                case EdgeType.ForwardTree:
                    TreeKind forwardTreeKind = (TreeKind)vtvEdge.NextVertex.CoreKind;
                    // Root sets a first value here, but the parent-relation check below still runs
                    // and, if its condition holds, assigns nextKind again.
                    if (forwardTreeKind.IsRoot)
                    {
                        nextKind = vtvEdge.NextVertex.CoreKind;
                    }
                    TreeParentRelation forwardTreeParentRelation = forwardTreeKind.GetParentRelation(transaction);
                    Kind parentKind = previousKind;
                    // Replaces the previous kind with the relation's declared parent kind when
                    // that declared kind Is the previous kind, so the child lookup below starts
                    // from the relation's own parent.
                    if (forwardTreeParentRelation.GetParentKind(transaction).Is(parentKind, transaction)) parentKind = forwardTreeParentRelation.GetParentKind(transaction);
                    // Guards the lookup. If neither kind Is the other, nextKind keeps whatever the
                    // root branch gave it, or null.
                    if (parentKind.Is(forwardTreeParentRelation.GetParentKind(transaction), transaction))
                    {
                        List<Kind> forwardTreeParentKinds = parentKind.ChildConstraints.GetChildren(forwardTreeParentRelation, transaction);
                        // A single constrained child is the narrowest possible answer; zero or
                        // several children leave the general tree kind of the next vertex.
                        if (forwardTreeParentKinds.Count == 1)
                        {
                            nextKind = forwardTreeParentKinds[0];
                        }
                        else
                        {
                            nextKind = forwardTreeKind;
                        }
                    }
                    break;
                case EdgeType.BackwardTree:
                    // Going backward, the previous kind is the child, so the parent is read from
                    // its tree-parent constraints instead of from a relation.
                    TreeKind backwardTreeKind = (TreeKind)previousKind;
                    // A root kind has no parent to walk to, so the next vertex's own core kind is
                    // used.
                    if (backwardTreeKind.IsRoot)
                    {
                        nextKind = vtvEdge.NextVertex.CoreKind;
                    }
                    else
                    {
                        List<Kind> backwardTreeParentKinds = backwardTreeKind.TreeParentConstraints.GetParentKinds(transaction);
                        // For example, if the constraints list exactly one parent kind, that kind
                        // is used. With two or none, the general parent kind from GetParentKind is
                        // used.
                        if (backwardTreeParentKinds.Count == 1)
                        {
                            nextKind = backwardTreeParentKinds[0];
                        }
                        else
                        {
                            nextKind = backwardTreeKind.GetParentKind(transaction);
                        }
                    }
                    break;
                case EdgeType.ForwardOnly:
                    // Same scheme as ForwardTree for single-parent kinds, except that there is no
                    // root case.
                    OnlyKind forwardOnlyKind = (OnlyKind)vtvEdge.NextVertex.CoreKind;
                    OnlyParentRelation forwardOnlyParentRelation = forwardOnlyKind.GetParentRelation(transaction);
                    Kind onlyClassParentKind = previousKind;
                    if (forwardOnlyParentRelation.GetParentKind(transaction).Is(onlyClassParentKind, transaction)) onlyClassParentKind = forwardOnlyParentRelation.GetParentKind(transaction);
                    if (onlyClassParentKind.Is(forwardOnlyParentRelation.GetParentKind(transaction), transaction))
                    {
                        List<Kind> forwardOnlyParentKinds = onlyClassParentKind.ChildConstraints.GetChildren(forwardOnlyParentRelation, transaction);
                        if (forwardOnlyParentKinds.Count == 1)
                        {
                            nextKind = forwardOnlyParentKinds[0];
                        }
                        else
                        {
                            nextKind = forwardOnlyKind;
                        }
                    }
                    break;
                case EdgeType.BackwardOnly:
                    // The previous kind is cast to OnlyKind, so this branch requires the kind
                    // chosen for the previous vertex to be one.
                    OnlyKind backwardOnlyParentKind = (OnlyKind)previousKind;
                    List<Kind> backwardOnlyParentKinds = backwardOnlyParentKind.OnlyParentConstraints.GetParentKinds(transaction);
                    if (backwardOnlyParentKinds.Count == 1)
                    {
                        nextKind = backwardOnlyParentKinds[0];
                    }
                    else
                    {
                        nextKind = backwardOnlyParentKind.GetParentKind(transaction);
                    }
                    break;
                case EdgeType.ForwardLink:
                    LinkKind forwardLinkKind = (LinkKind)vtvEdge.NextVertex.CoreKind;
                    // For link edges the filtered relation's Relation is the key kind, and its
                    // ParenthoodKind plays the role of the parent kind.
                    KeyKind forwardLinkPossibleKeyKind = (KeyKind)vtvEdge.FilteredRelation.Relation;
                    Kind forwardKeyParent = previousKind;
                    if (forwardLinkPossibleKeyKind.ParenthoodKind.Is(forwardKeyParent, transaction)) forwardKeyParent = forwardLinkPossibleKeyKind.ParenthoodKind;
                    if (forwardKeyParent.Is(forwardLinkPossibleKeyKind.ParenthoodKind, transaction))
                    {
                        string keyVersion = forwardLinkPossibleKeyKind.GetVersion(transaction);
                        // Asks the key parent's child constraints for the link kinds reachable
                        // through this key; one hit narrows the result, otherwise the next
                        // vertex's link kind stays.
                        List<LinkKind> forwardLinkKeyKinds = forwardKeyParent.ChildConstraints.GetLinkChildren(forwardLinkPossibleKeyKind, transaction);
                        if (forwardLinkKeyKinds.Count == 1)
                        {
                            nextKind = forwardLinkKeyKinds[0];
                        }
                        else
                        {
                            nextKind = forwardLinkKind;
                        }
                    }
                    break;
                case EdgeType.BackwardLink:
                    LinkKind backwardLinkKind = (LinkKind)previousKind;
                    KeyKind backwardLinkPossibleKeyKind = (KeyKind)vtvEdge.FilteredRelation.Relation;
                    Kind backwardLinkForwardKeyParent = previousKind;
                    if (backwardLinkPossibleKeyKind.ParenthoodKind.Is(backwardLinkForwardKeyParent, transaction)) backwardLinkForwardKeyParent = backwardLinkPossibleKeyKind.ParenthoodKind;
                    string backwardLinkKeyVersion = backwardLinkPossibleKeyKind.GetVersion(transaction);
                    // Going backward over a key, the link kind's constraints are indexed by key
                    // kind and give the parent kind directly.
                    nextKind = (Kind)backwardLinkKind.LinkParentConstraints.KeyKindConstraints[backwardLinkPossibleKeyKind, transaction];
                    break;
                case EdgeType.ForwardHeap:
                    HeapKind heapKind = (HeapKind)vtvEdge.NextVertex.CoreKind;
                    // Heap edges are not narrowed: the next vertex's core kind is taken as it is
                    // in both directions.
                    nextKind = heapKind;
                    break;
                case EdgeType.BackwardHeap:
                    Kind contributorKind = vtvEdge.NextVertex.CoreKind;
                    nextKind = contributorKind;
                    break;
            }
            // A null result is handed back unchanged, so callers must handle null for edge types
            // without a case.
            if (nextKind == null) return nextKind;
            // nextKind may be a Kind represented by a WayVertex somewhere else in the way, verify that
            foreach (Kind modeNextKind in nextKind.GetAllModeKindsTopologic(transaction))
            {
                if (modeNextKind.Is(vtvEdge.NextVertex.CoreKind, transaction))
                {
                    return modeNextKind;
                }
            }
            return vtvEdge.NextVertex.CoreKind;
        }
        /// <summary>
        /// Mirror of ConstrainedNextVertexKind: narrows the kind at the previous vertex from the
        /// kind already fixed at the next vertex. Forward cases here read the parent constraints of
        /// the next kind. Backward cases ask the child constraints of the parent, following the
        /// same Is and single-child rules.
        /// </summary>
        public static Kind ConstrainedPreviousVertexKind(VtvEdge vtvEdge, Kind nextKind, BaseTransaction transaction)
        {
            Kind previousKind = null;
            switch (vtvEdge.FilteredRelation.EdgeType)
            {
                case EdgeType.ForwardTree:
                    TreeKind forwardTreeKind = (TreeKind)nextKind;
                    // For a root tree kind there is no parent to narrow to, so the previous
                    // vertex's core kind is kept.
                    if (forwardTreeKind.IsRoot)
                    {
                        previousKind = vtvEdge.PreviousVertex.CoreKind;
                    }
                    else
                    {
                        List<Kind> forwardTreeParentKinds = forwardTreeKind.TreeParentConstraints.GetParentKinds(transaction);
                        if (forwardTreeParentKinds.Count == 1)
                        {
                            previousKind = forwardTreeParentKinds[0];
                        }
                        else
                        {
                            previousKind = forwardTreeKind.GetParentKind(transaction);
                        }
                    }
                    break;
                case EdgeType.BackwardTree:
                    TreeKind backwardTreeKind = (TreeKind)vtvEdge.PreviousVertex.CoreKind;
                    // Root assigns a first value, and the parent-relation check that follows may
                    // still assign previousKind again.
                    if (backwardTreeKind.IsRoot)
                    {
                        previousKind = vtvEdge.PreviousVertex.CoreKind;
                    }
                    TreeParentRelation backwardTreeParentRelation = backwardTreeKind.GetParentRelation(transaction);
                    Kind parentKind = nextKind;
                    // Uses the relation's declared parent kind instead of nextKind when the
                    // declared kind Is nextKind, so the child constraints are read from the
                    // relation's own parent.
                    if (backwardTreeParentRelation.GetParentKind(transaction).Is(parentKind, transaction)) parentKind = backwardTreeParentRelation.GetParentKind(transaction);
                    if (parentKind.Is(backwardTreeParentRelation.GetParentKind(transaction), transaction))
                    {
                        List<Kind> backwardTreeParentKinds = parentKind.ChildConstraints.GetChildren(backwardTreeParentRelation, transaction);
                        // Exactly one constrained child narrows the result; otherwise the previous
                        // vertex's own tree kind is kept.
                        if (backwardTreeParentKinds.Count == 1)
                        {
                            previousKind = backwardTreeParentKinds[0];
                        }
                        else
                        {
                            previousKind = backwardTreeKind;
                        }
                    }
                    break;
                case EdgeType.ForwardOnly:
                    OnlyKind forwardOnlyKind = (OnlyKind)nextKind;
                    List<Kind> forwardOnlyParentKinds = forwardOnlyKind.OnlyParentConstraints.GetParentKinds(transaction);
                    if (forwardOnlyParentKinds.Count == 1)
                    {
                        previousKind = forwardOnlyParentKinds[0];
                    }
                    else
                    {
                        previousKind = forwardOnlyKind.GetParentKind(transaction);
                    }
                    break;
                case EdgeType.BackwardOnly:
                    OnlyKind backwardOnlyKind = (OnlyKind)vtvEdge.PreviousVertex.CoreKind;
                    OnlyParentRelation backwardOnlyParentRelation = backwardOnlyKind.GetParentRelation(transaction);
                    Kind parentOnlyKind = nextKind;
                    if (backwardOnlyParentRelation.GetParentKind(transaction).Is(parentOnlyKind, transaction)) parentOnlyKind = backwardOnlyParentRelation.GetParentKind(transaction);
                    if (parentOnlyKind.Is(backwardOnlyParentRelation.GetParentKind(transaction), transaction))
                    {
                        List<Kind> backwardOnlyParentKinds = parentOnlyKind.ChildConstraints.GetChildren(backwardOnlyParentRelation, transaction);
                        if (backwardOnlyParentKinds.Count == 1)
                        {
                            previousKind = backwardOnlyParentKinds[0];
                        }
                        else
                        {
                            previousKind = backwardOnlyKind;
                        }
                    }
                    break;
                case EdgeType.ForwardLink:
                    LinkKind forwardLinkKind = (LinkKind)nextKind;
                    KeyKind forwardLinkPossibleKeyKind = (KeyKind)vtvEdge.FilteredRelation.Relation;
                    // The link kind's key constraints, indexed by the edge's key kind, give the
                    // kind of the key's parent on the previous side.
                    previousKind = (Kind)forwardLinkKind.LinkParentConstraints.KeyKindConstraints[forwardLinkPossibleKeyKind, transaction];
                    break;
                case EdgeType.BackwardLink:
                    LinkKind backwardLinkKind = (LinkKind)vtvEdge.PreviousVertex.CoreKind;
                    KeyKind backwardLinkPossibleKeyKind = (KeyKind)vtvEdge.FilteredRelation.Relation;
                    Kind backwardLinkParentKind = nextKind;
                    if (backwardLinkPossibleKeyKind.ParenthoodKind.Is(backwardLinkParentKind, transaction)) backwardLinkParentKind = backwardLinkPossibleKeyKind.ParenthoodKind;
                    if (backwardLinkParentKind.Is(backwardLinkPossibleKeyKind.ParenthoodKind, transaction))
                    {
                        string keyVersion = backwardLinkPossibleKeyKind.GetVersion(transaction);
                        // Lists the link kinds that are children of the key parent through this
                        // key; a single hit narrows the result, several or none keep the previous
                        // vertex's link kind.
                        List<LinkKind> backwardLinkParentKinds = backwardLinkParentKind.ChildConstraints.GetLinkChildren(backwardLinkPossibleKeyKind, transaction);
                        if (backwardLinkParentKinds.Count == 1)
                        {
                            previousKind = backwardLinkParentKinds[0];
                        }
                        else
                        {
                            previousKind = backwardLinkKind;
                        }
                    }
                    break;
                case EdgeType.BackwardHeap:
                    // Heap and state edges are not narrowed backward: the previous vertex's core
                    // kind is kept for all four of these edge types.
                    previousKind = vtvEdge.PreviousVertex.CoreKind;
                    break;
                case EdgeType.ForwardHeap:
                    previousKind = vtvEdge.PreviousVertex.CoreKind;
                    break;
                case EdgeType.BackwardState:
                    previousKind = vtvEdge.PreviousVertex.CoreKind;
                    break;
                case EdgeType.ForwardState:
                    previousKind = vtvEdge.PreviousVertex.CoreKind;
                    break;
            }
            // Null only comes from the tree, single-parent and link branches when their Is checks
            // fail, or from an edge type that has no case; it is returned without the mode-kind
            // walk.
            if (previousKind == null) return previousKind;
            // previousKind may be a Kind represented by a WayVertex somewhere else in the way, verify that
            foreach (Kind modePreviousKind in previousKind.GetAllModeKindsTopologic(transaction))
            {
                if (modePreviousKind.Is(vtvEdge.PreviousVertex.CoreKind, transaction))
                {
                    return modePreviousKind;
                }
            }
            return vtvEdge.PreviousVertex.CoreKind;
        }
        #endregion
        #region is edge and column visitable
        /// <summary>
        /// Returns true as soon as any neighbour of rsVertex has a kind that shares a mode kind
        /// with kind. Neighbours reached over incoming edges are checked first, then those over
        /// outgoing edges. Each neighbour kind is found in the node set by its code. A vertex with
        /// no edges at all yields false.
        /// </summary>
        internal static bool KindIsAccessbileByDirectEdge(Vertex rsVertex, Kind kind, BaseTransaction transaction)
        {
            NodeSet nodeSet = rsVertex.Node.WritableNodeSet.NodeSet;
            foreach (Edge previousEdge in rsVertex.PreviousEdges)
            {
                Kind previousKind = nodeSet.FindKind(previousEdge.PreviousVertex.Kind.Code, transaction);
                if (previousKind.HasCommonModeKindWith(kind, transaction))
                {
                    return true;
                }
            }
            foreach (Edge nextEdge in rsVertex.NextEdges)
            {
                Kind nextKind = nodeSet.FindKind(nextEdge.NextVertex.Kind.Code, transaction);
                if (nextKind.HasCommonModeKindWith(kind, transaction))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region paths
        /// <summary>
        /// Splits both dotted paths and joins their common leading segments. For example, "A.B.C"
        /// and "A.B.X" give "A.B", and paths that already differ in the first segment give an empty
        /// string.
        /// </summary>
        internal static string CommonPathBetween(string path1, string path2)
        {
            return string.Join(".", commonPathBetween(path1.Split('.'), path2.Split('.')));
        }
        #endregion
        #endregion
        #endregion
        #region on RuleSet data
        #region start vertex
        /// <summary>
        /// Scans the global role kind's way vertices for one with no incoming edges and the path
        /// "StartVertex", and returns the first such vertex or null.
        /// </summary>
        internal static WayVertex GetStartVertex(TypedRuleSet.TypedRuleSet ruleSet)
        {
            foreach (WayVertex wayVertex in ruleSet.Global.Kind.Role.WayVertices)
            {
                if (wayVertex.PreviousEdges.Count == 0 && wayVertex.Path == "StartVertex")
                {
                    return wayVertex;
                }
            }
            return null;
        }
        /// <summary>
        /// Applies the same test as GetStartVertex to the same vertex list and returns the same
        /// result.
        /// </summary>
        internal static WayVertex FindStartVertex(TypedRuleSet.TypedRuleSet ruleSet)
        {
            foreach (WayVertex wayVertex in ruleSet.Global.Kind.Role.WayVertices)
            {
                if (wayVertex.PreviousEdges.Count == 0 && wayVertex.Path == "StartVertex")
                {
                    return wayVertex;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first way vertex of the kind that has an incoming edge from the rule set's
        /// start vertex, or null when none is linked to it.
        /// </summary>
        internal static WayVertex GetStartPointVertex(TypedRuleSet.Kind kind)
        {
            WayVertex startVertex = GetStartVertex(kind.TypedRuleSet);
            foreach (WayVertex wayVertex in kind.WayVertices)
            {
                if (wayVertex.PreviousEdge(startVertex) != null)
                {
                    return wayVertex;
                }
            }
            return null;
        }
        /// <summary>
        /// Treats a vertex as a start vertex when it is a WayVertex of the global role kind, has no
        /// incoming edges and has at least one outgoing edge. An isolated vertex with no edges
        /// therefore does not count.
        /// </summary>
        internal static bool IsStartVertex(TypedRuleSet.Vertex vertex)
        {
            if (vertex is WayVertex &&
                vertex.Kind.Code == vertex.TypedRuleSet.Global.Kind.Role.Code)
            {
                if (vertex.PreviousEdges.Count == 0 && vertex.NextEdges.Count != 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region candidate kinds
        /// <summary>
        /// Keeps, in the order the link kind lists them, the key kinds whose parenthood kind shares
        /// a mode kind with parentKind. The list is empty when none match, and NewFilteredRelation
        /// treats an empty list as an error case.
        /// </summary>
        internal static List<KeyKind> GetCompatibleKeyKinds(LinkKind baseLinkKind, Kind parentKind, BaseTransaction transaction)
        {
            List<KeyKind> compatibleKeyKinds = new List<KeyKind>();
            foreach (KeyKind keyKind in baseLinkKind.KeyKinds[transaction])
            {
                if (keyKind.ParenthoodKind.HasCommonModeKindWith(parentKind, transaction))
                {
                    compatibleKeyKinds.Add(keyKind);
                }
            }
            return compatibleKeyKinds;
        }
        /// <summary>
        /// Rule-set counterpart of the overload above: it filters the base link kind's key kinds by
        /// a common mode kind between parentKind and each key's parent kind.
        /// </summary>
        internal static List<TypedRuleSet.KeyKind> GetCompatibleKeyKinds(BaseLinkKind baseLinkKind, TypedRuleSet.Kind parentKind, BaseTransaction transaction)
        {
            List<TypedRuleSet.KeyKind> compatibleKeyKinds = new List<TypedRuleSet.KeyKind>();
            foreach (TypedRuleSet.KeyKind keyKind in baseLinkKind.KeyKinds)
            {
                if (RuleSetTools.HaveCommonModeKind(parentKind, keyKind.KeyParentKind, transaction))
                {
                    compatibleKeyKinds.Add(keyKind);
                }
            }
            return compatibleKeyKinds;
        }
        /// <summary>
        /// Lists the kinds a column may point at, depending on the type of its contributor. A state
        /// column gives the state's parent kind, a property column the kind owning its property
        /// group, and parent-node columns the parent kind of the view's kind. A child-link column
        /// gives its second key's parent kind, and a contributor column all contributor kinds of
        /// the heap. Any other contributor gives the view's own kind. The list has one entry,
        /// except for contributor columns and for a mode link view where no constraint matches,
        /// which gives none.
        /// </summary>
        internal static List<TypedRuleSet.Kind> GetColumnTargetKinds(TypedRuleSet.Column rsColumn)
        {
            List<TypedRuleSet.Kind> choosableKinds = new List<TypedRuleSet.Kind>();
            WayVertex wayVertex = rsColumn.View.WayVertex;
            if (rsColumn.Contributor is StateColumn)
            {
                choosableKinds.Add(((TypedRuleSet.State)((StateColumn)rsColumn.Contributor).Property).StateParentKind);
            }
            else if (rsColumn.Contributor is PropertyColumn)
            {
                choosableKinds.Add(((PropertyColumn)rsColumn.Contributor).Property.PropertyGroup.Kind);
            }
            else if (rsColumn.Contributor is TreeParentNodeColumn)
            {
                choosableKinds.Add(((TypedRuleSet.TreeKind)rsColumn.View.Kind).ParentKind);
            }
            else if (rsColumn.Contributor is OnlyParentNodeColumn)
            {
                choosableKinds.Add(((TypedRuleSet.OnlyKind)rsColumn.View.Kind).ParentKind);
            }
            else if (rsColumn.Contributor is KeyParentNodeColumn)
            {
                TypedRuleSet.KeyKind parentLinkKeyKind = ((KeyParentNodeColumn)rsColumn.Contributor).KeyKind;
                if (rsColumn.View.Kind is BaseLinkKind)
                {
                    choosableKinds.Add(parentLinkKeyKind.KeyParentKind);
                }
                else
                {
                    // For a mode link kind the parent comes from its own key constraints: the
                    // first constraint for the column's key kind supplies it, and the loop stops
                    // there.
                    foreach (KeyKindConstraint modeLinkKeyKindConstraint in ((ModeLinkKind)rsColumn.View.Kind).KeyKindConstraints)
                    {
                        if (modeLinkKeyKindConstraint.KeyKind.Equals(parentLinkKeyKind))
                        {
                            choosableKinds.Add(modeLinkKeyKindConstraint.KeyParentKind);
                            break;
                        }
                    }
                }
            }
            else if (rsColumn.Contributor is ChildLinkNodesColumn)
            {
                choosableKinds.Add(((ChildLinkNodesColumn)rsColumn.Contributor).SecondKeyKind.KeyParentKind);
            }
            else if (rsColumn.Contributor is ContributorNodeColumn)
            {
                choosableKinds.AddRange(((BaseHeapKind)rsColumn.View.Kind).ContributionLinks.ContributorDsetaClasses.KindsContributors);
            }
            else
            {
                choosableKinds.Add(rsColumn.View.Kind);
            }
            return choosableKinds;
        }
        /// <summary>
        /// Collects the wrapping way vertices a column uses and checks that each one shows a kind
        /// compatible with what the column targets. Kinds are found in the node set by code. A
        /// missing wrapping vertex returns the list as gathered so far, which may be empty. A
        /// mismatch throws ApplicationErrorException. The state check runs first and is separate
        /// from the chain of parent-node columns, and the child-link and contributor checks form a
        /// third chain.
        /// </summary>
        internal static List<WayVertex> GetCandidateVertices(TypedRuleSet.Column rsColumn, BaseTransaction transaction)
        {
            List<WayVertex> candidateVertices = new List<WayVertex>();
            NodeSet nodeSet = rsColumn.Node.WritableNodeSet.NodeSet;
            if (rsColumn.Contributor is StateColumn)
            {
                StateColumn stateColumn = (StateColumn)rsColumn.Contributor;
                if (stateColumn.WrappingWayVertex == null)
                {
                    return candidateVertices;
                }
                candidateVertices.Add(stateColumn.WrappingWayVertex);
                Kind wrappingKind = nodeSet.FindKind(stateColumn.WrappingWayVertex.Kind.Code, transaction);
                Kind targetKind = nodeSet.FindKind(((TypedRuleSet.State)stateColumn.Property).StateParentKind.Code, transaction);
                if (!wrappingKind.HasCommonModeKindWith(targetKind, transaction))
                {
                    // The wrapping vertex is already in the list when this throws, but the list is
                    // discarded along with the exception.
                    throw new ApplicationErrorException("WrappingWayVertexWrongTargetKind", stateColumn.WrappingWayVertex, "StateColumn", stateColumn.Node.Node_);
                }
            }
            if (rsColumn.Contributor is TreeParentNodeColumn)
            {
                TreeParentNodeColumn treeParentNodeColumn = (TreeParentNodeColumn)rsColumn.Contributor;
                // The tree kind is looked up before the null check, so the view's way vertex must
                // resolve in the node set even when no wrapping vertex is set.
                TreeKind treeKind = (TreeKind)nodeSet.FindKind(treeParentNodeColumn.TreeView.WayVertex.Kind.Code, transaction);
                if (treeParentNodeColumn.WrappingWayVertex == null)
                {
                    return candidateVertices;
                }
                candidateVertices.Add(treeParentNodeColumn.WrappingWayVertex);
                Kind wrappingKind = nodeSet.FindKind(treeParentNodeColumn.WrappingWayVertex.Kind.Code, transaction);
                // The wrapping vertex must share a mode kind with the parent kind of the viewed
                // tree kind, not with the tree kind itself.
                if (!wrappingKind.HasCommonModeKindWith(treeKind.GetParentKind(transaction), transaction))
                {
                    throw new ApplicationErrorException("CandidateWayShowsWrongKind", "TreeParentColumn", treeParentNodeColumn.Node.Node_, treeParentNodeColumn.TreeView.WayVertex.Node.Node_);
                }
            }
            else if (rsColumn.Contributor is OnlyParentNodeColumn)
            {
                OnlyParentNodeColumn onlyParentNodeColumn = (OnlyParentNodeColumn)rsColumn.Contributor;
                OnlyKind onlyKind = (OnlyKind)nodeSet.FindKind(onlyParentNodeColumn.OnlyView.WayVertex.Kind.Code, transaction);
                if (onlyParentNodeColumn.WrappingWayVertex == null)
                {
                    return candidateVertices;
                }
                candidateVertices.Add(onlyParentNodeColumn.WrappingWayVertex);
                Kind wrappingKind = nodeSet.FindKind(onlyParentNodeColumn.WrappingWayVertex.Kind.Code, transaction);
                if (!wrappingKind.HasCommonModeKindWith(onlyKind.GetParentKind(transaction), transaction))
                {
                    throw new ApplicationErrorException("CandidateWayShowsWrongKind", "OnlyParentNodeColumn", onlyParentNodeColumn.Node.Node_, onlyParentNodeColumn.OnlyView.WayVertex.Node.Node_);
                }
            }
            else if (rsColumn.Contributor is KeyParentNodeColumn)
            {
                KeyParentNodeColumn keyParentNodeColumn = (KeyParentNodeColumn)rsColumn.Contributor;
                if (keyParentNodeColumn.WrappingWayVertex == null)
                {
                    return candidateVertices;
                }
                candidateVertices.Add(keyParentNodeColumn.WrappingWayVertex);
                Kind wrappingKind = nodeSet.FindKind(keyParentNodeColumn.WrappingWayVertex.Kind.Code, transaction);
                Kind targetKind = nodeSet.FindKind(keyParentNodeColumn.KeyKind.KeyParentKind.Code, transaction);
                if (!wrappingKind.HasCommonModeKindWith(targetKind, transaction))
                {
                    ApplicationErrorException exception = new ApplicationErrorException("CandidateWayShowsWrongKind", "KeyKindColumn", keyParentNodeColumn.Node.Node_, keyParentNodeColumn.LinkView.WayVertex.Node.Node_);
                    // The suggestion carries the code of the key's parent kind, so the message can
                    // point at the kind the column expects.
                    exception.AddSuggestion("ShowA_Instead", new object[] { targetKind.GetCode(transaction) });
                    throw exception;
                }
            }
            if (rsColumn.Contributor is ChildLinkNodesColumn)
            {
                ChildLinkNodesColumn childLinkNodesColumn = (ChildLinkNodesColumn)rsColumn.Contributor;
                if (childLinkNodesColumn.WrappingWayVertex == null)
                {
                    return candidateVertices;
                }
                candidateVertices.Add(childLinkNodesColumn.WrappingWayVertex);
                TypedRuleSet.Kind otherKeyParentKind = null;
                // Keeps the parent kind of the last key kind of the base link that differs from
                // the column's own key, so for a two-key link this is the opposite end. If every
                // key equals the column's key, it stays null.
                foreach (TypedRuleSet.KeyKind keyKind in childLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds)
                {
                    if (!keyKind.Equals(childLinkNodesColumn.KeyKind))
                    {
                        otherKeyParentKind = keyKind.KeyParentKind;
                    }
                }
                if (!RuleSetTools.HaveCommonModeKind(childLinkNodesColumn.WrappingWayVertex.Kind, otherKeyParentKind, transaction))
                {
                    throw new ApplicationErrorException("WrappingWayVertexWrongTargetKind", childLinkNodesColumn.WrappingWayVertex.Node.Node_, "ChildLinkNodesColumn", childLinkNodesColumn.Node.Node_);
                }
            }
            else if (rsColumn.Contributor is ContributorNodeColumn)
            {
                ContributorNodeColumn contributorNodeColumn = (ContributorNodeColumn)rsColumn.Contributor;
                HeapKind heapKind = (HeapKind)nodeSet.FindKind(contributorNodeColumn.HeapView.WayVertex.Kind.Code, transaction);
                // Copies the heap's contributor kinds so that matched kinds can be removed from
                // the copy while the original list is iterated below.
                List<Kind> remainingContributorKinds = new List<Kind>(heapKind.GetContributorKinds(transaction)[transaction]);
                // Each contributor that has a wrapping vertex must match some contributor kind of
                // the heap. The first kind sharing a mode kind with the vertex's kind is accepted,
                // and the vertex is added once. Contributors without a wrapping vertex are
                // skipped.
                foreach (ContributorNodeColumnContributor contributor in contributorNodeColumn.ContributorNodeColumnContributors)
                {
                    if (contributor.WrappingWayVertex != null)
                    {
                        Kind wrappingKind = nodeSet.FindKind(contributor.WrappingWayVertex.Kind.Code, transaction);
                        bool found = false;
                        foreach (Kind contributorKind in heapKind.GetContributorKinds(transaction)[transaction])
                        {
                            if (wrappingKind.HasCommonModeKindWith(contributorKind, transaction))
                            {
                                candidateVertices.Add(contributor.WrappingWayVertex);
                                remainingContributorKinds.Remove(contributorKind);
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            // The error names no column node, only the heap view's vertex node,
                            // since a contributor has no own node passed here.
                            ApplicationErrorException exception = new ApplicationErrorException("CandidateWayShowsWrongKind", "ContributorColumn", "", contributorNodeColumn.HeapView.WayVertex.Node.Node_);
                            exception.AddSuggestion("ShowA_Instead", new object[] { "ContributorKind" });
                            throw exception;
                        }
                    }
                }
            }
            return candidateVertices;
        }
        /// <summary>
        /// Gathers the property columns of a view and then the extra columns its view type carries.
        /// A tree view adds its key and parent-node columns, a single-parent view its parent-node
        /// column, a link view all key-parent columns, and a heap view its contributor column.
        /// Absent (null) extras are skipped.
        /// </summary>
        internal static UniqueList<TypedRuleSet.Column> GetAllColumns(View rsView)
        {
            UniqueList<TypedRuleSet.Column> allColumns = new UniqueList<TypedRuleSet.Column>();
            foreach (PropertyColumn propertyColumn in rsView.PropertyColumns)
            {
                allColumns.Add(propertyColumn.Column);
            }
            if (rsView is TreeView)
            {
                TreeView treeView = (TreeView)rsView;
                if (treeView.TreeKeyColumn != null)
                {
                    allColumns.Add(treeView.TreeKeyColumn.Column);
                }
                if (treeView.TreeParentNodeColumn != null)
                {
                    allColumns.Add(treeView.TreeParentNodeColumn.Column);
                }
            }
            else if (rsView is OnlyView)
            {
                OnlyView onlyView = (OnlyView)rsView;
                if (onlyView.OnlyParentNodeColumn != null)
                {
                    allColumns.Add(onlyView.OnlyParentNodeColumn.Column);
                }
            }
            else if (rsView is LinkView)
            {
                LinkView linkView = (LinkView)rsView;
                allColumns.AddRange(linkView.KeyParentNodeColumns.Columns);
            }
            else if (rsView is HeapView)
            {
                HeapView heapView = (HeapView)rsView;
                if (heapView.ContributorNodeColumn != null)
                {
                    allColumns.Add(heapView.ContributorNodeColumn.Column);
                }
            }
            return allColumns;
        }
        #endregion
        #region endvertices
        /// <summary>
        /// Treats a missing starting-point kind on either vertex as compatible and otherwise needs
        /// both to be equal. HaveCompatibleStartingPointKind treats null the other way round.
        /// </summary>
        internal static bool AreCompatible(TypedRuleSet.Vertex vertex1, TypedRuleSet.Vertex vertex2)
        {
            if (vertex1.StartingPointKind == null)
            {
                return true;
            }
            if (vertex2.StartingPointKind == null)
            {
                return true;
            }
            return Object.Equals(vertex1.StartingPointKind, vertex2.StartingPointKind);
        }
        /// <summary>
        /// Unlike AreCompatible, a null starting-point kind on either side gives false, and
        /// non-null kinds only need a common mode kind rather than equality.
        /// </summary>
        internal static bool HaveCompatibleStartingPointKind(TypedRuleSet.Vertex vertex1, TypedRuleSet.Vertex vertex2, BaseTransaction transaction)
        {
            if (vertex1.StartingPointKind == null || vertex2.StartingPointKind == null)
            {
                return false;
            }
            return RuleSetTools.HaveCommonModeKind(vertex1.StartingPointKind, vertex2.StartingPointKind, transaction);
        }
        /// <summary>
        /// Picks, among the way vertices of kind and of the core kinds behind a mode kind, the one
        /// whose path shares the longest leading segments with vertex. A vertex marked
        /// FavoriteWrappingWayVertex is returned at once. Ties keep the earlier vertex because only
        /// a strictly longer common path replaces it. The best common path so far is passed by ref
        /// through the recursion, so a core kind's vertex is only returned when it beats every
        /// candidate found before it.
        /// </summary>
        private static WayVertex findRightestWrappingVertex(TypedRuleSet.Kind kind, TypedRuleSet.Vertex vertex, ref string[] commonPathWithChoosenVertex, BaseTransaction transaction)
        {
            WayVertex choosenWrappingVertex = null;
            // The "Access" kind is handled first, and only while nothing has been chosen. The
            // condition tests the argument vertex, so either the first way vertex of the kind is
            // taken with an empty common path, or none is.
            if (kind.Code == "Access" && commonPathWithChoosenVertex == null)
            {
                foreach (WayVertex wayVertex in kind.WayVertices)
                {
                    if (vertex.PreviousEdges.Count == 0 && vertex.NextEdges.Count != 0)
                    {
                        choosenWrappingVertex = wayVertex;
                        commonPathWithChoosenVertex = new string[0];
                        break;
                    }
                }
            }
            foreach (WayVertex wayVertex in kind.WayVertices)
            {
                if (HaveCompatibleStartingPointKind(vertex, wayVertex, transaction))
                {
                    if (wayVertex.FavoriteWrappingWayVertex)
                    {
                        return wayVertex;
                    }
                    string[] commonPath = CommonPathBetween(vertex, wayVertex);
                    // For example, with a best match of length 1 ("A"), a candidate path "A.B"
                    // (length 2) replaces it, while another length-2 match found later does not
                    // replace that one.
                    if (commonPathWithChoosenVertex == null || commonPath.Length > commonPathWithChoosenVertex.Length)
                    {
                        choosenWrappingVertex = wayVertex;
                        commonPathWithChoosenVertex = commonPath;
                    }
                }
            }
            // For a mode kind, the core kinds it is built on are searched recursively with the
            // shared best path. A core kind's favorite vertex ends the search.
            if (kind is ModeKind)
            {
                foreach (TypedRuleSet.Kind coreKindBeingModeKind in ((ModeKind)kind).LinksBetweenModeAndCoreBeingModeKind.CoreKinds)
                {
                    WayVertex coreChoosenVertex = findRightestWrappingVertex(coreKindBeingModeKind, vertex, ref commonPathWithChoosenVertex, transaction);
                    if (coreChoosenVertex != null)
                    {
                        choosenWrappingVertex = coreChoosenVertex;
                        if (choosenWrappingVertex.FavoriteWrappingWayVertex)
                        {
                            break;
                        }
                    }
                }
            }
            return choosenWrappingVertex;
        }
        /// <summary>
        /// Returns null at once when vertex has no starting-point kind, since
        /// HaveCompatibleStartingPointKind would then reject every candidate anyway. The search
        /// starts with no best path, which also lets the "Access" case apply.
        /// </summary>
        internal static WayVertex FindRightestWrappingVertex(TypedRuleSet.Kind kind, TypedRuleSet.Vertex vertex, BaseTransaction transaction)
        {
            if (vertex.StartingPointKind == null) return null;
            string[] commonPathWithChoosenVertex = null;
            return findRightestWrappingVertex(kind, vertex, ref commonPathWithChoosenVertex, transaction);
        }
        /// <summary>
        /// Compares segment by segment and stops at the first difference or at the end of the
        /// shorter path. For example, ["A","B","C"] and ["A","B"] give ["A","B"].
        /// </summary>
        private static string[] commonPathBetween(string[] path1, string[] path2)
        {
            List<string> commonPath = new List<string>();
            for (int i = 0; i < path1.Length && i < path2.Length; i++)
            {
                if (path1[i] == path2[i])
                {
                    commonPath.Add(path1[i]);
                }
                else
                {
                    break;
                }
            }
            return commonPath.ToArray();
        }
        internal static string[] CommonPathBetween(TypedRuleSet.Vertex vertex1, TypedRuleSet.Vertex vertex2)
        {
            // An empty path is replaced by the one-element array holding the vertex's kind code,
            // so root-level vertices still compare by kind.
            string[] vertex1Path1 = vertex1.Path == "" ? new string[] { vertex1.Kind.Code } : vertex1.Path.Split('.');
            string[] vertex2Path2 = vertex2.Path == "" ? new string[] { vertex2.Kind.Code } : vertex2.Path.Split('.');
            return commonPathBetween(vertex1Path1, vertex2Path2);
        }
        #endregion
        #region version
        /// <summary>
        /// Reports an ambiguity when another outgoing edge of the same previous vertex leads to a
        /// kind sharing a mode kind with this edge's next kind and carries exactly the same version
        /// string.
        /// </summary>
        internal static bool HasAmbiguousVersion(TypedRuleSet.Edge edge, BaseTransaction transaction)
        {
            TypedRuleSet.Kind nextKind = edge.NextVertex.Kind;
            TypedRuleSet.Kind previousKind = edge.PreviousVertex.Kind;
            foreach (TypedRuleSet.Edge graphEdge in edge.PreviousVertex.NextEdges)
            {
                if (!graphEdge.Equals(edge) && RuleSetTools.HaveCommonModeKind(nextKind, graphEdge.NextVertex.Kind, transaction))
                {
                    if (graphEdge.Version == edge.Version)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Gives edge a version that no sibling edge with a mode-compatible next kind already uses.
        /// The edge is left unchanged when its version is already unique. The first candidate is
        /// built from the difference between the two kind codes. An empty candidate falls back to
        /// the current version, and then "_" plus a counter starting at sibling count + 1 is tried
        /// until it is free. The access argument is not read by this code.
        /// </summary>
        internal static void SetDefaultVersion(TypedRuleSet.Edge edge, HeapNode access, BaseTransaction transaction)
        {
            TypedRuleSet.Kind nextKind = edge.NextVertex.Kind;
            TypedRuleSet.Kind previousKind = edge.PreviousVertex.Kind;
            List<String> otherEdgeVersions = new List<string>();
            string fromNextKindEdgeVersion = null;
            foreach (TypedRuleSet.Edge otherEdge1 in edge.PreviousVertex.NextEdges)
            {
                TypedRuleSet.Kind otherNextKind = otherEdge1.NextVertex.Kind;
                if (!otherEdge1.Equals(edge) && RuleSetTools.HaveCommonModeKind(nextKind, otherNextKind, transaction))
                {
                    otherEdgeVersions.Add(otherEdge1.Version);
                    // Only the first sibling that yields a non-empty name difference sets the
                    // candidate; later siblings only add their versions to the list.
                    if (String.IsNullOrEmpty(fromNextKindEdgeVersion))
                    {
                        fromNextKindEdgeVersion = computeVersionFromKindName(nextKind, otherNextKind);
                    }
                }
            }
            if (otherEdgeVersions.Contains(edge.Version))
            {
                if (String.IsNullOrEmpty(fromNextKindEdgeVersion))
                {
                    fromNextKindEdgeVersion = edge.Version;
                }
                // For example, with sibling versions "A" and "B", an edge version "A" and a
                // candidate of "B", the loop tries "_3", finds it free and uses it. A candidate of
                // "Sales" would be taken directly.
                int index = otherEdgeVersions.Count + 1;
                while (otherEdgeVersions.Contains(fromNextKindEdgeVersion))
                {
                    fromNextKindEdgeVersion = "_" + (index++);
                }
                edge.Version = fromNextKindEdgeVersion;
            }
        }
        /// <summary>
        /// Builds a version from the mode prefixes that one of the two kinds has and the other
        /// lacks. The side with more prefixes is used, and ties go to the sibling. Only kinds of
        /// type ModeMonoParentKind contribute prefixes, and each missing prefix adds its key text
        /// in list order.
        /// </summary>
        private static string computeVersionFromItokHeaps(TypedRuleSet.Kind kind, TypedRuleSet.Kind siblingKind)
        {
            List<ModePrefix> kindNameItokHeaps = new List<ModePrefix>();
            List<ModePrefix> siblingKindNameItokHeaps = new List<ModePrefix>();
            if (kind is ModeMonoParentKind)
            {
                foreach (ModePrefix itokHeap in ((ModeMonoParentKind)kind).ModeGeneses.ModePrefixes)
                {
                    kindNameItokHeaps.Add(itokHeap);
                }
            }
            if (siblingKind is ModeMonoParentKind)
            {
                foreach (ModePrefix itokHeap in ((ModeMonoParentKind)siblingKind).ModeGeneses.ModePrefixes)
                {
                    siblingKindNameItokHeaps.Add(itokHeap);
                }
            }
            // For example, if kind has prefixes P1 and P2 and the sibling only P1, the result is
            // the key text of P2. With equal counts the sibling's extra prefixes are used, which
            // may give an empty string.
            if (kindNameItokHeaps.Count > siblingKindNameItokHeaps.Count)
            {
                string version = "";
                foreach (ModePrefix itokHeap in kindNameItokHeaps)
                {
                    if (!siblingKindNameItokHeaps.Contains(itokHeap))
                    {
                        version += GetPrefixFromItokHeap(itokHeap);
                    }
                }
                return version;
            }
            else
            {
                string version = "";
                foreach (ModePrefix itokHeap in siblingKindNameItokHeaps)
                {
                    if (!kindNameItokHeaps.Contains(itokHeap))
                    {
                        version += GetPrefixFromItokHeap(itokHeap);
                    }
                }
                return version;
            }
        }
        /// <summary>
        /// Removes from kind's code every capitalised token of the sibling's code. For example,
        /// sibling "OrderLine" gives the tokens "Order" and "Line", so the code "SalesOrderLine"
        /// becomes "Sales".
        /// </summary>
        private static string computeVersionFromKindName(TypedRuleSet.Kind kind, TypedRuleSet.Kind siblingKind)
        {
            string version = kind.Code;
            // A token is an uppercase letter followed by one or more characters that are neither
            // uppercase letters nor parentheses, so a code of only capitals or a single letter
            // yields no token.
            MatchCollection tokenMatches = Regex.Matches(siblingKind.Code, @"[A-Z][^(A-Z)]+");
            if (tokenMatches.Count > 0)
            {
                foreach (Match token in tokenMatches)
                {
                    version = version.Replace(token.Value, "");
                }
            }
            else
            {
                // Without tokens the whole sibling code is removed wherever it occurs in kind's
                // code.
                version = version.Replace(siblingKind.Code, "");
            }
            return version;
        }
        internal static String GetPrefixFromItokHeap(ModePrefix itokHeap)
        {
            // Reads the key of the heap node's contributor tree node as a string. The cast fails
            // at run time if the node is not a HeapNode or the key is not a string.
            return (String)((HeapNode)itokHeap.Node).ContributorTreeNode.Key;
        }
        #endregion
        #endregion
        #region internal WayExplorer
        /// <summary>
        /// Maps a getter expression to its category: single-node and node-list getters by type, and
        /// data-type getters by the code of their returned data type. Any other getter or data-type
        /// code throws NotImplementedException.
        /// </summary>
        static internal GetterExpressionCategory GetGetterExpressionCategory(GetterExpression getterExpression)
        {
            if (getterExpression is SingleNodeGetter)
            {
                return GetterExpressionCategory.SingleNode;
            }
            else if (getterExpression is NodeListGetter)
            {
                return GetterExpressionCategory.NodeList;
            }
            else if (getterExpression is DataTypeGetter)
            {
                DataTypeGetter dataTypeGetter = (DataTypeGetter)getterExpression;
                switch (dataTypeGetter.ReturnedDataType.Code)
                {
                    case "Bool":
                        return GetterExpressionCategory.Bool;
                    case "String":
                        return GetterExpressionCategory.String;
                    case "Int":
                        return GetterExpressionCategory.Int;
                    case "Double":
                        return GetterExpressionCategory.Double;
                    case "Decimal":
                        return GetterExpressionCategory.Decimal;
                    case "DateTime":
                        return GetterExpressionCategory.DateTime;
                    default:
                        throw new NotImplementedException("Unknown GetterExpression DataType: " + dataTypeGetter.ReturnedDataType.Code);
                }
            }
            throw new NotImplementedException("Unknown GetterExpressionCategory.");
        }
        /// <summary>
        /// An edge counts as complete only when the node-set kinds found for both its end vertices
        /// report GetIsComplete. NewFilteredRelation needs this to hold.
        /// </summary>
        static internal bool IsComplete(TypedRuleSet.Edge rsEdge, BaseTransaction transaction)
        {
            Kind nextKind = rsEdge.TypedRuleSet.WritableNodeSet.NodeSet.FindKind(rsEdge.NextVertex.Kind.Code, transaction);
            Kind previousKind = rsEdge.TypedRuleSet.WritableNodeSet.NodeSet.FindKind(rsEdge.PreviousVertex.Kind.Code, transaction);
            if (!nextKind.GetIsComplete(transaction) || !previousKind.GetIsComplete(transaction))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the FilteredRelation for a rule-set edge by trying each edge family in turn; the
        /// first match returns. previousDKind holds the kind of the edge's next vertex and
        /// nextDKind that of its previous vertex, and every branch below uses them in that sense.
        /// With ThrowError failures throw, with JustPrint they are logged and null is returned, and
        /// any other ErrorBehavior falls through to null. The HugeEdge presence flag and sorted are
        /// passed to every relation.
        /// </summary>
        static internal FilteredRelation NewFilteredRelation(TypedRuleSet.Edge rsEdge, ErrorBehavior errorBehavior, bool sorted, BaseTransaction transaction)
        {
            NodeSet dNodeSet = rsEdge.Node.WritableNodeSet.NodeSet;
            Kind previousDKind = dNodeSet.FindKind(rsEdge.NextVertex.Kind.Code, transaction);
            Kind nextDKind = dNodeSet.FindKind(rsEdge.PreviousVertex.Kind.Code, transaction);
            if (!previousDKind.GetIsComplete(transaction) || !nextDKind.GetIsComplete(transaction))
            {
                // Incomplete end kinds always throw ArgumentException, whatever errorBehavior is.
                throw new ArgumentException("Edge is not complete. Should have been checked before using WayProcessor.IsComplete(edge)");
            }
            if (rsEdge.TypedEdge is ForwardTreeEdge)
            {
                TreeKind nextDTreeKind = (TreeKind)previousDKind.GetBaseKind(transaction);
                // Walks the parent kind's mode kinds in topological order and takes the first one
                // that shares a mode kind with the other end, so the relation uses that mode kind
                // as its parent side.
                foreach (Kind previousDKindParentMostConcrete in nextDTreeKind.GetParentKind(transaction).GetAllModeKindsTopologic(transaction))
                {
                    Kind previousDKindParentMostConcreteTemp = previousDKindParentMostConcrete;
                    if (previousDKindParentMostConcreteTemp.HasCommonModeKindWith(nextDKind, transaction))
                    {
                        return new FilteredRelation(previousDKindParentMostConcreteTemp, previousDKind, nextDTreeKind.GetParentRelation(transaction), EdgeType.ForwardTree, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
            }
            if (rsEdge.TypedEdge is BackwardTreeEdge)
            {
                TreeKind nextDTreeKind = (TreeKind)nextDKind.GetBaseKind(transaction);
                // The parent kind is checked for null first, so a root tree kind does not match
                // this branch and later branches are tried.
                if (nextDTreeKind.GetParentKind(transaction) != null && nextDTreeKind.GetParentKind(transaction).HasCommonModeKindWith(previousDKind, transaction))
                {
                    return new FilteredRelation(nextDKind, previousDKind, nextDTreeKind.GetParentRelation(transaction), EdgeType.BackwardTree, sorted, rsEdge.HugeEdge != null, transaction);
                }
            }
            if (rsEdge.TypedEdge is ForwardOnlyEdge)
            {
                OnlyKind nextDOnlyKind = (OnlyKind)previousDKind.GetBaseKind(transaction);
                foreach (Kind previousDKindParentMostConcrete in nextDOnlyKind.GetParentKind(transaction).GetAllModeKindsTopologic(transaction))
                {
                    Kind previousDKindParentMostConcreteTemp = previousDKindParentMostConcrete;
                    if (previousDKindParentMostConcreteTemp.HasCommonModeKindWith(nextDKind, transaction))
                    {
                        return new FilteredRelation(previousDKindParentMostConcreteTemp, previousDKind, nextDOnlyKind.GetParentRelation(transaction), EdgeType.ForwardOnly, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
            }
            if (rsEdge.TypedEdge is BackwardOnlyEdge)
            {
                OnlyKind nextDOnlyKind = (OnlyKind)nextDKind.GetBaseKind(transaction);
                if (nextDOnlyKind.GetParentKind(transaction).HasCommonModeKindWith(previousDKind, transaction))
                {
                    return new FilteredRelation(nextDKind, previousDKind, nextDOnlyKind.GetParentRelation(transaction), EdgeType.BackwardOnly, sorted, rsEdge.HugeEdge != null, transaction);
                }
            }
            if (rsEdge.TypedEdge is ForwardLinkEdge)
            {
                ForwardLinkEdge forwardLinkEdge = (ForwardLinkEdge)rsEdge.TypedEdge;
                // A missing key kind on the rule-set edge is reported before any lookup. With
                // another ErrorBehavior the code goes on, and match rejects a null key kind, so no
                // relation is built from it.
                if (errorBehavior == ErrorBehavior.ThrowError && forwardLinkEdge.KeyKind == null)
                {
                    throw new WayExplorerException("No KeyKind found for the ForwardLinkEdge between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                }
                else if (errorBehavior == ErrorBehavior.JustPrint && forwardLinkEdge.KeyKind == null)
                {
                    Log.CodeError("No KeyKind found for the ForwardLinkEdge between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                    return null;
                }
                // Candidate keys are the link kind's keys whose parent is compatible with the
                // other end; each is then compared with the edge's declared key by link code,
                // parent code and version.
                List<KeyKind> possibleKeyKinds = GetCompatibleKeyKinds((LinkKind)previousDKind.GetBaseKind(transaction), nextDKind, transaction);
                if (errorBehavior == ErrorBehavior.ThrowError && possibleKeyKinds.Count == 0)
                {
                    throw new WayExplorerException("No compatible KeyKind found between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                }
                else if (errorBehavior == ErrorBehavior.JustPrint && possibleKeyKinds.Count == 0)
                {
                    Log.CodeError("No compatible KeyKind found between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                    return null;
                }
                foreach (KeyKind possibleKeyKind in possibleKeyKinds)
                {
                    KeyKind keyKind = possibleKeyKind;
                    if (match(forwardLinkEdge.KeyKind, keyKind, transaction))
                    {
                        return new FilteredRelation(nextDKind, previousDKind, keyKind, EdgeType.ForwardLink, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
                if (errorBehavior == ErrorBehavior.ThrowError)
                {
                    throw new WayExplorerException("No path found between '" + previousDKind.GetCode(transaction) + "' and '" + nextDKind.GetCode(transaction) + "' by any KeyKind.");
                }
                else if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.CodeError("No path found between '" + previousDKind.GetCode(transaction) + "' and '" + nextDKind.GetCode(transaction) + "' by any KeyKind.");
                    return null;
                }
            }
            if (rsEdge.TypedEdge is BackwardLinkEdge)
            {
                BackwardLinkEdge backwardLinkEdge = (BackwardLinkEdge)rsEdge.TypedEdge;
                if (errorBehavior == ErrorBehavior.ThrowError && backwardLinkEdge.KeyKind == null)
                {
                    throw new WayExplorerException("No KeyKind found for the BackwardLinkEdge between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                }
                else if (errorBehavior == ErrorBehavior.JustPrint && backwardLinkEdge.KeyKind == null)
                {
                    Log.CodeError("No KeyKind found for the BackwardLinkEdge between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                    return null;
                }
                List<KeyKind> possibleKeyKinds = GetCompatibleKeyKinds((LinkKind)nextDKind.GetBaseKind(transaction), previousDKind, transaction);
                if (errorBehavior == ErrorBehavior.ThrowError && possibleKeyKinds.Count == 0)
                {
                    throw new WayExplorerException("No compatible KeyKind found between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                }
                else if (errorBehavior == ErrorBehavior.JustPrint && possibleKeyKinds.Count == 0)
                {
                    Log.CodeError("No compatible KeyKind found between '" + rsEdge.PreviousVertex.Path + "' and '" + rsEdge.NextVertex.Path + "'.");
                    return null;
                }
                foreach (KeyKind possibleKeyKind in possibleKeyKinds)
                {
                    KeyKind keyKind = possibleKeyKind;
                    if (match(backwardLinkEdge.KeyKind, keyKind, transaction))
                    {
                        return new FilteredRelation(nextDKind, previousDKind, keyKind, EdgeType.BackwardLink, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
                // Unlike the forward case, a backward link with no matching key throws whatever
                // errorBehavior is.
                throw new WayExplorerException("No way found between '" + nextDKind.GetCode(transaction) + "' and '" + previousDKind.GetCode(transaction) + "' by any KeyKind.");
            }
            if (rsEdge.TypedEdge is ForwardHeapEdge)
            {
                HeapKind heapKind = (HeapKind)previousDKind.GetBaseKind(transaction);
                // Returns the relation for the first contributor kind of the heap that shares a
                // mode kind with the contributor end.
                foreach (Kind contributorKind in heapKind.GetContributorKinds(transaction)[transaction])
                {
                    if (contributorKind.HasCommonModeKindWith(nextDKind, transaction))
                    {
                        return new FilteredRelation(contributorKind, previousDKind, heapKind.GetContributorRelation(contributorKind, transaction), EdgeType.ForwardHeap, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
            }
            if (rsEdge.TypedEdge is BackwardHeapEdge)
            {
                HeapKind heapKind = (HeapKind)nextDKind.GetBaseKind(transaction);
                foreach (Kind contributorKind in heapKind.GetContributorKinds(transaction)[transaction])
                {
                    // Backward heap matching uses Is, not a common mode kind, so the contributor
                    // end must be a contributor kind itself or something that Is one.
                    if (previousDKind.Is(contributorKind, transaction))
                    {
                        return new FilteredRelation(nextDKind, previousDKind, heapKind.GetContributorRelation(contributorKind, transaction), EdgeType.BackwardHeap, sorted, rsEdge.HugeEdge != null, transaction);
                    }
                }
            }
            if (rsEdge.TypedEdge is ForwardStateEdge)
            {
                ForwardStateEdge forwardStateEdge = (ForwardStateEdge)rsEdge.TypedEdge;
                Kind stateContributorKind = dNodeSet.FindKind(forwardStateEdge.State.PropertyGroup.Kind.Code, transaction);
                Kind stateKind = dNodeSet.FindKind(forwardStateEdge.State.StateParentKind.Code, transaction);
                if (previousDKind.HasCommonModeKindWith(stateContributorKind, transaction) && nextDKind.HasCommonModeKindWith(stateKind, transaction))
                {
                    // The state is looked up on the contributor kind by the state's parent kind
                    // and the rule-set state's version.
                    State dState = stateContributorKind.States[stateKind, forwardStateEdge.State.Version, transaction];
                    return new FilteredRelation(nextDKind, previousDKind, dState, EdgeType.ForwardState, sorted, rsEdge.HugeEdge != null, transaction);
                }
            }
            if (rsEdge.TypedEdge is BackwardStateEdge)
            {
                BackwardStateEdge backwardStateEdge = (BackwardStateEdge)rsEdge.TypedEdge;
                Kind stateContributorKind = dNodeSet.FindKind(backwardStateEdge.State.PropertyGroup.Kind.Code, transaction);
                Kind stateKind = dNodeSet.FindKind(backwardStateEdge.State.StateParentKind.Code, transaction);
                // Backward state edges swap the checks: the edge's next vertex must fit the
                // state's parent kind and its previous vertex the contributor kind.
                if (previousDKind.HasCommonModeKindWith(stateKind, transaction) && nextDKind.HasCommonModeKindWith(stateContributorKind, transaction))
                {
                    State dState = stateContributorKind.States[stateKind, backwardStateEdge.State.Version, transaction];
                    return new FilteredRelation(nextDKind, previousDKind, dState, EdgeType.BackwardState, sorted, rsEdge.HugeEdge != null, transaction);
                }
            }
            // Reached when no edge family produced a relation, for example an unknown edge type or
            // failing compatibility checks.
            if (errorBehavior == ErrorBehavior.ThrowError)
            {
                throw new ApplicationErrorException("BrodcastErrorEdgeWithoutRelationException", rsEdge.Node.Node_, rsEdge.NextVertex.Kind.Node.Node_, rsEdge.PreviousVertex.Kind.Node.Node_);
            }
            else if (errorBehavior == ErrorBehavior.JustPrint)
            {
                Log.DsetaError(String.Format(Resources.BrodcastErrorEdgeWithoutRelationTitle, rsEdge.Node.Node_.LogLink), String.Format(Resources.BrodcastErrorEdgeWithoutRelationException, rsEdge.Node.Node_, rsEdge.NextVertex.Kind.Node.Node_, rsEdge.PreviousVertex.Kind.Node.Node_));
                return null;
            }

            return null;
        }
        /// <summary>
        /// Compares a rule-set key kind with a node-set key kind by the code of their link kind,
        /// the code of their parent kind and their version. A null on either side never matches,
        /// and all three must be equal.
        /// </summary>
        private static bool match(TypedRuleSet.KeyKind rsKeyKind, KeyKind dKeyKind, BaseTransaction transaction)
        {
            if (rsKeyKind == null || dKeyKind == null)
            {
                return false;
            }
            if (rsKeyKind.BaseLinkKind.Code != dKeyKind.LinkKind.GetCode(transaction))
            {
                return false;
            }
            if (rsKeyKind.KeyParentKind.Code != dKeyKind.ParenthoodKind.GetCode(transaction))
            {
                return false;
            }
            if (rsKeyKind.Version != dKeyKind.GetVersion(transaction))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
