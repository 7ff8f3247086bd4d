/*
 * Builds the external-services part of a rule-set structure out of linked vertices. Most vertices
 * are kept in instance fields, and later steps read those fields to attach new vertices. The
 * public entry method runs its steps in a fixed order. The sub-category is created first. A config
 * category is made from the sub-category. A kind vertex is inserted at a path derived from the
 * sub-category and linked back to the config category. Its forward edge is filtered and
 * restricted. Calling a step before the one that fills the fields it reads would hand a null
 * vertex to the next call.
 */
using System.Windows.Forms;
using V = Norrizo.Ralvivia.TypedRuleSet;
using R = Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {
        /// <summary>
        /// Public constant, so other code can refer to it by name. Because it is const, its value
        /// is copied into each referencing assembly at compile time, and those callers must be
        /// rebuilt if it changes.
        /// </summary>
        public const string ArchitectWayVertexDefaultCode = "Architect";

        /// <summary>
        /// Like the other vertex fields here, this stays null until a builder step assigns it.
        /// After that it serves as an anchor that later steps read to attach further vertices and
        /// edges.
        /// </summary>
        private V.WayVertex externalServices_BaseHeapKindVertex;
        private V.WayVertex externalServices_ContributionLinkVertex;
        private V.WayVertex externalServices_ContributionLinkDsetaClassVertex;
        /// <summary>
        /// Typed as GuiVertex rather than WayVertex, so it can only hold a GuiVertex or a subtype
        /// of it.
        /// </summary>
        private V.GuiVertex externalServices_ContributionLinkDsetaClassKindGuiVertex;
        private V.WayVertex externalServices_ExternalServiceVertex;
        private V.WayVertex externalServices_ExternalFunctionVertex;
        private V.WayVertex externalServices_SqlArgumentVertex;
        private V.WayVertex externalServices_SqlFunctionNonQueryVertex;
        private V.WayVertex externalServices_SqlFunctionReaderVertex;
        private V.WayVertex ways_SubCategoryVertex;
        private V.WayVertex ways_ConfigCategoryVertex;
        private V.WayVertex startingOfWays_BaseHeapKindVertex;
        private V.WayVertex startingOfWays_ContributionLinkVertex;
        private V.WayVertex startingOfWays_ContributionLinkDsetaClassVertex;
        private V.GuiVertex startingOfWays_ContributionLinkDsetaClassKindGuiVertex;
        private V.WayVertex ways_KindVertex;
        private V.WayVertex ways_VertexVertex;
        private V.WayVertex ways_WayBuilderVertex;
        private V.WayVertex ways_GuiWayBuilderVertex;
        private V.WayVertex ways_PreviousEdgeVertex;
        private V.WayVertex ways_NextEdgeVertex;
        private V.WayVertex ways_TypedEdgeVertex;
        private V.WayVertex ways_HugeEdgeVertex;
        private V.WayVertex views_ViewVertex;
        private V.WayVertex views_PropertyColumnVertex;
        private V.WayVertex views_ContributorNodeColumnVertex;
        private V.WayVertex views_ContributorNodeColumnContributorVertex;
        private V.WayVertex views_KeyParentNodeColumnVertex;
        private V.WayVertex views_ChildLinkNodesColumnVertex;
        private V.WayVertex views_OnlyParentNodeColumnVertex;
        private V.WayVertex views_TreeParentNodeColumnVertex;
        private V.WayVertex views_TreeKeyColumnVertex;
        private V.WayVertex views_UniqueChildMergedViewColumn;
        private V.WayVertex views_ColumnVertex;
        private V.WayVertex views_LabelColumnTextStyleVertex;
        private V.WayVertex views_ContentColumnTextStyleVertex;
        private V.GuiVertex views_ColumnGuiVertex;
        private V.GuiVertex views_PropertyColumnGuiVertex;
        private V.GuiVertex views_TreeParentNodeColumnGuiVertex;
        private V.GuiVertex views_TreeKeyColumnGuiVertex;
        private V.GuiVertex views_OnlyParentNodeColumnGuiVertex;
        private V.GuiVertex views_KeyParentNodeColumnGuiVertex;
        private V.GuiVertex views_ContributorNodeColumnGuiVertex;
        private V.GuiVertex views_UniqueChildMergeViewColumnColumnGuiVertex;
        private V.GuiVertex views_LabelColumnTextStyleGuiVertex;
        private V.GuiVertex views_ContentColumnTextStyleGuiVertex;
        private V.WayVertex views_ViewConditionaLabelStyleVertex;
        private V.WayVertex views_ViewConditionalNodeIconVertex;
        private V.WayVertex synthesis_SubCategoryVertex;
        private V.WayVertex synthesis_AdministratorVertex;
        private V.WayVertex synthesis_DataSupervisorVertex;
        private V.WayVertex synthesis_AdministratorRoleVertex;
        private V.WayVertex synthesis_DataSupervisorRoleVertex;
        private V.WayVertex synthesis_AccessVertex;
        private V.WayVertex synthesis_LinkBetweenAccessAndRoleVertex;
        private V.WayVertex synthesis_RoleVertex;
        private V.WayVertex synthesis_AddOnManagerVertex;
        private V.WayVertex synthesis_ClientAddOnVertex;
        private V.WayVertex synthesis_ClientAddOnRoleKindVertex;
        private V.WayVertex synthesis_ServerAddOnVertex;
        private V.WayVertex synthesis_PlugInVertex;
        private V.WayVertex synthesis_PlugInRoleKindVertex;
        private V.WayVertex synthesis_PublicRoleKindVertex;
        private V.WayVertex synthesis_ConfigCategoryVertex;
        private V.WayVertex synthesis_DsetaClassVertex;
        private V.WayVertex synthesis_DsetaClassFilterVertex;
        private V.WayVertex synthesis_DsetaClassFilteringVertex;
        private V.WayVertex synthesis_LazyLoadingVertex;
        private V.WayVertex synthesis_MigrationBehaviourVertex;
        private V.WayVertex synthesis_DataProcessingLocationVertex;
        private V.WayVertex synthesis_ComboBoxBehaviorVertex;
        private V.WayVertex synthesis_ColorVertex;
        private V.WayVertex synthesis_TextStyleVertex;
        private V.WayVertex synthesis_TextAlignmentVertex;
        private V.WayVertex synthesis_FontStyleVertex;
        private V.WayVertex synthesis_FontFamilyVertex;
        private V.WayVertex synthesis_IconVertex;
        private V.WayVertex synthesis_KindVertex;
        private V.WayVertex synthesis_DsetaClass;
        private V.WayVertex synthesis_InheritanceLayerVertex;
        private V.WayVertex synthesis_ApplyingOfInheritanceVertex;
        private V.WayVertex synthesis_ModeGenesisVertex;
        private V.WayVertex synthesis_LinkBetweenModeAndCoreVertex;
        private V.WayVertex synthesis_LinkBetweenCoreAndModeVertex;
        private V.WayVertex synthesis_AutoIncrementTreeKeyPropertiesVertex;
        private V.WayVertex synthesis_KeyKindVertex;
        private V.WayVertex synthesis_KeyKindConstraintVertex;
        private V.WayVertex synthesis_Inherited_KeyKindVertex;
        private V.WayVertex synthesis_ContributorVertex;
        private V.WayVertex synthesis_PropertyGroupVertex;
        private V.WayVertex synthesis_PropertyVertex;
        private V.WayVertex synthesis_EditorVertex;
        private V.WayVertex synthesis_PropertyColumn;
        private V.WayVertex synthesis_VertexVertex;
        private V.WayVertex synthesis_WayBuilderVertex;
        private V.WayVertex synthesis_GuiWayBuilderVertex;
        private V.WayVertex synthesis_PreviousEdgeVertex;
        private V.WayVertex synthesis_NextEdgeVertex;
        private V.WayVertex synthesis_TypedEdgeVertex;
        private V.WayVertex synthesis_HugeEdgeVertex;
        private V.WayVertex synthesis_ViewVertex;
        private V.WayVertex synthesis_PropertyColumnVertex;
        private V.WayVertex synthesis_ContributorNodeColumnVertex;
        private V.WayVertex synthesis_ContributorNodeColumnContributorVertex;
        private V.WayVertex synthesis_KeyParentNodeColumnVertex;
        private V.WayVertex synthesis_OnlyParentNodeColumnVertex;
        private V.WayVertex synthesis_TreeParentNodeColumnVertex;
        private V.WayVertex synthesis_TreeKeyColumnVertex;
        private V.WayVertex synthesis_ChildLinkNodesColumnVertex;
        private V.WayVertex synthesis_ColumnVertex;
        private V.WayVertex synthesis_UniqueChildMergedViewColumn;
        private V.WayVertex synthesis_ColumnVertex2;
        private V.WayVertex synthesis_ColumnVertex3;
        private V.WayVertex synthesis_ColumnVertex4;
        private V.WayVertex synthesis_ColumnVertexByState;
        private V.WayVertex synthesis_TreeParentNodeColumnVertex2;
        private V.WayVertex synthesis_OnlyParentNodeColumnVertex2;
        private V.WayVertex synthesis_ChildLinkNodesColumnVertex2;
        private V.WayVertex synthesis_KeyParentNodeColumnVertex2;
        private V.WayVertex synthesis_ContributorNodeColumnVertex2;
        private V.WayVertex synthesis_IconDateTimeImageExpressionColumnVertex;
        private V.WayVertex synthesis_ColumnVertexByState2;
        private V.WayVertex synthesis_UniqueChildMergedViewColumnVertex2;
        private V.WayVertex synthesis_ColumnVertexByState3;
        private V.WayVertex synthesis_TriggerColumnVertex;
        private V.WayVertex synthesis_ColumnVertexByState4;
        private V.WayVertex synthesis_StringIntDoubleRankColumnVertex;
        private V.WayVertex synthesis_TreeKeyColumnVertex2;
        private V.WayVertex synthesis_ColumnVertexByState5;
        private V.WayVertex synthesis_incomingEventOnly_KeyUpdatingVertex;
        private V.WayVertex synthesis_incomingEventOnly_KindUpdatingVertex;
        private V.WayVertex synthesis_incomingEventOnly_KindInsertingVertex;
        private V.WayVertex synthesis_incomingEventOnly_KindDeletingVertex;
        private V.WayVertex synthesis_incomingEventVertex;
        private V.WayVertex synthesis_OutgoingActionVertex;
        private V.WayVertex synthesis_TypedNodeActionVertex;
        private V.WayVertex synthesis_PropertyEvaluatorVertex;
        private V.WayVertex synthesis_KeyKindEvaluatorVertex;
        private V.WayVertex synthesis_TreeKeyEvaluatorVertex;
        private V.WayVertex synthesis_RelatedIE_OutgoingActionVertex;
        private V.WayVertex synthesis_RelatedIE_TypedNodeActionVertex;
        private V.WayVertex synthesis_NodeIconVertex;
        private V.WayVertex synthesis_NodeTextStyleVertex;
        private V.WayVertex synthesis_ViewConditionalNodeIconVertex;
        private V.WayVertex synthesis_ViewConditionaLabelStyleVertex;
        private V.WayVertex synthesis_LabelColumnTextStyleVertex;
        private V.WayVertex synthesis_ContentColumnTextStyleVertex;
        private V.WayVertex synthesis_PrintingVertex;
        private V.GuiVertex modeMonoParentKinds_KindGuiVertex;
        private V.GuiVertex modeLinkKinds1a_KindGuiVertex;
        private V.GuiVertex modeLinkKinds2_KindGuiVertex;
        private V.GuiVertex modeLinkKinds2_ModeKindGuiVertex;
        private V.GuiVertex synthesis_ModeKindGuiVertex;
        private V.GuiVertex synthesis_KindGuiVertex;
        /// <summary>
        /// Readonly, so it can be assigned only in a field initializer or a constructor. It is the
        /// helper that the sub-category and config-category steps call to create their vertices.
        /// </summary>
        private readonly WayBuilderTools tools;
        private V.WayVertex baseKinds_Service;
        private V.WayVertex baseKinds_SubCategory;
        private V.WayVertex baseKinds_Lazyloading;
        private V.WayVertex baseKinds_MigrationBehaviour;
        private V.WayVertex baseKinds_StorageMode;
        private V.WayVertex baseKinds_AdministratorVertex;
        private V.WayVertex baseKinds_DataSupervisorVertex;
        private V.WayVertex baseKinds_AdministratorRoleVertex;
        private V.WayVertex baseKinds_DataSupervisorRoleVertex;
        private V.WayVertex baseKinds_ConfigCategory;
        private V.WayVertex baseKinds_ServiceInformations;
        private V.WayVertex baseKinds_DsetaClassVertex;
        private V.WayVertex baseKinds_DsetaClassFilterVertex;
        private V.WayVertex baseKinds_DsetaClassFilteringVertex;
        private V.WayVertex baseKinds_BaseKindVertex;
        private V.WayVertex baseKinds_AutoIncrementTreeKeyPropertiesVertex;
        private V.WayVertex baseKinds_KeyKindVertex;
        private V.WayVertex baseKinds_ContributionLinkVertex;
        private V.WayVertex baseKinds_IconVertex;
        private V.WayVertex inheritanceLayer_SubCategory;
        private V.WayVertex inheritanceLayer_ConfigCategory;
        private V.WayVertex inheritanceLayer_InheritanceLayerVertex;
        private V.WayVertex modePrefix_SubCategoryVertex;
        private V.WayVertex inheritanceApplying_SubCategory;
        private V.WayVertex inheritanceApplying_ConfigCategory;
        private V.WayVertex inheritanceApplying_BaseMonoParentKindVertex;
        private V.WayVertex inheritanceApplying_ApplyingOfInheritanceVertex;
        private V.WayVertex modeMonoParentKinds_SubCategory;
        private V.WayVertex modeMonoParentKinds_ConfigCategory;
        private V.WayVertex modeMonoParentKinds_ModeMonoParentKindVertex;
        private V.WayVertex modeMonoParentKinds_LinkBetweenModeAndCoreVertex;
        private V.WayVertex modeMonoParentKinds_ModeGenesisVertex;
        private V.WayVertex modeLinkKinds1a_SubCategory;
        private V.WayVertex modeLinkKinds1a_ConfigCategory;
        private V.WayVertex modeLinkKinds1a_ModeLinkKindVertex;
        private V.WayVertex modeLinkKinds1a_KeyKindConstraintVertex;
        private V.WayVertex modeLinkKinds1a_LinkBetweenModeAndCoreVertex;
        private V.WayVertex modeLinkKinds2_LinkKindVertex;
        private V.WayVertex modeLinkKinds2_LinkBetweenModeAndCoreVertex;
        private V.WayVertex modeLinkKinds2_ModeLinkKindVertex;
        private V.WayVertex modeLinkKinds2_KeyKindConstraintVertex;
        private V.WayVertex modeLinkKinds2_LinkBetweenCoreAndModeVertex;
        private V.WayVertex modeLinkKinds2_ModesVertex;
        private V.WayVertex properties_SubCategory;
        private V.WayVertex properties_DataType;
        private V.WayVertex properties_ConfigCategory;
        private V.WayVertex properties_EditorVertex;
        private V.WayVertex properties_KindVertex;
        private V.WayVertex properties_PropertyGroupVertex;
        private V.WayVertex properties_PropertyVertex;
        private V.WayVertex icons_SubCategory;
        private V.WayVertex icons_IconFilterVertex;
        private V.WayVertex icons_ApplicationIconVertex;
        private V.WayVertex icons_DefaultIconVertex;
        private V.WayVertex icons_ApplicationIconFilteringVertex;
        private V.WayVertex icons_DefaultIconFilteringVertex;
        private V.WayVertex icons_IconSizeVertex;
        private V.WayVertex color_ColorVertex;
        private V.WayVertex styles_TextAlignmentVertex;
        private V.WayVertex styles_FontStyleVertex;
        private V.WayVertex styles_FontFamilyVertex;
        private V.WayVertex styles_TextStyleVertex;
        private V.WayVertex styles_ImageLayoutVertex;
        private V.WayVertex styles_ConfigVertex;
        /// <summary>
        /// Unlike the neighbouring vertex fields, this one is public, so code outside the class can
        /// read or overwrite it.
        /// </summary>
        public V.WayVertex styles_ThemeVertex;
        private V.WayVertex conditionalDisplaying_SubCategoryVertex;
        private V.WayVertex conditionalDisplaying_ConfigCategory;
        private V.WayVertex conditionalDisplaying_KindVertex;
        private V.WayVertex conditionalDisplaying_ConditionalNodeIconVertex;
        private V.WayVertex conditionalDisplaying_ConditionalNodeLabelStyleVertex;
        private V.WayVertex conditionalDisplaying_Vertex;
        private V.WayVertex conditionalDisplaying_EdgeVertex;
        private V.WayVertex conditionalDisplaying_TypedEdgeVertex;
        private V.WayVertex conditionalDisplaying_ViewVertex;
        private V.WayVertex conditionalDisplaying_ColumnVertex;
        private V.WayVertex conditionalDisplaying_ViewConditionalNodeIconVertex;
        private V.WayVertex conditionalDisplaying_ViewConditionalNodeLabelStyleVertex;
        private V.WayVertex conditionalDisplaying_LabelColumnTextStyle;
        private V.WayVertex conditionalDisplaying_ContentColumnTextStyle;
        private V.WayVertex sortingNodes_SubCategory;
        private V.WayVertex sortingNodes_ConfigCategory;
        private V.WayVertex sortingNodes_KindVertex;
        private V.WayVertex sortingNodes_WayVertex;
        private V.WayVertex sortingNodes_ViewVertex;
        private V.WayVertex businessLogic_SubCategoryVertex;
        private V.WayVertex businessLogic_DataProcessingLocation;
        private V.WayVertex businessLogic_ConfigCategoryVertex;
        private V.WayVertex businessLogic_KindVertex;
        private V.WayVertex businessLogic_PropertyGroupVertex;
        private V.WayVertex businessLogic_PropertyVertex;
        private V.WayVertex businessLogic_TimeBasedIncomingEventVertex;
        private V.WayVertex businessLogic_SystemIncomingEventVertex;
        private V.WayVertex businessLogic_KeyUpdatingIncomingEventVertex;
        private V.WayVertex businessLogic_KindUpdatingIncomingEventVertex;
        private V.WayVertex businessLogic_KindInsertingIncomingEventVertex;
        private V.WayVertex businessLogic_KindDeletingIncomingEventVertex;
        private V.WayVertex businessLogic_IncomingEventVertex;
        private V.WayVertex businessLogic_OutgoingActionVertex;
        private V.WayVertex businessLogic_TypedNodeActionVertex;
        private V.WayVertex businessLogic_PropertyEvaluatorVertex;
        private V.WayVertex businessLogic_OneToOneEvaluatorVertex;
        private V.WayVertex businessLogic_OneToOneAttributeEvaluatorVertex;
        private V.WayVertex businessLogic_KeyKindEvaluatorVertex;
        private V.WayVertex businessLogic_TreeKeyEvaluatorVertex;
        private V.WayVertex businessLogic_RelatedIE_OutgoingActionVertex;
        private V.WayVertex businessLogic_RelatedIE_TypedNodeActionVertex;
        private V.WayVertex businessLogic_RelatedIE_PropertyEvaluatorVertex;
        private V.WayVertex businessLogic_RelatedIE_KeyKindEvaluatorVertex;
        private V.WayVertex businessLogic_RelatedIE_TreeKeyEvaluatorVertex;
        /// <summary>
        /// Static, so these strings are shared by every instance of the class rather than held per
        /// instance. Until something assigns them they are null.
        /// </summary>
        private static string mergedViewColumnFilteringCondition;
        private static string mergedViewColumnSelectableNodes;
        private static string columnViewFilteringCondition;
        private static string columnViewFormula;

        /// <summary>
        /// Public entry point for the external-services ways. It calls each builder step once, in
        /// dependency order. Calling it a second time would run every step again, and the steps
        /// shown would create new vertices and overwrite the stored fields.
        /// </summary>
        public void AppliArchitect_ExternalServiceWays()
        {
            // Must run first: it fills the sub-category field that the config-category and kind
            // steps both read. The kind step also needs the config-category vertex, so it must
            // come after that step too.
            ExternalServices_SubCategory();
            ExternalServices__ConfigCategory();
            ExternalServices___Kind();
            ExternalServices___BaseHeapKind();
            ExternalServices____ContributionLink();
            ExternalServices____ContributionLinkDsetaClass();
            ExternalServices___ExternalService();
            ExternalServices____ExternalFunction();
            ExternalServices_____SqlArgument();
            ExternalServices_____SqlFunctionNonQuery();
            ExternalServices_____SqlFunctionReader();
        }

		#region ExternalServices...
		/// <summary>
		/// No access modifier, so the field is private by default. It is written by the
		/// sub-category step and read by the config-category and kind steps, which would get null
		/// if run before it.
		/// </summary>
		V.WayVertex externalServices_SubCategoryVertex;
		/// <summary>
		/// Creates the top vertex of this section through the tools helper, supplying a path-like
		/// code, a caption, a short code and the global external-service icon. It stores the result
		/// for the following steps.
		/// </summary>
		void ExternalServices_SubCategory()
        {
			externalServices_SubCategoryVertex = tools.CreateSubCategory(
				"AppliArchitect.Root_L", "L) External Services", "L", ruleSet.Global.Icon.ExternalService);
			// Gets the view that the sub-category vertex uses for its own kind and sets its
			// alternative tooltip there. The escaped quotes mean the stored text itself begins and
			// ends with a double-quote character.
			externalServices_SubCategoryVertex.View(externalServices_SubCategoryVertex.Kind).AlternativeNodeTooltip = "\"Insert, modify or delete External Services\"";
        }
		
		/// <summary>
		/// Holds the config category built under the external-services sub-category. The kind step
		/// uses it as the previous vertex of the kind vertex.
		/// </summary>
		V.WayVertex externalServices__ConfigCategoryVertex;
		/// <summary>
		/// Depends on the sub-category step having run. If the sub-category field is still null,
		/// that null is what gets passed to the tools helper.
		/// </summary>
		void ExternalServices__ConfigCategory()
        {
			// The config category is derived from the sub-category vertex itself, so it is tied to
			// that vertex.
			externalServices__ConfigCategoryVertex = tools.CreateConfigCategory(externalServices_SubCategoryVertex);
        }
		
		/// <summary>
		/// Holds the kind vertex inserted beneath this section's sub-category path. It is assigned
		/// by the kind step.
		/// </summary>
		V.WayVertex externalServices_KindVertex;
		/// <summary>
		/// Inserts a vertex of the global Kind kind under the sub-category path and links it back
		/// to the config category. It then sets the forward edge's filtering condition and its
		/// insert, delete and hidden-next-vertices flags.
		/// </summary>
		void ExternalServices___Kind()
        {
			// The new vertex's path is the sub-category path with ".Kind" appended. For example, a
			// sub-category path of "A.B" gives "A.B.Kind". The sub-category must exist first, or
			// reading its Path fails on null.
			externalServices_KindVertex = ruleSet.Global.Kind.Kind.InsertWayVertex(externalServices_SubCategoryVertex.Path + ".Kind");
			// Links the config category in as the previous vertex of the new kind vertex. The
			// returned edge is kept because its forward direction is configured on the next lines.
			V.Edge element_KindServices = externalServices_KindVertex.InsertPreviousEdge(externalServices__ConfigCategoryVertex, "");
			// Only candidates that are application kinds and not rule-set kinds pass the forward
			// edge. A kind with IsApplicationKind true and IsRuleSetKind false is kept. One with
			// both flags true is excluded, and so is one with IsApplicationKind false.
			element_KindServices.ForwardEdge.FilteringCondition = "candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
			// Marks every vertex after this edge as hidden.
			element_KindServices.AreAllTheNextVerticesHidden = true;
			// Together with the next line, this switches off inserting and deleting along the
			// forward edge. Kinds reached this way can be listed through the filter above but are
			// not added or removed through this edge.
			element_KindServices.ForwardEdge.AllowInsert = false;
			element_KindServices.ForwardEdge.AllowDelete = false;
		}
		#endregion
	}
}
