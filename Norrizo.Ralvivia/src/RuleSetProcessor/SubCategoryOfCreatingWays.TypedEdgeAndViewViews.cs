/*
 * Builds part of a rule set's editing views. Each private method takes a way vertex held in an
 * instance field and inserts a view for one kind from ruleSet.Global.Kind. It then adds columns
 * for entries of ruleSet.Global.Property or ruleSet.Global.KeyKind and configures each column with
 * a vertex field and with expression strings for filtering, display, selection, labels or
 * formulas. Inside those strings the row being edited is named "source" plus the view's kind, and
 * the option under test is named "candidate" plus a type. The methods share only instance fields:
 * ruleSet, tools and the vertex fields. Every method dereferences its vertex fields directly, so
 * they must already hold objects when it runs.
 */
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		/// <summary>
		/// Registers six views on ways_TypedEdgeVertex, one each for the backward, forward-only,
		/// forward-heap, forward-tree, forward-link and forward-state edge kinds. The tree, link
		/// and state views repeat the same grouping-node label, tooltip, icon and
		/// filtering-condition columns. The heap view gets no columns here.
		/// </summary>
		private void Ways_____TypedEdgeView()
		{
			// The explicit cast throws InvalidCastException during setup if InsertView returns
			// anything other than an OnlyView for this kind.
			Norrizo.Ralvivia.TypedRuleSet.OnlyView backwardEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.BackwardEdge);
			// Casting to StateColumn exposes WrappingWayVertex and FilteringCondition. The cast
			// throws if the column inserted for this property is not a StateColumn.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn keyKindColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(backwardEdgeView.InsertPropertyColumn(ruleSet.Global.Property.LinkEdge_KeyKind)));
			keyKindColumn.WrappingWayVertex = baseKinds_KeyKindVertex;
			// Keeps a key kind only when its BaseLinkKind equals the base kind of the edge's
			// PreviousVertex. The forward-link view at 44 uses NextVertex instead, so the two
			// conditions cannot be swapped.
			keyKindColumn.FilteringCondition = "candidateKeyKind.BaseLinkKind == sourceBackwardEdge.Edge.PreviousVertex.Kind.GetBaseKind";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn stateColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(backwardEdgeView.InsertPropertyColumn(ruleSet.Global.Property.StateEdge_State)));
			stateColumn.WrappingWayVertex = properties_PropertyVertex;
			// A candidate must be a State whose property group's kind has the same base kind as
			// the previous vertex's kind. The forward-state view at 58 uses the same test against
			// NextVertex.
			stateColumn.FilteringCondition = "candidateState is State && candidateState.PropertyGroup.Kind.GetBaseKind == sourceBackwardEdge.Edge.PreviousVertex.Kind.GetBaseKind";
			Norrizo.Ralvivia.TypedRuleSet.OnlyView forwardOnlyEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardOnlyEdge);
			// Forward-only edges get just the insert and delete flags. These are the only allow
			// columns in this method that receive a DisplayingCondition.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn allowInsertColumn = forwardOnlyEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			// The column shows only while the next vertex's kind is not a MandatoryOnlyKind. The
			// identical text at 28 must be kept in step so both flags appear together.
			allowInsertColumn.Column.DisplayingCondition = "!(sourceForwardOnlyEdge.Edge.NextVertex.Kind is MandatoryOnlyKind)";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn allowDeleteColumn = forwardOnlyEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			allowDeleteColumn.Column.DisplayingCondition = "!(sourceForwardOnlyEdge.Edge.NextVertex.Kind is MandatoryOnlyKind)";
			// The heap-edge view is inserted bare. The view variable is never configured further.
			Norrizo.Ralvivia.TypedRuleSet.OnlyView forwardHeapEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardHeapEdge);
			Norrizo.Ralvivia.TypedRuleSet.OnlyView forwardTreeEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardTreeEdge);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn groupingNodeLabelColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn groupingNodeToolTipColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn groupingNodeIconColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon)));
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn filteringConditionColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			// Unlike the view node icon column at 98, the grouping-node icon draws on
			// icons_ApplicationIconVertex with no filtering condition.
			groupingNodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			// Reassigning the local only rebinds the variable. The forward-only columns keep their
			// display conditions, and these tree-edge flags get none.
			allowInsertColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			allowDeleteColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			// Each forward view uses its own auto-filter-row property: the tree, link and state
			// variants at 39, 53 and 68 are separate entries.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn autoFilterRowColumn = forwardTreeEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardTreeEdge_DataGridShowAutoFilterRow);
			Norrizo.Ralvivia.TypedRuleSet.OnlyView forwardLinkEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardLinkEdge);
			// Repeats the backward view's key-kind column for forward links. The filter at 44
			// reads NextVertex, because a forward link points at its target.
			keyKindColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.LinkEdge_KeyKind)));
			keyKindColumn.WrappingWayVertex = baseKinds_KeyKindVertex;
			keyKindColumn.FilteringCondition = "candidateKeyKind.BaseLinkKind == sourceForwardLinkEdge.Edge.NextVertex.Kind.GetBaseKind";
			// The grouping-node label, tooltip, icon and filter columns follow the same sequence
			// as the tree view at 31–36.
			groupingNodeLabelColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			groupingNodeToolTipColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			groupingNodeIconColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon)));
			filteringConditionColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			groupingNodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			allowInsertColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			allowDeleteColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			autoFilterRowColumn = forwardLinkEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardLinkEdge_DataGridShowAutoFilterRow);
			Norrizo.Ralvivia.TypedRuleSet.OnlyView forwardStateEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.ForwardStateEdge);
			// Forward-state edges carry a state column like the backward view at 20. Its filter is
			// rewritten in terms of sourceForwardStateEdge and NextVertex.
			stateColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.StateEdge_State)));
			stateColumn.WrappingWayVertex = properties_PropertyVertex;
			stateColumn.FilteringCondition = "candidateState is State && candidateState.PropertyGroup.Kind.GetBaseKind == sourceForwardStateEdge.Edge.NextVertex.Kind.GetBaseKind";
			groupingNodeLabelColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
			groupingNodeToolTipColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip);
			groupingNodeIconColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon)));
			filteringConditionColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
			groupingNodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			// The state-edge view inserts AllowDelete before AllowInsert, which is the reverse of
			// the tree and link views.
			allowDeleteColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);
			// The formula "false" gives this delete flag a constant value. No other AllowDelete
			// column in this method has a formula.
			allowDeleteColumn.Formula = "false";
			allowInsertColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
			autoFilterRowColumn = forwardStateEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardStateEdge_DataGridShowAutoFilterRow);
		}

		/// <summary>
		/// Inserts a single HugeEdge view on ways_HugeEdgeVertex and adds no columns to it.
		/// </summary>
		private void Ways_____HugeEdgeView()
		{
			Norrizo.Ralvivia.TypedRuleSet.OnlyView hugeEdgeView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) ways_HugeEdgeVertex.InsertView(ruleSet.Global.Kind.HugeEdge);
		}

		/// <summary>
		/// Builds the LinkView for the View kind on views_ViewVertex: a key parent column for the
		/// managed kind, a merged-views child column, and flag, text, icon and style columns.
		/// </summary>
		private void Views____ViewView()
		{
			Norrizo.Ralvivia.TypedRuleSet.LinkView viewView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_ViewVertex.InsertView(ruleSet.Global.Kind.View);
			// The key parent column is bound to View_Kind and its header is renamed to "Managed
			// kind".
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn kindColumn = viewView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.View_Kind);
			kindColumn.WrappingWayVertex = ways_KindVertex;
			kindColumn.Column.AlternativeName = "Managed kind";
			// The offered kinds are all mode kinds of the kind belonging to the view's own way
			// vertex.
			kindColumn.SelectableNodes = "sourceView.WayVertex.Kind.GetAllModeKinds";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn readOnlyColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_ReadOnly);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn collapsedByDefaultColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_CollapsedByDefault);
			Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn mergedViewsColumn = viewView.InsertChildLinkNodesColumn(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView);
			mergedViewsColumn.Column.AlternativeName = "Merged views";
			// The escaped quotes become quote characters inside the expression. For example, a
			// view of kind Order on a way vertex with Path Shop/Orders is labelled
			// "Order(Shop/Orders)", with no space before the parenthesis.
			mergedViewsColumn.AlternativeNodeLabel = "sourceView.Kind.Name + \"(\" + sourceView.WayVertex.Path + \")\"";
			mergedViewsColumn.WrappingWayVertex = views_ViewVertex;
			// Follows the view's way vertex along its NextEdges, keeps only next vertices that are
			// WayVertex, casts the result to WayVertices and takes their Views. Only views one
			// step downstream are offered.
			mergedViewsColumn.SelectableNodes = "((WayVertices)(sourceView.WayVertex.NextEdges.NextVertices.Filter(currentVertex is WayVertex))).Views";
			// Narrows the offered views further to OnlyView or HeapView instances.
			mergedViewsColumn.FilteringCondition = "candidateView is OnlyView || candidateView is HeapView";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn createDefaultColumnsColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_CreateDefaultColumns);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn removeAllExistingColumnsColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_RemoveAllExistingColumns);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn alternativeNameColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeName);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn alternativeHeaderColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeHeader);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn nodeIconColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeIcon)));
			nodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			// The node icon column, unlike the grouping-node icon columns, keeps only candidates
			// whose IsApplicationIcon holds.
			nodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeLabelColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeLabel);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn nodeLabelTextStyleColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeLabelTextStyle)));
			// The text style column is pointed at styles_TextStyleVertex with no filtering
			// condition.
			nodeLabelTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeTooltipColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeTooltip);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn descriptionColumn = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeDescription);
		}

		/// <summary>
		/// Inserts six LinkViews on views_PropertyColumnVertex: field, state, trigger, and
		/// single-node, node-list and data-type getter columns. Each begins with a hidden key
		/// parent column for the owning view and a shown key parent column for the property. The
		/// property filter demands the same base kind as the view's kind plus the subtype that
		/// matches the view.
		/// </summary>
		private void Views_____PropertyColumnView()
		{
			Norrizo.Ralvivia.TypedRuleSet.LinkView fieldColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.FieldColumn);
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn viewColumn = fieldColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			viewColumn.WrappingWayVertex = views_ViewVertex;
			// The owning view is part of the key but is hidden, since the row already sits under
			// it.
			viewColumn.Column.Displayed = false;
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn propertyColumn = fieldColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			propertyColumn.WrappingWayVertex = properties_PropertyVertex;
			// For a field column, a property qualifies only if it is a Field and its property
			// group's kind shares a base kind with the view's kind.
			propertyColumn.FilteringCondition = "sourceFieldColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is Field";
			propertyColumn.Column.Displayed = true;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn allowUpdateColumn = fieldColumnView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle textStyle = allowUpdateColumn.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			// The AllowUpdate label takes tools.meaninglessTextStyle whenever the owning view's
			// ReadOnly is not null. The same rule is repeated for state and trigger columns at 131
			// and 167.
			textStyle.Condition = "sourceFieldColumn.View.ReadOnly != null";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn formulaColumn = fieldColumnView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
			Norrizo.Ralvivia.TypedRuleSet.LinkView stateColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.StateColumn);
			viewColumn = stateColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			viewColumn.WrappingWayVertex = views_ViewVertex;
			viewColumn.Column.Displayed = false;
			propertyColumn = stateColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			propertyColumn.WrappingWayVertex = properties_PropertyVertex;
			propertyColumn.FilteringCondition = "sourceStateColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is State";
			propertyColumn.Column.Displayed = true;
			allowUpdateColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			textStyle = allowUpdateColumn.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			textStyle.Condition = "sourceStateColumn.View.ReadOnly != null";
			formulaColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
			// The state column view has the most columns. After the common ones it adds the
			// wrapping-vertex, label, filtering, selection, combo-box, sorting, icon and
			// alphabetical-sorting settings.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn wrappingWayVertexColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_WrappingWayVertex)));
			wrappingWayVertexColumn.WrappingWayVertex = ways_VertexVertex;
			// Keeps way vertices whose kind shares a base kind with the state's parent kind and
			// whose StartingPointKind equals that of the view's way vertex. The pieces join with
			// no separator, so "Start" + "ingPointKind" forms StartingPointKind and "&&" follows
			// GetBaseKind with no space.
			wrappingWayVertexColumn.FilteringCondition = "((State)(sourceStateColumn.Property)).StateParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind" +
				"&& sourceStateColumn.View.WayVertex.StartingPointKind == candidateWayVertex.Start" +
				"ingPointKind";
			// The (State) cast inside the expression relies on the property filter at 127, which
			// admits only State properties. Candidates are the way vertices of every mode kind of
			// that parent's base kind.
			wrappingWayVertexColumn.SelectableNodes = "((State)(sourceStateColumn.Property)).StateParentKind.GetBaseKind.GetAllModeKinds.WayVert" +
				"ices";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeLabelColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_AlternativeNodeLabel);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn textFilteringColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_TextFilteringEnabled);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn filteringConditionColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_FilteringCondition);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn selectableNodesColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_SelectableNodes);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn comboBoxBehaviorColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_ComboBoxBehavior)));
			comboBoxBehaviorColumn.WrappingWayVertex = synthesis_ComboBoxBehaviorVertex;
			Norrizo.Ralvivia.TypedRuleSet.StateColumn sortByColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_SortByDataTypeGetter)));
			sortByColumn.WrappingWayVertex = properties_PropertyVertex;
			// Getters returning DataType.Bool are excluded from sorting. Candidates come from the
			// data-type getters of all core kinds of the state's parent kind.
			sortByColumn.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
			sortByColumn.SelectableNodes = "((State)(sourceStateColumn.Property)).StateParentKind.GetAllCoreKinds.PropertyGroups.D" +
				"ataTypeGetters";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn showIconColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_ShowIcon);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn alphabeticalSortingColumn = stateColumnView.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_AlphabeticalSorting);
			// The trigger view stops after the AllowUpdate column. It gets no Formula column,
			// unlike the field and state views.
			Norrizo.Ralvivia.TypedRuleSet.LinkView triggerColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.TriggerColumn);
			viewColumn = triggerColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			viewColumn.WrappingWayVertex = views_ViewVertex;
			viewColumn.Column.Displayed = false;
			propertyColumn = triggerColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			propertyColumn.WrappingWayVertex = properties_PropertyVertex;
			propertyColumn.FilteringCondition = "sourceTriggerColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind." +
				"GetBaseKind && candidateProperty is Trigger";
			propertyColumn.Column.Displayed = true;
			allowUpdateColumn = triggerColumnView.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			textStyle = allowUpdateColumn.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			textStyle.Condition = "sourceTriggerColumn.View.ReadOnly != null";
			// The getter expression views have no AllowUpdate column. The single-node and
			// node-list views add only a ShowIcon flag, and the data-type getter view adds nothing
			// beyond its key columns.
			Norrizo.Ralvivia.TypedRuleSet.LinkView singleNodeGetterColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.SingleNodeGetterExpressionColumn);
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn getterViewColumn = singleNodeGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			getterViewColumn.WrappingWayVertex = views_ViewVertex;
			getterViewColumn.Column.Displayed = false;
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn getterPropertyColumn = singleNodeGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			getterPropertyColumn.WrappingWayVertex = properties_PropertyVertex;
			getterPropertyColumn.FilteringCondition = "sourceSingleNodeGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty.P" +
				"ropertyGroup.Kind.GetBaseKind && candidateProperty is SingleNodeGetter";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn getterShowIconColumn = singleNodeGetterColumnView.InsertPropertyColumn(ruleSet.Global.Property.SingleNodeGetterExpressionColumn_ShowIcon);
			Norrizo.Ralvivia.TypedRuleSet.LinkView nodeListGetterColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.NodeListGetterExpressionColumn);
			getterViewColumn = nodeListGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			getterViewColumn.WrappingWayVertex = views_ViewVertex;
			getterViewColumn.Column.Displayed = false;
			getterPropertyColumn = nodeListGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			getterPropertyColumn.WrappingWayVertex = properties_PropertyVertex;
			getterPropertyColumn.FilteringCondition = "sourceNodeListGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty." +
				"PropertyGroup.Kind.GetBaseKind && candidateProperty is NodeListGetter";
			getterShowIconColumn = nodeListGetterColumnView.InsertPropertyColumn(ruleSet.Global.Property.NodeListGetterExpressionColumn_ShowIcon);
			Norrizo.Ralvivia.TypedRuleSet.LinkView dataTypeGetterColumnView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.DataTypeGetterExpressionColumn);
			getterViewColumn = dataTypeGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);
			getterViewColumn.WrappingWayVertex = views_ViewVertex;
			getterViewColumn.Column.Displayed = false;
			getterPropertyColumn = dataTypeGetterColumnView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			getterPropertyColumn.WrappingWayVertex = properties_PropertyVertex;
			getterPropertyColumn.FilteringCondition = "sourceDataTypeGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty.Pr" +
				"opertyGroup.Kind.GetBaseKind && candidateProperty is DataTypeGetter";
		}

		/// <summary>
		/// Inserts an OnlyView for contributor node columns, with a parent column and a
		/// ShowIconInDataGrid flag.
		/// </summary>
		private void Views_____ContributorNodeColumnView()
		{
			Norrizo.Ralvivia.TypedRuleSet.OnlyView contributorNodeColumnView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView) views_ContributorNodeColumnVertex.InsertView(ruleSet.Global.Kind.ContributorNodeColumn);
			// InsertOnlyParentNodeColumn takes no key kind, unlike InsertKeyParentNodeColumn. The
			// filter then offers only heap views whose base kind matches that of the row's current
			// HeapView.
			Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn parentColumn = contributorNodeColumnView.InsertOnlyParentNodeColumn();
			parentColumn.WrappingWayVertex = views_ViewVertex;
			parentColumn.FilteringCondition = "sourceContributorNodeColumn.HeapView.Kind.GetBaseKind == candidateHeapView.Kind.Get" +
				"BaseKind";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn showIconColumn = contributorNodeColumnView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumn_ShowIconInDataGrid);
		}

		/// <summary>
		/// Inserts the contributor LinkView. Its key is the hidden owning contributor node column
		/// plus a contribution link. Its wrapping-vertex and node label columns follow.
		/// </summary>
		private void Views______ContributorNodeColumnContributorView()
		{
			Norrizo.Ralvivia.TypedRuleSet.LinkView contributorView = (Norrizo.Ralvivia.TypedRuleSet.LinkView) views_ContributorNodeColumnContributorVertex.InsertView(ruleSet.Global.Kind.ContributorNodeColumnContributor);
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn contributorNodeColumnColumn = contributorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributorNodeColumnContributor_ContributorNodeColumn);
			contributorNodeColumnColumn.WrappingWayVertex = views_ContributorNodeColumnVertex;
			contributorNodeColumnColumn.Column.Displayed = false;
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn contributionLinkColumn = contributorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributorNodeColumnContributor_ContributionLink);
			contributionLinkColumn.WrappingWayVertex = baseKinds_ContributionLinkVertex;
			// A contribution link qualifies when its BaseHeapKind's base kind equals the base kind
			// of the heap view behind the row's contributor node column.
			contributionLinkColumn.FilteringCondition = "sourceContributorNodeColumnContributor.ContributorNodeColumn.HeapView.Kind.GetBase" +
				"Kind == candidateContributionLink.BaseHeapKind.GetBaseKind";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn wrappingWayVertexColumn = ((Norrizo.Ralvivia.TypedRuleSet.StateColumn) 
				(contributorView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumnContributor_WrappingWayVertex)));
			wrappingWayVertexColumn.WrappingWayVertex = ways_VertexVertex;
			// Mirrors the state column rule at 136. The candidate way vertex must share a base
			// kind with the contribution link's ContributorDsetaClass kind and must have the same
			// StartingPointKind as the heap view's way vertex. The literals split mid-identifier
			// and must stay contiguous.
			wrappingWayVertexColumn.FilteringCondition = "sourceContributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.Kind" +
				".GetBaseKind == candidateWayVertex.Kind.GetBaseKind&& sourceContributorNodeColum" +
				"nContributor.ContributorNodeColumn.HeapView.WayVertex.StartingPointKind == candi" +
				"dateWayVertex.StartingPointKind";
			// Candidates are the way vertices of all mode kinds of that contributor kind's base
			// kind. The filter at 219 then narrows them.
			wrappingWayVertexColumn.SelectableNodes = "sourceContributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.Kind" +
				".GetBaseKind.GetAllModeKinds.WayVertices";
			// The last column added is a free alternative node label for the contributor row, with
			// no expression set here.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeLabelColumn = contributorView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumnContributor_AlternativeNodeLabel);
		}
	}
}
