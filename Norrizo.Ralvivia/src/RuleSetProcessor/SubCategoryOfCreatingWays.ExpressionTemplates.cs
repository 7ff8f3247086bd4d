/*
 * A static constructor stores four expression-source strings, joined with Environment.NewLine. Two
 * of them judge whether a candidate view fits a merged-view column or a source column, and two
 * give the view or node set that goes with it. The strings are plain source text for the
 * expression language, so errors in them only show up when that text is parsed or evaluated.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using System.Linq;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  internal partial class SubCategoryOfCreatingWays
  {
    static SubCategoryOfCreatingWays()
    {
      // In this expression && binds tighter than ||, so there are two alternatives: an edge into
      // the candidate from the source parent view's vertex, or an edge out of it. Each alternative
      // must be non-null and backward, a heap edge, a one-to-one state edge, or an only-type
      // match. For the only case, the previous-edge half casts the candidate's kind to OnlyKind,
      // while the next-edge half casts the source's kind.
      mergedViewColumnFilteringCondition = "/* Filtering on previous edges */" + System.Environment.NewLine +
        "candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex) != null" + System.Environment.NewLine +
        "&& ( candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is BackwardEdge" + System.Environment.NewLine +
        " || candidateView is OnlyView " + System.Environment.NewLine +
        "   && ((OnlyKind)candidateView.Kind).ParentKind.HasCommonModeKindWith(sourceUniqueChildMergedViewColumn.ParentView.WayVertex.Kind)" + System.Environment.NewLine +
        " || candidateView is HeapView" + System.Environment.NewLine +
        " || candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is StateEdge" + System.Environment.NewLine +
        "   && ((StateEdge)candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge).State.OneToOne)" + System.Environment.NewLine +
        "/* Filtering on next edges */" + System.Environment.NewLine +
        "|| candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex) != null" + System.Environment.NewLine +
        "&& ( candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is BackwardEdge" + System.Environment.NewLine +

        " || candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is OnlyEdge" + System.Environment.NewLine +
        "   && ((OnlyKind)sourceUniqueChildMergedViewColumn.ParentView.WayVertex.Kind).ParentKind.HasCommonModeKindWith(candidateView.Kind)" + System.Environment.NewLine +

        " || candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is HeapEdge" + System.Environment.NewLine +

        " || candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is StateEdge" + System.Environment.NewLine +
        "   && ((StateEdge)candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge).State.OneToOne)";
      // Selectable views are the union of the views on vertices reached through the source parent
      // vertex's previous edges and through its next edges.
      mergedViewColumnSelectableNodes = "sourceUniqueChildMergedViewColumn.ParentView.WayVertex.PreviousEdges.NextVertices.WayVertices.Views.Union(" + System.Environment.NewLine +
        "sourceUniqueChildMergedViewColumn.ParentView.WayVertex.NextEdges.NextVertices.WayVertices.Views)";

      // A ternary chain tested in order: the first contributor type that matches picks the view
      // whose base kind must equal the candidate's, and when no type matches the result is false.
      columnViewFilteringCondition =
"sourceColumn.Contributor is ContributorNodeColumn? sourceColumn.ContributorNodeColumn.HeapView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is PropertyColumn? sourceColumn.PropertyColumn.View.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is TreeParentNodeColumn? sourceColumn.TreeParentNodeColumn.TreeView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is TreeKeyColumn? sourceColumn.TreeKeyColumn.TreeView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is OnlyParentNodeColumn? sourceColumn.OnlyParentNodeColumn.OnlyView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is KeyParentNodeColumn? sourceColumn.KeyParentNodeColumn.LinkView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is ContributorNodeColumn? sourceColumn.ContributorNodeColumn.HeapView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is ChildLinkNodesColumn? sourceColumn.ChildLinkNodesColumn.View.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"sourceColumn.Contributor is UniqueChildMergedViewColumn? sourceColumn.UniqueChildMergedViewColumn.ParentView.Kind.GetBaseKind == candidateView.Kind.GetBaseKind:" + System.Environment.NewLine +
"false";

      // Uses the same type dispatch as the filtering condition but returns the matched view
      // itself, or null when the contributor matches none of the listed column types.
      columnViewFormula =
"sourceColumn.Contributor is ContributorNodeColumn ? sourceColumn.ContributorNodeColumn.HeapView :" + System.Environment.NewLine +
"sourceColumn.Contributor is PropertyColumn ? sourceColumn.PropertyColumn.View :" + System.Environment.NewLine +
"sourceColumn.Contributor is TreeParentNodeColumn ? sourceColumn.TreeParentNodeColumn.TreeView :" + System.Environment.NewLine +
"sourceColumn.Contributor is TreeKeyColumn ? sourceColumn.TreeKeyColumn.TreeView :" + System.Environment.NewLine +
"sourceColumn.Contributor is OnlyParentNodeColumn ? sourceColumn.OnlyParentNodeColumn.OnlyView :" + System.Environment.NewLine +
"sourceColumn.Contributor is KeyParentNodeColumn ? sourceColumn.KeyParentNodeColumn.LinkView :" + System.Environment.NewLine +
"sourceColumn.Contributor is UniqueChildMergedViewColumn ? sourceColumn.UniqueChildMergedViewColumn.ParentView :" + System.Environment.NewLine +
"sourceColumn.Contributor is ChildLinkNodesColumn ? sourceColumn.ChildLinkNodesColumn.View :" + System.Environment.NewLine +
"null";
    }
  }
}
