/*
 * Builds the editing views for column-related kinds of the rule set. Each method inserts a view
 * for a kind from ruleSet.Global.Kind into one of the class's vertex fields, casts it to its view
 * type, and then adds key columns and property columns to it. A column that picks another node is
 * cast to StateColumn and pointed at a source vertex through WrappingWayVertex. Its
 * FilteringCondition and SelectableNodes are expression text, in which source-prefixed names refer
 * to an object of the view's own kind and candidate-prefixed names refer to an object offered by
 * the wrapped vertex. The methods share only the class fields, so every vertex field, ruleSet and
 * tools must be assigned before a method that reads them runs, or the member access throws a
 * NullReferenceException.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor;

using Norrizo.Ralvivia.TypedRuleSet;

internal partial class SubCategoryOfCreatingWays
{
	/// <summary>
	/// Builds the LinkView for KeyParentNodeColumn. A hidden key ties each row to its owning view,
	/// and a second key picks the key kind. Property columns follow for the column's settings, and
	/// the ones that choose nodes get a wrapped vertex and selection rules.
	/// </summary>
	private void Views_____KeyParentNodeColumnView()
	{
		// The cast throws an InvalidCastException unless InsertView returns a LinkView, so this
		// vertex must produce a LinkView for this kind.
		LinkView view = (LinkView)views_KeyParentNodeColumnVertex.InsertView(ruleSet.Global.Kind.KeyParentNodeColumn);
		KeyParentNodeColumn keySource = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyParentNodeColumn_LinkView);
		keySource.WrappingWayVertex = views_ViewVertex;
		keySource.Column.Displayed = false;
		KeyParentNodeColumn key = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyParentNodeColumn_KeyKind);
		key.WrappingWayVertex = baseKinds_KeyKindVertex;
		// A key kind is offered only when the base kind of its BaseLinkKind equals the base kind
		// of the owning LinkView's kind, so key kinds of unrelated link kinds never appear in the
		// list.
		key.FilteringCondition = "sourceKeyParentNodeColumn.LinkView.Kind.GetBaseKind == candidateKeyKind.BaseLinkKind.GetBaseKind";
		StateColumn wrappingWayVertex = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_WrappingWayVertex);
		wrappingWayVertex.WrappingWayVertex = ways_VertexVertex;
		// Both tests must hold. The candidate way vertex's kind must share its base kind with the
		// key's parent kind, and the candidate must have the same StartingPointKind as the owning
		// LinkView's way vertex.
		wrappingWayVertex.FilteringCondition = "sourceKeyParentNodeColumn.KeyKind.KeyParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind && sourceKeyParentNodeColumn.LinkView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";
		// The candidate pool is the way vertices of all mode kinds of the key parent's base kind.
		wrappingWayVertex.SelectableNodes = "sourceKeyParentNodeColumn.KeyKind.KeyParentKind.GetBaseKind.GetAllModeKinds.WayVertices";
		PropertyColumn alternativeNodeLabel = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_AlternativeNodeLabel);
		PropertyColumn defaultValue = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_DefaultValue);
		PropertyColumn textFilteringEnabled = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_TextFilteringEnabled);
		PropertyColumn filteringCondition = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_FilteringCondition);
		PropertyColumn selectableNodes = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_SelectableNodes);
		StateColumn comboBoxBehavior = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_ComboBoxBehavior);
		comboBoxBehavior.WrappingWayVertex = synthesis_ComboBoxBehaviorVertex;
		StateColumn sortByDataTypeGetter = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_SortByDataTypeGetter);
		sortByDataTypeGetter.WrappingWayVertex = properties_PropertyVertex;
		// Getters that return DataType.Bool are excluded as sort keys. The pool is the data type
		// getters of all property groups of all core kinds of the key's parent kind.
		sortByDataTypeGetter.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
		sortByDataTypeGetter.SelectableNodes = "sourceKeyParentNodeColumn.KeyKind.KeyParentKind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
		PropertyColumn showIconInDataGrid = view.InsertPropertyColumn(ruleSet.Global.Property.KeyParentNodeColumn_ShowIconInDataGrid);
	}

	/// <summary>
	/// Builds the LinkView for ChildLinkNodesColumn. It has the same hidden owner key and key-kind
	/// column as the key parent view, but it matches kinds through shared mode kinds rather than
	/// equal base kinds, and it has no combo box behavior column.
	/// </summary>
	private void Views_____ChildLinkNodesColumnView()
	{
		LinkView view = (LinkView)views_ChildLinkNodesColumnVertex.InsertView(ruleSet.Global.Kind.ChildLinkNodesColumn);
		KeyParentNodeColumn keySource = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ChildLinkNodesColumn_View);
		keySource.WrappingWayVertex = views_ViewVertex;
		keySource.Column.Displayed = false;
		KeyParentNodeColumn key = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ChildLinkNodesColumn_KeyKind);
		// Builds the label for each key kind. With BaseLinkKind.Code "Owns", Version "2" and
		// KeyParentKind.Code "Person", the expression yields "Owns -[2]-> Person". When Version
		// equals "", the bracketed part is left out.
		key.AlternativeNodeLabel = "sourceKeyKind.BaseLinkKind.Code + \" -\" + (sourceKeyKind.Version != \"\" ? \"[\" + sourceKeyKind.Version + \"]\" : \"\") + \"-> \" + sourceKeyKind.KeyParentKind.Code";
		key.WrappingWayVertex = baseKinds_KeyKindVertex;
		// A key kind qualifies when its KeyParentKind has a mode kind in common with the kind of
		// the column's view.
		key.FilteringCondition = "sourceChildLinkNodesColumn.View.Kind.HasCommonModeKindWith(candidateKeyKind.KeyParentKind)";
		StateColumn wrappingWayVertex = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_WrappingWayVertex);
		wrappingWayVertex.WrappingWayVertex = ways_VertexVertex;
		// The expression takes the key parent kinds of all key kinds of the column's link kind and
		// keeps those that share a mode kind with the candidate's kind. It needs at least one of
		// them and also the same StartingPointKind as the view's way vertex. The \n and \t escapes
		// only lay the expression text out over lines.
		wrappingWayVertex.FilteringCondition = "sourceChildLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds.KeyParentKinds.Filter(\n\t currentKind.HasCommonModeKindWith(candidateWayVertex.Kind))\n.Count > 0 && candidateWayVertex.StartingPointKind == sourceChildLinkNodesColumn.View.WayVertex.StartingPointKind";
		PropertyColumn alternativeNodeLabel = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_AlternativeNodeLabel);
		PropertyColumn defaultValue = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_DefaultValue);
		PropertyColumn textFilteringEnabled = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_TextFilteringEnabled);
		PropertyColumn filteringCondition = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_FilteringCondition);
		PropertyColumn selectableNodes = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_SelectableNodes);
		StateColumn sortByDataTypeGetter = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_SortByDataTypeGetter);
		sortByDataTypeGetter.WrappingWayVertex = properties_PropertyVertex;
		sortByDataTypeGetter.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
		sortByDataTypeGetter.SelectableNodes = "sourceChildLinkNodesColumn.KeyKind.KeyParentKind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
		PropertyColumn showIconInDataGrid = view.InsertPropertyColumn(ruleSet.Global.Property.ChildLinkNodesColumn_ShowIconInDataGrid);
	}

	/// <summary>
	/// Builds the OnlyView for OnlyParentNodeColumn. It sets a fixed display name and adds a single
	/// parent column, inserted without a key kind, which ties each row to its view and is hidden.
	/// </summary>
	private void Views_____OnlyParentColumnView()
	{
		OnlyView view = (OnlyView)views_OnlyParentNodeColumnVertex.InsertView(ruleSet.Global.Kind.OnlyParentNodeColumn);
		view.AlternativeName = "Only parent";
		OnlyParentNodeColumn keySource = view.InsertOnlyParentNodeColumn();
		keySource.WrappingWayVertex = views_ViewVertex;
		keySource.Column.Displayed = false;
		StateColumn wrappingWayVertex = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_WrappingWayVertex);
		wrappingWayVertex.WrappingWayVertex = ways_VertexVertex;
		// The parent kind of the view's way-vertex kind is read once through a BaseMonoParentKind
		// cast and once through a ModeMonoParentKind cast. A match of base kinds on either side is
		// enough, and the StartingPointKind must also be equal.
		wrappingWayVertex.FilteringCondition = "(((BaseMonoParentKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind || ((ModeMonoParentKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind) && sourceOnlyParentNodeColumn.OnlyView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";
		wrappingWayVertex.SelectableNodes = "((BaseMonoParentKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetBaseKind.GetAllModeKinds.WayVertices";
		PropertyColumn alternativeNodeLabel = view.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_AlternativeNodeLabel);
		StateColumn sortByDataTypeGetter = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_SortByDataTypeGetter);
		sortByDataTypeGetter.WrappingWayVertex = properties_PropertyVertex;
		sortByDataTypeGetter.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
		// Here the parent kind is reached through an OnlyKind cast of the same way-vertex kind,
		// and its core kinds' data type getters form the pool.
		sortByDataTypeGetter.SelectableNodes = "((OnlyKind)sourceOnlyParentNodeColumn.OnlyView.WayVertex.Kind).ParentKind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
		PropertyColumn showIconInDataGrid = view.InsertPropertyColumn(ruleSet.Global.Property.OnlyParentNodeColumn_ShowIconInDataGrid);
	}

	/// <summary>
	/// Builds the OnlyView for TreeParentNodeColumn. It has the same shape as the only-parent view,
	/// but its expressions reach the way vertex through TreeView.
	/// </summary>
	private void Views_____TreeParentColumnView()
	{
		OnlyView view = (OnlyView)views_TreeParentNodeColumnVertex.InsertView(ruleSet.Global.Kind.TreeParentNodeColumn);
		view.AlternativeName = "Tree parent";
		OnlyParentNodeColumn keySource = view.InsertOnlyParentNodeColumn();
		keySource.WrappingWayVertex = views_ViewVertex;
		keySource.Column.Displayed = false;
		StateColumn wrappingWayVertex = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_WrappingWayVertex);
		wrappingWayVertex.WrappingWayVertex = ways_VertexVertex;
		// The two literals are joined by + into one condition. The second literal adds the
		// StartingPointKind test.
		wrappingWayVertex.FilteringCondition = "(((BaseMonoParentKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind || ((ModeMonoParentKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind)" +
			"&& sourceTreeParentNodeColumn.TreeView.WayVertex.StartingPointKind == candidateWayVertex.StartingPointKind";
		wrappingWayVertex.SelectableNodes = "((BaseMonoParentKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetBaseKind.GetAllModeKinds.WayVertices";
		PropertyColumn alternativeNodeLabel = view.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_AlternativeNodeLabel);
		StateColumn sortByDataTypeGetter = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_SortByDataTypeGetter);
		sortByDataTypeGetter.WrappingWayVertex = properties_PropertyVertex;
		sortByDataTypeGetter.FilteringCondition = "candidateDataTypeGetter.ReturnedDataType != DataType.Bool";
		sortByDataTypeGetter.SelectableNodes = "((TreeKind)sourceTreeParentNodeColumn.TreeView.WayVertex.Kind).ParentKind.GetAllCoreKinds.PropertyGroups.DataTypeGetters";
		PropertyColumn showIconInDataGrid = view.InsertPropertyColumn(ruleSet.Global.Property.TreeParentNodeColumn_ShowIconInDataGrid);
	}

	/// <summary>
	/// Builds the OnlyView for TreeKeyColumn: a hidden parent column, then the AllowUpdate and
	/// Formula columns.
	/// </summary>
	private void Views_____TreeKeyColumnView()
	{
		OnlyView view = (OnlyView)views_TreeKeyColumnVertex.InsertView(ruleSet.Global.Kind.TreeKeyColumn);
		view.AlternativeName = "Tree key";
		OnlyParentNodeColumn keySource = view.InsertOnlyParentNodeColumn();
		keySource.WrappingWayVertex = views_ViewVertex;
		keySource.Column.Displayed = false;
		PropertyColumn allowUpdate = view.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyColumn_AllowUpdate);
		// Attaches the text style held in tools.meaninglessTextStyle to the AllowUpdate column's
		// label.
		LabelColumnTextStyle labelColumnTextStyle = allowUpdate.Column.InsertLabelColumnTextStyle(tools.meaninglessTextStyle);
		// The style applies when the expression holds, that is, when the column's tree view has a
		// ReadOnly value that is not null.
		labelColumnTextStyle.Condition = "sourceTreeKeyColumn.TreeView.ReadOnly != null";
		PropertyColumn formula = view.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyColumn_Formula);
	}

	/// <summary>
	/// Builds the LinkView for UniqueChildMergedViewColumn. It has two visible keys that both take
	/// views from views_ViewVertex and are labelled Parent View and Child View.
	/// </summary>
	private void Views______UniqueChildMergedViewColumnView()
	{
		LinkView view = (LinkView)views_UniqueChildMergedViewColumn.InsertView(ruleSet.Global.Kind.UniqueChildMergedViewColumn);
		KeyParentNodeColumn parentView = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView);
		parentView.WrappingWayVertex = views_ViewVertex;
		parentView.Column.AlternativeName = "Parent View";
		KeyParentNodeColumn childView = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ChildView);
		childView.WrappingWayVertex = views_ViewVertex;
		childView.Column.AlternativeName = "Child View";
		// Only the child side is restricted, and it takes its condition and pool text from class
		// fields rather than literals.
		childView.FilteringCondition = mergedViewColumnFilteringCondition;
		childView.SelectableNodes = mergedViewColumnSelectableNodes;
	}

	/// <summary>
	/// Builds the HeapView for Column. It has a View column, then the rank, display, naming and
	/// header columns, with the header alignment and text style chosen from the styles vertices.
	/// </summary>
	private void Views_______ColumnView()
	{
		HeapView view = (HeapView)views_ColumnVertex.InsertView(ruleSet.Global.Kind.Column);
		StateColumn idView = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Column_View);
		idView.WrappingWayVertex = views_ViewVertex;
		idView.FilteringCondition = columnViewFilteringCondition;
		// The view reference is computed from columnViewFormula. Updates are turned off and the
		// column is hidden, so the owning view is set by the formula rather than chosen by hand.
		idView.Formula = columnViewFormula;
		idView.AllowUpdate = false;
		idView.Column.Displayed = false;
		PropertyColumn rank = view.InsertPropertyColumn(ruleSet.Global.Property.Column_Rank);
		PropertyColumn displayed = view.InsertPropertyColumn(ruleSet.Global.Property.Column_Displayed);
		PropertyColumn displayingCondition = view.InsertPropertyColumn(ruleSet.Global.Property.Column_DisplayingCondition);
		PropertyColumn alternativeName = view.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeName);
		PropertyColumn alternativeHeader = view.InsertPropertyColumn(ruleSet.Global.Property.Column_AlternativeHeader);
		StateColumn usedForHeaderAndNameTextAlignment = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment);
		usedForHeaderAndNameTextAlignment.WrappingWayVertex = styles_TextAlignmentVertex;
		StateColumn usedForHeaderAndNameTextStyle = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle);
		usedForHeaderAndNameTextStyle.WrappingWayVertex = styles_TextStyleVertex;
	}

	/// <summary>
	/// Builds the TreeView for ViewConditionalNodeIcon: a tree key, an icon chosen from
	/// synthesis_IconVertex, and a condition.
	/// </summary>
	private void Views_ViewConditionalNodeIconView()
	{
		TreeView view = (TreeView)views_ViewConditionalNodeIconVertex.InsertView(ruleSet.Global.Kind.ViewConditionalNodeIcon);
		TreeKeyColumn key = view.InsertTreeKeyColumn();
		StateColumn icon = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Icon);
		icon.WrappingWayVertex = synthesis_IconVertex;
		// Only icons whose IsApplicationIcon expression holds are offered.
		icon.FilteringCondition = "candidateIcon.IsApplicationIcon";
		PropertyColumn condition = view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Condition);
	}

	/// <summary>
	/// Builds the TreeView for ViewConditionalNodeLabelStyle. It takes a font style and a
	/// foreground color from the synthesis vertices, plus a condition.
	/// </summary>
	private void Views_ViewConditionalNodeLabelStyleView()
	{
		TreeView view = (TreeView)views_ViewConditionaLabelStyleVertex.InsertView(ruleSet.Global.Kind.ViewConditionalNodeLabelStyle);
		TreeKeyColumn key = view.InsertTreeKeyColumn();
		StateColumn fontStyle = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_FontStyle);
		fontStyle.WrappingWayVertex = synthesis_FontStyleVertex;
		StateColumn foregroundColor = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_ForegroundColor);
		foregroundColor.WrappingWayVertex = synthesis_ColorVertex;
		PropertyColumn condition = view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_Condition);
	}

	/// <summary>
	/// Builds two TreeViews of the same shape, one for label text styles and one for content text
	/// styles. Each inner block gives its locals their own scope, so the names view, key, condition
	/// and textStyle can be declared again in the second block.
	/// </summary>
	private void Views_______ColumnTextStyleView()
	{
		{
			TreeView view = (TreeView)views_LabelColumnTextStyleVertex.InsertView(ruleSet.Global.Kind.LabelColumnTextStyle);
			TreeKeyColumn key = view.InsertTreeKeyColumn();
			PropertyColumn condition = view.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_Condition);
			StateColumn textStyle = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_TextStyle);
			// The label text style is chosen from styles_TextStyleVertex, the same vertex the
			// Column view uses for header and name styles.
			textStyle.WrappingWayVertex = styles_TextStyleVertex;
		}
		{
			TreeView view = (TreeView)views_ContentColumnTextStyleVertex.InsertView(ruleSet.Global.Kind.ContentColumnTextStyle);
			TreeKeyColumn key = view.InsertTreeKeyColumn();
			PropertyColumn condition = view.InsertPropertyColumn(ruleSet.Global.Property.ContentColumnTextStyle_Condition);
			StateColumn textStyle = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ContentColumnTextStyle_TextStyle);
			// The content text style is chosen from the same vertex, so label and content styles
			// share one pool.
			textStyle.WrappingWayVertex = styles_TextStyleVertex;
		}
	}
}
