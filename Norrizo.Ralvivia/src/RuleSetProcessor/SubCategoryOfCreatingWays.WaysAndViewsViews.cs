/*
 * Builds navigation ways and attaches views to them: `tools.CreateWay` chains vertices under a
 * parent vertex, and `InsertView` plus the `Insert*Column` calls give selected vertices their
 * views and columns. `BusinessLogic__RelatedIncomingEvent` grows a small subtree under
 * `businessLogic_KindVertex` and locks some of its edges against insert and delete.
 * `AppliArchitect_WaysAndViewsViews` is the public entry point that configures the views in a
 * fixed order. It reads vertex fields such as `startingOfWays_*`, `ways_*`,
 * `baseKinds_DsetaClassVertex` and `properties_PropertyVertex`, so those must be assigned before
 * it runs. Column behaviour is written as expression strings (`FilteringCondition`,
 * `SelectableNodes`, `Formula`, labels) that name `sourceX` and `candidateX` objects.
 */
using System.Linq;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {
        #region Env & Access
        /// <summary>
        /// Creation order matters: the `OutgoingNodeAction` vertex must exist before its edge is
        /// tuned and before its children are made. `TypedNodeAction` and `PropertyEvaluator` hang
        /// from it, and the two evaluators hang from `TypedNodeAction`.
        /// </summary>
        private void BusinessLogic__RelatedIncomingEvent()
        {
            #region OutgoingNodeAction
            this.businessLogic_RelatedIE_OutgoingActionVertex = this.tools.CreateWay(
                this.businessLogic_KindVertex,
                ruleSet.Global.Kind.OutgoingNodeAction,
                this.businessLogic_KindVertex.Path + ".OutgoingNodeAction");
            #region Related IncomingEvent
            // `PreviousEdge` fetches the edge that links the kind vertex to the new vertex. The
            // casts assume its `TypedEdge` is a `ForwardEdge`, and any other type throws
            // `InvalidCastException`. The label holds escaped quotes, so it is constant quoted
            // text like the expression labels set elsewhere.
            Edge edge = this.businessLogic_RelatedIE_OutgoingActionVertex.PreviousEdge(this.businessLogic_KindVertex);
            ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Related Incoming Events\"";
            ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.IncomingEvent;
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
            #endregion
            // Unlike its siblings, this call passes a fixed path string plus an extra text
            // argument instead of deriving the path from the parent's `Path`. The two following
            // lines lock the connecting edge against insert and delete, as was done for the parent
            // edge.
            this.businessLogic_RelatedIE_TypedNodeActionVertex = this.tools.CreateWay(
                this.businessLogic_RelatedIE_OutgoingActionVertex,
                ruleSet.Global.Kind.TypedNodeAction,
                "AppliArchitect.Root_J.Config.Kind.OutgoingNodeAction.TypedNodeAction",
                    "J Related IncomingEvent ");
            ((ForwardEdge)businessLogic_RelatedIE_TypedNodeActionVertex.PreviousEdge(this.businessLogic_RelatedIE_OutgoingActionVertex).TypedEdge).AllowInsert = false;
            ((ForwardEdge)businessLogic_RelatedIE_TypedNodeActionVertex.PreviousEdge(this.businessLogic_RelatedIE_OutgoingActionVertex).TypedEdge).AllowDelete = false;
            // Sibling of `TypedNodeAction` under the `OutgoingNodeAction` vertex. Its path is the
            // parent path plus a suffix, e.g. `businessLogic_KindVertex.Path +
            // ".OutgoingNodeAction.PropertyEvaluator"`.
            this.businessLogic_RelatedIE_PropertyEvaluatorVertex = this.tools.CreateWay(
                this.businessLogic_RelatedIE_OutgoingActionVertex,
                ruleSet.Global.Kind.PropertyEvaluator,
                this.businessLogic_RelatedIE_OutgoingActionVertex.Path + ".PropertyEvaluator");
            // Both evaluators use `businessLogic_RelatedIE_TypedNodeActionVertex` as parent, so
            // they depend on the assignment above having run first.
            this.businessLogic_RelatedIE_KeyKindEvaluatorVertex = this.tools.CreateWay(
                this.businessLogic_RelatedIE_TypedNodeActionVertex,
                ruleSet.Global.Kind.KeyKindEvaluator,
                this.businessLogic_RelatedIE_TypedNodeActionVertex.Path + ".KeyKindEvaluator");
            this.businessLogic_RelatedIE_TreeKeyEvaluatorVertex = this.tools.CreateWay(
                this.businessLogic_RelatedIE_TypedNodeActionVertex,
                ruleSet.Global.Kind.TreeKeyEvaluator,
                this.businessLogic_RelatedIE_TypedNodeActionVertex.Path + ".TreeKeyEvaluator");
            #endregion
        }
        #endregion
        #region View
        /// <summary>
        /// Runs the view setup in sequence: first the starting-of-ways views, then the `ways_*`
        /// vertices, then the view-related vertices. Each call inserts views on vertices that must
        /// already be assigned.
        /// </summary>
        public void AppliArchitect_WaysAndViewsViews()
        {
            // These two calls configure the base heap kind vertex and the contribution link vertex
            // under `startingOfWays`.
            this.StartingOfWays__BaseHeapKindViews();
            this.StartingOfWays__ContributionLinkViews();

            this.Ways___VertexView();
            this.Ways____WayBuilderView();
            this.Ways____PreviousEdgeView();
            this.Ways____NextEdgeView();
            this.Ways_____TypedEdgeView();
            this.Ways_____HugeEdgeView();

            // From here the calls configure the views for the `Views` group of vertices.
            this.Views____ViewView();

            this.Views_____PropertyColumnView();
            this.Views_____ContributorNodeColumnView();
            this.Views______ContributorNodeColumnContributorView();
            this.Views_____KeyParentNodeColumnView();
            this.Views_____ChildLinkNodesColumnView();
            this.Views_____OnlyParentColumnView();
            this.Views_____TreeParentColumnView();
            this.Views_____TreeKeyColumnView();
            this.Views______UniqueChildMergedViewColumnView();
            this.Views_______ColumnView();
            this.Views_ViewConditionalNodeIconView();
            this.Views_ViewConditionalNodeLabelStyleView();
            this.Views_______ColumnTextStyleView();
        }

        #region - Ways -
        /// <summary>
        /// Inserts a view for the vertex's own `Kind` and replaces its node icon with the role
        /// icon.
        /// </summary>
        private void StartingOfWays__BaseHeapKindViews()
        {
            View view =
                this.startingOfWays_BaseHeapKindVertex.InsertView(this.startingOfWays_BaseHeapKindVertex.Kind);
            view.AlternativeNodeIcon = ruleSet.Global.Icon.Role;
        }
        /// <summary>
        /// The link view gets two key parent columns, one per end of the link. Its node label is an
        /// expression that shows the contributor class's kind code.
        /// </summary>
        private void StartingOfWays__ContributionLinkViews()
        {
            LinkView linkView =
                (LinkView)this.startingOfWays_ContributionLinkVertex.InsertView(ruleSet.Global.Kind.ContributionLink);
            KeyParentNodeColumn k;
            k = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_BaseHeapKind);
            k.WrappingWayVertex = this.startingOfWays_BaseHeapKindVertex;
            // Only base heap kinds whose `Code` equals "Role" pass. For example, a candidate with
            // `Code` "Role" is kept and any other code is rejected.
            k.FilteringCondition = "candidateBaseHeapKind.Code == \"Role\"";
            KeyParentNodeColumn k2;
            k2 = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_ContributorDsetaClass);
            k2.WrappingWayVertex = this.baseKinds_DsetaClassVertex;
            // A candidate class is rejected if its `Kind` is null, if its `Kind` equals the link's
            // own `BaseHeapKind`, or if it is not an application class, or if it is a rule-set
            // class. So the contributor can never be the role it contributes to.
            k2.FilteringCondition = "candidateDsetaClass.Kind != sourceContributionLink.BaseHeapKind && candidateDsetaClass.Kind != null && candidateDsetaClass.IsApplicationDsetaClass && !candidateDsetaClass.IsRuleSetDsetaClass";
            k2.Column.AlternativeName = "Contributor";
            linkView.AlternativeNodeLabel = "sourceContributionLink.ContributorDsetaClass.Kind.Code";
        }
        
        /// <summary>
        /// Inserts a tree view on the kind vertex and another on the vertex vertex, then fills the
        /// second. It gets a tree parent column, a tree key column, a state column for the
        /// referenced way vertex and a run of property columns. Of those property columns, only the
        /// target way vertex column gets further settings.
        /// </summary>
        private void Ways___VertexView()
        {
            TreeView treeView =
                (TreeView)this.ways_KindVertex.InsertView(ruleSet.Global.Kind.Kind);
            TreeView tv =
                (TreeView)this.ways_VertexVertex.InsertView(ruleSet.Global.Kind.Vertex);
            TreeParentNodeColumn t;
            t = tv.InsertTreeParentNodeColumn();
            t.WrappingWayVertex = this.ways_KindVertex;
            // Only application kinds or roles can be picked as the underlying kind.
            t.FilteringCondition = "candidateKind.IsApplicationKind || candidateKind.IsRole";
            t.Column.AlternativeHeader = "Underlying Kind";
            TreeKeyColumn k = tv.InsertTreeKeyColumn();
            StateColumn s;
            // The cast assumes `InsertPropertyColumn` returns a `StateColumn` for this reference
            // property; any other type would throw `InvalidCastException`.
            s = (StateColumn)tv.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_ReferencedWayVertex);
            s.WrappingWayVertex = this.ways_VertexVertex;
            // A candidate is kept when both kinds reduce to the same base kind. For example, two
            // way vertices whose kinds share one `GetBaseKind` match, even if the kinds themselves
            // differ.
            s.FilteringCondition = "sourceGuiVertex.Kind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind";
            PropertyColumn p;
            // `p` is reassigned on every call; the returned column is not otherwise configured
            // until the target way vertex column.
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreateDefaultView);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreateDefaultModeViews);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.Vertex_VertexIsReadonly);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_ViewsAreReadonly);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.Vertex_UseLabelInTreeView);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.Vertex_UseIconInTreeView);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_FavoriteWrappingWayVertex);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_BuildChildrenWays);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.Vertex_RemoveChildrenWays);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_FollowNextReferenceEdges);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_DuplicateNextReferenceEdges);
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreatePrintingWays);
            // The filter excludes the vertex itself and requires an identical `Kind`. So a vertex
            // can only target another vertex of exactly the same kind.
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_TargetWayVertex);
            p.Column.AlternativeName = "Target WayVertex";
            ((StateColumn)p).FilteringCondition = "sourceWayVertex != candidateWayVertex && sourceWayVertex.Kind == candidateWayVertex.Kind";
            p = tv.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CloneWays);
        }

        /// <summary>
        /// Configures two parallel `OnlyView`s: one for `WayBuilder` and one for `GuiWayBuilder`.
        /// In each, the parameter kind column is limited to application or accessing kinds drawn
        /// from the neighbourhood kinds of the builder's vertex kind.
        /// </summary>
        private void Ways____WayBuilderView()
        {
            OnlyView wbView;
            wbView = (OnlyView)this.ways_WayBuilderVertex.InsertView(ruleSet.Global.Kind.WayBuilder);
            StateColumn s;
            s = (StateColumn)wbView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_ParameterKind);
            s.WrappingWayVertex = this.ways_KindVertex;
            s.FilteringCondition = "candidateKind.IsApplicationKind || candidateKind.IsAccessingKind";
            // `SelectableNodes` supplies the candidate set from the builder's own vertex kind, and
            // `FilteringCondition` tests each candidate from it.
            s.SelectableNodes = "sourceWayBuilder.WayVertex.Kind.NeighborhoodKinds";
            s.Column.AlternativeName = "Next Kind";
            PropertyColumn p;
			// Of these two columns, only the second one gets a custom name.
			p = wbView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_NextVertexPathSuffix);
			p = wbView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_BuildANewWay);
			p.Column.AlternativeName = "Add a new Way from 'thisKind' to 'selectedKind'";
			// GUI
            OnlyView guiWbView;
            guiWbView = (OnlyView)this.ways_GuiWayBuilderVertex.InsertView(ruleSet.Global.Kind.GuiWayBuilder);
            s = (StateColumn)guiWbView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_ParameterKind);
            s.WrappingWayVertex = this.ways_KindVertex;
            s.FilteringCondition = "candidateKind.IsApplicationKind || candidateKind.IsAccessingKind";
            s.SelectableNodes = "sourceGuiWayBuilder.Vertex.Kind.NeighborhoodKinds";
            p = guiWbView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_NextVertexPathSuffix);
            // The reference way vertex column lists neighbourhood `WayVertex` objects that pass
            // two tests. They must share a mode kind with `ParameterKind`, or `ParameterKind` must
            // be null. Their `StartingPointKind` must be null or equal to the builder vertex's.
            s = (StateColumn)guiWbView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_ParameterReferenceWayVertex);
            s.WrappingWayVertex = this.ways_VertexVertex;
            s.SelectableNodes = 
@"(WayVertices)sourceGuiWayBuilder.Vertex.NeighborhoodVertices.Filter( 
	 currentVertex is WayVertex && 
	 (sourceGuiWayBuilder.ParameterKind == null || currentVertex.Kind.HasCommonModeKindWith(sourceGuiWayBuilder.ParameterKind)) && 
	 (currentVertex.StartingPointKind == null || currentVertex.StartingPointKind == sourceGuiWayBuilder.Vertex.StartingPointKind))";
            // The formula repeats the same filter and takes `First`, but yields null whenever
            // `ParameterKind` is null. In that case nothing is preselected, even though
            // `SelectableNodes` would still offer every compatible neighbourhood `WayVertex`.
            s.Formula = 
@"(sourceGuiWayBuilder.ParameterKind == null ? null : 
(WayVertex)sourceGuiWayBuilder.Vertex.NeighborhoodVertices.Filter( 
	 currentVertex is WayVertex && 
	 (sourceGuiWayBuilder.ParameterKind == null || currentVertex.Kind.HasCommonModeKindWith(sourceGuiWayBuilder.ParameterKind)) && 
	 (currentVertex.StartingPointKind == null || currentVertex.StartingPointKind == sourceGuiWayBuilder.Vertex.StartingPointKind)).First)";
            p = guiWbView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_BuildANewGuiWay);
        }

        /// <summary>
        /// The link view edits an edge from its next-vertex side. It offers previous-vertex
        /// candidates from the next vertex's neighbourhood, plus rank, version, hidden flags and a
        /// sort column.
        /// </summary>
        private void Ways____PreviousEdgeView()
        {
            LinkView linkView =
                (LinkView)this.ways_PreviousEdgeVertex.InsertView(ruleSet.Global.Kind.Edge);
            KeyParentNodeColumn k =
            linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_PreviousVertex);
            k.WrappingWayVertex = this.ways_VertexVertex;
            k.SelectableNodes = "sourceEdge.NextVertex.NeighborhoodVertices";
            // A candidate must be a `WayVertex` unless the next vertex is a `GuiVertex`. Starting
            // point kinds must match unless either is null, and three starting point kinds are
            // excluded outright. For example, a `GuiVertex` candidate for an edge whose next
            // vertex is a `WayVertex` is rejected.
            k.FilteringCondition = 
@"(candidateVertex is WayVertex || sourceEdge.NextVertex is GuiVertex) &&
(candidateVertex.StartingPointKind == null || sourceEdge.NextVertex.StartingPointKind == null || candidateVertex.StartingPointKind == sourceEdge.NextVertex.StartingPointKind) &&
candidateVertex.StartingPointKind != Kind.AppliArchitect &&
candidateVertex.StartingPointKind != Kind.Administrator && candidateVertex.StartingPointKind != Kind.DataSupervisor";
            k.Column.AlternativeName = "Previous vertex";
            PropertyColumn p;
            // Rank is hidden here, while the next-edge view leaves it displayed.
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Rank);
            p.Column.Displayed = false;
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Version);
            p.Formula = "\"\"";
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_IsNextVertexHidden);
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden);
            // With previous code "A" and next code "B" the label is "A => B". When the previous
            // vertex is the start vertex, its code is replaced by empty text, giving " => B".
            linkView.AlternativeNodeLabel = "(sourceEdge.PreviousVertex.IsStartVertex ? \"\" : sourceEdge.PreviousVertex.Kind.Code) + \" => \" + sourceEdge.NextVertex.Kind.Code";
            StateColumn s;
            // Sort candidates are the data type getters of the next vertex's core kinds' property
            // groups. Getters that return `Bool` are excluded.
            s = (StateColumn)linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_SortByDataTypeGetter);
            s.WrappingWayVertex = this.properties_PropertyVertex;
            s.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
            s.SelectableNodes = "sourceEdge.NextVertex.Kind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
        }

        /// <summary>
        /// Mirrors `Ways____PreviousEdgeView` from the other end of the edge. Candidates come from
        /// the previous vertex's neighbourhood, and the vertex-type rule is reversed. The filter
        /// also compares paths, and rank stays visible.
        /// </summary>
        private void Ways____NextEdgeView()
        {
            LinkView linkView =
                (LinkView)this.ways_NextEdgeVertex.InsertView(ruleSet.Global.Kind.Edge);
            KeyParentNodeColumn k =
            linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_NextVertex);
            k.WrappingWayVertex = this.ways_VertexVertex;
            k.Column.AlternativeName = "Next vertex";
            k.SelectableNodes = "sourceEdge.PreviousVertex.NeighborhoodVertices";
            // A candidate must be a `GuiVertex` unless the previous vertex is a `WayVertex`, with
            // the same starting point rules as the previous-edge view. It must also give the same
            // `SplitAndGet(0,".")` result on its `Path` as the previous vertex's `Path` does.
            k.FilteringCondition = 
@"(candidateVertex is GuiVertex || sourceEdge.PreviousVertex is WayVertex) &&
(candidateVertex.StartingPointKind == null || sourceEdge.PreviousVertex.StartingPointKind == null || candidateVertex.StartingPointKind == sourceEdge.PreviousVertex.StartingPointKind) &&
candidateVertex.StartingPointKind != Kind.AppliArchitect &&
candidateVertex.StartingPointKind != Kind.Administrator&& candidateVertex.StartingPointKind != Kind.DataSupervisor && 
candidateVertex.Path.SplitAndGet(0,""."") == sourceEdge.PreviousVertex.Path.SplitAndGet(0,""."")";
            PropertyColumn p;
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Rank);
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Version);
            p.Formula = "\"\"";
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_IsNextVertexHidden);
            p = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden);
            // The label and sort column match the previous-edge view, so an edge shows the same
            // text and sort choices from either side.
            linkView.AlternativeNodeLabel = "(sourceEdge.PreviousVertex.IsStartVertex ? \"\" : sourceEdge.PreviousVertex.Kind.Code) + \" => \" + sourceEdge.NextVertex.Kind.Code";
            StateColumn s;
            s = (StateColumn)linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_SortByDataTypeGetter);
            s.WrappingWayVertex = this.properties_PropertyVertex;
            s.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
            s.SelectableNodes = "sourceEdge.NextVertex.Kind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
        }
        #endregion - /Ways -

        #endregion
    }
}
