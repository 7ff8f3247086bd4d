/*
 * Attaches editable views to the conditional-display vertices: TreeView for conditional node
 * icons, conditional label styles and column text styles, and HeapView for Column. Each view gets
 * one column per property, and tree views begin with a tree key column. Columns whose values are
 * picked from a list are cast to StateColumn and given a WrappingWayVertex that supplies the
 * choices: icons, font styles, colors, text alignments, text styles or views. The vertex fields
 * read here must be set before these methods run.
 */
#region

using Norrizo.Ralvivia.TypedRuleSet;

#endregion

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {
        void ConditionalDisplaying_____ViewConditonalNodeIconView()
        {
            // The view returned by InsertView is cast to TreeView, which offers
            // InsertTreeKeyColumn; the key column comes first, then the condition.
            var view = (TreeView) conditionalDisplaying_ViewConditionalNodeIconVertex.InsertView(
                                      ruleSet.Global.Kind.ViewConditionalNodeIcon);
            view.InsertTreeKeyColumn();
            view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Condition);
            var column =
                (StateColumn)
                view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Icon);
            // Icon choices come from the application icon vertex and are further narrowed by the
            // filter to icons marked as application icons.
            column.WrappingWayVertex = icons_ApplicationIconVertex;
            column.FilteringCondition = "candidateIcon.IsApplicationIcon";
        }

        void ConditionalDisplaying_____ViewConditonalNodeLabelStyleView()
        {
            var view = (TreeView)
                       conditionalDisplaying_ViewConditionalNodeLabelStyleVertex.
                           InsertView(
                               ruleSet.Global.Kind.ViewConditionalNodeLabelStyle);
            view.InsertTreeKeyColumn();
            view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_Condition);

            // The font style and foreground color columns pick their values from the font style
            // and color vertices.
            var fontStyle =
                (StateColumn)
                view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_FontStyle);
            fontStyle.WrappingWayVertex = styles_FontStyleVertex;

            var foreColor =
                (StateColumn)
                view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_ForegroundColor);
            foreColor.WrappingWayVertex = color_ColorVertex;
        }

        void ConditionalDisplaying_____ColumnView()
        {
            // A HeapView has no tree key column; the View column picks its value from the
            // conditional-display view vertex.
            var view = (HeapView)
                       conditionalDisplaying_ColumnVertex.InsertView(ruleSet.Global.Kind.Column);
            var columnView = (StateColumn) view.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = conditionalDisplaying_ViewVertex;
            view.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            view.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            view.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            view.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            // Alignment and style come in two pairs, one for header and name and one for content,
            // and both pairs pick from the same alignment and text style vertices.
            var alignmentHeaderAndName = (StateColumn) view.InsertPropertyColumn(
                                                           ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
            alignmentHeaderAndName.WrappingWayVertex = styles_TextAlignmentVertex;
            var styleHeaderAndName =
                (StateColumn) view.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
            styleHeaderAndName.WrappingWayVertex = styles_TextStyleVertex;
            var alignment = (StateColumn) view.InsertPropertyColumn(ruleSet.Global.Property.Column_TextAlignment);
            alignment.WrappingWayVertex = styles_TextAlignmentVertex;
            var style = (StateColumn) view.InsertPropertyColumn(ruleSet.Global.Property.Column_TextStyle);
            style.WrappingWayVertex = styles_TextStyleVertex;
        }

        void ConditionalDisplaying______ColumnTextStyleView()
        {
            // The label and content text style views are built the same way: tree key, condition,
            // then a text style column wrapping the text style vertex.
            var viewContalabConditon = (TreeView)
                                       conditionalDisplaying_LabelColumnTextStyle.InsertView(
                                           ruleSet.Global.Kind.LabelColumnTextStyle);
            viewContalabConditon.InsertTreeKeyColumn();
            viewContalabConditon.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_Condition);
            var styleOfContalabCondition =
                (StateColumn)
                viewContalabConditon.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_TextStyle);
            styleOfContalabCondition.WrappingWayVertex = styles_TextStyleVertex;

            var viewContentCondition = (TreeView)
                                       conditionalDisplaying_ContentColumnTextStyle.
                                           InsertView(
                                               ruleSet.Global.Kind.ContentColumnTextStyle);
            viewContentCondition.InsertTreeKeyColumn();
            viewContentCondition.InsertPropertyColumn(ruleSet.Global.Property.ContentColumnTextStyle_Condition);
            var styleOfContentCondition = (StateColumn)
                                          viewContentCondition.InsertPropertyColumn(
                                              ruleSet.Global.Property.ContentColumnTextStyle_TextStyle);
            styleOfContentCondition.WrappingWayVertex = styles_TextStyleVertex;
        }
    }
}
