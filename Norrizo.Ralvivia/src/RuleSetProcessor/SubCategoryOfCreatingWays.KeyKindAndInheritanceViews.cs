/*
 * Builds the editing views for several kinds of the rule set. Each method inserts a view for one
 * kind on a vertex field of the class, then inserts the columns of that view in order. Each column
 * is then given its lookup vertex (WrappingWayVertex), a filter condition, a default formula, a
 * display name or an update flag. Formulas, labels and filters are stored as expression text that
 * names sourceX for the item being edited and candidateX for an item offered in a lookup. The
 * methods read shared fields: ruleSet.Global for kinds and properties, and the ways, styles,
 * icons, synthesis, baseKinds and inheritanceLayer vertexes.
 */
using System;
namespace Norrizo.Ralvivia.RuleSetProcessor {
	///<summary>
	/// Builder of content of the rule set which represent creating.
	///</summary>
	internal partial class SubCategoryOfCreatingWays {	

		// ======== View for kind   AutoIncrementTreeKeyProperties =============
		#region View for kind AutoIncrementTreeKeyProperties

		void BaseKinds___AutoIncrementTreeKeyPropertiesView(){
			// The explicit cast to OnlyView throws InvalidCastException if InsertView returns
			// another view type for this kind. The same holds for the TreeView and LinkView casts
			// in the other methods.
			Norrizo.Ralvivia.TypedRuleSet.OnlyView AutoIncrementTreeKeyPropertiesView = (Norrizo.Ralvivia.TypedRuleSet.OnlyView)baseKinds_AutoIncrementTreeKeyPropertiesVertex.InsertView(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties);
			// The view has a single column, the last value reached by the auto increment key.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyLastValueColumn = AutoIncrementTreeKeyPropertiesView.InsertPropertyColumn(ruleSet.Global.Property.AutoIncrementTreeKeyProperties_KeyLastValue);
			// The last key value is shown but cannot be edited here, since it is advanced by auto
			// increment.
			KeyLastValueColumn.AllowUpdate = false;
		}
	#endregion //  View for kind AutoIncrementTreeKeyProperties
	
		// =========== View for kind   KeyKind ================
		#region View for kind KeyKind

		void BaseKinds___KeyKindView(){
			// KeyKind rows are shown in a tree, and each one derives its key, label, name and
			// header from its Version and its KeyParentKind.
			Norrizo.Ralvivia.TypedRuleSet.TreeView KeyKindView = (Norrizo.Ralvivia.TypedRuleSet.TreeView)baseKinds_KeyKindVertex.InsertView(ruleSet.Global.Kind.KeyKind);
			// Node label example: Version "Sales" with parent Code "Order" gives "Sales Order". An
			// empty Version drops the separating space and gives just "Order".
			KeyKindView.AlternativeNodeLabel = 
@"(sourceKeyKind.Version != """" ? sourceKeyKind.Version + "" "" : """") + sourceKeyKind.KeyParentKind.Code";
			// The tree parent column and the KeyParentKind state column below both look up kinds
			// from ways_KindVertex, so both choose from the same list of kinds.
			Norrizo.Ralvivia.TypedRuleSet.TreeParentNodeColumn KeyParentKindColumn = KeyKindView.InsertTreeParentNodeColumn();
			KeyParentKindColumn.WrappingWayVertex = ways_KindVertex;
			// The cast assumes a state column is returned for a property that refers to another
			// kind.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn KeyParentKindStateColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_KeyParentKind);
			KeyParentKindStateColumn.WrappingWayVertex = ways_KindVertex;
			// A candidate is refused if it is this key kind's BaseLinkKind. A mode kind passes
			// only when Implemented is true, and a kind that is not a mode kind passes that term.
			// Because && binds tighter than ||, the last term reads (IsApplicationKind &&
			// !IsRuleSetKind) || IsRoot, so the root is offered even if it is a rule set kind.
			KeyParentKindStateColumn.FilteringCondition = 
					"candidateKind != sourceKeyKind.BaseLinkKind"
					+ " && (candidateKind is ModeKind ? ((ModeKind)candidateKind).Implemented : true)"
					+ " && (candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn VersionColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Version);
			// The default Version is empty, which makes the Name, Header and label formulas fall
			// back to the parent's values.
			VersionColumn.Formula = @"""""";
			// The key is derived, so it changes whenever Version or the parent's Code changes.
			Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn KeyColumn = KeyKindView.InsertTreeKeyColumn();
			// No separator is added between the parts: Version "Sales" with parent Code "Order"
			// gives key "SalesOrder", and an empty Version gives "Order".
			KeyColumn.Formula = 
@"sourceKeyKind.Version + sourceKeyKind.KeyParentKind.Code";
			// The key column is read-only in this view, so the key comes from the formula above
			// and is not typed in.
			KeyColumn.AllowUpdate = false;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NameColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Name);
			// With an empty Version the parent's Name is used as it is. Otherwise Version passes
			// through Decamelize and is placed in front of the parent's Name. If the parent Name
			// starts with a single quote, the quote is kept first: parent Name "'Order" gives "'"
			// + Decamelize(Version) + " Order", using SubString(1) to drop the parent's own quote.
			NameColumn.Formula = 
@"sourceKeyKind.Version != """" ? (sourceKeyKind.KeyParentKind.Name.StartsWith(""'"") ? ""'"" + sourceKeyKind.Version.Decamelize() + "" "" + sourceKeyKind.KeyParentKind.Name.SubString(1) : sourceKeyKind.Version.Decamelize() + "" "" + sourceKeyKind.KeyParentKind.Name) : sourceKeyKind.KeyParentKind.Name";
			// The header shown for this column is "Name" instead of the property name.
			NameColumn.Column.AlternativeName = "Name";
			// Rank and ReverseVersion get no default formula. ReverseVersion is read by the
			// ReverseGroupingNodeLabel formula below.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn RankColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Rank);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn ReverseVersionColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_ReverseVersion);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn HeaderColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Header);
			// The Header default repeats the Name formula text, so an edited Name is reused as the
			// header and an unedited one falls back to the parent-derived header. The outer
			// ternary has no parentheses around the Version branch, so the expression parser's
			// precedence decides how it groups. Changing NameColumn.Formula changes this
			// comparison too, so set Name's formula first.
			HeaderColumn.Formula = "sourceKeyKind.Name != (" + NameColumn.Formula + ") ? sourceKeyKind.Name : " + @"sourceKeyKind.Version != """" ? (sourceKeyKind.KeyParentKind.Header.StartsWith(""'"") ? ""'"" + sourceKeyKind.Version.Decamelize() + "" "" + sourceKeyKind.KeyParentKind.Header.SubString(1) : sourceKeyKind.Version.Decamelize() + "" "" + sourceKeyKind.KeyParentKind.Header) : sourceKeyKind.KeyParentKind.Header";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn ReverseGroupingNodeLabelColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_ReverseGroupingNodeLabel);
			// The three pieces are joined into a chained conditional. A non-empty ReverseVersion
			// wins, so "Linked" with group label "Items" gives "Linked Items". Otherwise a
			// non-empty Version gives label + " being " + Version + " " + parent Name, so "Items",
			// "Open" and "Order" give "Items being Open Order". With both empty, only
			// BaseLinkKind.GroupingNodeLabel is used.
			ReverseGroupingNodeLabelColumn.Formula = 
				@"sourceKeyKind.ReverseVersion != """" ? sourceKeyKind.ReverseVersion + "" "" + sourceKeyKind.BaseLinkKind.GroupingNodeLabel" 
				+ " : " + @"sourceKeyKind.Version != """" ? sourceKeyKind.BaseLinkKind.GroupingNodeLabel + "" being "" + sourceKeyKind.Version + "" "" + sourceKeyKind.KeyParentKind.Name" 
				+ " : " + @"sourceKeyKind.BaseLinkKind.GroupingNodeLabel";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn DescriptionColumn = KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Description);
			// Text style and alignment are picked from the styles vertexes. The ContributionLink
			// view below pairs the same two properties with the same vertexes.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_NodeTextStyle);
			NodeTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextAlignmentColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_NodeTextAlignment);
			NodeTextAlignmentColumn.WrappingWayVertex = styles_TextAlignmentVertex;
			// CanBeFrozen is a plain editable column with no formula or lookup.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn CanBeFrozenColumn= KeyKindView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_CanBeFrozen);
		}
		#endregion //  View for kind KeyKind
	
		// ======= View for kind   ContributionLink ================
		#region View for kind ContributionLink

		void BaseKinds___ContributionLinkView(){
			// A contribution link is keyed by two parents, the base heap kind and the contributing
			// class, each inserted as a key parent node column.
			Norrizo.Ralvivia.TypedRuleSet.LinkView ContributionView = (Norrizo.Ralvivia.TypedRuleSet.LinkView)baseKinds_ContributionLinkVertex.InsertView(ruleSet.Global.Kind.ContributionLink);
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn BaseHeapKindColumn = ContributionView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_BaseHeapKind);
			BaseHeapKindColumn.WrappingWayVertex = ways_KindVertex;
			// Unlike the other kind filters in these views, IsRoot does not let a candidate
			// through here, so only application kinds outside the rule set can be the base heap
			// kind.
			BaseHeapKindColumn.FilteringCondition = "candidateBaseHeapKind.IsApplicationKind && !candidateBaseHeapKind.IsRuleSetKind";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn ContributorDsetaClassColumn = ContributionView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_ContributorDsetaClass);
			ContributorDsetaClassColumn.WrappingWayVertex = baseKinds_DsetaClassVertex;
			// The display name "Contributor" replaces the property name as the column header.
			ContributorDsetaClassColumn.Column.AlternativeName = "Contributor";
			// The class already set as contributor and the base heap kind's own class are left
			// out. Then the mode kind Implemented test and the application, rule set or root test
			// are applied to the candidate's Kind, as in the KeyKind parent filter.
			ContributorDsetaClassColumn.FilteringCondition =
					"candidateDsetaClass != sourceContributionLink.ContributorDsetaClass"
					+ " && candidateDsetaClass != sourceContributionLink.BaseHeapKind.DsetaClass"
					+ " && (candidateDsetaClass.Kind is ModeKind ? ((ModeKind)candidateDsetaClass.Kind).Implemented : true)"
					+ " && (candidateDsetaClass.Kind.IsApplicationKind && !candidateDsetaClass.Kind.IsRuleSetKind || candidateDsetaClass.Kind.IsRoot)";
			// Style and alignment use the same styles vertexes as the KeyKind view.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)ContributionView.InsertPropertyColumn(ruleSet.Global.Property.ContributionLink_NodeTextStyle);
			NodeTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextAlignmentColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)ContributionView.InsertPropertyColumn(ruleSet.Global.Property.ContributionLink_NodeTextAlignment);
			NodeTextAlignmentColumn.WrappingWayVertex = styles_TextAlignmentVertex;
		}
		#endregion //  View for kind ContributionLink
	
		// =========== View for kind   InheritanceLayer ================
		#region View for kind InheritanceLayer

		void InheritanceLayer__InheritanceLayerView(){
			// Inheritance layers form a tree whose parent is held in the ParentInheritanceLayer
			// property.
			Norrizo.Ralvivia.TypedRuleSet.TreeView InheritanceLayerView = (Norrizo.Ralvivia.TypedRuleSet.TreeView)inheritanceLayer_InheritanceLayerVertex.InsertView(ruleSet.Global.Kind.InheritanceLayer);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn ParentInheritanceLayerColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)InheritanceLayerView.InsertPropertyColumn(ruleSet.Global.Property.InheritanceLayer_ParentInheritanceLayer);
			// The lookup uses the vertex that holds this same view, so a layer's parent is picked
			// from the other inheritance layers.
			ParentInheritanceLayerColumn.WrappingWayVertex = inheritanceLayer_InheritanceLayerVertex;
			// A layer cannot pick itself as its parent. Only direct self-reference is excluded
			// here; longer cycles are not filtered by this condition.
			ParentInheritanceLayerColumn.FilteringCondition = "candidateInheritanceLayer != sourceInheritanceLayer";
			// The key default is an empty string, and AllowUpdate is not changed here, unlike the
			// KeyKind key, so the key is filled in by the user.
			Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn KeyColumn = InheritanceLayerView.InsertTreeKeyColumn();
			KeyColumn.Formula = 
			@"""""";
		}
		#endregion //  View for kind InheritanceLayer
	
		#region View for kind ApplyingOfInheritance

		/// <summary>
		/// The three ApplyingOfInheritance views (Tree, MandatoryOnly, OptionalOnly) are set up the
		/// same way and only their kind differs. Keep them in step when editing one of them.
		/// </summary>
		void InheritanceApplying___ApplyingOfInheritanceView(){
			// The BaseMonoParentKind view must exist on its vertex before the key parent columns
			// below use that vertex as their lookup source.
			inheritanceApplying_BaseMonoParentKindVertex.InsertView(ruleSet.Global.Kind.BaseMonoParentKind);
			// The Tree variant of ApplyingOfInheritance. Its node label shows the Code of the
			// applied inheritance layer.
			Norrizo.Ralvivia.TypedRuleSet.LinkView ApplyingOfInheritance_TreeView = (Norrizo.Ralvivia.TypedRuleSet.LinkView)inheritanceApplying_ApplyingOfInheritanceVertex.InsertView(ruleSet.Global.Kind.ApplyingOfInheritance_Tree);
			ApplyingOfInheritance_TreeView.AlternativeNodeLabel = 
			"sourceApplyingOfInheritance_Tree.InheritanceLayer.Code";
			// The kind key parent is inserted before the layer key parent, and the MandatoryOnly
			// and OptionalOnly views keep the same order.
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn BaseMonoParentKindColumn_1 = ApplyingOfInheritance_TreeView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_BaseMonoParentKind);
			BaseMonoParentKindColumn_1.WrappingWayVertex = inheritanceApplying_BaseMonoParentKindVertex;
			// The display name "Kind" replaces the property name as the column header.
			BaseMonoParentKindColumn_1.Column.AlternativeName = "Kind";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn InheritanceLayerColumn_1 = ApplyingOfInheritance_TreeView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_InheritanceLayer);
			InheritanceLayerColumn_1.WrappingWayVertex = inheritanceLayer_InheritanceLayerVertex;
			// Root inheritance layers cannot be applied, so the lookup leaves them out.
			InheritanceLayerColumn_1.FilteringCondition = "candidateInheritanceLayer.IsRootInheritanceLayer == false";
			InheritanceLayerColumn_1.Column.AlternativeName = "Applying of Inheritance";
			// This view differs from the Tree view only in its kind. Its label formula must name
			// the variable after that kind, sourceApplyingOfInheritance_MandatoryOnly, rather than
			// the Tree one.
			Norrizo.Ralvivia.TypedRuleSet.LinkView ApplyingOfInheritance_MandatoryOnlyView = (Norrizo.Ralvivia.TypedRuleSet.LinkView)inheritanceApplying_ApplyingOfInheritanceVertex.InsertView(ruleSet.Global.Kind.ApplyingOfInheritance_MandatoryOnly);
			ApplyingOfInheritance_MandatoryOnlyView.AlternativeNodeLabel = 
			"sourceApplyingOfInheritance_MandatoryOnly.InheritanceLayer.Code";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn BaseMonoParentKindColumn_2 = ApplyingOfInheritance_MandatoryOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_BaseMonoParentKind);
			BaseMonoParentKindColumn_2.WrappingWayVertex = inheritanceApplying_BaseMonoParentKindVertex;
			BaseMonoParentKindColumn_2.Column.AlternativeName = "Kind";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn InheritanceLayerColumn_2 = ApplyingOfInheritance_MandatoryOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_InheritanceLayer);
			InheritanceLayerColumn_2.WrappingWayVertex = inheritanceLayer_InheritanceLayerVertex;
			InheritanceLayerColumn_2.FilteringCondition = "candidateInheritanceLayer.IsRootInheritanceLayer == false";
			InheritanceLayerColumn_2.Column.AlternativeName = "Applying of Inheritance";
			// Same as above for the OptionalOnly kind, whose label reads
			// sourceApplyingOfInheritance_OptionalOnly.
			Norrizo.Ralvivia.TypedRuleSet.LinkView ApplyingOfInheritance_OptionalOnlyView = (Norrizo.Ralvivia.TypedRuleSet.LinkView)inheritanceApplying_ApplyingOfInheritanceVertex.InsertView(ruleSet.Global.Kind.ApplyingOfInheritance_OptionalOnly);
			ApplyingOfInheritance_OptionalOnlyView.AlternativeNodeLabel = 
			"sourceApplyingOfInheritance_OptionalOnly.InheritanceLayer.Code";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn BaseMonoParentKindColumn_3 = ApplyingOfInheritance_OptionalOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_BaseMonoParentKind);
			BaseMonoParentKindColumn_3.WrappingWayVertex = inheritanceApplying_BaseMonoParentKindVertex;
			BaseMonoParentKindColumn_3.Column.AlternativeName = "Kind";
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn InheritanceLayerColumn_3 = ApplyingOfInheritance_OptionalOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_InheritanceLayer);
			InheritanceLayerColumn_3.WrappingWayVertex = inheritanceLayer_InheritanceLayerVertex;
			InheritanceLayerColumn_3.FilteringCondition = "candidateInheritanceLayer.IsRootInheritanceLayer == false";
			InheritanceLayerColumn_3.Column.AlternativeName = "Applying of Inheritance";
		}
		#endregion // View for kind ApplyingOfInheritance


		// === View for kind  ModeMonoParentKind ================
		#region View for kind ModeMonoParentKind

		void ModeMonoParentKinds__ModeMonoParentKindView(){
			// The view is inserted for the MonoParentKind kind, so every formula below refers to
			// sourceMonoParentKind, apart from the KeyName formula.
			Norrizo.Ralvivia.TypedRuleSet.TreeView MonoParentKindView = (Norrizo.Ralvivia.TypedRuleSet.TreeView)modeMonoParentKinds_ModeMonoParentKindVertex.InsertView(ruleSet.Global.Kind.MonoParentKind);
			// No formula is set, so the standard class code key is entered by hand.
			Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn StandardDsetaClassCodeColumn = (Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn)MonoParentKindView.InsertTreeKeyColumn();
			// Name, GroupingNodeCode, GroupingNodeLabel and Header each default to the matching
			// Default value of the same kind, one formula per column.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NameColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Name);
			NameColumn.Formula = @"sourceMonoParentKind.DefaultName";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn GroupingNodeCodeColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeCode);
			GroupingNodeCodeColumn.Formula = @"sourceMonoParentKind.DefaultGroupingNodeCode";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn GroupingNodeLabelColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabel);
			GroupingNodeLabelColumn.Formula = @"sourceMonoParentKind.DefaultGroupingNodeLabel";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn HeaderColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Header);		
			HeaderColumn.Formula = @"sourceMonoParentKind.DefaultHeader";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn ParentKindColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.MonoParentKind_ParentKind);
			ParentKindColumn.WrappingWayVertex = ways_KindVertex;
			// A kind cannot be its own parent and is limited to application kinds outside the rule
			// set, or the root.
			ParentKindColumn.FilteringCondition = "candidateKind != sourceMonoParentKind && (candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			// The BaseMonoParentKind lookup draws on ways_KindVertex like ParentKind, but no
			// filter is set, so every kind on that vertex is offered.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn MonoParentKindColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.ModeMonoParentKind_BaseMonoParentKind);
			MonoParentKindColumn.WrappingWayVertex = ways_KindVertex;
			// The column holds AreTypedConstantsGenerated, the flag that the KeyName formula below
			// reads to choose between "Code" and "Name".
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn CanBeFrozenColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn DescriptionColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Description);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeIconColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeIcon);
			NodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			// Only application icons can be picked for the node icon; the grouping icon below uses
			// the same rule.
			NodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
			// The node label and node name formulas have no default and are entered as expression
			// text.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NodeLabelFormulaColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelFormula);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NodeNameFormulaColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeNameFormula);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelTextStyle);
			NodeTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NodeTooltipColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeTooltip);		
			// This formula builds expression text rather than a value. For a kind coded "Order"
			// the tooltip becomes the formula: sourceOrder.KindName + ":" +
			// sourceOrder.KindDescription.
			NodeTooltipColumn.Formula =  @" ""source"" + sourceMonoParentKind.Code + "".KindName + \"":\"" + source"" + sourceMonoParentKind.Code + "".KindDescription""";
			// The grouping node icon uses the same icon vertex and the same application-only
			// filter as the node icon.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn GroupingIconColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeIcon);
			GroupingIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
			GroupingIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn GroupingNodeTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle);
			GroupingNodeTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
			// Lazy loading and migration behaviour are state columns whose values are picked from
			// the two baseKinds vertexes.
			Norrizo.Ralvivia.TypedRuleSet.StateColumn LazyLoadingColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseKind_LazyLoading);
			LazyLoadingColumn.WrappingWayVertex = baseKinds_Lazyloading;
			Norrizo.Ralvivia.TypedRuleSet.StateColumn MigrationBehaviourColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseKind_MigrationBehaviour);
			MigrationBehaviourColumn.WrappingWayVertex = baseKinds_MigrationBehaviour;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn IsReferenceDataColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_IsReferenceData);
			// This column edits the ModeKind Implemented flag that the KeyKind parent and
			// Contributor filters test before offering a mode kind.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn ImplementedColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.ModeKind_Implemented);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn DeleteAllNodesColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.Kind_DeleteAllNodes);
			// The key code and the key settings that follow belong to the kind's key, while the
			// earlier columns describe its nodes.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyCodeColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyCode);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyNameColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyName);
			// The key column is named "Code" unless typed constants are generated for the kind, in
			// which case it is named "Name".
			KeyNameColumn.Formula = @"sourceBaseTreeKind .AreTypedConstantsGenerated == false? ""Code"" : ""Name""";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn HeaderColumnKey = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyHeader);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn DescriptionColumnKey = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyDescription);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextStyleColumnKey = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextStyle);
			// Key text style and alignment come from the synthesis vertexes, while the other style
			// columns use the styles vertexes.
			NodeTextStyleColumnKey.WrappingWayVertex = synthesis_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.StateColumn NodeTextAlignmentColumnKey = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextAlignment); 
			NodeTextAlignmentColumnKey.WrappingWayVertex = synthesis_TextAlignmentVertex;
			// Key settings for every key type go into this one view, grouped by the base tree kind
			// that owns each property: string length limits and mask first, then the int range and
			// format.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMinLengthColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMaxLengthColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn MaskColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_Mask);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMinValueColumnTreeKind = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMaxValueColumnTreeKind = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyFormatColumnTreeKind = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyFormat);
			// Rank and auto-increment keys each have their own format property, separate from the
			// int key format above.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyFormatColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseRankTreeKind_KeyFormat);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyFormatColumnReverse = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseAutoIncrementTreeKind_KeyFormat);
			// The decimal key has its own range and format, parallel to the int key properties.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMinValueColumnDecimal = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue);	
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMaxValueColumnDecimal = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyFormatColumnDecimal = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyFormat);
			// The date-time key adds an accuracy setting and a time zone invariant flag to its
			// range and format.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn DateTimeTreeKindAccuracyColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMinValueColumnDateTime = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyMaxValueColumnDateTime = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn KeyFormatColumnDateTime= MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyFormat);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn TimeZoneInvariantTreeKindColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant);	
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn ModalColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.BaseOptionalOnlyKind_Modal);	
			// This column's rank is set to 3 directly instead of following insertion order.
			ModalColumn.Column.Rank = 3;
			// The inserting and deleting descriptions come from OptionalOnlyKind, next to the
			// Modal column of the base optional-only kind.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NodeInsertingDescriptionColumn= MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.OptionalOnlyKind_NodeInsertingDescription);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn NodeDeletingDescriptionColumn = MonoParentKindView.InsertPropertyColumn(ruleSet.Global.Property.OptionalOnlyKind_NodeDeletingDescription);
		}
		#endregion // View for kind ModeMonoParentKind

	}
}
