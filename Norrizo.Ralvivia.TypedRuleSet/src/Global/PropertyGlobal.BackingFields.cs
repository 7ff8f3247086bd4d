/*
 * Holds the lazily looked-up field handles of the partial PropertyGlobal class, plus the
 * TypedRuleSet they are taken from. Private backing fields are grouped by declared handle type,
 * from StringField through DataTypeGetter, and named _Owner_Member. A public read-only accessor
 * reads its backing field and, if it is still null, calls typedRuleSet.StringField with four
 * strings, stores the result and returns it. Later reads return the stored handle without a new
 * lookup. The one piece of shared state every accessor depends on is typedRuleSet, which must be
 * non-null before any accessor's first read; accessors need no particular order among themselves.
 */
using System.Windows.Forms;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public partial class PropertyGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Source of every lookup made by the accessors below. It is dereferenced only when a
		/// backing field is still null, so a null typedRuleSet throws NullReferenceException on an
		/// accessor's first read. Once a handle is cached, that accessor no longer touches this
		/// field.
		/// </summary>
		TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Backing fields for StringField handles, one per _Owner_Member pair. Having no
		/// initializers, they all start as null, and the accessors treat null as "not looked up
		/// yet". The part before the second underscore is the owner passed as the lookup's second
		/// argument, and the part after it is the member passed as the fourth. For example,
		/// _RsaPublicKey_RsaPublicKeyXml is resolved with "RsaPublicKey" and "RsaPublicKeyXml".
		/// Owners such as StringField or DateTimeField are also type names, so _StringField_Mask is
		/// a StringField handle owned by StringField.
		/// </summary>
		StringField 
			_RootPrivate_RsaPrivateKeyXml,
			_RsaPublicKey_RsaPublicKeyXml,
			_Config_Name,
			_ModePrefix_Value,
			_IpAddress_Value,
			_IpRange_First,
			_IpRange_Last,
			_IpSubnet_Network,
			_IpSubnet_Mask,
			_Access_Password,
			_Access_UpperCaseLogin,
			_Access_DenyingReason,
			_Access_GuiVersion,
			_Access_LastUsedIP,
			_Theme_WindowTitle,
			_Theme_TabPageTitle,
			_Role_Name,
			_IconFilter_Description,
			_LazyLoading_Description,
			_StorageMode_Description,
			_MigrationBehaviour_Description,
			_DateTimeTreeKindAccuracy_Description,
			_Kind_Name,
			_Kind_NodeNameFormula,
			_Kind_Header,
			_Kind_Description,
			_Kind_NodeLabelFormula,
			_Kind_NodeTooltip,
			_Kind_GroupingNodeCode,
			_Kind_GroupingNodeLabel,
			_OptionalOnlyKind_NodeInsertingDescription,
			_OptionalOnlyKind_NodeDeletingDescription,
			_BaseTreeKind_KeyCode,
			_BaseTreeKind_KeyName,
			_BaseTreeKind_KeyHeader,
			_BaseTreeKind_KeyDescription,
			_BaseStringTreeKind_Mask,
			_BaseIntTreeKind_KeyFormat,
			_BaseRankTreeKind_KeyFormat,
			_BaseAutoIncrementTreeKind_KeyFormat,
			_BaseDecimalTreeKind_KeyFormat,
			_BaseDateTimeTreeKind_KeyFormat,
			_DsetaClassFilter_Description,
			_KeyKind_Version,
			_KeyKind_Name,
			_KeyKind_Header,
			_KeyKind_Description,
			_KeyKind_ReverseVersion,
			_KeyKind_ReverseGroupingNodeLabel,
			_Property_Name,
			_Property_Header,
			_Property_Description,
			_Attribute_DefaultValue,
			_Trigger_Confirmation,
			_State_Version,
			_State_ReverseVersion,
			_State_ReverseName,
			_State_ReverseGroupingNodeLabel,
			_StringField_Mask,
			_IntField_Format,
			_DoubleField_Format,
			_DecimalField_Format,
			_DateTimeField_Format,
			_RankField_Format,
			_GetterExpression_Formula,
			_DataTypeGetter_Format,
			_SingleNodeGetter_Plural,
			_ServiceInformation_Company,
			_ServiceInformation_Phone,
			_ServiceInformation_Mail,
			_ServiceInformation_Address,
			_ServiceInformation_URL,
			_ServiceInformation_Description,
			_AddOnManager_URL,
			_AddOnManager_PublicKey,
			_ServerAddOn_Name,
			_ServerAddOn_FileName,
			_ServerAddOn_Description,
			_ClientAddOn_Name,
			_ClientAddOn_FileName,
			_ClientAddOn_Description,
			_PlugIn_Description,
			_Root_ServiceName,
			_Root_ServiceVersion,
			_Root_RuleSetVersion,
			_Root_ArchitectWaysVersion,
			_ConditionalNodeIcon_Condition,
			_ConditionalNodeIcon_Description,
			_ConditionalNodeLabelStyle_Condition,
			_WayBuilder_NextVertexPathSuffix,
			_GuiWayBuilder_NextVertexPathSuffix,
			_Edge_Version,
			_ForwardEdge_AlternativeGroupingNodeLabel,
			_ForwardEdge_AlternativeGroupingNodeToolTip,
			_ForwardEdge_FilteringCondition,
			_View_AlternativeName,
			_View_AlternativeHeader,
			_View_AlternativeNodeLabel,
			_View_AlternativeNodeTooltip,
			_View_AlternativeDescription,
			_ViewConditionalNodeIcon_Condition,
			_ViewConditionalNodeLabelStyle_Condition,
			_ComboBoxBehavior_Description,
			_PropertyColumn_Formula,
			_StateColumn_AlternativeNodeLabel,
			_StateColumn_FilteringCondition,
			_StateColumn_SelectableNodes,
			_TreeParentNodeColumn_DefaultValue,
			_TreeParentNodeColumn_FilteringCondition,
			_TreeParentNodeColumn_SelectableNodes,
			_TreeParentNodeColumn_AlternativeNodeLabel,
			_TreeKeyColumn_Formula,
			_OnlyParentNodeColumn_DefaultValue,
			_OnlyParentNodeColumn_FilteringCondition,
			_OnlyParentNodeColumn_SelectableNodes,
			_OnlyParentNodeColumn_AlternativeNodeLabel,
			_KeyParentNodeColumn_AlternativeNodeLabel,
			_KeyParentNodeColumn_DefaultValue,
			_KeyParentNodeColumn_FilteringCondition,
			_KeyParentNodeColumn_SelectableNodes,
			_ChildLinkNodesColumn_AlternativeNodeLabel,
			_ChildLinkNodesColumn_DefaultValue,
			_ChildLinkNodesColumn_FilteringCondition,
			_ChildLinkNodesColumn_SelectableNodes,
			_ContributorNodeColumnContributor_AlternativeNodeLabel,
			_Column_AlternativeName,
			_Column_AlternativeHeader,
			_Column_DisplayingCondition,
			_NodeFiltering_Condition,
			_LabelColumnTextStyle_Condition,
			_ContentColumnTextStyle_Condition,
			_SystemIncomingEvent_Description,
			_TimeBasedIncomingEvent_Description,
			_SqlService_Server,
			_SqlService_Database,
			_SqlService_Login,
			_SqlService_Password,
			_SqlScript_Formula,
			_SqlProcedure_StoredProcedureName,
			_SqlServiceInfo_Name,
			_SqlServiceInfo_Server,
			_SqlServiceInfo_Database,
			_SqlServiceInfo_Login,
			_SqlServiceInfo_Password,
			_SqlScriptInfo_Formula,
			_SqlProcedureInfo_StoredProcedureName,
			_OutgoingAction_Condition,
			_OutgoingAction_Description,
			_DeletingOutgoingNodeAction_DeletedNodes,
			_InsertingOutgoingNodeAction_ReferenceNodes,
			_InsertingOutgoingNodeAction_ReferenceValues,
			_UpdatingOutgoingNodeAction_UpdatedNodes,
			_Message_MessageText,
			_Message_MessageBoxTitle,
			_Message_Addressees,
			_SqlCall_SqlServiceInfo,
			_InsertingTreeNodeAction_ParentNode,
			_InsertingTreeNodeAction_KeyValue,
			_InsertingOnlyNodeAction_ParentNode,
			_InsertingHeapNodeAction_ContributorNode,
			_FieldEvaluator_FieldValue,
			_StateEvaluator_StateParentNode,
			_TreeKeyEvaluator_KeyValue,
			_KeyKindEvaluator_KeyParentNode,
			_OneToOneFieldEvaluator_FieldValue,
			_OneToOneStateEvaluator_StateParentNode,
			_SqlArgument_SqlParameterName,
			_SqlArgumentInfo_SqlParameterName,
			_Printing_GeneratedFileSuffix,
			_Printing_FileName,
			_Printing_FilteringCondition;
		
		
		/// <summary>
		/// Backing fields for BoolField handles, in the same _Owner_Member form as the StringField
		/// group. One owner's members are split across groups by handle type: _Access_ has entries
		/// here and also under StringField, IntField, DateTimeField and State. To find every handle
		/// of one owner, search all the groups.
		/// </summary>
		BoolField 
			_Ip_Authorized,
			_Access_InvalidPassword,
			_Access_Logged,
			_Access_Authorized,
			_Access_AccessAllAppliRoles,
			_Access_Anonymous,
			_Color_CanBeDeleted,
			_Role_Logged,
			_ConfigPriority_AllowUpdate,
			_LinkBetweenAccessAndRole_Logged,
			_Kind_AreTypedConstantsGenerated,
			_Kind_IsReferenceData,
			_LinkKind_BreaksOnSuccessfulCombinationChecking,
			_ModeKind_Implemented,
			_BaseMonoParentKind_CanBeFrozen,
			_BaseDateTimeTreeKind_TimeZoneInvariant,
			_BaseOptionalOnlyKind_Modal,
			_KeyKind_CanBeFrozen,
			_Property_UseTextStyleForNameAndHeader,
			_Property_TriggeredOnInsert,
			_Attribute_AllowNull,
			_Attribute_UniqueInParent,
			_Trigger_ShowInViews,
			_Field_UniqueInKind,
			_State_DeleteCascade,
			_State_OneToOne,
			_State_ConstrainedByInheritance,
			_DateTimeField_DateOnly,
			_DateTimeField_HourOnly,
			_DateTimeField_TimeZoneInvariant,
			_IconField_UseAsNodeIcon,
			_GetterExpression_ShowInViews,
			_ServerAddOn_Mandatory,
			_ClientAddOn_Mandatory,
			_Root_ReverseModeKindNaming,
			_Root_ClientLazyLoading,
			_Vertex_VertexIsReadonly,
			_Vertex_UseLabelInTreeView,
			_Vertex_UseIconInTreeView,
			_WayVertex_ViewsAreReadonly,
			_WayVertex_FavoriteWrappingWayVertex,
			_GuiVertex_FollowNextReferenceEdges,
			_Edge_IsNextVertexHidden,
			_Edge_AreAllTheNextVerticesHidden,
			_ForwardEdge_AllowInsert,
			_ForwardEdge_AllowDelete,
			_ForwardTreeEdge_DataGridShowAutoFilterRow,
			_ForwardLinkEdge_DataGridShowAutoFilterRow,
			_ForwardStateEdge_DataGridShowAutoFilterRow,
			_View_ReadOnly,
			_View_CollapsedByDefault,
			_PropertyColumn_AllowUpdate,
			_StateColumn_TextFilteringEnabled,
			_StateColumn_ShowIcon,
			_StateColumn_AlphabeticalSorting,
			_SingleNodeGetterExpressionColumn_ShowIcon,
			_NodeListGetterExpressionColumn_ShowIcon,
			_TreeParentNodeColumn_ShowIconInDataGrid,
			_TreeKeyColumn_AllowUpdate,
			_OnlyParentNodeColumn_ShowIconInDataGrid,
			_KeyParentNodeColumn_TextFilteringEnabled,
			_KeyParentNodeColumn_ShowIconInDataGrid,
			_ChildLinkNodesColumn_TextFilteringEnabled,
			_ChildLinkNodesColumn_ShowIconInDataGrid,
			_ContributorNodeColumn_ShowIconInDataGrid,
			_Column_Displayed,
			_SortingColumn_Ascending,
			_WeekBasedIncomingEvent_Monday,
			_WeekBasedIncomingEvent_Tuesday,
			_WeekBasedIncomingEvent_Wednesday,
			_WeekBasedIncomingEvent_Thursday,
			_WeekBasedIncomingEvent_Friday,
			_WeekBasedIncomingEvent_Saturday,
			_WeekBasedIncomingEvent_Sunday,
			_UpdatingIncomingEvent_TriggeredOnInsert,
			_UpdatingIncomingEvent_TriggeredOnDelete,
			_OutgoingAction_BreaksIfConditionIsTrue,
			_InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists,
			_Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent,
			_PropertyEvaluator_SetOnlyOncePerTransaction,
			_OneToOneAttributeEvaluator_SetOnlyOncePerTransaction,
			_Printing_FileVersioning;
		
		
		/// <summary>
		/// Backing fields for IntField handles. Paired names such as _IntField_MinValue and
		/// _IntField_MaxValue are separate handles, each resolved and cached on its own.
		/// </summary>
		IntField 
			_Access_LastUsedPort,
			_Color_Red,
			_Color_Green,
			_Color_Blue,
			_IconSize_Size,
			_Theme_TreeViewFontSize,
			_Theme_PropertyGridFontSize,
			_BaseStringTreeKind_KeyMinLength,
			_BaseStringTreeKind_KeyMaxLength,
			_BaseIntTreeKind_KeyMinValue,
			_BaseIntTreeKind_KeyMaxValue,
			_AutoIncrementTreeKeyProperties_KeyLastValue,
			_StringField_MinLength,
			_StringField_MaxLength,
			_StringField_TextBoxLinesCount,
			_IntField_MinValue,
			_IntField_MaxValue,
			_ImageField_MaxSize;
		
		
		/// <summary>
		/// Backing fields for DoubleField handles. As in every group, the declared type decides
		/// which handle type an accessor for these fields must return.
		/// </summary>
		DoubleField 
			_DoubleField_MinValue,
			_DoubleField_MaxValue,
			_PeriodBasedIncomingEvent_Period;
			
			
		/// <summary>
		/// Backing fields for DecimalField handles. _DecimalField_ names here share their owner
		/// with _DecimalField_Format in the StringField group, so one owner's members are split by
		/// type.
		/// </summary>
		DecimalField 
			_BaseDecimalTreeKind_KeyMinValue,
			_BaseDecimalTreeKind_KeyMaxValue,
			_DecimalField_MinValue,
			_DecimalField_MaxValue;
		
		
		/// <summary>
		/// Backing fields for DateTimeField handles. _Access_ members appear here too, alongside
		/// that owner's string, bool, int and State handles.
		/// </summary>
		DateTimeField 
			_Access_GrantedOn,
			_Access_LastSessionIn,
			_Access_LastSessionOut,
			_Access_CreationDate,
			_BaseDateTimeTreeKind_KeyMinValue,
			_BaseDateTimeTreeKind_KeyMaxValue,
			_DateTimeField_MinValue,
			_DateTimeField_MaxValue,
			_CalendarIncomingEvent_DateTime,
			_CyclicalIncomingEvent_StartsOn,
			_CyclicalIncomingEvent_EndsOn,
			_WeekBasedIncomingEvent_Time;
		
		
		/// <summary>
		/// Backing fields for RankField handles. Besides _Rank members, the group holds names
		/// ending in SettingOrder, NodeSettingOrder and InsertingOrder, so the member names here do
		/// not all end in Rank.
		/// </summary>
		RankField 
			_Theme_Rank,
			_DateTimeTreeKindAccuracy_Rank,
			_KeyKind_Rank,
			_LinkBetweenModeAndCore_Rank,
			_ApplyingOfInheritance_Rank,
			_Property_Rank,
			_Edge_Rank,
			_Column_Rank,
			_PropertyEvaluator_ValueSettingOrder,
			_KeyKindEvaluator_NodeSettingOrder,
			_OneToOneEvaluator_InsertingOrder,
			_OneToOneAttributeEvaluator_ValueSettingOrder;
		
		
		/// <summary>
		/// Backing fields for IconField handles. This group and the single ImageField below are
		/// separate declared types, even though both hold image-related members.
		/// </summary>
		IconField 
			_Color_Icon,
			_Icon_Image,
			_ServiceInformation_Icon,
			_ConditionalNodeIcon_ImageCopy,
			_ViewConditionalNodeIcon_ImageCopy;
			
			
		/// <summary>
		/// The only ImageField backing field, on its own declaration so that its declared type
		/// differs from the IconField group above.
		/// </summary>
		ImageField 
			_Theme_GridBackgroundImage; 
		
		
		/// <summary>
		/// Backing fields declared as State, the largest group after StringField and BoolField.
		/// Owners such as _Theme_, _Kind_ and _Column_ also have members in other groups, so a
		/// change to one owner's members may touch several groups.
		/// </summary>
		State 
			_Access_IpFiltering,
			_Theme_WindowIcon,
			_Theme_TreeViewIconSize,
			_Theme_TreeViewFontFamily,
			_Theme_TreeViewBackgroundColor,
			_Theme_TreeViewDefaultForegroundColor,
			_Theme_TreeViewDefaultFontStyle,
			_Theme_GridBackgroundImageLayout,
			_Theme_PropertyGridIconSize,
			_Theme_PropertyGridFontFamily,
			_Theme_PropertyGridBackgroundColor,
			_Theme_PropertyGridDefaultForegroundColor,
			_Theme_PropertyGridDefaultFontStyle,
			_Role_Theme,
			_AppliArchitect_Config,
			_ConfigPriority_Config,
			_TextStyle_ForegroundColor,
			_TextStyle_BackgroundColor,
			_TextStyle_FontStyle,
			_TextStyle_FontFamily,
			_Kind_NodeIcon,
			_Kind_NodeLabelTextStyle,
			_Kind_GroupingNodeIcon,
			_Kind_GroupingNodeLabelTextStyle,
			_Kind_StorageMode,
			_MonoParentKind_ParentKind,
			_BaseKind_LazyLoading,
			_BaseKind_MigrationBehaviour,
			_BaseTreeKind_NodeKeyTextStyle,
			_BaseTreeKind_NodeKeyTextAlignment,
			_BaseDateTimeTreeKind_DateTimeTreeKindAccuracy,
			_ModeMonoParentKind_BaseMonoParentKind,
			_ModeLinkKind_BaseLinkKind,
			_InheritanceLayer_ParentInheritanceLayer,
			_KeyKind_KeyParentKind,
			_KeyKind_NodeTextStyle,
			_KeyKind_NodeTextAlignment,
			_ContributionLink_NodeTextStyle,
			_ContributionLink_NodeTextAlignment,
			_ModeGenesis_ModePrefix,
			_KeyKindConstraint_KeyParentKind,
			_Property_NodeEditor,
			_Property_NodeTextStyle,
			_Property_NodeTextAlignment,
			_Trigger_Icon,
			_State_StateParentKind,
			_NodeGetter_ReturnedKind,
			_DataTypeGetter_ReturnedDataType,
			_ConditionalNodeIcon_Icon,
			_ConditionalNodeLabelStyle_FontStyle,
			_ConditionalNodeLabelStyle_ForegroundColor,
			_WayVertex_TargetWayVertex,
			_GuiVertex_ReferencedWayVertex,
			_WayBuilder_ParameterKind,
			_GuiWayBuilder_ParameterKind,
			_GuiWayBuilder_ParameterReferenceWayVertex,
			_Edge_SortByDataTypeGetter,
			_LinkEdge_KeyKind,
			_StateEdge_State,
			_ForwardEdge_AlternativeGroupingNodeIcon,
			_View_AlternativeNodeIcon,
			_View_AlternativeNodeLabelTextStyle,
			_ViewConditionalNodeIcon_Icon,
			_ViewConditionalNodeLabelStyle_FontStyle,
			_ViewConditionalNodeLabelStyle_ForegroundColor,
			_StateColumn_WrappingWayVertex,
			_StateColumn_ComboBoxBehavior,
			_StateColumn_SortByDataTypeGetter,
			_TreeParentNodeColumn_WrappingWayVertex,
			_TreeParentNodeColumn_ComboBoxBehavior,
			_TreeParentNodeColumn_SortByDataTypeGetter,
			_OnlyParentNodeColumn_WrappingWayVertex,
			_OnlyParentNodeColumn_ComboBoxBehavior,
			_OnlyParentNodeColumn_SortByDataTypeGetter,
			_KeyParentNodeColumn_WrappingWayVertex,
			_KeyParentNodeColumn_ComboBoxBehavior,
			_KeyParentNodeColumn_SortByDataTypeGetter,
			_ChildLinkNodesColumn_SecondKeyKind,
			_ChildLinkNodesColumn_WrappingWayVertex,
			_ChildLinkNodesColumn_SortByDataTypeGetter,
			_ContributorNodeColumnContributor_WrappingWayVertex,
			_Column_View,
			_Column_TextAlignment,
			_Column_TextStyle,
			_Column_UsedForHeaderAndNameTextAlignment,
			_Column_UsedForHeaderAndNameTextStyle,
			_DisplayedColumn_PreviousDisplayedColumn,
			_DisplayedColumn_TextAlignment,
			_DisplayedColumn_TextStyle,
			_DisplayedColumn_UsedForHeaderAndNameTextAlignment,
			_DisplayedColumn_UsedForHeaderAndNameTextStyle,
			_HidingColumn_HiddenDisplayedColumn,
			_BasicColumn_Column,
			_ModifyingColumn_ModifiedConfiguredColumn,
			_SortingColumn_ConfiguredColumn,
			_LabelColumnTextStyle_TextStyle,
			_ContentColumnTextStyle_TextStyle,
			_SqlFunction_SourceKind,
			_SqlFunctionNonQuery_TargetIntField,
			_SqlFunctionReader_TargetTreeKind,
			_SqlServiceInfo_SqlService,
			_OutgoingAction_DataProcessingLocation,
			_OutgoingNodeAction_TargetKind,
			_ExternalCall_ExternalFunction,
			_SqlArgument_Property;
		
		
		/// <summary>
		/// Backing fields declared as Trigger. The blank lines inside the list only split it
		/// visually; the commas keep it one declaration, so every name up to the semicolon has type
		/// Trigger.
		/// </summary>
		Trigger 
			_RsaPublicKey_GenerateNew,
			_Theme_ApplyToAll,
			_Theme_ApplyToAllNotDefined,
			_Role_CreateDefaultAccess,
			_Kind_DeleteAllNodes,
			_LinkKind_SmartDefaultNaming,
			_LinkKind_CreateParentGetters,
			_LinkKind_InsertFirstModes,
			_LinkKind_DeleteModes,
			_BaseLinkKind_InsertFinalModes,
			_BaseLinkKind_InsertDiagonalFinalModes,
			_ModeLinkKind_InsertDirectCores,
			_ModeLinkKind_DeleteDirectCores,
			_Root_Init,
			_Root_InitBusinessLogic,
			_Root_InitExpressions,
			_Root_InitIcons,
			_Root_InitWays,
			_Root_TestUserError,
			_Root_TestInternalError,
			_Root_TestSendMessage,
			
			_Vertex_RemoveChildrenWays,
			_Vertex_CreateWaysToRoot,
			
			_WayVertex_BuildChildrenWays,
			_WayVertex_CreateDefaultView,
			_WayVertex_CreateDefaultModeViews,
			_WayVertex_CreatePrintingWays,
			_WayVertex_CloneWays,
			
			_GuiVertex_DuplicateNextReferenceEdges,
			
			_WayBuilder_BuildANewWay,
			_GuiWayBuilder_BuildANewGuiWay,
			
			_View_CreateDefaultColumns,
			_View_RemoveAllExistingColumns,
			
			_SystemIncomingEvent_Send,
			_TimeBasedIncomingEvent_Send,
			
			_InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators,
			_OneToOneEvaluator_GeneratePropertyEvaluators;
		
		
		/// <summary>
		/// Backing fields declared as SingleNodeGetter. Several _Root_ members here follow parallel
		/// naming, such as the IconFilter and DsetaClassFilter quartets. Each is still its own
		/// nullable handle with its own lookup.
		/// </summary>
		SingleNodeGetter 
			_Root_RuleSetIconFilter,
			_Root_AccessingIconFilter,
			_Root_DualIconFilter,
			_Root_ApplicationIconFilter,
			_Root_RuleSetDsetaClassFilter,
			_Root_AccessingDsetaClassFilter,
			_Root_DualDsetaClassFilter,
			_Root_ApplicationDsetaClassFilter,
			_Kind_GetBaseKind,
			_BaseLinkKind_FirstKeyKind,
			_IncomingEvent_SourceKind,
			_Root_StartVertex,
			_Vertex_StartingPointKind,
			_ConfiguredColumn_RelatedColumn;
			
			
		/// <summary>
		/// Backing fields declared as NodeListGetter. As with Trigger, the blank lines inside the
		/// list do not end the declaration; the semicolon after _Vertex_SubTreeVertices does.
		/// </summary>
		NodeListGetter 
			_Root_RuleSetKinds,
			_Root_AccessingKinds,
			_Root_DualKinds,
			_Root_ApplicationKinds,
			_Root_ApplicationInheritanceLayers,
			_Root_ApplicationBaseLinkKinds,
			_Root_ApplicationModeMonoParentKind,
			_Root_ApplicationBaseMonoParentKind,
			_Root_RuleSetDsetaClasses,
			_Root_AccessingDsetaClasses,
			_Root_DualDsetaClasses,
			_Root_ApplicationDsetaClasses,
			_Kind_NeighborhoodKinds,
			_Kind_GetAllProperties,
			_Kind_GetChildOnlyMandatoryKinds,
			_Kind_GetChildMandatoryKinds,
			_Kind_GetMandatoryChildhood,
			_Kind_GetOnlyChildhood,
			_Kind_GetHeapChildhood,
			_Kind_GetCoreKinds,
			_Kind_GetAllCoreKinds,
			_Kind_GetChildHeapKinds,
			_Kind_GetModeKinds,
			_Kind_GetAllModeKinds,
			_Kind_GetOnlyAndHeapKinds,
			_Kind_GetOneToOneKinds,
			
			_LinkKind_KeyParentKinds,
			
			_Vertex_NeighborhoodVertices,
			_WayVertex_PreviousOneToOneVertices,
			_WayVertex_NextOneToOneVertices,
			_GuiVertex_PreviousOneToOneVertices,
			_GuiVertex_NextOneToOneVertices,
			_Vertex_SubTreeVertices;
			
			
		/// <summary>
		/// Backing fields declared as DataTypeGetter. _ModeGenesis_ModePrefixValue and _Column_Name
		/// also belong to this type, even though their names do not follow the Is... pattern of
		/// most entries.
		/// </summary>
		DataTypeGetter 
			_Icon_IsRuleSetIcon,
			_Icon_IsAccessingIcon,
			_Icon_IsDualIcon,
			_Icon_IsApplicationIcon,
			_DsetaClass_IsRuleSetDsetaClass,
			_DsetaClass_IsAccessingDsetaClass,
			_DsetaClass_IsDualDsetaClass,
			_DsetaClass_IsApplicationDsetaClass,
			_Kind_IsRuleSetKind,
			_Kind_IsAccessingKind,
			_Kind_IsDualKind,
			_Kind_IsApplicationKind,
			_Kind_IsSupervised,
			_Kind_IsApplicationTreeKind,
			_Kind_IsApplicationLinkKind,
			_Kind_IsApplicationOnlyKind,
			_Kind_IsApplicationOptionalOnlyKind,
			_Kind_IsApplicationStringTreeKind,
			_Kind_IsApplicationIntTreeKind,
			_Kind_IsApplicationRankTreeKind,
			_Kind_IsApplicationAutoIncrementTreeKind,
			_Kind_IsApplicationBaseMonoParentKind,
			_Kind_IsApplicationModeMonoParentKind,
			_Kind_IsApplicationBaseLinkKind,
			_Kind_IsApplicationModeLinkKind,
			_Kind_IsApplicationBaseStringTreeKind,
			_Kind_IsApplicationBaseIntTreeKind,
			_Kind_IsApplicationBaseRankTreeKind,
			_Kind_IsApplicationModeTreeKind,
			_Kind_IsApplicationBaseMandatoryOnlyKind,
			_Kind_IsApplicationBaseOptionalOnlyKind,
			_Kind_IsApplicationModeMandatoryOnlyKind,
			_Kind_IsApplicationModeOptionalOnlyKind,
			_Kind_IsApplicationBaseHeapKind,
			_Kind_IsBaseKindWithoutModes,
			_Kind_IsModeKind,
			_Kind_IsRoot,
			_Kind_IsRole,
			_InheritanceLayer_IsRuleSetInheritanceLayer,
			_InheritanceLayer_IsAccessingInheritanceLayer,
			_InheritanceLayer_IsDualInheritanceLayer,
			_InheritanceLayer_IsApplicationInheritanceLayer,
			_InheritanceLayer_IsRootInheritanceLayer,
			_ModeGenesis_ModePrefixValue,
			_OutgoingAction_IsMessage,
			_OutgoingAction_IsOutgoingNodeAction,
			_Role_IsApplicationRole,
			_Vertex_IsStartVertex,
			
			_Edge_OneToOne,
			_Column_Name;
	
		/// <summary>
		/// Resolves the handle on first read and caches it. Example trace: on the first call
		/// _RootPrivate_RsaPrivateKeyXml is null, so the lookup runs with ("Root()", "RootPrivate",
		/// "Root()", "RsaPrivateKeyXml") and its result is stored. On the second call the field is
		/// non-null, so the stored reference is returned without calling typedRuleSet.
		/// </summary>
		public StringField RootPrivate_RsaPrivateKeyXml
		{ get {
			// The second and fourth arguments repeat the owner and member parts of the backing
			// field's name. A new accessor that mismatches them would cache a handle for a
			// different pair under this name. If the lookup returns null, the field stays null and
			// the next read repeats the lookup.
			if( _RootPrivate_RsaPrivateKeyXml == null) _RootPrivate_RsaPrivateKeyXml = typedRuleSet.StringField( "Root()", "RootPrivate", "Root()", "RsaPrivateKeyXml"); 
			// Returns the cached reference, so every read after a successful lookup yields the
			// same handle object.
			return _RootPrivate_RsaPrivateKeyXml;
		}}
	
		/// <summary>
		/// Same lazy look-up-once-and-cache pattern as RootPrivate_RsaPrivateKeyXml, backed by
		/// _RsaPublicKey_RsaPublicKeyXml.
		/// </summary>
		public StringField RsaPublicKey_RsaPublicKeyXml
		{ get {
			// The first and third arguments are the same "Root()" used for the RootPrivate lookup,
			// so only the second and fourth strings tell these two handles apart. As above, a null
			// result leaves the field null and makes the next read look up again.
			if( _RsaPublicKey_RsaPublicKeyXml == null) _RsaPublicKey_RsaPublicKeyXml = typedRuleSet.StringField( "Root()", "RsaPublicKey", "Root()", "RsaPublicKeyXml"); 
			// Returns the cached handle, or null if the lookup above returned null.
			return _RsaPublicKey_RsaPublicKeyXml;
		}}
		
	}
}
