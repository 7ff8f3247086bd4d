/*
 * Builds a GUI edge for a structural relation and works out its grouping node label. The
 * constructor first asks the rule set for a label and, only if that yields nothing, composes one
 * from the key kind version, the end kind's plural and, when the same heap kind repeats nearby, a
 * contributor kind. Helper methods walk the graph backwards and forwards along unique edges to
 * find that repetition and its contributor. Sorting places forward heap edges first, then orders
 * by the next kind's committed code.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    using System.Collections.Generic;
    using System.Linq;
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Ralvivia.NodeSetWriter;
    using Norrizo.Tools.Common;


    public class StructureGuiEdge: GuiEdge
    {
        public override Cell GetAlternativeGroupingNodeIcon()
        {
            return null;
        }

        public StructureGuiEdge(GuiVertex previous, GuiVertex next, FilteredRelation filteredRelation, BaseTransaction transaction)
            : base(previous, next, filteredRelation)
        {
            // The edge allows insert and delete, shows the auto-filter row and treats next
            // vertices as visible; the inheritance menu is rooted at the base kind of the next
            // vertex's kind.
            allowDelete = true;
            allowInsert = true;
            dataGridShowAutoFilterRow = true;
            isNextVertexHidden = false;
            areAllTheNextVerticesHidden = false;
            inheritanceTreeMenu = new InheritanceTreeMenu(NextVertex.Kind.GetBaseKind(transaction));

            // The label lookup and its fallback both need a filtered relation, so neither runs
            // without one.
            if (FilteredRelation != null)
            {
                getGroupingNodeLabelFromRuleSet(transaction);
                if (string.IsNullOrEmpty(groupingNodeLabel))
                    buildExplicitGroupingNodeLabel(transaction);
            }
        }


        /// <summary>
        /// For a key kind, the rule set entry is found through its link kind's tree node and its
        /// rank; for a state, through the property's tree node. Either supplies the reverse
        /// grouping label.
        /// </summary>
        private void getGroupingNodeLabelFromRuleSet(BaseTransaction transaction)
        {
            if (FilteredRelation.Relation is KeyKind)
            {
                KeyKind keyKind = (KeyKind)FilteredRelation.Relation;
                Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind baseLinkKind = Explorer.RuleSet.BaseLinkKind(Explorer.WritableNodeSet.Convert(RuleSetTools.GetTreeNodeOfKind(keyKind.LinkKind, transaction)));
                Norrizo.Ralvivia.TypedRuleSet.KeyKind ruleSetKeyKind = RuleSetTools.GetKeyKind(baseLinkKind, keyKind.GetRank(transaction));
                groupingNodeLabel = ruleSetKeyKind.ReverseGroupingNodeLabel;
            }
            else if (FilteredRelation.Relation is State)
            {
                State state = (State)FilteredRelation.Relation;
                Norrizo.Ralvivia.TypedRuleSet.State ruleSetState = Explorer.RuleSet.State(Explorer.WritableNodeSet.Convert(RuleSetTools.GetTreeNodeOfProperty(state, transaction)));
                groupingNodeLabel = ruleSetState.ReverseGroupingNodeLabel;
            }

            // If the relation gave no label, or was neither a key kind nor a state, the end kind's
            // own grouping label is used, but only when that kind has a tree node.
            if (string.IsNullOrEmpty(groupingNodeLabel))
            {
                Node treeNode = RuleSetTools.GetTreeNodeOfKind(FilteredRelation.EndKind, transaction);
                if (treeNode != null)
                {
                    Norrizo.Ralvivia.TypedRuleSet.Kind ruleSetKind = Explorer.RuleSet.Kind(Explorer.WritableNodeSet.Convert(treeNode));
                    groupingNodeLabel = ruleSetKind.GroupingNodeLabel;
                }
            }
        }


        /// <summary>
        /// For a key kind with a version, the label becomes the version, a space and the end kind's
        /// plural. For example, version "v2" and plural "Orders" give "v2 Orders".
        /// </summary>
        private void buildExplicitGroupingNodeLabel(BaseTransaction transaction)
        {
            if (FilteredRelation.Relation is KeyKind)
            {
                KeyKind keyKind = (KeyKind)FilteredRelation.Relation;
                if (!string.IsNullOrEmpty(keyKind.GetVersion(transaction)))
                    groupingNodeLabel = keyKind.GetVersion(transaction) + " " + FilteredRelation.EndKind.GetPluralNotNull(transaction);
            }

            // Scans the unique-edge subgraph hanging from the topmost vertex above the previous
            // one. The first heap kind met twice adds " from <code>" to the version label, or to
            // the plural when there is no version label.
            if (FilteredRelation.Relation is KeyKind || FilteredRelation.Relation is TreeParentRelation)
            {
                GuiVertex previousSubGraphCoreVertex = getPreviousSubGraphCoreVertex(PreviousVertex, transaction);
                UniqueList<GuiEdge> nextSubGraph = getNextSubGraph(previousSubGraphCoreVertex, transaction);
                List<HeapKind> heapKinds = new List<HeapKind>();
                foreach (GuiEdge gEdge in nextSubGraph)
                {
                    if (gEdge.NextVertex.Kind is HeapKind)
                    {
                        HeapKind heapKind = (HeapKind)gEdge.NextVertex.Kind;
                        if (!heapKinds.Contains(heapKind))
                            heapKinds.Add(heapKind);
                        else
                        {
                            Kind contributorKind = getPreviousContributorKind(heapKind, PreviousVertex, transaction);
                            if (contributorKind != null)
                            {
                                string contributorText = " from " + contributorKind.GetCode(transaction);
                                if (groupingNodeLabel != null)
                                    groupingNodeLabel += contributorText;
                                else
                                    groupingNodeLabel = FilteredRelation.EndKind.GetPluralNotNull(transaction) + contributorText;
                            }
                            // The scan ends at the first repeated heap kind even when no
                            // contributor was found, so at most one suffix is added.
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// At each vertex this follows the first unique incoming edge and recurses. It returns the
        /// first vertex that has no unique incoming edge.
        /// </summary>
        private GuiVertex getPreviousSubGraphCoreVertex(GuiVertex previousVertex, BaseTransaction transaction)
        {
            foreach (GuiEdge edge in previousVertex.PreviousEdges)
            {
                if (edge.isAUniqueEdge(transaction))
                    return getPreviousSubGraphCoreVertex(edge.PreviousVertex, transaction);
            }

            return previousVertex;
        }


        /// <summary>
        /// Collects depth first every unique outgoing edge reachable from the vertex through unique
        /// edges only; an edge that is not unique stops that branch.
        /// </summary>
        private UniqueList<GuiEdge> getNextSubGraph(GuiVertex previousVertex, BaseTransaction transaction)
        {
            UniqueList<GuiEdge> result = new UniqueList<GuiEdge>();
            foreach (GuiEdge edge in previousVertex.NextEdges)
            {
                if (edge.isAUniqueEdge(transaction))
                {
                    result.Add(edge);
                    result.AddRange(getNextSubGraph(edge.NextVertex, transaction));
                }
            }

            return result;
        }


        /// <summary>
        /// Walks backwards through unique edges to a vertex whose kind equals the heap kind and
        /// returns the previous kind of that vertex's first incoming edge. The empty-edge check
        /// comes first, so a matching vertex with no incoming edges yields null.
        /// </summary>
        private Kind getPreviousContributorKind(HeapKind heapKind, GuiVertex previousVertex, BaseTransaction transaction)
        {
            List<GuiEdge> previousEdges = new List<GuiEdge>(previousVertex.PreviousEdges);
            if (previousEdges.Count == 0)
                return null;
            else if (object.Equals(previousVertex.Kind, heapKind))
                return previousEdges[0].PreviousVertex.Kind;
            else
            {
                foreach (GuiEdge edge in previousVertex.PreviousEdges)
                {
                    if (edge.isAUniqueEdge(transaction))
                    {
                        Kind result = getPreviousContributorKind(heapKind, edge.PreviousVertex, transaction);
                        if (result != null)
                            return result;
                    }
                }

                return null;
            }
        }


        /// <summary>
        /// A forward heap edge sorts before any other edge, returning -1 or 1 before codes are
        /// compared. When both edges are in the same group, the committed codes of their next kinds
        /// decide the order.
        /// </summary>
        public override int CompareTo(GuiEdge other)
        {
            if (isAHeapEdge() && isAForwardEdge())
            {
                if (!other.isAHeapEdge() || !other.isAForwardEdge())
                    return -1;
            }
            else
            {
                if (other.isAHeapEdge() && other.isAForwardEdge())
                    return 1;
            }

            return NextVertex.Kind.GetCommittedCode().CompareTo(other.NextVertex.Kind.GetCommittedCode());
        }


        /// <summary>
        /// The previous vertex's node is accepted exactly when the filtered relation can apply to
        /// it.
        /// </summary>
        internal override bool canBeNextOf(Node nodeOfPreviousVertex, BaseTransaction transaction)
        {
            if (!FilteredRelation.CanApplyOn(nodeOfPreviousVertex, true, transaction))
                return false;
            else
                return true;
        }


        public override string ToString()
        {
            return "StructureGuiEdge(" + base.ToString() + ")";
        }
    }
}
