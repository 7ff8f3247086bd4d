/*
 * Builds the column-related parts of the synthesis rule set by inserting views, columns and GUI
 * vertices onto way vertices held in fields of this partial class. One method inserts a
 * ChildLinkNodesColumn view on a caller-supplied vertex, with two parent-key columns and a set of
 * property columns whose filters and labels are given as expression strings. Seven methods insert
 * a Column view on each of the column vertices (ColumnVertex, 2, 3, 4 and ByState2 to ByState5);
 * each adds a non-updatable View column wrapped by synthesis_ViewVertex, then a different subset
 * of rank, naming, display and style columns. The remaining methods add two Kind GUI vertices
 * reached through the link-between-mode-and-core vertices, and an IncomingEvent view. Every vertex
 * field these methods read, along with ruleSet, tools and the columnView filtering condition and
 * formula, must already be set before they run, since each is dereferenced or assigned without a
 * check.
 */
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>  Sous catégorie CreatingWays. Contexte de réponse "Way". </summary>
    internal partial class SubCategoryOfCreatingWays
    {
        /// <summary>
        /// Inserts a ChildLinkNodesColumn view on the given vertex and fills it with its columns.
        /// The result of InsertView is cast to LinkView, so the view created for this kind must be
        /// a LinkView or the cast throws InvalidCastException. Each column is created through the
        /// returned view, so all of them belong to that single view.
        /// </summary>
        private void insertViewOnChildLinkNodesColumn(WayVertex vertexOfChildLinkNodesColumn)
        {
            LinkView linkChildLinkNodesColumnView = (LinkView)vertexOfChildLinkNodesColumn.InsertView(
                ruleSet.Global.Kind.ChildLinkNodesColumn
            );

            // colonne : KeyParentNodeKeyKind.View (parent : View)
            KeyParentNodeColumn columnKeyParentView = linkChildLinkNodesColumnView.InsertKeyParentNodeColumn(
                ruleSet.Global.KeyKind.ChildLinkNodesColumn_View
            );
            // The View parent-key column is wrapped by the synthesis View vertex but hidden; it is
            // still inserted, only its Displayed flag is cleared.
            columnKeyParentView.WrappingWayVertex = synthesis_ViewVertex;
            columnKeyParentView.Column.Displayed = false;

            // colonne : KeyParentNodeKeyKind.KeyKind (parent : KeyKind)
            KeyParentNodeColumn columnKeyParentKeyKind = linkChildLinkNodesColumnView.InsertKeyParentNodeColumn(
                ruleSet.Global.KeyKind.ChildLinkNodesColumn_KeyKind
            );
            // The label is expression text, not a literal: base link kind code, then " -", then
            // the version in brackets only when it is not empty, then "-> " and the parent kind
            // code. For base code A, version 2 and parent B this gives "A -[2]-> B"; with an empty
            // version it gives "A --> B".
            columnKeyParentKeyKind.AlternativeNodeLabel = "sourceKeyKind.BaseLinkKind.Code" +
                                                          " + \" -\" + (sourceKeyKind.Version != \"\" ? \"[\" + sourceKeyKind.Version + \"]\" : \"\") + \"-> \"" +
                                                          " + sourceKeyKind.KeyParentKind.Code";

            // The KeyKind parent-key column is wrapped by the synthesis KeyKind vertex, so its
            // candidate nodes relate to that vertex, while the condition below narrows them.
            columnKeyParentKeyKind.WrappingWayVertex = synthesis_KeyKindVertex;

            // A candidate key kind is kept only when its KeyParentKind shares a mode kind with the
            // kind of the view that owns the source column.
            columnKeyParentKeyKind.FilteringCondition = "sourceChildLinkNodesColumn.View.Kind" +
                                                        ".HasCommonModeKindWith(candidateKeyKind.KeyParentKind)";

            // colonne : Property.WrappingWayVertex dont la combobox donne accès au Vertex du vertexOfChildLinkNodesColumn
            StateColumn columnWrappingWayVertex =
                (StateColumn)linkChildLinkNodesColumnView.InsertPropertyColumn(
                    ruleSet.Global.Property.ChildLinkNodesColumn_WrappingWayVertex
                );
            // The cast to StateColumn requires InsertPropertyColumn to return a StateColumn for
            // this property; the column is then wrapped by the synthesis Vertex vertex.
            columnWrappingWayVertex.WrappingWayVertex = synthesis_VertexVertex;
            // A candidate way vertex passes when at least one KeyParentKind of the column key
            // kind's base link kind shares a mode kind with the candidate's Kind, and the
            // candidate has the same StartingPointKind as the way vertex of the column's view. The
            // "\n" and "\t" characters are part of the expression text.
            columnWrappingWayVertex.FilteringCondition = "sourceChildLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds.KeyParentKinds.Filter(\n" +
                                                         "\t currentKind.HasCommonModeKindWith(candidateWayVertex.Kind))\n" +
                                                         ".Count > 0 && candidateWayVertex.StartingPointKind == sourceChildLinkNodesColumn.View.WayVertex.StartingPointKind";

            // autres colonnes
            PropertyColumn columnAlternativeNodeLabel = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_AlternativeNodeLabel
            );
            // The remaining property columns receive no further settings here; only their
            // insertion into the view is done.
            PropertyColumn columnDefaultValue = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_DefaultValue
            );

            PropertyColumn columnTextFilteringEnabled = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_TextFilteringEnabled
            );

            PropertyColumn columnFilteringCondition = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_FilteringCondition
            );

            PropertyColumn columnSelectableNodes = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_SelectableNodes
            );

            PropertyColumn columnShowIconInDataGrid = linkChildLinkNodesColumnView.InsertPropertyColumn(
                ruleSet.Global.Property.ChildLinkNodesColumn_ShowIconInDataGrid
            );
        }

        /// <summary>
        /// Column view on synthesis_ColumnVertex: the View column plus rank, alternative name and
        /// header, display flag and condition, and the header-and-name alignment and style columns,
        /// but no plain TextAlignment or TextStyle columns.
        /// </summary>
        private void SynthesisViews_______ColumnView()
        {
            // Synthèse des vues Column..View dont le wayVertex est "Column"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertex.InsertView(ruleSet.Global.Kind.Column);

            // The View column takes the shared filtering condition and formula fields, the same
            // ones used by the Column2, Column3 and Column4 methods, and is marked not updatable.
            // A change to either field therefore affects all four views at once.
            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.FilteringCondition = columnViewFilteringCondition;
            columnView.Formula = columnViewFormula;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            // The header-and-name alignment and style columns are wrapped by the same styles
            // vertices that the plain TextAlignment and TextStyle columns use in the other
            // methods.
            StateColumn columnUFHANTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
            columnUFHANTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnUFHANTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
            columnUFHANTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        /// <summary>
        /// Column2 view: the smallest set, with only the View, Rank, Displayed and
        /// DisplayingCondition columns after the View column setup shared with the other Column
        /// methods.
        /// </summary>
        private void SynthesisViews_______Column2View()
        {
            // Synthèse des vues Column..View dont le wayVertex est "Column2"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertex2.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.FilteringCondition = columnViewFilteringCondition;
            columnView.Formula = columnViewFormula;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
        }

        /// <summary>
        /// Column3 view: same as the first Column view except that the plain TextAlignment and
        /// TextStyle columns replace the header-and-name style columns.
        /// </summary>
        private void SynthesisViews_______Column3View()
        {
            // Synthèse des vues Column..View dont le wayVertex est "Column3"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertex3.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.FilteringCondition = columnViewFilteringCondition;
            columnView.Formula = columnViewFormula;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            StateColumn columnTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextAlignment);
            columnTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextStyle);
            columnTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        /// <summary>
        /// Column4 view: the full set, with both the header-and-name style pair and the plain text
        /// style pair, each pair wrapped by the same two styles vertices.
        /// </summary>
        private void SynthesisViews_______Column4View()
        {
            // Synthèse des vues Column..View dont le wayVertex est "Column4"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertex4.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.FilteringCondition = columnViewFilteringCondition;
            columnView.Formula = columnViewFormula;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            StateColumn columnUFHANTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
            columnUFHANTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnUFHANTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
            columnUFHANTextStyle.WrappingWayVertex = styles_TextStyleVertex;
            StateColumn columnTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextAlignment);
            columnTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextStyle);
            columnTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        /// <summary>
        /// ColumnByState2 view: same columns as the first Column view, but its View column gets
        /// neither the shared filtering condition nor the formula.
        /// </summary>
        private void SynthesisViews_______ColumnByStateView2()
        {
            // Synthèse des vues Column..View dont le wayVertex est "ColumnByState2"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertexByState2.InsertView(ruleSet.Global.Kind.Column);

            // Unlike the Column..Column4 methods, no FilteringCondition or Formula is assigned
            // here; only the wrapping vertex and the non-updatable flag are set.
            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            StateColumn columnUFHANTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
            columnUFHANTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnUFHANTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
            columnUFHANTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        /// <summary>
        /// ColumnByState3 view: mirrors Column2 with the View column, Rank, Displayed and
        /// DisplayingCondition, again without filtering condition or formula.
        /// </summary>
        private void SynthesisViews_______ColumnByStateView3()
        {
            // Synthèse des vues Column..View dont le wayVertex est "ColumnByState3"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertexByState3.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn
                .InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
        }

        /// <summary>
        /// ColumnByState4 view: mirrors Column3, adding the plain TextAlignment and TextStyle
        /// columns, with a View column lacking filtering condition and formula.
        /// </summary>
        private void SynthesisViews_______ColumnByStateView4()
        {
            // Synthèse des vues Column..View dont le wayVertex est "ColumnByState4"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertexByState4.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn
                .InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            StateColumn columnTextAlignment = (StateColumn)viewColumn
                .InsertPropertyColumn(ruleSet.Global.Property.Column_TextAlignment);
            columnTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextStyle);
            columnTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        /// <summary>
        /// ColumnByState5 view: mirrors Column4 with both style pairs, and like the other ByState
        /// methods leaves the View column without filtering condition or formula.
        /// </summary>
        private void SynthesisViews_______ColumnByStateView5()
        {
            // Synthèse des vues Column..View dont le wayVertex est "ColumnByState5"
            HeapView viewColumn = (HeapView)synthesis_ColumnVertexByState5.InsertView(ruleSet.Global.Kind.Column);

            StateColumn columnView = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
            columnView.WrappingWayVertex = synthesis_ViewVertex;
            columnView.AllowUpdate = false;
            PropertyColumn columnRank = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
            PropertyColumn columnAlternativeName = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
            PropertyColumn columnAlternativeHeader = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
            PropertyColumn columnDisplayed = viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
            PropertyColumn columnDisplayingCondition = viewColumn
                .InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
            StateColumn columnUFHANTextAlignment = (StateColumn)viewColumn
                .InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
            columnUFHANTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnUFHANTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
            columnUFHANTextStyle.WrappingWayVertex = styles_TextStyleVertex;
            StateColumn columnTextAlignment = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextAlignment);
            columnTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
            StateColumn columnTextStyle = (StateColumn)viewColumn.InsertPropertyColumn(ruleSet.Global.Property.Column_TextStyle);
            columnTextStyle.WrappingWayVertex = styles_TextStyleVertex;
        }

        #region Vues vers croisement de Kind

        /// <summary>
        /// Creates two Kind GUI vertices under synthesis_KindVertex and stores them in fields, one
        /// for the mode kind and one for the core kind. Each is linked back to a
        /// link-between-mode-and-core vertex and its edge is tagged with the matching key kind.
        /// </summary>
        private void SynthesisViews____RecursiveViewOfCoreKindAndModeKind()
        {
            synthesis_ModeKindGuiVertex = ruleSet.Global.Kind.Kind.InsertGuiVertex("Synthesis.Kind.LindBetweenModeAndCore.ModeKindGui",
                synthesis_KindVertex);
            // The previous edge must be inserted before the next line, which fetches that edge
            // through tools.GetEdge, casts it to LinkEdge and sets its KeyKind to the ModeKind
            // key; reversing the steps leaves no edge to fetch. This GUI vertex follows
            // synthesis_LinkBetweenCoreAndModeVertex.
            synthesis_ModeKindGuiVertex.InsertPreviousEdge(synthesis_LinkBetweenCoreAndModeVertex, "");
            ((LinkEdge)tools.GetEdge(synthesis_ModeKindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
            // Same steps for the core kind: the GUI vertex follows
            // synthesis_LinkBetweenModeAndCoreVertex and its edge gets the CoreKind key, again
            // with the edge inserted before it is fetched and cast.
            synthesis_KindGuiVertex = ruleSet.Global.Kind.Kind.InsertGuiVertex("Synthesis.Kind.LinkBetweenModeAndCore.CoreKindGui",
                synthesis_KindVertex);
            synthesis_KindGuiVertex.InsertPreviousEdge(synthesis_LinkBetweenModeAndCoreVertex, "");
            ((LinkEdge)tools.GetEdge(synthesis_KindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
        }

        #endregion

        #region IncomingEvent

        /// <summary>
        /// Inserts an IncomingEvent view on synthesis_incomingEventVertex; the returned view is
        /// held only in a local and no columns are added to it here.
        /// </summary>
        private void SynthesisViews____IncomingEvent()
        {
            View synthesis_viewSourceEvent = synthesis_incomingEventVertex.InsertView(ruleSet.Global.Kind.IncomingEvent);
        }
        #endregion
    }
}
