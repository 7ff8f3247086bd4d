/*
 * Builds the GUI edge for an inheritance layer. The constructor looks up the layer's kind in the
 * node set and builds a filtered relation from that kind's parent kind. It picks tree or
 * forward-only semantics, with matching insert and delete permissions. Heap forward edges sort
 * ahead of all other edges, and whether the edge can follow a node is decided by the filtered
 * relation.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetWriter;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{

    public class InheritanceLayerGuiEdge : GuiEdge
    {
        #region alternativeGroupingNodeIcon
        /// <summary>
        /// Returns the icon that the constructor assigns from the rule set's inheritance layer
        /// icon, or null when none is set.
        /// </summary>
        public override Cell GetAlternativeGroupingNodeIcon()
        {
            if (alternativeGroupingNodeIcon != null)
            {
                return alternativeGroupingNodeIcon;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region constructor
        public InheritanceLayerGuiEdge(GuiVertex previous, GuiVertex next, TypedRuleSet.InheritanceLayer inheritanceLayer, BaseTransaction transaction)
            : base(previous, next)
        {
            this.alternativeGroupingNodeIcon = RuleSetTools.GetCellFromRuleSetIcon(Explorer.RuleSet.Global.Icon.InheritanceLayer);

            // A TreeKind gives a forward tree relation that allows inserting and deleting rows.
            // Any other kind is cast to OnlyKind and gives a forward-only relation with both
            // disabled.
            Kind kind = Explorer.NodeSet.FindKind(inheritanceLayer.Code, transaction);
            if (kind is TreeKind)
            {
                this.filteredRelation = new FilteredRelation(((TreeKind)kind).GetParentKind(transaction), kind, ((TreeKind)kind).GetParentRelation(transaction), EdgeType.ForwardTree, true, false, transaction);
                allowDelete = true;
                allowInsert = true;
                dataGridShowAutoFilterRow = false;
            }
            else
            {
                this.filteredRelation = new FilteredRelation(((OnlyKind)kind).GetParentKind(transaction), kind, ((OnlyKind)kind).GetParentRelation(transaction), EdgeType.ForwardOnly, true, false, transaction);
                allowDelete = false;
                allowInsert = false;
                dataGridShowAutoFilterRow = false;
            }
            // NextVertex is read here, so the base constructor must already have linked the next
            // vertex. The menu is built from that vertex's base kind.
            this.inheritanceTreeMenu = new InheritanceTreeMenu(this.NextVertex.Kind.GetBaseKind(transaction));
        }
        #endregion

        #region CompareTo

        /// <summary>
        /// Heap forward edges sort before all other edges. Two edges in the same group fall back to
        /// comparing the committed codes of their next vertices' kinds, so codes "A" and "B" give a
        /// negative result.
        /// </summary>
        public override int CompareTo(GuiEdge other)
        {
            if (this.isAHeapEdge() && this.isAForwardEdge())
            {
                if (!other.isAHeapEdge() || !other.isAForwardEdge())
                {
                    return -1;
                }
            }
            else if (other.isAHeapEdge() && other.isAForwardEdge())
            {
                return 1;
            }
            return this.NextVertex.Kind.GetCommittedCode().CompareTo(other.NextVertex.Kind.GetCommittedCode());
        }
        #endregion

        #region canBeNextOf
        internal override bool canBeNextOf(Node nodeOfPreviousVertex, BaseTransaction transaction)
        {
            // The answer comes entirely from the filtered relation built in the constructor,
            // checked against the previous vertex's node.
            if (!this.filteredRelation.CanApplyOn(nodeOfPreviousVertex, true, transaction))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return "InheritanceLayerGuiEdge(" + base.ToString() + ")";
        }
        #endregion
    }
}
