/*
 * Builds the views, columns and GUI vertices for two branches of a rule-set configuration tree:
 * the mode link kinds branch and the properties branch. Each method takes a vertex held in a field
 * of the class, inserts a view for a kind of the global rule set and adds columns to it. Some
 * columns get formula text or a filtering condition, both passed as expression strings. Other
 * columns are bound to another vertex through WrappingWayVertex. The two GUI methods also create a
 * vertex, link it back to an earlier vertex and set the key kind of the resulting link edge.
 */
using System.Drawing;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		#region ModeLinkKinds2 (definitions)
		private void ModeLinkKinds2____ModeLinkKindView()
		{
			// The cast throws InvalidCastException if InsertView returns a view that is not a
			// TreeView, and each step below needs the tree-view column methods.
			Norrizo.Ralvivia.TypedRuleSet.TreeView view = (Norrizo.Ralvivia.TypedRuleSet.TreeView)modeLinkKinds2_ModeLinkKindVertex.InsertView(ruleSet.Global.Kind.LinkKind);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn baseLinkKindColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_BaseLinkKind);
			baseLinkKindColumn.WrappingWayVertex = baseKinds_BaseKindVertex;
			// The base link kind choices come from the base kinds vertex. Only kinds that are
			// application kinds and not rule-set kinds pass the filter.
			baseLinkKindColumn.FilteringCondition = "candidateBaseLinkKind.IsApplicationKind && !candidateBaseLinkKind.IsRuleSetKind";

			Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn keyColumn = view.InsertTreeKeyColumn();
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn areTypedConstantsGeneratedColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nameColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_Name);
			// The name and header columns take their values from formulas that read the
			// DefaultName and DefaultHeader of the source link kind.
			nameColumn.Formula = "sourceLinkKind.DefaultName";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn headerColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_Header);
			headerColumn.Formula = "sourceLinkKind.DefaultHeader";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_Description);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn nodeIconColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeIcon);
			// Node icon choices come from the synthesis icon vertex and are limited to application
			// icons. The grouping node icon column below uses the same pair.
			nodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
			nodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeLabelFormulaColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelFormula);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeNameFormulaColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeNameFormula);
			Norrizo.Ralvivia.TypedRuleSet.StateColumn nodeLabelTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelTextStyle);
			nodeLabelTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn nodeToolTipFormulaColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeTooltip);
			// The formula text joins the literal source, the link kind's Code, then .KindName +
			// ":" + source, then the Code again and .KindDescription. For a Code of Foo it yields
			// sourceFoo.KindName + ":" + sourceFoo.KindDescription.
			nodeToolTipFormulaColumn.Formula = " \"source\" + sourceLinkKind.Code + \".KindName + \\\":\\\" + source" + "" + "\" + sourceLinkKind.Code + \".KindDescription\"";

			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn groupingNodeCodeColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeCode);
			// Grouping node code and label are filled from the source link kind's
			// DefaultGroupingNodeCode and DefaultGroupingNodeLabel.
			groupingNodeCodeColumn.Formula = "sourceLinkKind.DefaultGroupingNodeCode";
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn groupingNodeLabelColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabel);
			groupingNodeLabelColumn.Formula = "sourceLinkKind.DefaultGroupingNodeLabel";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn groupingNodeIconColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeIcon);
			groupingNodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
			groupingNodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn groupingNodeLabelTextStyleColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle);
			groupingNodeLabelTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn isReferenceDataColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_IsReferenceData);

			// From here on, the columns get no formula, wrapping vertex or filter in this method.
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn implementedColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ModeKind_Implemented);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn deleteAllNodes = view.InsertPropertyColumn(ruleSet.Global.Property.Kind_DeleteAllNodes);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn breaksOnSuccessfulCombinationCheckingColumn = view.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_BreaksOnSuccessfulCombinationChecking);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn insertFirstModesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_InsertFirstModes);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn deleteModesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_DeleteModes);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn insertDirectCoresColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_InsertDirectCores);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn deleteDirectCoresColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_DeleteDirectCores);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn insertFinalModesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertFinalModes);
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn insertDiagonalFinalModesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertDiagonalFinalModes);
		}
		#endregion
		#region ModeLinkKinds2 (definitions)
		private void ModeLinkKinds2___KeyKindConstraintView()
		{
			// Builds a link view on the key kind constraint vertex. It has two key parent columns
			// that point at the mode link kind and the key kind, plus a property column for the
			// key parent kind.
			Norrizo.Ralvivia.TypedRuleSet.LinkView view = (Norrizo.Ralvivia.TypedRuleSet.LinkView)modeLinkKinds2_KeyKindConstraintVertex.InsertView(ruleSet.Global.Kind.KeyKindConstraint);
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn modeLinkKindColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_ModeLinkKind);
			modeLinkKindColumn.WrappingWayVertex = modeLinkKinds1a_ModeLinkKindVertex;
			Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn keyKindColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_KeyKind);
			keyKindColumn.WrappingWayVertex = baseKinds_KeyKindVertex;
			keyKindColumn.Column.AlternativeName = "KeyKind";
			// A key kind is offered when the constraint's mode link kind has no base link kind.
			// Otherwise it is offered only when the key kind's BaseLinkKind equals that base link
			// kind. So with base link kind B, only key kinds whose BaseLinkKind is B are listed.
			keyKindColumn.FilteringCondition = "sourceKeyKindConstraint.ModeLinkKind.BaseLinkKind == null ||sourceKeyKindConstraint.ModeLinkKind.BaseLinkKind == candidateKeyKind.BaseLinkKind";
			Norrizo.Ralvivia.TypedRuleSet.StateColumn keyParentKindColumn = (Norrizo.Ralvivia.TypedRuleSet.StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.KeyKindConstraint_KeyParentKind);
			keyParentKindColumn.WrappingWayVertex = ways_KindVertex;
			keyParentKindColumn.Column.AlternativeName = "Parent key-Kind";
			// Parent kind choices are narrowed to kinds with the same base kind as the chosen key
			// kind's KeyParentKind. AllowUpdate is then turned off for this column.
			keyParentKindColumn.FilteringCondition = "sourceKeyKindConstraint.KeyKind.KeyParentKind.GetBaseKind == candidateKind.GetBaseKind";
			keyParentKindColumn.AllowUpdate = false;
			// The view is looked up again through the vertex's own Kind so that its node label can
			// be set to the code of the key parent kind.
			Norrizo.Ralvivia.TypedRuleSet.View view2 = modeLinkKinds2_KeyKindConstraintVertex.View(modeLinkKinds2_KeyKindConstraintVertex.Kind);
			view2.AlternativeNodeLabel = "sourceKeyKindConstraint.KeyParentKind.Code";
		}

		private void ModeLinkKinds2___CoresView()
		{
			// Nodes of this view are labelled with the code of the core kind and drawn with the
			// constrained link kind icon.
			Norrizo.Ralvivia.TypedRuleSet.View view = modeLinkKinds2_LinkBetweenCoreAndModeVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);
			view.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.CoreKind.Code";
			view.AlternativeNodeIcon = ruleSet.Global.Icon.LinkKind_Constrained;
		}

		private void ModeLinkKinds2___CoreKindGui()
		{
			// The GUI vertex is stored in a field and hung below the mode link kind vertex. Its
			// previous edge comes from the cores vertex, and that edge's key kind is set to the
			// link's CoreKind key.
			modeLinkKinds2_KindGuiVertex = ruleSet.Global.Kind.Kind.InsertGuiVertex("AppliArchitect.Root_F2.Config.BaseLinkKind.LinkBetweenModeAndCore.ModeLinkKind.Cores.CoreKindGui", modeLinkKinds2_ModeLinkKindVertex);
			Norrizo.Ralvivia.TypedRuleSet.Edge edge = modeLinkKinds2_KindGuiVertex.InsertPreviousEdge(modeLinkKinds2_LinkBetweenCoreAndModeVertex, "");
			((LinkEdge)tools.GetEdge(modeLinkKinds2_KindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
		}

		private void ModeLinkKinds2___ModesView()
		{
			// Mirrors the cores view, but labels nodes with the code of the mode kind and uses the
			// plain link kind icon.
			Norrizo.Ralvivia.TypedRuleSet.View view = modeLinkKinds2_ModesVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);
			view.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.ModeKind.Code";
			view.AlternativeNodeIcon = ruleSet.Global.Icon.LinkKind;
		}

		private void ModeLinkKinds2___ModeKindGui()
		{
			// Follows the same steps as the core kind GUI but inserts on the LinkKind kind, uses
			// the modes vertex and sets the ModeKind key. The cast to LinkEdge throws if the
			// returned edge is of another type.
			modeLinkKinds2_ModeKindGuiVertex = ruleSet.Global.Kind.LinkKind.InsertGuiVertex("AppliArchitect.Root_F2.Config.BaseLinkKind.LinkBetweenModeAndCore.ModeLinkKind.Modes.ModeKindGui", modeLinkKinds2_ModeLinkKindVertex);
			Norrizo.Ralvivia.TypedRuleSet.Edge edge = modeLinkKinds2_ModeKindGuiVertex.InsertPreviousEdge(modeLinkKinds2_ModesVertex, "");
			((LinkEdge)tools.GetEdge(modeLinkKinds2_ModeKindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
		}
		#endregion
		#region Properties (definitions)
		private void Properties__KindView()
		{
			// The properties branch gets a tree view over Kind that holds only a tree key column.
			Norrizo.Ralvivia.TypedRuleSet.TreeView view = (Norrizo.Ralvivia.TypedRuleSet.TreeView)properties_KindVertex.InsertView(ruleSet.Global.Kind.Kind);
			Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn keyColumn = view.InsertTreeKeyColumn();
		}

		private void Properties___PropertyGroupVertexView()
		{
			// The view is inserted for whichever Kind the property group vertex carries, not for a
			// fixed global kind.
			Norrizo.Ralvivia.TypedRuleSet.View view = properties_PropertyGroupVertex.InsertView(properties_PropertyGroupVertex.Kind);
			view.AlternativeNodeLabel = "\"Group : \" + (string) sourcePropertyGroup.Config";
			view.AlternativeNodeLabel = "sourcePropertyGroup.Kind.Code";
		}
		#endregion
	}
}
