/*
 * Sets up the editing views for base kinds. The single method inserts ten tree views on
 * baseKinds_BaseKindVertex and fills each one with columns in the order written. For state columns
 * it also sets the vertex that supplies their choices and, where needed, a filtering condition or
 * a default formula. Kinds and properties come from ruleSet.Global. The method reads the class's
 * vertex fields (ways_KindVertex, icons_ApplicationIconVertex, styles_TextStyleVertex,
 * styles_TextAlignmentVertex, baseKinds_Lazyloading, baseKinds_MigrationBehaviour and
 * baseKinds_DsetaClassVertex), so these must be assigned before it runs. It returns nothing,
 * writes no field, and its locals are not kept after it returns.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor{
	using System.ComponentModel.Design.Serialization;
	using Norrizo.Ralvivia;
	using Norrizo.Ralvivia.TypedRuleSet;
	internal partial class SubCategoryOfCreatingWays{
		/// <summary>
		/// Builds one tree view per base kind on baseKinds_BaseKindVertex: string, int, rank,
		/// auto-increment, decimal and date-time keys, optional-only and mandatory-only extensions,
		/// links and heaps. Every view repeats the same shared Kind columns and then adds the
		/// columns specific to its kind. Formula and filter strings are plain text. They name the
		/// row being edited as "source" plus the kind name, for example sourceBaseStringTreeKind,
		/// and the offered value as "candidate" plus the type, for example candidateKind. Renaming
		/// a kind therefore means editing every string that mentions it.
		/// </summary>
		void BaseKinds__BaseKindView(){
			// The string key view comes first. InsertView's result is cast to TreeView, so if the
			// vertex returned another view type for this kind, setup would stop here with
			// InvalidCastException before any column is added.
			TreeView BaseKinds__BaseKindView1 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseStringTreeKind));
			// Each cast has to match the column type the view creates for that property. A
			// StateColumn cast on a property that yields a plain PropertyColumn throws
			// InvalidCastException while the views are being set up. State columns are the ones
			// that get a WrappingWayVertex, which supplies the values the column offers.
			StateColumn BaseKinds__BaseKindView_Column1 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			// ways_KindVertex supplies every kind as a possible parent. The filter set in the next
			// statement narrows that list for each row.
			BaseKinds__BaseKindView_Column1.WrappingWayVertex = this.ways_KindVertex;
			// The parent list leaves out the kind itself, so a kind cannot be its own parent. It
			// also leaves out mode kinds whose Implemented flag is false. The last group reads
			// (IsApplicationKind && !IsRuleSetKind) || IsRoot, because && binds tighter than ||. A
			// root kind therefore passes even when it is not an application kind, but it still has
			// to pass the first two tests. The same filter is repeated in each of the eight views
			// that have a ParentKind column, with only the source name changed.
			BaseKinds__BaseKindView_Column1.FilteringCondition = "candidateKind != sourceBaseStringTreeKind && (candidateKind is ModeKind ? ((ModeKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			// The tree key column takes no property argument and gets no formula in this view, so
			// the string key has no default set here.
			TreeKeyColumn BaseKinds__BaseKindView_Column2 = BaseKinds__BaseKindView1.InsertTreeKeyColumn();
			// Kind_Name is a plain property, so InsertPropertyColumn's result is kept as a
			// PropertyColumn without a cast. Only properties that get a choice list are cast to
			// StateColumn.
			PropertyColumn BaseKinds__BaseKindView_Column3 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// Name defaults to the row's own DefaultName. The grouping-node code, grouping-node
			// label and header columns that follow use the matching Default members in the same
			// way.
			BaseKinds__BaseKindView_Column3.Formula = "sourceBaseStringTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column4 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column4.Formula = "sourceBaseStringTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column5 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column5.Formula = "sourceBaseStringTreeKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated gets no formula, so it holds whatever value is entered
			// for the row.
			PropertyColumn BaseKinds__BaseKindView_Column6 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column7 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column7.Formula = "sourceBaseStringTreeKind.DefaultHeader";
			// Description, like the node label formula and node name formula columns below, is a
			// plain property column with no default.
			PropertyColumn BaseKinds__BaseKindView_Column8 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			// Node icons are picked from icons_ApplicationIconVertex.
			StateColumn BaseKinds__BaseKindView_Column9 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column9.WrappingWayVertex = this.icons_ApplicationIconVertex;
			// Only application icons are offered. The grouping-node icon column uses the same
			// filter.
			BaseKinds__BaseKindView_Column9.FilteringCondition = "candidateIcon.IsApplicationIcon";
			// The node label formula and node name formula columns hold formulas as entered
			// values; they get no default formula of their own.
			PropertyColumn BaseKinds__BaseKindView_Column10 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column11 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			// The node label text style is chosen from styles_TextStyleVertex. The grouping-node
			// and key style columns later in the view reuse the same vertex.
			StateColumn BaseKinds__BaseKindView_Column12 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column12.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column13 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// This formula builds the text of another formula, not the tooltip itself. For a kind
			// whose Code is "Customer" it yields sourceCustomer.KindName + ":" +
			// sourceCustomer.KindDescription. The escaped quotes keep the colon as a literal
			// inside that second formula. The pattern is repeated in every view with only the
			// source name changed.
			BaseKinds__BaseKindView_Column13.Formula = " \"source\" + sourceBaseStringTreeKind.Code + \".KindName + \\\":\\\" + source" +
	"\" + sourceBaseStringTreeKind.Code + \".KindDescription\"";
			// Grouping-node icons come from the same application-icon vertex and carry the same
			// filter as the node icon column, so both lists offer the same choices.
			StateColumn BaseKinds__BaseKindView_Column14 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column14.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column14.FilteringCondition = "candidateIcon.IsApplicationIcon";
			// The grouping-node label style is a state column over styles_TextStyleVertex, just
			// like the node label style.
			StateColumn BaseKinds__BaseKindView_Column15 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column15.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column16 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			// Lazy loading and migration behaviour each draw their choices from their own vertex,
			// not from the styles or icons vertices.
			BaseKinds__BaseKindView_Column16.WrappingWayVertex = this.baseKinds_Lazyloading;
			// MigrationBehaviour follows the same pattern as LazyLoading: a StateColumn over its
			// own vertex, with no filter.
			StateColumn BaseKinds__BaseKindView_Column17 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column17.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			// IsReferenceData gets neither a formula nor a wrapping vertex.
			PropertyColumn BaseKinds__BaseKindView_Column18 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			// DeleteAllNodes, like IsReferenceData, is a plain column with no default.
			PropertyColumn BaseKinds__BaseKindView_Column19 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			// KeyCode starts the key block that only the six key views have. The extension, link
			// and heap views leave it out.
			PropertyColumn BaseKinds__BaseKindView_Column20 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			// The default key code depends on the AreTypedConstantsGenerated column inserted
			// above. It gives "Code" when typed constants are generated and "Name" otherwise.
			// String keys are the only kind whose default key code varies.
			BaseKinds__BaseKindView_Column20.Formula = "sourceBaseStringTreeKind.AreTypedConstantsGenerated ?\"Code\":\"Name\"";
			PropertyColumn BaseKinds__BaseKindView_Column21 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// The key name default is computed from the KeyCode value, not from a fixed string.
			// Changing a KeyCode default therefore also changes the KeyName default.
			BaseKinds__BaseKindView_Column21.Formula = "sourceBaseStringTreeKind.KeyCode.Decamelize(true)";
			// Key header and key description have no default formula, unlike key code and key
			// name.
			PropertyColumn BaseKinds__BaseKindView_Column22 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column23 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			// The key's text style uses the same style vertex as the node label.
			StateColumn BaseKinds__BaseKindView_Column24 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column24.WrappingWayVertex = this.styles_TextStyleVertex;
			// Key alignment draws from styles_TextAlignmentVertex. It is the only column in this
			// view that uses that vertex.
			StateColumn BaseKinds__BaseKindView_Column25 = ((StateColumn)BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			BaseKinds__BaseKindView_Column25.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// CanBeFrozen is the last shared column before the string-specific ones. Every key
			// view places it at this point.
			PropertyColumn BaseKinds__BaseKindView_Column26 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			// From here on the columns are specific to string keys: length limits and mask. The
			// other key kinds use min/max value and format columns in this position.
			PropertyColumn BaseKinds__BaseKindView_Column27 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseStringTreeKind_KeyMinLength);
			// Max length sits next to min length; neither gets a default here.
			PropertyColumn BaseKinds__BaseKindView_Column28 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseStringTreeKind_KeyMaxLength);
			// Mask is the last column of the string view.
			PropertyColumn BaseKinds__BaseKindView_Column29 = BaseKinds__BaseKindView1.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseStringTreeKind_Mask);
			// Int key view. It matches the string view except for the fixed "Id" key code and the
			// value-range columns.
			TreeView BaseKinds__BaseKindView2 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseIntTreeKind));
			// The int view's parent column uses the same vertex and filter rule, with
			// sourceBaseIntTreeKind as the row name.
			StateColumn BaseKinds__BaseKindView_Column30 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column30.WrappingWayVertex = this.ways_KindVertex;
			// The filter string is split over three source lines, even in the middle of
			// candidateKind. Adjacent constant literals are joined at compile time, so the text
			// equals the one-line form in the string view apart from the source name. Trace: a
			// candidate that is a root, is not an application kind, is not an unimplemented mode
			// kind and is not the row itself passes, because IsRoot satisfies the last group.
			BaseKinds__BaseKindView_Column30.FilteringCondition = "candidateKind != sourceBaseIntTreeKind && (candidateKind is ModeKind ? ((ModeKind)" +
	"candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !candida" +
	"teKind.IsRuleSetKind || candidateKind.IsRoot)";
			// As in the string view, the tree key column gets no formula.
			TreeKeyColumn BaseKinds__BaseKindView_Column31 = BaseKinds__BaseKindView2.InsertTreeKeyColumn();
			// From here to the range columns, the int view mirrors the string view column by
			// column. Only the source name in each string differs, so a column copied from another
			// view must have its source name changed to sourceBaseIntTreeKind.
			PropertyColumn BaseKinds__BaseKindView_Column32 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			BaseKinds__BaseKindView_Column32.Formula = "sourceBaseIntTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column33 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column33.Formula = "sourceBaseIntTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column34 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column34.Formula = "sourceBaseIntTreeKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated is still shown here, but the int KeyCode default does not
			// read it.
			PropertyColumn BaseKinds__BaseKindView_Column35 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column36 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column36.Formula = "sourceBaseIntTreeKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column37 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			// The node icon column repeats the application-icon vertex and filter from the string
			// view.
			StateColumn BaseKinds__BaseKindView_Column38 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column38.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column38.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column39 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column40 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			// The node label style uses the text style vertex, as in the string view.
			StateColumn BaseKinds__BaseKindView_Column41 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column41.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column42 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for an int kind coded "Product": the formula yields the text
			// sourceProduct.KindName + ":" + sourceProduct.KindDescription. The literal is cut
			// inside sourceBaseIntTreeKind at the line break; only the joined string matters.
			BaseKinds__BaseKindView_Column42.Formula = " \"source\" + sourceBaseIntTreeKind.Code + \".KindName + \\\":\\\" + source\" + so" +
	"urceBaseIntTreeKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column43 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column43.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column43.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column44 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column44.WrappingWayVertex = this.styles_TextStyleVertex;
			// Lazy loading and migration behaviour are wired exactly as in the string view.
			StateColumn BaseKinds__BaseKindView_Column45 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column45.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column46 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column46.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column47 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column48 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column49 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			// The default key code is a fixed literal. The auto-increment view uses the same "Id"
			// default.
			BaseKinds__BaseKindView_Column49.Formula = "\"Id\"";
			PropertyColumn BaseKinds__BaseKindView_Column50 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// Here KeyName's default is derived from "Id", unless the row's KeyCode holds another
			// value.
			BaseKinds__BaseKindView_Column50.Formula = "sourceBaseIntTreeKind.KeyCode.Decamelize(true)";
			PropertyColumn BaseKinds__BaseKindView_Column51 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column52 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			// The key style and alignment columns match the string view.
			StateColumn BaseKinds__BaseKindView_Column53 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column53.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column54 = ((StateColumn)BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			// Alignment again comes from styles_TextAlignmentVertex.
			BaseKinds__BaseKindView_Column54.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// CanBeFrozen comes right before the numeric range columns.
			PropertyColumn BaseKinds__BaseKindView_Column55 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			// Min value gets no default here.
			PropertyColumn BaseKinds__BaseKindView_Column56 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseIntTreeKind_KeyMinValue);
			// KeyMaxValue pairs with KeyMinValue above; both are plain columns.
			PropertyColumn BaseKinds__BaseKindView_Column57 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseIntTreeKind_KeyMaxValue);
			// KeyFormat closes the int view.
			PropertyColumn BaseKinds__BaseKindView_Column58 = BaseKinds__BaseKindView2.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseIntTreeKind_KeyFormat);
			// Rank key view. It has a key format column but no min/max columns.
			TreeView BaseKinds__BaseKindView3 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseRankTreeKind));
			// The rank view's parent column uses the same vertex and filter rule, with
			// sourceBaseRankTreeKind as the row name.
			StateColumn BaseKinds__BaseKindView_Column59 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column59.WrappingWayVertex = this.ways_KindVertex;
			// Trace: a candidate that is an implemented mode kind and an application kind, but
			// also a rule-set kind, is rejected unless it is a root. IsApplicationKind &&
			// !IsRuleSetKind is false for it, so only IsRoot can satisfy the last group.
			BaseKinds__BaseKindView_Column59.FilteringCondition = "candidateKind != sourceBaseRankTreeKind && (candidateKind is ModeKind ? ((ModeKin" +
	"d)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !cand" +
	"idateKind.IsRuleSetKind || candidateKind.IsRoot)";
			TreeKeyColumn BaseKinds__BaseKindView_Column60 = BaseKinds__BaseKindView3.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column61 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// Name, grouping-node and header defaults follow the same Default pattern as the other
			// views, here read from sourceBaseRankTreeKind.
			BaseKinds__BaseKindView_Column61.Formula = "sourceBaseRankTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column62 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column62.Formula = "sourceBaseRankTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column63 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column63.Formula = "sourceBaseRankTreeKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated is present, but the rank key defaults do not read it;
			// they are fixed literals.
			PropertyColumn BaseKinds__BaseKindView_Column64 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column65 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column65.Formula = "sourceBaseRankTreeKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column66 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column67 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column67.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column67.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column68 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column69 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column70 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column70.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column71 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a rank kind coded "Level": the result is sourceLevel.KindName +
			// ":" + sourceLevel.KindDescription.
			BaseKinds__BaseKindView_Column71.Formula = " \"source\" + sourceBaseRankTreeKind.Code + \".KindName + \\\":\\\" + source\" + s" +
	"ourceBaseRankTreeKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column72 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column72.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column72.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column73 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column73.WrappingWayVertex = this.styles_TextStyleVertex;
			// Lazy loading and migration behaviour keep their own vertices in the rank view.
			StateColumn BaseKinds__BaseKindView_Column74 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column74.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column75 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column75.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column76 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column77 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column78 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			// The default key code for rank keys is the literal "Rank".
			BaseKinds__BaseKindView_Column78.Formula = "\"Rank\"";
			PropertyColumn BaseKinds__BaseKindView_Column79 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// KeyName is derived from the row's KeyCode, which starts at "Rank" from the formula
			// above.
			BaseKinds__BaseKindView_Column79.Formula = "sourceBaseRankTreeKind.KeyCode.Decamelize(true)";
			PropertyColumn BaseKinds__BaseKindView_Column80 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column81 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			StateColumn BaseKinds__BaseKindView_Column82 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column82.WrappingWayVertex = this.styles_TextStyleVertex;
			// The rank key's alignment choices come from styles_TextAlignmentVertex.
			StateColumn BaseKinds__BaseKindView_Column83 = ((StateColumn)BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			BaseKinds__BaseKindView_Column83.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// CanBeFrozen is followed only by BaseRankTreeKind_KeyFormat, which has no default.
			PropertyColumn BaseKinds__BaseKindView_Column84 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			PropertyColumn BaseKinds__BaseKindView_Column85 = BaseKinds__BaseKindView3.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseRankTreeKind_KeyFormat);
			// Auto-increment key view. Like the rank view, it has only a key format column after
			// CanBeFrozen.
			TreeView BaseKinds__BaseKindView4 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseAutoIncrementTreeKind));
			// The auto-increment view's parent column is wired like the others, with
			// sourceBaseAutoIncrementTreeKind as the row name.
			StateColumn BaseKinds__BaseKindView_Column86 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column86.WrappingWayVertex = this.ways_KindVertex;
			// Here the literal break falls inside IsApplicationKind; the joined filter text is
			// unchanged.
			BaseKinds__BaseKindView_Column86.FilteringCondition = "candidateKind != sourceBaseAutoIncrementTreeKind && (candidateKind is ModeKind ? " +
	"((ModeKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKin" +
	"d && !candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			// No tree key formula is set in this view either.
			TreeKeyColumn BaseKinds__BaseKindView_Column87 = BaseKinds__BaseKindView4.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column88 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			BaseKinds__BaseKindView_Column88.Formula = "sourceBaseAutoIncrementTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column89 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column89.Formula = "sourceBaseAutoIncrementTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column90 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column90.Formula = "sourceBaseAutoIncrementTreeKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated does not affect the auto-increment key code default,
			// which is fixed.
			PropertyColumn BaseKinds__BaseKindView_Column91 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column92 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column92.Formula = "sourceBaseAutoIncrementTreeKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column93 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			// The node icon choices match the other views.
			StateColumn BaseKinds__BaseKindView_Column94 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column94.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column94.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column95 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column96 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column97 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column97.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column98 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for an auto-increment kind coded "Ticket": sourceTicket.KindName + ":"
			// + sourceTicket.KindDescription. The literal is split inside the word source at the
			// line break.
			BaseKinds__BaseKindView_Column98.Formula = " \"source\" + sourceBaseAutoIncrementTreeKind.Code + \".KindName + \\\":\\\" + sour" +
	"ce\" + sourceBaseAutoIncrementTreeKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column99 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column99.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column99.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column100 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column100.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column101 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column101.WrappingWayVertex = this.baseKinds_Lazyloading;
			// Migration behaviour comes from baseKinds_MigrationBehaviour, as in every view.
			StateColumn BaseKinds__BaseKindView_Column102 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column102.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column103 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column104 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column105 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			BaseKinds__BaseKindView_Column105.Formula = "\"Id\"";
			PropertyColumn BaseKinds__BaseKindView_Column106 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// KeyName is derived from the row's KeyCode, starting from "Id".
			BaseKinds__BaseKindView_Column106.Formula = "sourceBaseAutoIncrementTreeKind.KeyCode.Decamelize(true)";
			PropertyColumn BaseKinds__BaseKindView_Column107 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column108 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			StateColumn BaseKinds__BaseKindView_Column109 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column109.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column110 = ((StateColumn)BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			BaseKinds__BaseKindView_Column110.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// The only auto-increment column after CanBeFrozen is
			// BaseAutoIncrementTreeKind_KeyFormat, which has no default.
			PropertyColumn BaseKinds__BaseKindView_Column111 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			PropertyColumn BaseKinds__BaseKindView_Column112 = BaseKinds__BaseKindView4.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseAutoIncrementTreeKind_KeyFormat);
			// Decimal key view. It has min, max and format columns, like the int view.
			TreeView BaseKinds__BaseKindView5 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseDecimalTreeKind));
			StateColumn BaseKinds__BaseKindView_Column113 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column113.WrappingWayVertex = this.ways_KindVertex;
			// The decimal view's parent filter has its literal break inside ModeKind in the cast;
			// the joined text matches the other views.
			BaseKinds__BaseKindView_Column113.FilteringCondition = "candidateKind != sourceBaseDecimalTreeKind && (candidateKind is ModeKind ? ((Mode" +
	"Kind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !c" +
	"andidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			TreeKeyColumn BaseKinds__BaseKindView_Column114 = BaseKinds__BaseKindView5.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column115 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// The Name default comes from sourceBaseDecimalTreeKind's DefaultName, and the
			// following columns use its other Default members.
			BaseKinds__BaseKindView_Column115.Formula = "sourceBaseDecimalTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column116 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column116.Formula = "sourceBaseDecimalTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column117 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column117.Formula = "sourceBaseDecimalTreeKind.DefaultGroupingNodeLabel";
			PropertyColumn BaseKinds__BaseKindView_Column118 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column119 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column119.Formula = "sourceBaseDecimalTreeKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column120 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column121 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column121.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column121.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column122 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column123 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column124 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column124.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column125 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a decimal kind coded "Price": sourcePrice.KindName + ":" +
			// sourcePrice.KindDescription.
			BaseKinds__BaseKindView_Column125.Formula = " \"source\" + sourceBaseDecimalTreeKind.Code + \".KindName + \\\":\\\" + source\" + " +
	"sourceBaseDecimalTreeKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column126 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column126.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column126.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column127 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column127.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column128 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column128.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column129 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column129.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column130 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column131 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column132 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			// The default key code for decimal keys is the literal "Value".
			BaseKinds__BaseKindView_Column132.Formula = "\"Value\"";
			PropertyColumn BaseKinds__BaseKindView_Column133 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// KeyName is derived from the row's KeyCode, which starts as "Value".
			BaseKinds__BaseKindView_Column133.Formula = "sourceBaseDecimalTreeKind.KeyCode.Decamelize(true)";
			PropertyColumn BaseKinds__BaseKindView_Column134 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column135 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			// Key style and alignment use the same two style vertices as in the other key views.
			StateColumn BaseKinds__BaseKindView_Column136 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column136.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column137 = ((StateColumn)BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			BaseKinds__BaseKindView_Column137.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// After CanBeFrozen, the decimal view adds min, max and format columns, none of them
			// with a formula.
			PropertyColumn BaseKinds__BaseKindView_Column138 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			PropertyColumn BaseKinds__BaseKindView_Column139 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDecimalTreeKind_KeyMinValue);
			PropertyColumn BaseKinds__BaseKindView_Column140 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDecimalTreeKind_KeyMaxValue);
			PropertyColumn BaseKinds__BaseKindView_Column141 = BaseKinds__BaseKindView5.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDecimalTreeKind_KeyFormat);
			// Date-time key view. It is the only key view with accuracy and time-zone-invariance
			// columns.
			TreeView BaseKinds__BaseKindView6 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseDateTimeTreeKind));
			StateColumn BaseKinds__BaseKindView_Column142 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column142.WrappingWayVertex = this.ways_KindVertex;
			// The date-time view's parent filter has its literal break inside ModeKind; the joined
			// text is the same rule.
			BaseKinds__BaseKindView_Column142.FilteringCondition = "candidateKind != sourceBaseDateTimeTreeKind && (candidateKind is ModeKind ? ((Mod" +
	"eKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !" +
	"candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			TreeKeyColumn BaseKinds__BaseKindView_Column143 = BaseKinds__BaseKindView6.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column144 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// Name and grouping-node defaults come from sourceBaseDateTimeTreeKind.
			BaseKinds__BaseKindView_Column144.Formula = "sourceBaseDateTimeTreeKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column145 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column145.Formula = "sourceBaseDateTimeTreeKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column146 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column146.Formula = "sourceBaseDateTimeTreeKind.DefaultGroupingNodeLabel";
			PropertyColumn BaseKinds__BaseKindView_Column147 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column148 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column148.Formula = "sourceBaseDateTimeTreeKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column149 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column150 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column150.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column150.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column151 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column152 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column153 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column153.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column154 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a date-time kind coded "Booking": sourceBooking.KindName + ":" +
			// sourceBooking.KindDescription.
			BaseKinds__BaseKindView_Column154.Formula = " \"source\" + sourceBaseDateTimeTreeKind.Code + \".KindName + \\\":\\\" + source\" + " +
	"sourceBaseDateTimeTreeKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column155 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column155.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column155.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column156 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column156.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column157 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column157.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column158 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column158.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column159 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column160 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column161 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyCode);
			// The default key code for date-time keys is the literal "Date".
			BaseKinds__BaseKindView_Column161.Formula = "\"Date\"";
			PropertyColumn BaseKinds__BaseKindView_Column162 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyName);
			// KeyName is derived from the row's KeyCode, starting from "Date".
			BaseKinds__BaseKindView_Column162.Formula = "sourceBaseDateTimeTreeKind.KeyCode.Decamelize(true)";
			PropertyColumn BaseKinds__BaseKindView_Column163 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyHeader);
			PropertyColumn BaseKinds__BaseKindView_Column164 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_KeyDescription);
			// Key text style and alignment follow the same vertices as in the other key views.
			StateColumn BaseKinds__BaseKindView_Column165 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextStyle));
			BaseKinds__BaseKindView_Column165.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column166 = ((StateColumn)BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseTreeKind_NodeKeyTextAlignment));
			BaseKinds__BaseKindView_Column166.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// After CanBeFrozen come the five date-time columns: accuracy, min, max, format and
			// time-zone invariance.
			PropertyColumn BaseKinds__BaseKindView_Column167 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			// Accuracy is inserted as a plain PropertyColumn, so unlike LazyLoading or
			// MigrationBehaviour it gets no wrapping vertex here.
			PropertyColumn BaseKinds__BaseKindView_Column168 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDateTimeTreeKind_DateTimeTreeKindAccuracy);
			PropertyColumn BaseKinds__BaseKindView_Column169 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDateTimeTreeKind_KeyMinValue);
			PropertyColumn BaseKinds__BaseKindView_Column170 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDateTimeTreeKind_KeyMaxValue);
			PropertyColumn BaseKinds__BaseKindView_Column171 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDateTimeTreeKind_KeyFormat);
			PropertyColumn BaseKinds__BaseKindView_Column172 = BaseKinds__BaseKindView6.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseDateTimeTreeKind_TimeZoneInvariant);
			// Optional-only extension view. There are no key code, key name or key style columns.
			// Instead, the tree key gets its default from the parent kind.
			TreeView BaseKinds__BaseKindView7 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseOptionalOnlyKind));
			StateColumn BaseKinds__BaseKindView_Column173 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column173.WrappingWayVertex = this.ways_KindVertex;
			// The optional-only parent filter has its literal break inside ModeKind.
			BaseKinds__BaseKindView_Column173.FilteringCondition = "candidateKind != sourceBaseOptionalOnlyKind && (candidateKind is ModeKind ? ((Mod" +
	"eKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !" +
	"candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			TreeKeyColumn BaseKinds__BaseKindView_Column174 = BaseKinds__BaseKindView7.InsertTreeKeyColumn();
			// The key defaults to the parent kind's code followed by "Extension"; a parent coded
			// "Order" gives "OrderExtension". The formula reads ParentKind through a
			// MonoParentKind cast, so it relies on the ParentKind column above being set.
			BaseKinds__BaseKindView_Column174.Formula = "((MonoParentKind)sourceBaseOptionalOnlyKind).ParentKind.Code + \"Extension\"";
			PropertyColumn BaseKinds__BaseKindView_Column175 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// Name and grouping-node defaults come from sourceBaseOptionalOnlyKind. The tree key
			// default above is the only formula in this view that reads the parent.
			BaseKinds__BaseKindView_Column175.Formula = "sourceBaseOptionalOnlyKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column176 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column176.Formula = "sourceBaseOptionalOnlyKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column177 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column177.Formula = "sourceBaseOptionalOnlyKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated is shown, but this view has no KeyCode column for it to
			// affect.
			PropertyColumn BaseKinds__BaseKindView_Column178 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column179 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column179.Formula = "sourceBaseOptionalOnlyKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column180 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column181 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column181.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column181.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column182 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column183 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column184 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column184.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column185 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for an optional-only kind coded "OrderExtension":
			// sourceOrderExtension.KindName + ":" + sourceOrderExtension.KindDescription.
			BaseKinds__BaseKindView_Column185.Formula = " \"source\" + sourceBaseOptionalOnlyKind.Code + \".KindName + \\\":\\\" + source\" + " +
	"sourceBaseOptionalOnlyKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column186 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column186.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column186.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column187 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column187.WrappingWayVertex = this.styles_TextStyleVertex;
			// Lazy loading and migration behaviour are still present on the extension views.
			StateColumn BaseKinds__BaseKindView_Column188 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column188.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column189 = ((StateColumn)BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column189.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column190 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column191 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column192 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseOptionalOnlyKind_Modal);
			// This is the only column in the method whose Rank is set explicitly; every other
			// column keeps the rank the view gives it.
			BaseKinds__BaseKindView_Column192.Column.Rank = 3;
			// The inserting and deleting description columns appear only in this view.
			PropertyColumn BaseKinds__BaseKindView_Column193 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@OptionalOnlyKind_NodeInsertingDescription);
			PropertyColumn BaseKinds__BaseKindView_Column194 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@OptionalOnlyKind_NodeDeletingDescription);
			PropertyColumn BaseKinds__BaseKindView_Column195 = BaseKinds__BaseKindView7.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			// Mandatory-only extension view. It matches the optional-only view, but has no Modal
			// or inserting/deleting description columns.
			TreeView BaseKinds__BaseKindView8 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseMandatoryOnlyKind));
			StateColumn BaseKinds__BaseKindView_Column196 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@MonoParentKind_ParentKind));
			BaseKinds__BaseKindView_Column196.WrappingWayVertex = this.ways_KindVertex;
			// The mandatory-only parent filter has its literal break between && and the negation;
			// the joined text is the same rule.
			BaseKinds__BaseKindView_Column196.FilteringCondition = "candidateKind != sourceBaseMandatoryOnlyKind && (candidateKind is ModeKind ? ((Mo" +
	"deKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && " +
	"!candidateKind.IsRuleSetKind || candidateKind.IsRoot)";
			TreeKeyColumn BaseKinds__BaseKindView_Column197 = BaseKinds__BaseKindView8.InsertTreeKeyColumn();
			// The key default is the same rule as for optional extensions: the parent code plus
			// "Extension".
			BaseKinds__BaseKindView_Column197.Formula = "((MonoParentKind)sourceBaseMandatoryOnlyKind).ParentKind.Code + \"Extension\"";
			PropertyColumn BaseKinds__BaseKindView_Column198 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// The Name default comes from sourceBaseMandatoryOnlyKind.
			BaseKinds__BaseKindView_Column198.Formula = "sourceBaseMandatoryOnlyKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column199 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column199.Formula = "sourceBaseMandatoryOnlyKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column200 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column200.Formula = "sourceBaseMandatoryOnlyKind.DefaultGroupingNodeLabel";
			PropertyColumn BaseKinds__BaseKindView_Column201 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column202 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column202.Formula = "sourceBaseMandatoryOnlyKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column203 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column204 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column204.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column204.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column205 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column206 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column207 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column207.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column208 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a mandatory-only kind coded "ContractExtension":
			// sourceContractExtension.KindName + ":" + sourceContractExtension.KindDescription.
			// The break falls between the + and the second Code reference.
			BaseKinds__BaseKindView_Column208.Formula = " \"source\" + sourceBaseMandatoryOnlyKind.Code + \".KindName + \\\":\\\" + source\" +" +
	" sourceBaseMandatoryOnlyKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column209 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column209.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column209.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column210 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column210.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn BaseKinds__BaseKindView_Column211 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column211.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column212 = ((StateColumn)BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column212.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			// IsReferenceData and DeleteAllNodes come just before CanBeFrozen, which ends this
			// view as it ends the optional-only one.
			PropertyColumn BaseKinds__BaseKindView_Column213 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column214 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			PropertyColumn BaseKinds__BaseKindView_Column215 = BaseKinds__BaseKindView8.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseMonoParentKind_CanBeFrozen);
			// Link view. It has no ParentKind column, so no parent filter, and no key code, key
			// style or CanBeFrozen columns. Its extra columns are the link insert and delete mode
			// settings.
			TreeView BaseKinds__BaseKindView9 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseLinkKind));
			// The link view starts directly with its tree key, which has no formula.
			TreeKeyColumn BaseKinds__BaseKindView_Column216 = BaseKinds__BaseKindView9.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column217 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// The Name default comes from sourceBaseLinkKind.
			BaseKinds__BaseKindView_Column217.Formula = "sourceBaseLinkKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column218 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column218.Formula = "sourceBaseLinkKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column219 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column219.Formula = "sourceBaseLinkKind.DefaultGroupingNodeLabel";
			// AreTypedConstantsGenerated appears here too, but no formula in the link view reads
			// it.
			PropertyColumn BaseKinds__BaseKindView_Column220 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column221 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column221.Formula = "sourceBaseLinkKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column222 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column223 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column223.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column223.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column224 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			PropertyColumn BaseKinds__BaseKindView_Column225 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			StateColumn BaseKinds__BaseKindView_Column226 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			BaseKinds__BaseKindView_Column226.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column227 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a link kind coded "Membership": sourceMembership.KindName + ":" +
			// sourceMembership.KindDescription. The break falls inside sourceBaseLinkKind.
			BaseKinds__BaseKindView_Column227.Formula = " \"source\" + sourceBaseLinkKind.Code + \".KindName + \\\":\\\" + source\" + sourceBas" +
	"eLinkKind.Code + \".KindDescription\"";
			StateColumn BaseKinds__BaseKindView_Column228 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column228.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column228.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column229 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column229.WrappingWayVertex = this.styles_TextStyleVertex;
			// Link kinds still get lazy loading and migration behaviour state columns.
			StateColumn BaseKinds__BaseKindView_Column230 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column230.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column231 = ((StateColumn)BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column231.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			PropertyColumn BaseKinds__BaseKindView_Column232 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column233 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
			// All the link-specific columns are plain property columns with no formula. The first
			// five use LinkKind properties and the last two use BaseLinkKind properties.
			PropertyColumn BaseKinds__BaseKindView_Column234 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@LinkKind_SmartDefaultNaming);
			PropertyColumn BaseKinds__BaseKindView_Column235 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@LinkKind_CreateParentGetters);
			PropertyColumn BaseKinds__BaseKindView_Column236 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@LinkKind_BreaksOnSuccessfulCombinationChecking);
			PropertyColumn BaseKinds__BaseKindView_Column237 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@LinkKind_InsertFirstModes);
			PropertyColumn BaseKinds__BaseKindView_Column238 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@LinkKind_DeleteModes);
			PropertyColumn BaseKinds__BaseKindView_Column239 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseLinkKind_InsertFinalModes);
			PropertyColumn BaseKinds__BaseKindView_Column240 = BaseKinds__BaseKindView9.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseLinkKind_InsertDiagonalFinalModes);
			// Heap view. Like the link view, it has no ParentKind and no key columns. It adds a
			// contributor column for the classes linked to the heap.
			TreeView BaseKinds__BaseKindView10 = ((TreeView)this.baseKinds_BaseKindVertex.InsertView(this.ruleSet.Global.Kind.@BaseHeapKind));
			// The heap tree key has no formula, as in the link view.
			TreeKeyColumn BaseKinds__BaseKindView_Column241 = BaseKinds__BaseKindView10.InsertTreeKeyColumn();
			PropertyColumn BaseKinds__BaseKindView_Column242 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Name);
			// The Name default comes from sourceBaseHeapKind.
			BaseKinds__BaseKindView_Column242.Formula = "sourceBaseHeapKind.DefaultName";
			PropertyColumn BaseKinds__BaseKindView_Column243 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeCode);
			BaseKinds__BaseKindView_Column243.Formula = "sourceBaseHeapKind.DefaultGroupingNodeCode";
			PropertyColumn BaseKinds__BaseKindView_Column244 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabel);
			BaseKinds__BaseKindView_Column244.Formula = "sourceBaseHeapKind.DefaultGroupingNodeLabel";
			PropertyColumn BaseKinds__BaseKindView_Column245 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_AreTypedConstantsGenerated);
			PropertyColumn BaseKinds__BaseKindView_Column246 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Header);
			BaseKinds__BaseKindView_Column246.Formula = "sourceBaseHeapKind.DefaultHeader";
			PropertyColumn BaseKinds__BaseKindView_Column247 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_Description);
			StateColumn BaseKinds__BaseKindView_Column248 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeIcon));
			BaseKinds__BaseKindView_Column248.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column248.FilteringCondition = "candidateIcon.IsApplicationIcon";
			PropertyColumn BaseKinds__BaseKindView_Column249 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelFormula);
			// The node name formula is the last column before the contributor list.
			PropertyColumn BaseKinds__BaseKindView_Column250 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeNameFormula);
			// The contributor kinds are child link nodes of ContributionLink_BaseHeapKind, not a
			// property column. The column is shown under the alternative name set below.
			ChildLinkNodesColumn BaseKinds__BaseKindView_Column251 = ((ChildLinkNodesColumn)BaseKinds__BaseKindView10.InsertChildLinkNodesColumn(this.ruleSet.Global.KeyKind.@ContributionLink_BaseHeapKind));
			// AlternativeName is set on the inner Column, while the node label, vertex and filter
			// are set on the ChildLinkNodesColumn object itself.
			BaseKinds__BaseKindView_Column251.Column.AlternativeName = "Contributor Kinds";
			// Each contributor node is labelled with its class's Kind.Code. That is why the filter
			// below requires Kind to be non-null, so every offered class has a kind whose code can
			// be read.
			BaseKinds__BaseKindView_Column251.AlternativeNodeLabel = "sourceDsetaClass.Kind.Code";
			// Candidate classes come from baseKinds_DsetaClassVertex. The label formula names the
			// listed class as sourceDsetaClass, while the filter names the heap row
			// sourceBaseHeapKind and the offered class candidateDsetaClass. Trace: for a heap
			// whose DsetaClass is C, an application class D that has a kind passes, C itself fails
			// the third test, and a rule-set class fails the second.
			BaseKinds__BaseKindView_Column251.WrappingWayVertex = this.baseKinds_DsetaClassVertex;
			// Offered classes must be application classes, must not be rule-set classes, and must
			// not be the heap's own class. Without the last test a heap could list itself as a
			// contributor.
			BaseKinds__BaseKindView_Column251.FilteringCondition = "candidateDsetaClass.IsApplicationDsetaClass && !candidateDsetaClass.IsRuleSetDsetaC" +
	"lass && candidateDsetaClass != sourceBaseHeapKind.DsetaClass && candidateDsetaCla" +
	"ss.Kind != null";
			// In this view the label style and tooltip come after the contributor column.
			StateColumn BaseKinds__BaseKindView_Column252 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeLabelTextStyle));
			// The label style uses the shared text style vertex.
			BaseKinds__BaseKindView_Column252.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn BaseKinds__BaseKindView_Column253 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_NodeTooltip);
			// Tooltip trace for a heap kind coded "Ledger": sourceLedger.KindName + ":" +
			// sourceLedger.KindDescription. The break falls inside sourceBaseHeapKind.
			BaseKinds__BaseKindView_Column253.Formula = " \"source\" + sourceBaseHeapKind.Code + \".KindName + \\\":\\\" + source\" + sourceBaseH" +
	"eapKind.Code + \".KindDescription\"";
			// The grouping-node icon column is set up as in the other views.
			StateColumn BaseKinds__BaseKindView_Column254 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeIcon));
			BaseKinds__BaseKindView_Column254.WrappingWayVertex = this.icons_ApplicationIconVertex;
			BaseKinds__BaseKindView_Column254.FilteringCondition = "candidateIcon.IsApplicationIcon";
			StateColumn BaseKinds__BaseKindView_Column255 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_GroupingNodeLabelTextStyle));
			BaseKinds__BaseKindView_Column255.WrappingWayVertex = this.styles_TextStyleVertex;
			// The heap view keeps lazy loading and migration behaviour, like all ten views.
			StateColumn BaseKinds__BaseKindView_Column256 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_LazyLoading));
			BaseKinds__BaseKindView_Column256.WrappingWayVertex = this.baseKinds_Lazyloading;
			StateColumn BaseKinds__BaseKindView_Column257 = ((StateColumn)BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@BaseKind_MigrationBehaviour));
			BaseKinds__BaseKindView_Column257.WrappingWayVertex = this.baseKinds_MigrationBehaviour;
			// IsReferenceData and DeleteAllNodes close the heap view and the method; this view has
			// no CanBeFrozen or key code columns.
			PropertyColumn BaseKinds__BaseKindView_Column258 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_IsReferenceData);
			PropertyColumn BaseKinds__BaseKindView_Column259 = BaseKinds__BaseKindView10.InsertPropertyColumn(this.ruleSet.Global.Property.@Kind_DeleteAllNodes);
		}
	}
}
