/*
 * Builds the synthesis-side views for properties, vertices, way builders and edges. Each method
 * calls InsertView on a synthesis_* vertex with a Kind from ruleSet.Global and casts the result to
 * LinkView, TreeView or OnlyView. It then inserts key, tree or property columns into that view and
 * configures them. A column's WrappingWayVertex names the vertex its choices come from.
 * FilteringCondition, SelectableNodes, Formula and label settings are stored as expression text
 * over names such as sourceEdge and candidateVertex. Every vertex field and ruleSet is
 * dereferenced directly, so all of them must be assigned before any of these methods runs.
 */
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		/// <summary>
		/// Builds three LinkViews on synthesis_PropertyColumn, one each for field, state and
		/// trigger columns. Each view keys a column both to its property and to the view that holds
		/// it. The state view also gets the state-specific columns.
		/// </summary>
		private void SynthesisViews_____Property_PropertyColumn()
		{
			LinkView linkView = (LinkView)synthesis_PropertyColumn.InsertView(ruleSet.Global.Kind.FieldColumn);
			// Label expression: the literal text "In " followed by the Path of the way vertex of
			// the column's view.
			linkView.AlternativeNodeLabel = "\"In \" + sourceFieldColumn.View.WayVertex.Path";
			KeyParentNodeColumn keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			keyParentNodeColumn.WrappingWayVertex = synthesis_PropertyVertex;
			// The property key is kept but hidden, so the row shows the view part of the key.
			keyParentNodeColumn.Column.Displayed = false;
			KeyParentNodeColumn keyParentNodeColumn2 = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			keyParentNodeColumn2.WrappingWayVertex = synthesis_ViewVertex;
			// Offers only views whose kind has the same base kind as the kind of the property's
			// group. This keeps a column inside a view of the kind that owns the property.
			keyParentNodeColumn2.FilteringCondition = "candidateView.Kind.GetBaseKind == sourceFieldColumn.Property.PropertyGroup.Kind.GetBaseKind";
			PropertyColumn propertyColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			PropertyColumn propertyColumn2 = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
			// Same key layout as the field column view, with sourceStateColumn as the source name
			// in every expression.
			LinkView linkView2 = (LinkView)synthesis_PropertyColumn.InsertView(ruleSet.Global.Kind.StateColumn);
			linkView2.AlternativeNodeLabel = "\"In \" + sourceStateColumn.View.WayVertex.Path";
			keyParentNodeColumn = linkView2.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			keyParentNodeColumn.WrappingWayVertex = synthesis_PropertyVertex;
			keyParentNodeColumn.Column.Displayed = false;
			keyParentNodeColumn2 = linkView2.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			keyParentNodeColumn2.WrappingWayVertex = synthesis_ViewVertex;
			keyParentNodeColumn2.FilteringCondition = "candidateView.Kind.GetBaseKind == sourceStateColumn.Property.PropertyGroup.Kind.GetBaseKind";
			propertyColumn = linkView2.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			propertyColumn2 = linkView2.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
			// The cast throws InvalidCastException if InsertPropertyColumn returns anything other
			// than a StateColumn for this property.
			StateColumn stateColumn = (StateColumn)linkView2.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_WrappingWayVertex);
			stateColumn.WrappingWayVertex = synthesis_VertexVertex;
			// The expression casts the source property to State before reading StateParentKind, so
			// it assumes every state column's property is a State. Candidates must match that
			// parent kind's base kind.
			stateColumn.FilteringCondition = "((State)(sourceStateColumn.Property)).StateParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind";
			PropertyColumn propertyColumn3 = linkView2.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_AlternativeNodeLabel);
			PropertyColumn propertyColumn4 = linkView2.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_FilteringCondition);
			PropertyColumn propertyColumn5 = linkView2.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_SelectableNodes);
			StateColumn stateColumn2 = (StateColumn)linkView2.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_ComboBoxBehavior);
			// The trigger view inserts the view key first and hides the view key instead of the
			// property key, the reverse of the two views above.
			LinkView linkView3 = (LinkView)synthesis_PropertyColumn.InsertView(ruleSet.Global.Kind.TriggerColumn);
			linkView3.AlternativeNodeLabel = "\"In \" + sourceTriggerColumn.View.WayVertex.Path";
			KeyParentNodeColumn keyParentNodeColumn3 = linkView3.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			keyParentNodeColumn3.WrappingWayVertex = synthesis_ViewVertex;
			keyParentNodeColumn3.FilteringCondition = "candidateView.Kind.GetBaseKind == sourceTriggerColumn.Property.PropertyGroup.Kind.GetBaseKind";
			keyParentNodeColumn3.Column.Displayed = false;
			KeyParentNodeColumn keyParentNodeColumn4 = linkView3.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			keyParentNodeColumn4.WrappingWayVertex = synthesis_PropertyVertex;
			propertyColumn = linkView3.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			propertyColumn2 = linkView3.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
		}

		/// <summary>
		/// Builds a TreeView of vertices whose tree parent is a kind, with a tree key column
		/// followed by the vertex settings columns.
		/// </summary>
		private void SynthesisViews___Vertex()
		{
			TreeView treeView = (TreeView)synthesis_VertexVertex.InsertView(ruleSet.Global.Kind.Vertex);
			TreeParentNodeColumn treeParentNodeColumn = treeView.InsertTreeParentNodeColumn();
			treeParentNodeColumn.WrappingWayVertex = synthesis_KindVertex;
			// Parents are limited to kinds that are application kinds or the root.
			treeParentNodeColumn.FilteringCondition = "candidateKind.IsApplicationKind || candidateKind.IsRoot";
			TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
			StateColumn stateColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_ReferencedWayVertex);
			stateColumn.WrappingWayVertex = ways_VertexVertex;
			// The referenced way vertex must have the same base kind as the GUI vertex being
			// edited.
			stateColumn.FilteringCondition = "sourceGuiVertex.Kind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind";
			PropertyColumn propertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreateDefaultView);
			PropertyColumn propertyColumn2 = treeView.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreateDefaultModeViews);
			PropertyColumn propertyColumn3 = treeView.InsertPropertyColumn(ruleSet.Global.Property.Vertex_VertexIsReadonly);
			PropertyColumn propertyColumn4 = treeView.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_ViewsAreReadonly);
			PropertyColumn propertyColumn5 = treeView.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_BuildChildrenWays);
			PropertyColumn propertyColumn6 = treeView.InsertPropertyColumn(ruleSet.Global.Property.Vertex_RemoveChildrenWays);
			PropertyColumn propertyColumn7 = treeView.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_FollowNextReferenceEdges);
			PropertyColumn propertyColumn8 = treeView.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_DuplicateNextReferenceEdges);
			PropertyColumn propertyColumn9 = treeView.InsertPropertyColumn(ruleSet.Global.Property.WayVertex_CreatePrintingWays);
		}

		/// <summary>
		/// Builds two OnlyViews, one for WayBuilder and one for GuiWayBuilder. Each lets the user
		/// pick a parameter and a path suffix and then holds the column that triggers building.
		/// </summary>
		private void SynthesisViews____BaseWayBuilder()
		{
			OnlyView onlyView = (OnlyView)synthesis_WayBuilderVertex.InsertView(ruleSet.Global.Kind.WayBuilder);
			StateColumn stateColumn = (StateColumn)onlyView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_ParameterKind);
			stateColumn.WrappingWayVertex = ways_KindVertex;
			stateColumn.FilteringCondition = "candidateKind.IsApplicationKind";
			// SelectableNodes limits the list to the neighborhood kinds of the builder's way
			// vertex kind. The filter above then drops any of those that are not application
			// kinds.
			stateColumn.SelectableNodes = "sourceWayBuilder.WayVertex.Kind.NeighborhoodKinds";
			stateColumn.Column.AlternativeName = "Next Kind";
			PropertyColumn propertyColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_NextVertexPathSuffix);
			PropertyColumn propertyColumn2 = onlyView.InsertPropertyColumn(ruleSet.Global.Property.WayBuilder_BuildANewWay);
			propertyColumn2.Column.AlternativeName = "Add a new Way from 'thisKind' to 'selectedKind'";
			// Reuses the onlyView and stateColumn locals for the GUI builder. This parameter kind
			// column has no FilteringCondition, so every neighborhood kind of the GUI vertex's
			// kind is selectable.
			onlyView = (OnlyView)synthesis_GuiWayBuilderVertex.InsertView(ruleSet.Global.Kind.GuiWayBuilder);
			stateColumn = (StateColumn)onlyView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_ParameterKind);
			stateColumn.WrappingWayVertex = ways_KindVertex;
			stateColumn.SelectableNodes = "sourceGuiWayBuilder.Vertex.Kind.NeighborhoodKinds";
			propertyColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_NextVertexPathSuffix);
			StateColumn stateColumn2 = (StateColumn)onlyView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_ParameterReferenceWayVertex);
			stateColumn2.WrappingWayVertex = ways_VertexVertex;
			// A neighbor is offered only if it is a WayVertex and passes two more tests. It must
			// share a mode kind with ParameterKind, a test skipped when ParameterKind is null. Its
			// StartingPointKind must equal the GUI vertex's StartingPointKind, unless its own is
			// null.
			stateColumn2.SelectableNodes = "(WayVertices)sourceGuiWayBuilder.Vertex.NeighborhoodVertices.Filter(currentVertex is WayVertex && (sourceGuiWayBuilder.ParameterKind == null || currentVertex.Kind.HasCommonModeKindWith(sourceGuiWayBuilder.ParameterKind)) && (currentVertex.StartingPointKind == null || currentVertex.StartingPointKind == sourceGuiWayBuilder.Vertex.StartingPointKind))";
			// The default value uses the same test and takes the First match. If ParameterKind is
			// null, the result is null. If ParameterKind is set and two neighbors pass, the one
			// that comes first in NeighborhoodVertices is picked.
			stateColumn2.Formula = "(sourceGuiWayBuilder.ParameterKind == null ? null : \n(WayVertex)sourceGuiWayBuilder.Vertex.NeighborhoodVertices.Filter( \n\t currentVertex is WayVertex && \n\t (sourceGuiWayBuilder.ParameterKind == null || currentVertex.Kind.HasCommonModeKindWith(sourceGuiWayBuilder.ParameterKind)) && \n\t (currentVertex.StartingPointKind == null || currentVertex.StartingPointKind == sourceGuiWayBuilder.Vertex.StartingPointKind)).First)";
			PropertyColumn propertyColumn3 = onlyView.InsertPropertyColumn(ruleSet.Global.Property.GuiWayBuilder_BuildANewGuiWay);
		}

		private void SynthesisViews____PreviousEdge()
		{
			// Link view of Edge under synthesis_PreviousEdgeVertex, keyed by the edge's previous
			// vertex, with the next vertex fixed by the source edge.
			LinkView linkView = (LinkView)synthesis_PreviousEdgeVertex.InsertView(ruleSet.Global.Kind.Edge);
			KeyParentNodeColumn keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_PreviousVertex);
			keyParentNodeColumn.WrappingWayVertex = synthesis_VertexVertex;
			// Choices come from the next vertex's neighborhood, then pass the filtering condition
			// below.
			keyParentNodeColumn.SelectableNodes = "sourceEdge.NextVertex.NeighborhoodVertices";
			// Three tests apply. A candidate must be a WayVertex unless the next vertex is a
			// GuiVertex. Starting point kinds must match unless either side is null. The
			// candidate's StartingPointKind must not be AppliArchitect, Administrator or
			// DataSupervisor. For example, a GuiVertex next vertex accepts a GuiVertex candidate
			// whose StartingPointKind is null.
			keyParentNodeColumn.FilteringCondition = "(candidateVertex is WayVertex || sourceEdge.NextVertex is GuiVertex) &&\n(candidateVertex.StartingPointKind == null  ||sourceEdge.NextVertex.StartingPointKind == null || candidateVertex.StartingPointKind == sourceEdge.NextVertex.StartingPointKind) &&\ncandidateVertex.StartingPointKind != Kind.AppliArchitect &&\ncandidateVertex.StartingPointKind != Kind.Administrator&& candidateVertex.StartingPointKind != Kind.DataSupervisor";
			keyParentNodeColumn.Column.AlternativeName = "Previous vertex";
			PropertyColumn propertyColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Rank);
			// Rank is hidden in this view but left displayed in the next-edge view.
			propertyColumn.Column.Displayed = false;
			PropertyColumn propertyColumn2 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Version);
			// The formula is the expression for an empty string, so Version defaults to "".
			propertyColumn2.Formula = "\"\"";
			PropertyColumn propertyColumn3 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_IsNextVertexHidden);
			PropertyColumn propertyColumn4 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden);
			// When the previous vertex is the start vertex, its code is dropped. An edge from the
			// start to kind X is then labelled " => X", otherwise "P => X".
			linkView.AlternativeNodeLabel = "(sourceEdge.PreviousVertex.IsStartVertex ? \"\" : sourceEdge.PreviousVertex.Kind.Code) + \" => \" + sourceEdge.NextVertex.Kind.Code";
		}

		private void SynthesisViews____NextEdge()
		{
			// Mirror of the previous-edge view, keyed by the next vertex, with choices drawn from
			// the previous vertex's neighborhood.
			LinkView linkView = (LinkView)synthesis_NextEdgeVertex.InsertView(ruleSet.Global.Kind.Edge);
			KeyParentNodeColumn keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_NextVertex);
			keyParentNodeColumn.WrappingWayVertex = synthesis_VertexVertex;
			keyParentNodeColumn.Column.AlternativeName = "Next vertex";
			keyParentNodeColumn.SelectableNodes = "sourceEdge.PreviousVertex.NeighborhoodVertices";
			// This mirrors the previous-edge tests with the roles swapped: a candidate must be a
			// GuiVertex unless the previous vertex is a WayVertex. The starting point tests are
			// the same. A last clause adds a check: SplitAndGet(0, ".") of the candidate's Path
			// must equal the same value for the previous vertex's Path.
			keyParentNodeColumn.FilteringCondition = "(candidateVertex is GuiVertex || sourceEdge.PreviousVertex is WayVertex) &&\n(candidateVertex.StartingPointKind == null || sourceEdge.PreviousVertex.StartingPointKind == null || candidateVertex.StartingPointKind == sourceEdge.PreviousVertex.StartingPointKind) &&\ncandidateVertex.StartingPointKind != Kind.AppliArchitect &&\ncandidateVertex.StartingPointKind != Kind.Administrator&& candidateVertex.StartingPointKind != Kind.DataSupervisor && \ncandidateVertex.Path.SplitAndGet(0,\".\") == sourceEdge.PreviousVertex.Path.SplitAndGet(0,\".\")";
			PropertyColumn propertyColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Rank);
			PropertyColumn propertyColumn2 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Version);
			// Version again defaults to the empty-string expression.
			propertyColumn2.Formula = "\"\"";
			PropertyColumn propertyColumn3 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_IsNextVertexHidden);
			PropertyColumn propertyColumn4 = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden);
			linkView.AlternativeNodeLabel = "(sourceEdge.PreviousVertex.IsStartVertex ? \"\" : sourceEdge.PreviousVertex.Kind.Code) + \" => \" + sourceEdge.NextVertex.Kind.Code";
		}

		/// <summary>
		/// Adds one OnlyView per typed edge kind to synthesis_TypedEdgeVertex. Backward edges
		/// filter on the previous vertex's kind, and forward edges filter on the next vertex's
		/// kind.
		/// </summary>
		private void SynthesisViews_____TypedEdge()
		{
			OnlyView onlyView = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.BackwardEdge);
			StateColumn stateColumn = (StateColumn)onlyView.InsertPropertyColumn(ruleSet.Global.Property.LinkEdge_KeyKind);
			stateColumn.WrappingWayVertex = synthesis_KeyKindVertex;
			// A key kind is offered only when its BaseLinkKind equals the base kind of the
			// previous vertex's kind.
			stateColumn.FilteringCondition = "candidateKeyKind.BaseLinkKind == sourceBackwardEdge.Edge.PreviousVertex.Kind.GetBaseKind";
			StateColumn stateColumn2 = (StateColumn)onlyView.InsertPropertyColumn(ruleSet.Global.Property.StateEdge_State);
			stateColumn2.WrappingWayVertex = synthesis_PropertyVertex;
			// The candidate must be a State whose property group kind has that same base kind.
			stateColumn2.FilteringCondition = "candidateState is State && candidateState.PropertyGroup.Kind.GetBaseKind == sourceBackwardEdge.Edge.PreviousVertex.Kind.GetBaseKind";
			onlyView = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardOnlyEdge);
			PropertyColumn propertyColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			// Insert and delete permissions are displayed only when the next vertex's kind is not
			// a MandatoryOnlyKind.
			propertyColumn.Column.DisplayingCondition = "!(sourceForwardOnlyEdge.Edge.NextVertex.Kind is MandatoryOnlyKind)";
			PropertyColumn propertyColumn2 = onlyView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			propertyColumn2.Column.DisplayingCondition = "!(sourceForwardOnlyEdge.Edge.NextVertex.Kind is MandatoryOnlyKind)";
			// The heap edge view gets no columns of its own.
			OnlyView onlyView2 = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardHeapEdge);
			OnlyView onlyView3 = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardTreeEdge);
			PropertyColumn propertyColumn3 = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			PropertyColumn propertyColumn4 = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			StateColumn stateColumn3 = (StateColumn)onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon);
			PropertyColumn propertyColumn5 = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			// Grouping node icons are chosen from icons_ApplicationIconVertex. The same assignment
			// is repeated for the link and state edge views below.
			stateColumn3.WrappingWayVertex = icons_ApplicationIconVertex;
			propertyColumn = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			propertyColumn2 = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			PropertyColumn propertyColumn6 = onlyView3.InsertPropertyColumn(ruleSet.Global.Property.ForwardTreeEdge_DataGridShowAutoFilterRow);
			OnlyView onlyView4 = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardLinkEdge);
			stateColumn = (StateColumn)onlyView4.InsertPropertyColumn(ruleSet.Global.Property.LinkEdge_KeyKind);
			// The forward link edge takes its key kinds from baseKinds_KeyKindVertex, where the
			// backward edge used synthesis_KeyKindVertex. It also matches against the next vertex
			// instead of the previous one.
			stateColumn.WrappingWayVertex = baseKinds_KeyKindVertex;
			stateColumn.FilteringCondition = "candidateKeyKind.BaseLinkKind == sourceForwardLinkEdge.Edge.NextVertex.Kind.GetBaseKind";
			PropertyColumn propertyColumn7 = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			PropertyColumn propertyColumn8 = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			stateColumn3 = (StateColumn)onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon);
			PropertyColumn propertyColumn9 = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			stateColumn3.WrappingWayVertex = icons_ApplicationIconVertex;
			propertyColumn = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			propertyColumn2 = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			propertyColumn6 = onlyView4.InsertPropertyColumn(ruleSet.Global.Property.ForwardLinkEdge_DataGridShowAutoFilterRow);
			OnlyView onlyView5 = (OnlyView)synthesis_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardStateEdge);
			stateColumn2 = (StateColumn)onlyView5.InsertPropertyColumn(ruleSet.Global.Property.StateEdge_State);
			// States for forward state edges come from properties_PropertyVertex, where the
			// backward edge used synthesis_PropertyVertex.
			stateColumn2.WrappingWayVertex = properties_PropertyVertex;
			stateColumn2.FilteringCondition = "candidateState is State && candidateState.PropertyGroup.Kind.GetBaseKind == sourceForwardStateEdge.Edge.NextVertex.Kind.GetBaseKind";
			propertyColumn7 = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			propertyColumn8 = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			stateColumn3 = (StateColumn)onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon);
			propertyColumn9 = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			stateColumn3.WrappingWayVertex = icons_ApplicationIconVertex;
			propertyColumn2 = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			// AllowDelete is inserted before AllowInsert here, and its formula defaults to false.
			propertyColumn2.Formula = "false";
			propertyColumn = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			propertyColumn6 = onlyView5.InsertPropertyColumn(ruleSet.Global.Property.ForwardStateEdge_DataGridShowAutoFilterRow);
		}

		private void SynthesisViews_____HugeEdge()
		{
			// The huge edge view is created with no columns.
			OnlyView onlyView = (OnlyView)synthesis_HugeEdgeVertex.InsertView(ruleSet.Global.Kind.HugeEdge);
		}
	}
}
