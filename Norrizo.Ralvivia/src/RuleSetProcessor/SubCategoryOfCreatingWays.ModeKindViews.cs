/*
 * Configures how several way vertices are displayed, for mode mono-parent kinds, mode link kinds
 * and base link kinds. Each method inserts a view for a kind on a vertex, then sets up node
 * labels, conditional node icons, property, key and key-parent columns, formulas and filtering
 * conditions. Conditions, formulas and labels are stored as strings written as C# expressions over
 * a source… item (the node being shown) or a candidate… item (a value offered by a column); this
 * code only builds and stores those strings. The methods share state only through the class's
 * vertex fields, and each method dereferences at least one of them, so every vertex it uses must
 * be non-null before it is called.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
  {
  partial class SubCategoryOfCreatingWays
    {
    /// <summary>
    /// Builds the LinkBetweenModeAndCore view for mono-parent kinds, whose main work is a sequence
    /// of conditional node icons chosen by the link's concrete type and by the type, implementation
    /// state and modality of its core kind.
    /// </summary>
    void ModeMonoParentKinds___LinkBetweenModeAndCoreView()
      {
      View view= modeMonoParentKinds_LinkBetweenModeAndCoreVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);
      // Nodes show the linked core kind's code instead of their own label.
      view.AlternativeNodeLabel= "sourceLinkBetweenModeAndCore.CoreKind.Code";

      // Every tree-key condition below starts with this link-type test, so those icons can only
      // match tree-to-tree links.
      const string monokind= "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree";
      // Starts with " && " so it can be appended directly to a condition; placed last, it is
      // evaluated only after the type tests that come before it.
      const string notImplemented= " && !((ModeKind)sourceLinkBetweenModeAndCore.CoreKind).Implemented";

      const string containerStringMonokind= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseStringTreeKind";
      // Abstract string-key icon, matched on the base string tree kind type alone.
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey_Abstract).Condition= containerStringMonokind;

      const string containerStringMonokindOK= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is StringTreeKind";
      // This condition is the next line's condition with notImplemented appended, e.g. "… is
      // ModeTreeKind && … is StringTreeKind &&
      // !((ModeKind)sourceLinkBetweenModeAndCore.CoreKind).Implemented". Any item that matches it
      // also matches the next one, so the disabled icon is inserted ahead of the plain one; each
      // key-type group below keeps this same narrow-then-broad order.
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey_dis).Condition= containerStringMonokindOK+ notImplemented;
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey).Condition= containerStringMonokindOK;

      // Same abstract / disabled / plain pattern as above, for rank-key tree kinds.
      const string containerRankMonokind= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseRankTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract).Condition= containerRankMonokind;

      const string containerRankMonokindOK= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is RankTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis).Condition= containerRankMonokindOK+ notImplemented;
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey).Condition= containerRankMonokindOK;

      // Same pattern for auto-increment-key tree kinds.
      const string containerAutoIncrementMonokind= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseAutoIncrementTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract).Condition= containerAutoIncrementMonokind;

      const string containerAutoIncrementMonokindOK= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is AutoIncrementTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis).Condition= containerAutoIncrementMonokindOK+ notImplemented;
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey).Condition= containerAutoIncrementMonokindOK;

      // Same pattern for int-key tree kinds.
      const string containerIntMonokind= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseIntTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey_Abstract).Condition= containerIntMonokind;

      const string containerIntMonokindOK= monokind+ " && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is IntTreeKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey_dis).Condition= containerIntMonokindOK+ notImplemented;
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey).Condition= containerIntMonokindOK;

      //Only kinds
      const string onlykind= "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly";

      // Base test for optional-only links; the modal and hasAsCoreModes fragments are appended to
      // it.
      const string optMonokind= onlykind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseOptionalOnlyKind";
      // The cast to BaseOptionalOnlyKind is appended after optMonokind's "is BaseOptionalOnlyKind"
      // test, so under && short-circuiting it runs only on core kinds that pass that test.
      const string nonModalOpt= " && ((BaseOptionalOnlyKind)sourceLinkBetweenModeAndCore.CoreKind).Modal == false";
      const string modalOpt= " && ((BaseOptionalOnlyKind)sourceLinkBetweenModeAndCore.CoreKind).Modal == true";
      const string hasAsCoreModes= " && sourceLinkBetweenModeAndCore.CoreKind.LinksBetweenModeAndCoreBeingCoreKind.Count > 0";

      ViewConditionalNodeIcon optKind= view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
      // Abstract non-modal icon first: its condition extends the next one with hasAsCoreModes,
      // repeating the narrow-before-broad order used for tree kinds.
      optKind.Condition = optMonokind+ nonModalOpt+ hasAsCoreModes;

      // optKind is only a handle for setting Condition on the entry that was just inserted; it is
      // reassigned for each icon.
      optKind = view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional);
      optKind.Condition = optMonokind+ nonModalOpt;

      optKind = view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
      // Modal counterpart of the pair above, split by Modal == true instead of false.
      optKind.Condition = optMonokind+ modalOpt+ hasAsCoreModes;

      optKind = view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Modal);
      optKind.Condition = optMonokind+ modalOpt;

      const string mandOnlykind= "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly";
      // Mandatory-only links have no modal split, so there are just two icons: the abstract one,
      // which also requires hasAsCoreModes, inserted before the plain one.
      const string mandMonokind= mandOnlykind+ " && sourceLinkBetweenModeAndCore.CoreKind is BaseMandatoryOnlyKind";
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract).Condition = mandMonokind+ hasAsCoreModes;
      view.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory).Condition = mandMonokind;

      //Property column
      PropertyColumn column = view.InsertPropertyColumn(ruleSet.Global.Property.LinkBetweenModeAndCore_Rank);
      }

    /// <summary>
    /// Creates the GUI vertex that shows a mono-parent link's core kind and attaches it after the
    /// LinkBetweenModeAndCore vertex, with the core-kind key kind on its link edge.
    /// </summary>
    void ModeMonoParentKinds___CoreKindGui()
      {
      modeMonoParentKinds_KindGuiVertex= ruleSet.Global.Kind.MonoParentKind.InsertGuiVertex("AppliArchitect.Root_E.Config.ModeMonoParentKind.LinkBetweenModeAndCore.CoreKindGui", modeMonoParentKinds_ModeMonoParentKindVertex);
      // The new vertex becomes the next vertex of the LinkBetweenModeAndCore vertex; the second
      // argument is an empty string.
      Edge edge= modeMonoParentKinds_KindGuiVertex.InsertPreviousEdge(modeMonoParentKinds_LinkBetweenModeAndCoreVertex, "");
      // Set explicitly here; the ModeLinkKinds1a counterpart does not set this flag.
      edge.IsNextVertexHidden = false;
      ((LinkEdge)tools.GetEdge(modeMonoParentKinds_KindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
      }

    /// <summary>
    /// Builds the ModeGenesis link view: one key-parent column per parent (the mono-parent kind and
    /// the applied inheritance) plus the mode prefix value column.
    /// </summary>
    void ModeMonoParentKinds___ModeGenesisView()
      {
      // Cast is unchecked: if InsertView returns something other than a LinkView, it throws
      // InvalidCastException.
      LinkView view = (LinkView)modeMonoParentKinds_ModeGenesisVertex.InsertView(ruleSet.Global.Kind.ModeGenesis);
      view.AlternativeNodeIcon = ruleSet.Global.Icon.ModeGenesis;

      KeyParentNodeColumn parentColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ModeGenesis_ModeMonoParentKind);
      // Ties this key column to this way's ModeMonoParentKind vertex.
      parentColumn.WrappingWayVertex = modeMonoParentKinds_ModeMonoParentKindVertex;

      KeyParentNodeColumn inheritanceColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ModeGenesis_ApplyingOfInheritance);
      // Ties the inheritance key column to the inheritanceApplying vertex rather than to a vertex
      // of this way.
      inheritanceColumn.WrappingWayVertex = inheritanceApplying_ApplyingOfInheritanceVertex;

      PropertyColumn column = view.InsertPropertyColumn(ruleSet.Global.Property.ModeGenesis_ModePrefixValue);
      }

    /// <summary>
    /// Builds the full tree view for mode link kinds; ModeLinkKinds2__BaseLinkKindView builds the
    /// same columns except the BaseLinkKind state column and the DeleteAllNodes column.
    /// </summary>
    void ModeLinkKinds1a__ModeLinkKindView()
      {
      TreeView treeView = (TreeView)modeLinkKinds1a_ModeLinkKindVertex.InsertView(ruleSet.Global.Kind.LinkKind);

      // Each InsertPropertyColumn result cast to StateColumn must be one at run time, or the cast
      // throws.
      StateColumn modeLinkKindBaseLinkKind= (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_BaseLinkKind);
      modeLinkKindBaseLinkKind.WrappingWayVertex = baseKinds_BaseKindVertex;
      // Offers only base kinds for which at least one of the two flags is true; a candidate with
      // both false is excluded.
      modeLinkKindBaseLinkKind.FilteringCondition = "candidateBaseLinkKind.IsApplicationKind || candidateBaseLinkKind.IsRuleSetKind";

      TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();

      PropertyColumn nameColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Name);
      // Formula columns take their value from the matching Default… member of the source link
      // kind.
      nameColumn.Formula = "sourceLinkKind.DefaultName";

      PropertyColumn groupingCodeColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeCode);
      groupingCodeColumn.Formula = "sourceLinkKind.DefaultGroupingNodeCode";

      PropertyColumn groupingLabelColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabel);
      groupingLabelColumn.Formula = "sourceLinkKind.DefaultGroupingNodeLabel";

      PropertyColumn headerColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Header);
      headerColumn.Formula = "sourceLinkKind.DefaultHeader";

      PropertyColumn areTypedConstantsGeneratedColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated);

      PropertyColumn descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Description);

      StateColumn nodeIconColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeIcon);
      nodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
      // Offers only icons flagged as application icons; the grouping-node icon column below uses
      // the same filter.
      nodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";

      PropertyColumn nodeLabelFormulaColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelFormula);
      PropertyColumn nodeNameFormulaColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeNameFormula);

      StateColumn nodeLabelTextStyleColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelTextStyle);
      nodeLabelTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;

      PropertyColumn nodeTooltipColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeTooltip);
      // The formula text is itself an expression that builds another expression. For a link kind
      // whose Code is "X", it evaluates to the string sourceX.KindName + ":" +
      // sourceX.KindDescription.
      nodeTooltipColumn.Formula = " \"source\" + sourceLinkKind.Code + \".KindName + \\\":\\\" + source\"" +
				  " + sourceLinkKind.Code + \".KindDescription\"";

      StateColumn groupingNodeIconColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeIcon);
      groupingNodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
      groupingNodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";

      StateColumn groupingNodeLabelTextStyle = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle);
      groupingNodeLabelTextStyle.WrappingWayVertex = synthesis_TextStyleVertex;

      PropertyColumn isReferenceDataColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_IsReferenceData);

      PropertyColumn implementedColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeKind_Implemented);

      // Present only in this view, not in the base link kind view.
      PropertyColumn deleteAllNodesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_DeleteAllNodes);
      PropertyColumn breaksOnSuccessfulCombinationCheckingColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_BreaksOnSuccessfulCombinationChecking);

      PropertyColumn insertFirstModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_InsertFirstModes);
      PropertyColumn deleteModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_DeleteModes);

      PropertyColumn insertDirectModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_InsertDirectCores);
      PropertyColumn deleteDirectModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_DeleteDirectCores);

      PropertyColumn insertFinalModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertFinalModes);
      PropertyColumn insertDiagonalFinalModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertDiagonalFinalModes);
      }

    /// <summary>
    /// Builds the KeyKindConstraint link view: key-parent columns for the owning mode link kind and
    /// the constrained key kind, plus a filtered column for the key's parent kind.
    /// </summary>
    void ModeLinkKinds1a___KeyKindConstraintView()
      {
      LinkView view = (LinkView)modeLinkKinds1a_KeyKindConstraintVertex.InsertView(ruleSet.Global.Kind.KeyKindConstraint);

      KeyParentNodeColumn parentColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_ModeLinkKind);
      parentColumn.WrappingWayVertex = modeLinkKinds1a_ModeLinkKindVertex;

      KeyParentNodeColumn keyColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_KeyKind);
      keyColumn.WrappingWayVertex = baseKinds_KeyKindVertex;
      // Keeps every key kind when the constraint's mode link kind has no base link kind; otherwise
      // keeps only key kinds with that same base link kind. The second string has no space after
      // "||", which leaves the expression unchanged.
      keyColumn.FilteringCondition = "sourceKeyKindConstraint.ModeLinkKind.BaseLinkKind == null " +
          "||sourceKeyKindConstraint.ModeLinkKind.BaseLinkKind == candidateKeyKind.BaseLinkKind";

      StateColumn keyParentKindColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.KeyKindConstraint_KeyParentKind);
      keyParentKindColumn.WrappingWayVertex = ways_KindVertex;
      // Displayed column name overrides the property's own name.
      keyParentKindColumn.Column.AlternativeName = "Parent key-Kind";
      // Offers only kinds whose base kind equals the base kind of the constrained key kind's
      // parent kind.
      keyParentKindColumn.FilteringCondition = "sourceKeyKindConstraint.KeyKind.KeyParentKind.GetBaseKind == candidateKind.GetBaseKind";

      View keyKindView= modeLinkKinds1a_KeyKindConstraintVertex.View(modeLinkKinds1a_KeyKindConstraintVertex.Kind);
      // Nodes show the chosen parent kind's code.
      keyKindView.AlternativeNodeLabel = "sourceKeyKindConstraint.KeyParentKind.Code";
      }

    /// <summary>
    /// Mode-link counterpart of the mono-parent LinkBetweenModeAndCore view: same core-kind label
    /// but no conditional icons.
    /// </summary>
    void ModeLinkKinds1a___CoresView()
      {
      View view = modeLinkKinds1a_LinkBetweenModeAndCoreVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);
      view.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.CoreKind.Code";
      }

    /// <summary>
    /// Same setup as the mono-parent CoreKindGui, rooted on LinkKind and hung after this way's
    /// LinkBetweenModeAndCore vertex; it leaves IsNextVertexHidden as it is.
    /// </summary>
    void ModeLinkKinds1a___CoreKindGui()
      {
      modeLinkKinds1a_KindGuiVertex= ruleSet.Global.Kind.LinkKind.InsertGuiVertex("AppliArchitect.Root_E.Config.ModeLinkKind.LinkBetweenModeAndCore.CoreKindGui", modeLinkKinds1a_ModeLinkKindVertex);
      Edge edge= modeLinkKinds1a_KindGuiVertex.InsertPreviousEdge(modeLinkKinds1a_LinkBetweenModeAndCoreVertex, "");
      ((LinkEdge)tools.GetEdge(modeLinkKinds1a_KindGuiVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
      }

    /// <summary>
    /// Builds the base link kind tree view with the same column order as the mode link kind view,
    /// minus its BaseLinkKind state column and DeleteAllNodes column.
    /// </summary>
    void ModeLinkKinds2__BaseLinkKindView()
      {
      TreeView treeView = (TreeView)modeLinkKinds2_LinkKindVertex.InsertView(ruleSet.Global.Kind.LinkKind);

      TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();

      PropertyColumn nameColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Name);
      nameColumn.Formula = "sourceLinkKind.DefaultName";

      PropertyColumn groupingCodeColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeCode);
      groupingCodeColumn.Formula = "sourceLinkKind.DefaultGroupingNodeCode";

      PropertyColumn groupingLabelColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabel);
      groupingLabelColumn.Formula = "sourceLinkKind.DefaultGroupingNodeLabel";

      PropertyColumn headerColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Header);
      headerColumn.Formula = "sourceLinkKind.DefaultHeader";

      PropertyColumn areTypedConstantsGeneratedColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated);

      PropertyColumn descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_Description);

      StateColumn nodeIconColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeIcon);
      nodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
      nodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";

      PropertyColumn nodeLabelFormulaColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelFormula);
      PropertyColumn nodeNameFormulaColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeNameFormula);

      StateColumn nodeLabelTextStyleColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelTextStyle);
      nodeLabelTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;

      PropertyColumn nodeTooltipColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeTooltip);
      nodeTooltipColumn.Formula = " \"source\" + sourceLinkKind.Code + \".KindName + \\\":\\\" + source\"" +
				  " + sourceLinkKind.Code + \".KindDescription\"";

      StateColumn groupingNodeIconColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeIcon);
      groupingNodeIconColumn.WrappingWayVertex = synthesis_IconVertex;
      groupingNodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";

      StateColumn groupingNodeLabelTextStyle = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle);
      groupingNodeLabelTextStyle.WrappingWayVertex = synthesis_TextStyleVertex;

      PropertyColumn isReferenceDataColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Kind_IsReferenceData);

      PropertyColumn implementedColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeKind_Implemented);
      PropertyColumn breaksOnSuccessfulCombinationCheckingColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_BreaksOnSuccessfulCombinationChecking);

      PropertyColumn insertFirstModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_InsertFirstModes);
      PropertyColumn deleteModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_DeleteModes);

      PropertyColumn insertDirectModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_InsertDirectCores);
      PropertyColumn deleteDirectModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_DeleteDirectCores);

      PropertyColumn insertFinalModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertFinalModes);
      PropertyColumn insertDiagonalFinalModesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertDiagonalFinalModes);
      }

    /// <summary>
    /// Unlike the two CoreKind-labelled views above, this view labels each link by its mode kind's
    /// code and gives every node the same fixed LinkKind icon.
    /// </summary>
    void ModeLinkKinds2___LinkBetweenModeAndCoreView()
      {
      // Inserts the view for the vertex's own Kind rather than for the global
      // LinkBetweenModeAndCore kind used elsewhere.
      View view = modeLinkKinds2_LinkBetweenModeAndCoreVertex.InsertView(modeLinkKinds2_LinkBetweenModeAndCoreVertex.Kind);
      view.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.ModeKind.Code";
      view.AlternativeNodeIcon = ruleSet.Global.Icon.LinkKind;
      }
    }
  }
