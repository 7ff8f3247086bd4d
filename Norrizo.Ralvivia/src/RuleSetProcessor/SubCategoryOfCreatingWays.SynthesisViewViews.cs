/*
 * Builds the editing grids for the synthesis rule-set entities. Each method inserts a view of one
 * kind on a WayVertex and fills it with key columns, property columns and conditional text styles.
 * Key columns and state columns get a WrappingWayVertex, which is the vertex whose nodes may be
 * picked, and a FilteringCondition expression. That expression compares a source… value from the
 * row being edited with each candidate… node, mostly by matching base kinds and starting point
 * kinds. Several column kinds live on two vertices, and a helper runs once per vertex so both get
 * identical views. The methods read the vertex fields, ruleSet and tools without checks, so those
 * must be assigned before any method here runs.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		/// <summary>
		/// Builds the grid for View nodes on synthesis_ViewVertex: one key column for the view's
		/// kind, then plain flag and text columns. Other grids in this file point their view keys
		/// at the same vertex.
		/// </summary>
		private void SynthesisViews____View()//ToWriter
		{
			// The `as LinkView` cast yields null if InsertView returns another view type for this
			// kind, and the next line would then fail. So this kind must produce a LinkView.
			LinkView synthesis_View_View=synthesis_ViewVertex.InsertView(ruleSet.Global.Kind.View) as LinkView;
			// The kind key makes a view row depend on a node of synthesis_KindVertex. It is the
			// only visible key here, so the user picks it.
			KeyParentNodeColumn synthesis_View_KeyKindOfKind=synthesis_View_View.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.View_Kind);
			synthesis_View_KeyKindOfKind.WrappingWayVertex=synthesis_KindVertex;
			// Instead of a FilteringCondition, the choices come from evaluating this expression on
			// the source view. The list is the mode kinds that GetAllModeKinds returns for the
			// kind of the view's own vertex.
			synthesis_View_KeyKindOfKind.SelectableNodes="sourceView.WayVertex.Kind.GetAllModeKinds";

			// These four property columns are inserted in a fixed order, which is assumed to be
			// their column order in the grid.
			PropertyColumn synthesis_View_CreateDefaultColumns=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_CreateDefaultColumns);
			PropertyColumn synthesis_View_RemoveAllExistingColumns=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_RemoveAllExistingColumns);
			PropertyColumn synthesis_View_SetReadOnly=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_ReadOnly);
			PropertyColumn synthesis_View_SetCollapsedByDefault=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_CollapsedByDefault);

			// The Alternative… columns override how the view is named and shown, and are kept
			// together after the flags.
			PropertyColumn synthesis_View_AlternativeName=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeName);
			// The alternative header value is kept in the model, but its column is not displayed
			// in the grid.
			PropertyColumn synthesis_View_AlternativeHeader=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeHeader);synthesis_View_AlternativeHeader.Column.Displayed=false;
			// The icon property is expected to come back as a StateColumn, because the next line
			// sets its picking vertex and filter. The `as` cast would give null otherwise.
			StateColumn synthesis_View_AlternativeNodeIconIndex=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeIcon) as StateColumn;
			// Icons are picked from icons_ApplicationIconVertex, and only candidates whose
			// IsApplicationIcon is true are offered.
			synthesis_View_AlternativeNodeIconIndex.WrappingWayVertex=icons_ApplicationIconVertex;synthesis_View_AlternativeNodeIconIndex.FilteringCondition="candidateIcon.IsApplicationIcon";
			PropertyColumn synthesis_View_AlternativeNodeLabel=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeLabel);
			PropertyColumn synthesis_View_AlternativeNodeTooltip=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeTooltip);
			PropertyColumn synthesis_View_AlternativeDescription=synthesis_View_View.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeDescription);
		}
		/// <summary>
		/// Builds one LinkView per column kind on synthesis_PropertyColumnVertex: field, state,
		/// trigger and the three getter-expression kinds. Each grid repeats the same pair of keys,
		/// a hidden view key and a visible property key, and differs only in the property type its
		/// filter accepts and in its extra columns.
		/// </summary>
		private void SynthesisViews_____View_PropertyColumn()//ToWriter
		{
			// Field columns come first on the shared property-column vertex; the state, trigger
			// and getter-expression grids below are added to the same vertex after it.
			LinkView synthesis_PropertyColumn_FieldColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.FieldColumn) as LinkView;
			// The view key wraps synthesis_ViewVertex and is hidden, because the owning view is
			// implied by the row's parent rather than chosen by the user.
			KeyParentNodeColumn synthesis_FieldColumn_KeyView=synthesis_PropertyColumn_FieldColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_FieldColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_FieldColumn_KeyView.Column.Displayed=false;
			// The property key picks from synthesis_PropertyVertex, filtered on the next lines.
			KeyParentNodeColumn synthesis_FieldColumn_KeyProperty=synthesis_PropertyColumn_FieldColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_FieldColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			// A property is offered only when its property group's kind has the same base kind as
			// the column's view kind, and it is a Field. For example, a view whose kind has base
			// kind K offers only the Field properties of groups whose kind also reduces to K.
			synthesis_FieldColumn_KeyProperty.FilteringCondition="sourceFieldColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is Field";

			// AllowUpdate comes with a conditional label style, so the same three-step pattern
			// appears again for the state, trigger and tree key grids.
			PropertyColumn synthesis_FieldColumn_AllowUpdate=synthesis_PropertyColumn_FieldColumn.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			// The text style object held in tools.meaninglessTextStyle is attached to the
			// AllowUpdate column's label. It applies only while the condition on the next line
			// holds.
			LabelColumnTextStyle synthesis_FieldColumn_ColorSetting=synthesis_FieldColumn_AllowUpdate.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			// The style takes effect whenever the owning view has a ReadOnly value set. A null
			// ReadOnly leaves the label unstyled.
			synthesis_FieldColumn_ColorSetting.Condition="sourceFieldColumn.View.ReadOnly != null";
			PropertyColumn synthesis_FieldColumn_Formula=synthesis_PropertyColumn_FieldColumn.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);


			// The state-column grid has the same two keys as the field-column grid, and adds
			// columns for picking and filtering the state's target nodes.
			LinkView synthesis_PropertyColumn_StateColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.StateColumn) as LinkView;
			KeyParentNodeColumn synthesis_StateColumn_KeyView=synthesis_PropertyColumn_StateColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_StateColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_StateColumn_KeyView.Column.Displayed=false;
			KeyParentNodeColumn synthesis_StateColumn_KeyProperty=synthesis_PropertyColumn_StateColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_StateColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			// Same base-kind match as for field columns, but only State properties are offered.
			synthesis_StateColumn_KeyProperty.FilteringCondition="sourceStateColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is State";

			// These locals are reassigned to new columns on the state-column grid. The columns
			// created for the field grid stay attached to that grid; only the local reference
			// changes.
			synthesis_FieldColumn_AllowUpdate=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			synthesis_FieldColumn_ColorSetting=synthesis_FieldColumn_AllowUpdate.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			synthesis_FieldColumn_ColorSetting.Condition="sourceStateColumn.View.ReadOnly != null";
			synthesis_FieldColumn_Formula=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_Formula);
			// The StateColumn returned here has its own picker, so the wrapping vertex of a state
			// column is itself chosen from a filtered vertex list.
			StateColumn synthesis_FieldColumn_WrappingWayVertex=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_WrappingWayVertex) as StateColumn;
			// Candidate wrapping vertices are drawn from synthesis_VertexVertex.
			synthesis_FieldColumn_WrappingWayVertex.WrappingWayVertex=synthesis_VertexVertex;
			// A candidate vertex passes when two things hold: its kind has the same base kind as
			// the State's StateParentKind, and it shares the StartingPointKind of the vertex
			// behind the column's view. This keeps the choice inside the same way and on the right
			// parent kind.
			synthesis_FieldColumn_WrappingWayVertex.FilteringCondition = "((State)(sourceStateColumn.Property)).StateParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind"
			                                                             +"&& sourceStateColumn.View.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";
			// These columns store the state column's own text filter switch, filter expression,
			// label, icon and sort settings as editable values.
			PropertyColumn synthesis_FieldColumn_TextFilteringEnabled=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_TextFilteringEnabled);
			PropertyColumn synthesis_FieldColumn_FilteringCondition=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_FilteringCondition);
			PropertyColumn synthesis_FieldColumn_AlternativeNodeLabel=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_AlternativeNodeLabel);
			PropertyColumn synthesis_StateColumn_ShowIcon=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_ShowIcon);
			PropertyColumn synthesis_StateColumn_AlphabeticalSorting=synthesis_PropertyColumn_StateColumn.InsertPropertyColumn(ruleSet.Global.Property.StateColumn_AlphabeticalSorting);


			// The trigger-column grid repeats the two keys and the AllowUpdate styling, and has no
			// Formula column.
			LinkView synthesis_PropertyColumn_TriggerColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.TriggerColumn) as LinkView;
			KeyParentNodeColumn synthesis_TriggerColumn_KeyView=synthesis_PropertyColumn_TriggerColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_TriggerColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_TriggerColumn_KeyView.Column.Displayed=false;
			KeyParentNodeColumn synthesis_TriggerColumn_KeyProperty=synthesis_PropertyColumn_TriggerColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_TriggerColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			// Only Trigger properties whose group kind reduces to the view kind's base kind are
			// offered.
			synthesis_TriggerColumn_KeyProperty.FilteringCondition="sourceTriggerColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is Trigger";

			// The AllowUpdate and label-style locals are reassigned once more, now to columns of
			// the trigger grid.
			synthesis_FieldColumn_AllowUpdate=synthesis_PropertyColumn_TriggerColumn.InsertPropertyColumn(ruleSet.Global.Property.PropertyColumn_AllowUpdate);
			synthesis_FieldColumn_ColorSetting=synthesis_FieldColumn_AllowUpdate.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			synthesis_FieldColumn_ColorSetting.Condition="sourceTriggerColumn.View.ReadOnly != null";


			// The getter-expression grids below share the two-key layout and differ in the
			// property type their filters accept and in their extra columns.
			LinkView synthesis_PropertyColumn_SingleNodeGetterExpressionColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.SingleNodeGetterExpressionColumn) as LinkView;
			KeyParentNodeColumn synthesis_SingleNodeGetterExpressionColumn_KeyView=synthesis_PropertyColumn_SingleNodeGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_SingleNodeGetterExpressionColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_SingleNodeGetterExpressionColumn_KeyView.Column.Displayed=false;
			KeyParentNodeColumn synthesis_SingleNodeGetterExpressionColumn_KeyProperty=synthesis_PropertyColumn_SingleNodeGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_SingleNodeGetterExpressionColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			synthesis_SingleNodeGetterExpressionColumn_KeyProperty.FilteringCondition="sourceSingleNodeGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is SingleNodeGetter";

			// Single-node getter columns add only an icon switch after the keys.
			PropertyColumn synthesis_SingleNodeGetterExpressionColumn_ShowIcon=synthesis_PropertyColumn_SingleNodeGetterExpressionColumn.InsertPropertyColumn(ruleSet.Global.Property.SingleNodeGetterExpressionColumn_ShowIcon);


			// Same layout as the single-node grid, but NodeListGetter properties are accepted.
			LinkView synthesis_PropertyColumn_NodeListGetterExpressionColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.NodeListGetterExpressionColumn) as LinkView;
			KeyParentNodeColumn synthesis_NodeListGetterExpressionColumn_KeyView=synthesis_PropertyColumn_NodeListGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_NodeListGetterExpressionColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_NodeListGetterExpressionColumn_KeyView.Column.Displayed=false;
			KeyParentNodeColumn synthesis_NodeListGetterExpressionColumn_KeyProperty=synthesis_PropertyColumn_NodeListGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_NodeListGetterExpressionColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			synthesis_NodeListGetterExpressionColumn_KeyProperty.FilteringCondition="sourceNodeListGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is NodeListGetter";

			PropertyColumn synthesis_NodeListGetterExpressionColumn_ShowIcon=synthesis_PropertyColumn_NodeListGetterExpressionColumn.InsertPropertyColumn(ruleSet.Global.Property.NodeListGetterExpressionColumn_ShowIcon);


			// The data-type getter grid has the two keys and no further property columns.
			LinkView synthesis_PropertyColumn_DataTypeGetterExpressionColumn=synthesis_PropertyColumnVertex.InsertView(ruleSet.Global.Kind.DataTypeGetterExpressionColumn) as LinkView;
			KeyParentNodeColumn synthesis_DataTypeGetterExpressionColumn_KeyView=synthesis_PropertyColumn_DataTypeGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_View);synthesis_DataTypeGetterExpressionColumn_KeyView.WrappingWayVertex=synthesis_ViewVertex;synthesis_DataTypeGetterExpressionColumn_KeyView.Column.Displayed=false;
			KeyParentNodeColumn synthesis_DataTypeGetterExpressionColumn_KeyProperty=synthesis_PropertyColumn_DataTypeGetterExpressionColumn.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyColumn_Property);
			synthesis_DataTypeGetterExpressionColumn_KeyProperty.WrappingWayVertex=synthesis_PropertyVertex;
			// Only DataTypeGetter properties whose group kind matches the view kind's base kind
			// are offered.
			synthesis_DataTypeGetterExpressionColumn_KeyProperty.FilteringCondition="sourceDataTypeGetterExpressionColumn.View.Kind.GetBaseKind == candidateProperty.PropertyGroup.Kind.GetBaseKind && candidateProperty is DataTypeGetter";
		}
		
		/// <summary>
		/// Contributor node columns exist on two vertices, and each gets an identical OnlyView from
		/// the helper below.
		/// </summary>
		private void SynthesisViews_____ContributorNodeColumn()//ToWriter
		{
			// The helper is called once for the first vertex and once for the second, in that
			// order.
			insertViewOnContributorNodeColumn(synthesis_ContributorNodeColumnVertex);
			insertViewOnContributorNodeColumn(synthesis_ContributorNodeColumnVertex2);
		}
		/// <summary>
		/// Adds an OnlyView of the ContributorNodeColumn kind on the given vertex, with one parent
		/// column and one icon switch. It takes the vertex as a parameter, so each call configures
		/// a separate view.
		/// </summary>
		private void insertViewOnContributorNodeColumn(WayVertex vertexOfContributorNodeColumn)
		{
			// This kind is expected to produce an OnlyView; the `as` cast gives null for any other
			// view type.
			OnlyView contributorNodeColumn_ContributorNodeColumnGridView=vertexOfContributorNodeColumn.InsertView(ruleSet.Global.Kind.ContributorNodeColumn) as OnlyView;
			// An OnlyView takes no key kind here; the single parent column ties each row to a node
			// of the wrapping vertex.
			OnlyParentNodeColumn contributorNodeColumn_ContributorNodeColumnGridView_KeyHeapView=contributorNodeColumn_ContributorNodeColumnGridView.InsertOnlyParentNodeColumn();
			contributorNodeColumn_ContributorNodeColumnGridView_KeyHeapView.WrappingWayVertex=synthesis_ViewVertex;
			// A candidate heap view is offered when its kind has the same base kind as the kind of
			// the contributor column's HeapView.
			contributorNodeColumn_ContributorNodeColumnGridView_KeyHeapView.FilteringCondition="sourceContributorNodeColumn.HeapView.Kind.GetBaseKind == candidateHeapView.Kind.GetBaseKind";

			// The only editable setting on this grid is whether the icon shows in the data grid.
			PropertyColumn contributorNodeColumn_ContributorNodeColumnGridView_ShowIconInDataGrid=contributorNodeColumn_ContributorNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumn_ShowIconInDataGrid);
		}


		/// <summary>
		/// Builds the grid that links contributor node columns to contribution links, keyed by
		/// both, plus a state column choosing a wrapping vertex and an alternative label.
		/// </summary>
		private void SynthesisViews______ContributorNodeColumnContributor()//ToWriter
		{
			// This view is a LinkView with two keys, unlike the OnlyView used for contributor node
			// columns.
			LinkView synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView=synthesis_ContributorNodeColumnContributorVertex.InsertView(ruleSet.Global.Kind.ContributorNodeColumnContributor) as LinkView;
			// The contributor node column key wraps views_ContributorNodeColumnVertex, not one of
			// the synthesis_ vertices, and is hidden because the parent row supplies it.
			KeyParentNodeColumn synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyGridColumn=synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributorNodeColumnContributor_ContributorNodeColumn);synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyGridColumn.WrappingWayVertex=views_ContributorNodeColumnVertex;synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyGridColumn.Column.Displayed=false;
			// The contribution link key is visible and picks from synthesis_ContributorVertex.
			KeyParentNodeColumn synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyContributionLink=synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributorNodeColumnContributor_ContributionLink);
			synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyContributionLink.WrappingWayVertex=synthesis_ContributorVertex;
			// A contribution link is offered only when its BaseHeapKind has the same base kind as
			// the kind of the column's HeapView.
			synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_KeyContributionLink.FilteringCondition="sourceContributorNodeColumnContributor.ContributorNodeColumn.HeapView.Kind.GetBaseKind == candidateContributionLink.BaseHeapKind.GetBaseKind";

			// This property must come back as a StateColumn so it can take the picker set below.
			StateColumn contributorNodeColumnContributor_WrappingWayVertex=synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumnContributor_WrappingWayVertex) as StateColumn;
			contributorNodeColumnContributor_WrappingWayVertex.WrappingWayVertex=synthesis_VertexVertex;
			// Candidate vertices must have the same base kind as the contributing class's kind,
			// and must share the StartingPointKind of the vertex behind the column's heap view.
			contributorNodeColumnContributor_WrappingWayVertex.FilteringCondition="sourceContributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.Kind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind"
			                                                                     +"&& sourceContributorNodeColumnContributor.ContributorNodeColumn.HeapView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";

			// The alternative label overrides how the linked node is shown in this column.
			PropertyColumn synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView_AlternativeNodeLabel=synthesis_ContributorNodeColumnContributor_ContributorNodeContributorGridView.InsertPropertyColumn(ruleSet.Global.Property.ContributorNodeColumnContributor_AlternativeNodeLabel);
		}

		
		/// <summary>
		/// Key parent node columns also exist on two vertices, and the helper gives both the same
		/// LinkView.
		/// </summary>
		private void SynthesisViews_____KeyParentNodeColumn()//ToWriter
		{
			insertViewOnKeyParentNodeColumn(synthesis_KeyParentNodeColumnVertex);
			insertViewOnKeyParentNodeColumn(synthesis_KeyParentNodeColumnVertex2);
		}
		/// <summary>
		/// Adds a KeyParentNodeColumn LinkView on the given vertex. It has a hidden link-view key,
		/// a visible key-kind key, a wrapping-vertex state column and display and filter settings.
		/// </summary>
		private void insertViewOnKeyParentNodeColumn(WayVertex vertexOfKeyParentNodeColumn)
		{
			// This kind must yield a LinkView for the casts and member accesses that follow.
			LinkView keyParentNodeColumn_KeyParentNodeColumnGridView=vertexOfKeyParentNodeColumn.InsertView(ruleSet.Global.Kind.KeyParentNodeColumn) as LinkView;
			// The owning link view is taken from synthesis_ViewVertex and hidden, like the view
			// keys in the property column grids.
			KeyParentNodeColumn keyParentNodeColumn_KeyParentNodeColumnGridView_KeyViewGridkey=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyParentNodeColumn_LinkView);keyParentNodeColumn_KeyParentNodeColumnGridView_KeyViewGridkey.WrappingWayVertex=synthesis_ViewVertex;keyParentNodeColumn_KeyParentNodeColumnGridView_KeyViewGridkey.Column.Displayed=false;
			KeyParentNodeColumn keyParentNodeColumn_KeyParentNodeColumnGridView_KeyKeyKind=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyParentNodeColumn_KeyKind);
			keyParentNodeColumn_KeyParentNodeColumnGridView_KeyKeyKind.WrappingWayVertex=synthesis_KeyKindVertex;
			// A key kind is offered when its BaseLinkKind has the same base kind as the kind of
			// the column's LinkView, so only keys that belong to that view's link kind appear.
			keyParentNodeColumn_KeyParentNodeColumnGridView_KeyKeyKind.FilteringCondition="sourceKeyParentNodeColumn.LinkView.Kind.GetBaseKind == candidateKeyKind.BaseLinkKind.GetBaseKind";

			// This property is expected to be a StateColumn, and its picker is configured on the
			// next two lines.
			StateColumn keyParentNodeColumn_KeyParentNodeColumnGridView_WrappingWayVertex=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_WrappingWayVertex) as StateColumn;
			keyParentNodeColumn_KeyParentNodeColumnGridView_WrappingWayVertex.WrappingWayVertex=synthesis_VertexVertex;
			// Candidate vertices need the same base kind as the key kind's KeyParentKind, and the
			// same StartingPointKind as the vertex of the column's LinkView. Unlike the other
			// filters, the concatenated strings here include a leading space.
			keyParentNodeColumn_KeyParentNodeColumnGridView_WrappingWayVertex.FilteringCondition="sourceKeyParentNodeColumn.KeyKind.KeyParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind"
			                                                                                   +" && sourceKeyParentNodeColumn.LinkView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";

			// These five property columns hold the key column's label, default value, text filter
			// switch, filter expression and grid icon switch.
			PropertyColumn keyParentNodeColumn_KeyParentNodeColumnGridView_AlternativeNodeLabel=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_AlternativeNodeLabel);
			PropertyColumn keyParentNodeColumn_KeyParentNodeColumnGridView_DefaultValue=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_DefaultValue);
			PropertyColumn keyParentNodeColumn_KeyParentNodeColumnGridView_TextFilteringEnabled=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_TextFilteringEnabled);
			PropertyColumn keyParentNodeColumn_KeyParentNodeColumnGridView_FilteringCondition=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_FilteringCondition);
			PropertyColumn keyParentNodeColumn_KeyParentNodeColumnGridView_ShowIconInDataGrid=keyParentNodeColumn_KeyParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_ShowIconInDataGrid);
		}
		

		/// <summary>
		/// Only-parent columns on both vertices get the same OnlyView.
		/// </summary>
		private void SynthesisViews_____OnlyParentColumn()//ToWriter
		{
			insertViewOnOnlyParentColumn(synthesis_OnlyParentNodeColumnVertex);
			insertViewOnOnlyParentColumn(synthesis_OnlyParentNodeColumnVertex2);
		}
		/// <summary>
		/// Adds an OnlyParentNodeColumn OnlyView on the given vertex, with a hidden parent link to
		/// the owning view, a wrapping-vertex picker, and label and icon settings.
		/// </summary>
		private void insertViewOnOnlyParentColumn(WayVertex vertexOfOnlyParentColumn)
		{
			// Named as a reference column grid, but it is built from the OnlyParentNodeColumn
			// kind.
			OnlyView onlyParentNodeColumn_ReferenceColumnGridView=vertexOfOnlyParentColumn.InsertView(ruleSet.Global.Kind.OnlyParentNodeColumn) as OnlyView;
			// The parent column links the row to its view on synthesis_ViewVertex and is hidden.
			OnlyParentNodeColumn onlyParentNodeColumn_ReferenceColumnGridView_KeyGridColumn=onlyParentNodeColumn_ReferenceColumnGridView.InsertOnlyParentNodeColumn();
			onlyParentNodeColumn_ReferenceColumnGridView_KeyGridColumn.WrappingWayVertex = synthesis_ViewVertex;
			onlyParentNodeColumn_ReferenceColumnGridView_KeyGridColumn.Column.Displayed = false;

			// The wrapping vertex is chosen through a StateColumn that picks from
			// synthesis_VertexVertex.
			StateColumn onlyParentNodeColumn_ReferenceColumnGridView_WrappingWayVertex=onlyParentNodeColumn_ReferenceColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_WrappingWayVertex) as StateColumn;
			onlyParentNodeColumn_ReferenceColumnGridView_WrappingWayVertex.WrappingWayVertex=synthesis_VertexVertex;
			// The column's view vertex kind is cast first to BaseMonoParentKind and then to
			// ModeMonoParentKind. A candidate vertex passes if either cast's ParentKind base
			// matches its kind base, and it must also share the view vertex's StartingPointKind.
			onlyParentNodeColumn_ReferenceColumnGridView_WrappingWayVertex.FilteringCondition="(((BaseMonoParentKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind" +
			                                                                                 " || ((ModeMonoParentKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind)" +
			                                                                                 " && sourceOnlyParentNodeColumn.OnlyView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";
			PropertyColumn onlyParentNodeColumn_ReferenceColumnGridView_AlternativeNodeLabel=onlyParentNodeColumn_ReferenceColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_AlternativeNodeLabel);
			PropertyColumn onlyParentNodeColumn_ReferenceColumnGridView_ShowIconInDataGrid=onlyParentNodeColumn_ReferenceColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_ShowIconInDataGrid);
		}
		
		
		/// <summary>
		/// Tree parent columns on both vertices get the same OnlyView.
		/// </summary>
		private void SynthesisViews_____TreeParentColumn()//ToWriter
		{
			insertViewOnTreeParentColumn(synthesis_TreeParentNodeColumnVertex);
			insertViewOnTreeParentColumn(synthesis_TreeParentNodeColumnVertex2);
		}
		/// <summary>
		/// Mirrors the only-parent helper, but it uses the TreeParentNodeColumn kind and reaches
		/// the vertex through TreeView instead of OnlyView.
		/// </summary>
		private void insertViewOnTreeParentColumn(WayVertex vertexOfTreeParentColumn)
		{
			OnlyView treeParentNodeColumn_TreeParentNodeColumnGridView=vertexOfTreeParentColumn.InsertView(ruleSet.Global.Kind.TreeParentNodeColumn) as OnlyView;
			OnlyParentNodeColumn treeParentNodeColumn_TreeParentNodeColumnGridView_KeyGridColumn=treeParentNodeColumn_TreeParentNodeColumnGridView.InsertOnlyParentNodeColumn();
			treeParentNodeColumn_TreeParentNodeColumnGridView_KeyGridColumn.WrappingWayVertex = synthesis_ViewVertex;
			treeParentNodeColumn_TreeParentNodeColumnGridView_KeyGridColumn.Column.Displayed = false;

			// The wrapping vertex picker again draws from synthesis_VertexVertex.
			StateColumn treeParentNodeColumn_TreeParentNodeColumnGridView_WrappingWayVertex=treeParentNodeColumn_TreeParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_WrappingWayVertex) as StateColumn;
			treeParentNodeColumn_TreeParentNodeColumnGridView_WrappingWayVertex.WrappingWayVertex=synthesis_VertexVertex;
			// Same rule as for only-parent columns: the parent kind of the tree view vertex's
			// kind, read as either mono-parent kind, must share its base kind with the candidate,
			// and the starting point kinds must match.
			treeParentNodeColumn_TreeParentNodeColumnGridView_WrappingWayVertex.FilteringCondition="(((BaseMonoParentKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind" +
			                                                                                      " || ((ModeMonoParentKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind)" +
			                                                                                      "&& sourceTreeParentNodeColumn.TreeView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";

			PropertyColumn treeParentNodeColumn_TreeParentNodeColumnGridView_AlternativeNodeLabel=treeParentNodeColumn_TreeParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_AlternativeNodeLabel);
			PropertyColumn treeParentNodeColumn_TreeParentNodeColumnGridView_ShowIconInDataGrid=treeParentNodeColumn_TreeParentNodeColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_ShowIconInDataGrid);
		}

		
		/// <summary>
		/// Tree key columns on both vertices get the same OnlyView.
		/// </summary>
		private void SynthesisViews_____TreeKeyColumn()//ToWriter
		{
			insertViewOnTreeKeyColumn(synthesis_TreeKeyColumnVertex);
			insertViewOnTreeKeyColumn(synthesis_TreeKeyColumnVertex2);
		}
		/// <summary>
		/// Adds a TreeKeyColumn OnlyView with a hidden parent column, plus AllowUpdate with a
		/// conditional label style and a Formula column, like the field column grid.
		/// </summary>
		private void insertViewOnTreeKeyColumn(WayVertex vertexOfTreeKeyColumn)
		{
			OnlyView treeKeyColumn_TreeKeyColumnGridView=vertexOfTreeKeyColumn.InsertView(ruleSet.Global.Kind.TreeKeyColumn) as OnlyView;
			OnlyParentNodeColumn treeKeyColumn_TreeKeyColumnGridView_KeyGridColumn=treeKeyColumn_TreeKeyColumnGridView.InsertOnlyParentNodeColumn();
			treeKeyColumn_TreeKeyColumnGridView_KeyGridColumn.WrappingWayVertex = synthesis_ViewVertex;
			treeKeyColumn_TreeKeyColumnGridView_KeyGridColumn.Column.Displayed = false;

			// AllowUpdate is styled the same way as in the property column grids.
			PropertyColumn treeKeyColumn_TreeKeyColumnGridView_AllowUpdate=treeKeyColumn_TreeKeyColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyColumn_AllowUpdate);
			LabelColumnTextStyle treeKeyColumn_TreeKeyColumnGridView_ColorSetting=treeKeyColumn_TreeKeyColumnGridView_AllowUpdate.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
			// The style applies whenever the tree view has a ReadOnly value set.
			treeKeyColumn_TreeKeyColumnGridView_ColorSetting.Condition="sourceTreeKeyColumn.TreeView.ReadOnly != null";
			PropertyColumn treeKeyColumn_TreeKeyColumnGridView_Formula=treeKeyColumn_TreeKeyColumnGridView.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyColumn_Formula);
		}
		
		/// <summary>
		/// The first vertex field here has no Vertex suffix, but it is passed the same way as the
		/// second.
		/// </summary>
		private void SynthesisViews______UniqueChildMergedViewColumn()//ToWriter
		{
			insertViewOnUniqueChildMergedViewColumn(synthesis_UniqueChildMergedViewColumn);
			insertViewOnUniqueChildMergedViewColumn(synthesis_UniqueChildMergedViewColumnVertex2);
		}
		/// <summary>
		/// Adds a UniqueChildMergedViewColumn LinkView with two visible view keys, parent and
		/// child, both picked from synthesis_ViewVertex. Only the child key is filtered.
		/// </summary>
		private void insertViewOnUniqueChildMergedViewColumn(WayVertex vertexOfUniqueChildMergedViewColumn)
		{
			LinkView uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView=vertexOfUniqueChildMergedViewColumn.InsertView(ruleSet.Global.Kind.UniqueChildMergedViewColumn) as LinkView;
			// The parent view key stays visible because the user chooses it; no filter is set, so
			// any view on the vertex can be picked.
			KeyParentNodeColumn uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyParentView=uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView);
			uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyParentView.WrappingWayVertex=synthesis_ViewVertex;
			// Both keys wrap the same vertex, so the alternative names are what tell the two
			// columns apart in the grid.
			uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyParentView.Column.AlternativeName="Parent View";

			// The child view key is filtered by the long expression below, relative to the chosen
			// parent view.
			KeyParentNodeColumn uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyChildView=uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ChildView);
			uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyChildView.WrappingWayVertex=synthesis_ViewVertex;
			uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyChildView.Column.AlternativeName="Child View";
			// Read with C# precedence, a candidate passes when an edge joins the parent view's
			// vertex to the candidate vertex in either direction, previous or next, and that edge
			// qualifies. A previous edge qualifies if it is a BackwardEdge, or the candidate is an
			// OnlyView or HeapView, or it is a StateEdge whose State is OneToOne. A next edge
			// qualifies if it is a BackwardEdge, OnlyEdge or HeapEdge, or a one-to-one StateEdge.
			// For example, a candidate reachable only by a non-backward StateEdge whose OneToOne
			// is false is rejected.
			uniqueChildMergedViewColumn_UniqueChildMergedViewColumnGridView_KeyChildView.FilteringCondition=
				"candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex) != null"
				+"&& ( candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is BackwardEdge"//trueの場合、つまりナローイングならば、true,
				+"?true:"+"(candidateView is OnlyView || candidateView is HeapView"
				+" || candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is StateEdge"
				+"&& ((StateEdge)candidateView.WayVertex.PreviousEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge).State.OneToOne) )"
				+"||candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex) != null"
				+"&& ( candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is BackwardEdge"//trueの場合、つまりナローイングならば、true
				+"?true: "+"(candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is OnlyEdge"
				+" || candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is HeapEdge"
				+" || candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge is StateEdge"
				+" && ((StateEdge)candidateView.WayVertex.NextEdge(sourceUniqueChildMergedViewColumn.ParentView.WayVertex).TypedEdge).State.OneToOne) )";
		}
		
		
		/// <summary>
		/// Child link nodes columns follow the same two-vertex pattern as the other column kinds.
		/// </summary>
		private void SynthesisViews_____ChildLinkNodesColumn()//ToWriter
		{
			// The helper is applied to the first vertex and then to the second, so both carry the
			// same view.
			insertViewOnChildLinkNodesColumn(synthesis_ChildLinkNodesColumnVertex);
			insertViewOnChildLinkNodesColumn(synthesis_ChildLinkNodesColumnVertex2);
		}
	}
}
