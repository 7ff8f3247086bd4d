/*
 * A typed edge with settable insert and delete permissions, display settings for an alternative
 * grouping node, and a filtering condition string.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface ForwardEdge : TypedEdge {
        // Properties
        bool AllowInsert { get; set; }
        bool AllowDelete { get; set; }
        Icon AlternativeGroupingNodeIcon { get; set; }
        string AlternativeGroupingNodeLabel { get; set; }
        string AlternativeGroupingNodeToolTip { get; set; }
        string FilteringCondition { get; set; }
    }
}
