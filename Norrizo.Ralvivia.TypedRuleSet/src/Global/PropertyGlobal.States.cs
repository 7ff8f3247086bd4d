
/*
 * Exposes State values from the rule set held in typedRuleSet as read-only properties that are
 * built on first read and kept afterwards. Every getter follows one pattern: if its backing field
 * is null it calls typedRuleSet.State with four strings, stores the result in that field and
 * returns the field. The four strings are always "Root()", the text before the underscore in the
 * property name, "Root()" again, and the text after the underscore. No property depends on
 * another, so they can be read in any order, and typedRuleSet is only consulted while a property's
 * field is still null.
 */
using Norrizo.Ralvivia.Expression;



namespace Norrizo.Ralvivia.TypedRuleSet.Global
	{
	public partial class PropertyGlobal : __TypedRuleSetGlobal
		{
		/// <summary>
		/// Built lazily: the first read calls typedRuleSet.State( "Root()", "Kind", "Root()",
		/// "StorageMode" ), stores the result in _Kind_StorageMode and returns it. Each later read
		/// finds the field non-null and returns that same stored reference without calling the rule
		/// set again. Nothing in these getters ever resets the field, so the value lives as long as
		/// this PropertyGlobal instance. typedRuleSet must already be assigned when the first read
		/// happens, because that read dereferences it.
		/// </summary>
		public State Kind_StorageMode
			{
			get
				{
				// Null is the marker for "not built yet". If State ever hands back null, nothing
				// is effectively cached, and the next read repeats the call.
				if ( _Kind_StorageMode == null )
					_Kind_StorageMode = typedRuleSet.State( "Root()", "Kind", "Root()", "StorageMode" );

				// Returns the cached reference, so callers reading this property twice get the
				// identical object both times.
				return _Kind_StorageMode;
				}
			}

		/// <summary>
		/// Same lazy pattern. The pair asked for is "MonoParentKind" with "ParentKind". Compare
		/// ModeMonoParentKind_BaseMonoParentKind further down, which uses different names on both
		/// sides and has its own field.
		/// </summary>
		public State MonoParentKind_ParentKind
			{
			get
				{
				if ( _MonoParentKind_ParentKind == null )
					_MonoParentKind_ParentKind = typedRuleSet.State( "Root()", "MonoParentKind", "Root()", "ParentKind" );

				return _MonoParentKind_ParentKind;
				}
			}

		/// <summary>
		/// This property and BaseKind_MigrationBehaviour pass the same second argument, "BaseKind",
		/// but different fourth arguments. Each has its own backing field and its own first-read
		/// call, so reading one never fills the other.
		/// </summary>
		public State BaseKind_LazyLoading
			{
			get
				{
				if ( _BaseKind_LazyLoading == null )
					_BaseKind_LazyLoading = typedRuleSet.State( "Root()", "BaseKind", "Root()", "LazyLoading" );

				return _BaseKind_LazyLoading;
				}
			}

		/// <summary>
		/// Second of the "BaseKind" pair, with "MigrationBehaviour" as the fourth argument. It is
		/// cached independently of BaseKind_LazyLoading.
		/// </summary>
		public State BaseKind_MigrationBehaviour
			{
			get
				{
				if ( _BaseKind_MigrationBehaviour == null )
					_BaseKind_MigrationBehaviour = typedRuleSet.State( "Root()", "BaseKind", "Root()", "MigrationBehaviour" );

				return _BaseKind_MigrationBehaviour;
				}
			}

		/// <summary>
		/// The two "BaseTreeKind" properties differ only in the fourth argument: "NodeKeyTextStyle"
		/// here and "NodeKeyTextAlignment" below. They should not be confused with the
		/// "NodeTextStyle" and "NodeTextAlignment" names used by KeyKind, ContributionLink and
		/// Property.
		/// </summary>
		public State BaseTreeKind_NodeKeyTextStyle
			{
			get
				{
				if ( _BaseTreeKind_NodeKeyTextStyle == null )
					_BaseTreeKind_NodeKeyTextStyle = typedRuleSet.State( "Root()", "BaseTreeKind", "Root()", "NodeKeyTextStyle" );

				return _BaseTreeKind_NodeKeyTextStyle;
				}
			}

		public State BaseTreeKind_NodeKeyTextAlignment
			{
			get
				{
				if ( _BaseTreeKind_NodeKeyTextAlignment == null )
					_BaseTreeKind_NodeKeyTextAlignment = typedRuleSet.State( "Root()", "BaseTreeKind", "Root()", "NodeKeyTextAlignment" );

				return _BaseTreeKind_NodeKeyTextAlignment;
				}
			}

		/// <summary>
		/// The second argument is "BaseDateTimeTreeKind", which is a distinct string from
		/// "BaseTreeKind". The getter therefore asks the rule set for a different pair from the two
		/// properties above.
		/// </summary>
		public State BaseDateTimeTreeKind_DateTimeTreeKindAccuracy
			{
			get
				{
				if ( _BaseDateTimeTreeKind_DateTimeTreeKindAccuracy == null )
					_BaseDateTimeTreeKind_DateTimeTreeKindAccuracy = typedRuleSet.State( "Root()", "BaseDateTimeTreeKind", "Root()", "DateTimeTreeKindAccuracy" );

				return _BaseDateTimeTreeKind_DateTimeTreeKindAccuracy;
				}
			}

		/// <summary>
		/// Same pattern, asking for "ModeMonoParentKind" with "BaseMonoParentKind". Its field is
		/// filled only by reading this property.
		/// </summary>
		public State ModeMonoParentKind_BaseMonoParentKind
			{
			get
				{
				if ( _ModeMonoParentKind_BaseMonoParentKind == null )
					_ModeMonoParentKind_BaseMonoParentKind = typedRuleSet.State( "Root()", "ModeMonoParentKind", "Root()", "BaseMonoParentKind" );

				return _ModeMonoParentKind_BaseMonoParentKind;
				}
			}

		/// <summary>
		/// It parallels the property above, with "ModeLinkKind" and "BaseLinkKind" as the names. It
		/// is cached separately.
		/// </summary>
		public State ModeLinkKind_BaseLinkKind
			{
			get
				{
				if ( _ModeLinkKind_BaseLinkKind == null )
					_ModeLinkKind_BaseLinkKind = typedRuleSet.State( "Root()", "ModeLinkKind", "Root()", "BaseLinkKind" );

				return _ModeLinkKind_BaseLinkKind;
				}
			}

		/// <summary>
		/// Both names passed here contain "InheritanceLayer": "InheritanceLayer" first and
		/// "ParentInheritanceLayer" second, following the usual order.
		/// </summary>
		public State InheritanceLayer_ParentInheritanceLayer
			{
			get
				{
				if ( _InheritanceLayer_ParentInheritanceLayer == null )
					_InheritanceLayer_ParentInheritanceLayer = typedRuleSet.State( "Root()", "InheritanceLayer", "Root()", "ParentInheritanceLayer" );

				return _InheritanceLayer_ParentInheritanceLayer;
				}
			}

		/// <summary>
		/// Three properties pass "KeyKind" as the second argument. This one also shares its fourth
		/// argument, "KeyParentKind", with KeyKindConstraint_KeyParentKind below. Because the
		/// second arguments differ, the two are separate requests with separate fields.
		/// </summary>
		public State KeyKind_KeyParentKind
			{
			get
				{
				if ( _KeyKind_KeyParentKind == null )
					_KeyKind_KeyParentKind = typedRuleSet.State( "Root()", "KeyKind", "Root()", "KeyParentKind" );

				return _KeyKind_KeyParentKind;
				}
			}

		/// <summary>
		/// "NodeTextStyle" as a fourth argument also appears under ContributionLink and Property.
		/// Each combination gets its own property and its own cached State.
		/// </summary>
		public State KeyKind_NodeTextStyle
			{
			get
				{
				if ( _KeyKind_NodeTextStyle == null )
					_KeyKind_NodeTextStyle = typedRuleSet.State( "Root()", "KeyKind", "Root()", "NodeTextStyle" );

				return _KeyKind_NodeTextStyle;
				}
			}

		/// <summary>
		/// It pairs with KeyKind_NodeTextStyle above. It is the alignment counterpart, with
		/// "NodeTextAlignment" as the fourth argument.
		/// </summary>
		public State KeyKind_NodeTextAlignment
			{
			get
				{
				if ( _KeyKind_NodeTextAlignment == null )
					_KeyKind_NodeTextAlignment = typedRuleSet.State( "Root()", "KeyKind", "Root()", "NodeTextAlignment" );

				return _KeyKind_NodeTextAlignment;
				}
			}

		/// <summary>
		/// The same two fourth names as the KeyKind style and alignment pair, but here the second
		/// argument is "ContributionLink".
		/// </summary>
		public State ContributionLink_NodeTextStyle
			{
			get
				{
				if ( _ContributionLink_NodeTextStyle == null )
					_ContributionLink_NodeTextStyle = typedRuleSet.State( "Root()", "ContributionLink", "Root()", "NodeTextStyle" );

				return _ContributionLink_NodeTextStyle;
				}
			}

		public State ContributionLink_NodeTextAlignment
			{
			get
				{
				if ( _ContributionLink_NodeTextAlignment == null )
					_ContributionLink_NodeTextAlignment = typedRuleSet.State( "Root()", "ContributionLink", "Root()", "NodeTextAlignment" );

				return _ContributionLink_NodeTextAlignment;
				}
			}

		/// <summary>
		/// Asks for "ModeGenesis" with "ModePrefix". It is built on first read like the rest.
		/// </summary>
		public State ModeGenesis_ModePrefix
			{
			get
				{
				if ( _ModeGenesis_ModePrefix == null )
					_ModeGenesis_ModePrefix = typedRuleSet.State( "Root()", "ModeGenesis", "Root()", "ModePrefix" );

				return _ModeGenesis_ModePrefix;
				}
			}

		/// <summary>
		/// Shares "KeyParentKind" with KeyKind_KeyParentKind but passes "KeyKindConstraint" first.
		/// It is therefore a different request, stored in its own field.
		/// </summary>
		public State KeyKindConstraint_KeyParentKind
			{
			get
				{
				if ( _KeyKindConstraint_KeyParentKind == null )
					_KeyKindConstraint_KeyParentKind = typedRuleSet.State( "Root()", "KeyKindConstraint", "Root()", "KeyParentKind" );

				return _KeyKindConstraint_KeyParentKind;
				}
			}

		/// <summary>
		/// Three properties use "Property" as the second argument. This one asks for "NodeEditor",
		/// and the next two repeat the NodeTextStyle and NodeTextAlignment pair.
		/// </summary>
		public State Property_NodeEditor
			{
			get
				{
				if ( _Property_NodeEditor == null )
					_Property_NodeEditor = typedRuleSet.State( "Root()", "Property", "Root()", "NodeEditor" );

				return _Property_NodeEditor;
				}
			}

		public State Property_NodeTextStyle
			{
			get
				{
				if ( _Property_NodeTextStyle == null )
					_Property_NodeTextStyle = typedRuleSet.State( "Root()", "Property", "Root()", "NodeTextStyle" );

				return _Property_NodeTextStyle;
				}
			}

		public State Property_NodeTextAlignment
			{
			get
				{
				if ( _Property_NodeTextAlignment == null )
					_Property_NodeTextAlignment = typedRuleSet.State( "Root()", "Property", "Root()", "NodeTextAlignment" );

				return _Property_NodeTextAlignment;
				}
			}

		/// <summary>
		/// "Icon" is the fourth argument here and also under ConditionalNodeIcon and
		/// ViewConditionalNodeIcon. Only the second argument tells these three requests apart.
		/// </summary>
		public State Trigger_Icon
			{
			get
				{
				if ( _Trigger_Icon == null )
					_Trigger_Icon = typedRuleSet.State( "Root()", "Trigger", "Root()", "Icon" );

				return _Trigger_Icon;
				}
			}

		/// <summary>
		/// The strings "State" and "StateParentKind" passed here are plain names handed to the rule
		/// set. They are unrelated to the State type that this property returns.
		/// </summary>
		public State State_StateParentKind
			{
			get
				{
				if ( _State_StateParentKind == null )
					_State_StateParentKind = typedRuleSet.State( "Root()", "State", "Root()", "StateParentKind" );

				return _State_StateParentKind;
				}
			}

		/// <summary>
		/// Asks for "NodeGetter" with "ReturnedKind". Compare DataTypeGetter_ReturnedDataType next,
		/// which follows the same shape.
		/// </summary>
		public State NodeGetter_ReturnedKind
			{
			get
				{
				if ( _NodeGetter_ReturnedKind == null )
					_NodeGetter_ReturnedKind = typedRuleSet.State( "Root()", "NodeGetter", "Root()", "ReturnedKind" );

				return _NodeGetter_ReturnedKind;
				}
			}

		public State DataTypeGetter_ReturnedDataType
			{
			get
				{
				if ( _DataTypeGetter_ReturnedDataType == null )
					_DataTypeGetter_ReturnedDataType = typedRuleSet.State( "Root()", "DataTypeGetter", "Root()", "ReturnedDataType" );

				return _DataTypeGetter_ReturnedDataType;
				}
			}

		/// <summary>
		/// First of three "ConditionalNode..." properties. The View-prefixed set further down
		/// mirrors them one for one, with "ViewConditionalNode..." as the second argument.
		/// </summary>
		public State ConditionalNodeIcon_Icon
			{
			get
				{
				if ( _ConditionalNodeIcon_Icon == null )
					_ConditionalNodeIcon_Icon = typedRuleSet.State( "Root()", "ConditionalNodeIcon", "Root()", "Icon" );

				return _ConditionalNodeIcon_Icon;
				}
			}

		/// <summary>
		/// The "ConditionalNodeLabelStyle" pair asks for "FontStyle" and "ForegroundColor". Each is
		/// cached on its own first read.
		/// </summary>
		public State ConditionalNodeLabelStyle_FontStyle
			{
			get
				{
				if ( _ConditionalNodeLabelStyle_FontStyle == null )
					_ConditionalNodeLabelStyle_FontStyle = typedRuleSet.State( "Root()", "ConditionalNodeLabelStyle", "Root()", "FontStyle" );

				return _ConditionalNodeLabelStyle_FontStyle;
				}
			}

		public State ConditionalNodeLabelStyle_ForegroundColor
			{
			get
				{
				if ( _ConditionalNodeLabelStyle_ForegroundColor == null )
					_ConditionalNodeLabelStyle_ForegroundColor = typedRuleSet.State( "Root()", "ConditionalNodeLabelStyle", "Root()", "ForegroundColor" );

				return _ConditionalNodeLabelStyle_ForegroundColor;
				}
			}

		/// <summary>
		/// Both names contain "WayVertex": "WayVertex" first and "TargetWayVertex" second.
		/// </summary>
		public State WayVertex_TargetWayVertex
			{
			get
				{
				if ( _WayVertex_TargetWayVertex == null )
					_WayVertex_TargetWayVertex = typedRuleSet.State( "Root()", "WayVertex", "Root()", "TargetWayVertex" );

				return _WayVertex_TargetWayVertex;
				}
			}

		public State GuiVertex_ReferencedWayVertex
			{
			get
				{
				if ( _GuiVertex_ReferencedWayVertex == null )
					_GuiVertex_ReferencedWayVertex = typedRuleSet.State( "Root()", "GuiVertex", "Root()", "ReferencedWayVertex" );

				return _GuiVertex_ReferencedWayVertex;
				}
			}

		/// <summary>
		/// "ParameterKind" is also the fourth argument of GuiWayBuilder_ParameterKind. The second
		/// argument, "WayBuilder" versus "GuiWayBuilder", is what separates the two requests.
		/// </summary>
		public State WayBuilder_ParameterKind
			{
			get
				{
				if ( _WayBuilder_ParameterKind == null )
					_WayBuilder_ParameterKind = typedRuleSet.State( "Root()", "WayBuilder", "Root()", "ParameterKind" );

				return _WayBuilder_ParameterKind;
				}
			}

		public State GuiWayBuilder_ParameterKind
			{
			get
				{
				if ( _GuiWayBuilder_ParameterKind == null )
					_GuiWayBuilder_ParameterKind = typedRuleSet.State( "Root()", "GuiWayBuilder", "Root()", "ParameterKind" );

				return _GuiWayBuilder_ParameterKind;
				}
			}

		/// <summary>
		/// Second property of the "GuiWayBuilder" pair. It asks for "ParameterReferenceWayVertex"
		/// and has its own field.
		/// </summary>
		public State GuiWayBuilder_ParameterReferenceWayVertex
			{
			get
				{
				if ( _GuiWayBuilder_ParameterReferenceWayVertex == null )
					_GuiWayBuilder_ParameterReferenceWayVertex = typedRuleSet.State( "Root()", "GuiWayBuilder", "Root()", "ParameterReferenceWayVertex" );

				return _GuiWayBuilder_ParameterReferenceWayVertex;
				}
			}

		/// <summary>
		/// "SortByDataTypeGetter" as a fourth argument recurs under StateColumn,
		/// TreeParentNodeColumn, OnlyParentNodeColumn, KeyParentNodeColumn and
		/// ChildLinkNodesColumn. Each of those is a separate property with a separate cached value.
		/// </summary>
		public State Edge_SortByDataTypeGetter
			{
			get
				{
				if ( _Edge_SortByDataTypeGetter == null )
					_Edge_SortByDataTypeGetter = typedRuleSet.State( "Root()", "Edge", "Root()", "SortByDataTypeGetter" );

				return _Edge_SortByDataTypeGetter;
				}
			}

		public State LinkEdge_KeyKind
			{
			get
				{
				if ( _LinkEdge_KeyKind == null )
					_LinkEdge_KeyKind = typedRuleSet.State( "Root()", "LinkEdge", "Root()", "KeyKind" );

				return _LinkEdge_KeyKind;
				}
			}

		/// <summary>
		/// The fourth argument is the string "State", which is a name passed to the rule set and
		/// not a reference to the returned type.
		/// </summary>
		public State StateEdge_State
			{
			get
				{
				if ( _StateEdge_State == null )
					_StateEdge_State = typedRuleSet.State( "Root()", "StateEdge", "Root()", "State" );

				return _StateEdge_State;
				}
			}

		public State ForwardEdge_AlternativeGroupingNodeIcon
			{
			get
				{
				if ( _ForwardEdge_AlternativeGroupingNodeIcon == null )
					_ForwardEdge_AlternativeGroupingNodeIcon = typedRuleSet.State( "Root()", "ForwardEdge", "Root()", "AlternativeGroupingNodeIcon" );

				return _ForwardEdge_AlternativeGroupingNodeIcon;
				}
			}

		/// <summary>
		/// The two "View" properties ask for "AlternativeNodeIcon" and
		/// "AlternativeNodeLabelTextStyle". Compare ForwardEdge_AlternativeGroupingNodeIcon just
		/// above, which passes a different fourth name.
		/// </summary>
		public State View_AlternativeNodeIcon
			{
			get
				{
				if ( _View_AlternativeNodeIcon == null )
					_View_AlternativeNodeIcon = typedRuleSet.State( "Root()", "View", "Root()", "AlternativeNodeIcon" );

				return _View_AlternativeNodeIcon;
				}
			}

		public State View_AlternativeNodeLabelTextStyle
			{
			get
				{
				if ( _View_AlternativeNodeLabelTextStyle == null )
					_View_AlternativeNodeLabelTextStyle = typedRuleSet.State( "Root()", "View", "Root()", "AlternativeNodeLabelTextStyle" );

				return _View_AlternativeNodeLabelTextStyle;
				}
			}

		/// <summary>
		/// It mirrors ConditionalNodeIcon_Icon, with "ViewConditionalNodeIcon" as the second
		/// argument instead.
		/// </summary>
		public State ViewConditionalNodeIcon_Icon
			{
			get
				{
				if ( _ViewConditionalNodeIcon_Icon == null )
					_ViewConditionalNodeIcon_Icon = typedRuleSet.State( "Root()", "ViewConditionalNodeIcon", "Root()", "Icon" );

				return _ViewConditionalNodeIcon_Icon;
				}
			}

		/// <summary>
		/// It mirrors ConditionalNodeLabelStyle_FontStyle, and the next property mirrors
		/// ConditionalNodeLabelStyle_ForegroundColor. Each pair differs only in its second
		/// argument.
		/// </summary>
		public State ViewConditionalNodeLabelStyle_FontStyle
			{
			get
				{
				if ( _ViewConditionalNodeLabelStyle_FontStyle == null )
					_ViewConditionalNodeLabelStyle_FontStyle = typedRuleSet.State( "Root()", "ViewConditionalNodeLabelStyle", "Root()", "FontStyle" );

				return _ViewConditionalNodeLabelStyle_FontStyle;
				}
			}

		public State ViewConditionalNodeLabelStyle_ForegroundColor
			{
			get
				{
				if ( _ViewConditionalNodeLabelStyle_ForegroundColor == null )
					_ViewConditionalNodeLabelStyle_ForegroundColor = typedRuleSet.State( "Root()", "ViewConditionalNodeLabelStyle", "Root()", "ForegroundColor" );

				return _ViewConditionalNodeLabelStyle_ForegroundColor;
				}
			}

		/// <summary>
		/// Four column names, StateColumn, TreeParentNodeColumn, OnlyParentNodeColumn and
		/// KeyParentNodeColumn, each get the same three fourth names: "WrappingWayVertex",
		/// "ComboBoxBehavior" and "SortByDataTypeGetter". That gives twelve independent lazily
		/// built properties.
		/// </summary>
		public State StateColumn_WrappingWayVertex
			{
			get
				{
				if ( _StateColumn_WrappingWayVertex == null )
					_StateColumn_WrappingWayVertex = typedRuleSet.State( "Root()", "StateColumn", "Root()", "WrappingWayVertex" );

				return _StateColumn_WrappingWayVertex;
				}
			}

		public State StateColumn_ComboBoxBehavior
			{
			get
				{
				if ( _StateColumn_ComboBoxBehavior == null )
					_StateColumn_ComboBoxBehavior = typedRuleSet.State( "Root()", "StateColumn", "Root()", "ComboBoxBehavior" );

				return _StateColumn_ComboBoxBehavior;
				}
			}

		public State StateColumn_SortByDataTypeGetter
			{
			get
				{
				if ( _StateColumn_SortByDataTypeGetter == null )
					_StateColumn_SortByDataTypeGetter = typedRuleSet.State( "Root()", "StateColumn", "Root()", "SortByDataTypeGetter" );

				return _StateColumn_SortByDataTypeGetter;
				}
			}

		/// <summary>
		/// The "TreeParentNodeColumn" trio repeats the StateColumn fourth names in the same order.
		/// Only the second argument changes.
		/// </summary>
		public State TreeParentNodeColumn_WrappingWayVertex
			{
			get
				{
				if ( _TreeParentNodeColumn_WrappingWayVertex == null )
					_TreeParentNodeColumn_WrappingWayVertex = typedRuleSet.State( "Root()", "TreeParentNodeColumn", "Root()", "WrappingWayVertex" );

				return _TreeParentNodeColumn_WrappingWayVertex;
				}
			}

		public State TreeParentNodeColumn_ComboBoxBehavior
			{
			get
				{
				if ( _TreeParentNodeColumn_ComboBoxBehavior == null )
					_TreeParentNodeColumn_ComboBoxBehavior = typedRuleSet.State( "Root()", "TreeParentNodeColumn", "Root()", "ComboBoxBehavior" );

				return _TreeParentNodeColumn_ComboBoxBehavior;
				}
			}

		public State TreeParentNodeColumn_SortByDataTypeGetter
			{
			get
				{
				if ( _TreeParentNodeColumn_SortByDataTypeGetter == null )
					_TreeParentNodeColumn_SortByDataTypeGetter = typedRuleSet.State( "Root()", "TreeParentNodeColumn", "Root()", "SortByDataTypeGetter" );

				return _TreeParentNodeColumn_SortByDataTypeGetter;
				}
			}

		/// <summary>
		/// The "OnlyParentNodeColumn" trio follows the same three fourth names. Every one of them
		/// has its own field.
		/// </summary>
		public State OnlyParentNodeColumn_WrappingWayVertex
			{
			get
				{
				if ( _OnlyParentNodeColumn_WrappingWayVertex == null )
					_OnlyParentNodeColumn_WrappingWayVertex = typedRuleSet.State( "Root()", "OnlyParentNodeColumn", "Root()", "WrappingWayVertex" );

				return _OnlyParentNodeColumn_WrappingWayVertex;
				}
			}

		public State OnlyParentNodeColumn_ComboBoxBehavior
			{
			get
				{
				if ( _OnlyParentNodeColumn_ComboBoxBehavior == null )
					_OnlyParentNodeColumn_ComboBoxBehavior = typedRuleSet.State( "Root()", "OnlyParentNodeColumn", "Root()", "ComboBoxBehavior" );

				return _OnlyParentNodeColumn_ComboBoxBehavior;
				}
			}

		public State OnlyParentNodeColumn_SortByDataTypeGetter
			{
			get
				{
				if ( _OnlyParentNodeColumn_SortByDataTypeGetter == null )
					_OnlyParentNodeColumn_SortByDataTypeGetter = typedRuleSet.State( "Root()", "OnlyParentNodeColumn", "Root()", "SortByDataTypeGetter" );

				return _OnlyParentNodeColumn_SortByDataTypeGetter;
				}
			}

		/// <summary>
		/// The "KeyParentNodeColumn" trio uses the same three fourth names. It completes the set of
		/// four column names that share them.
		/// </summary>
		public State KeyParentNodeColumn_WrappingWayVertex
			{
			get
				{
				if ( _KeyParentNodeColumn_WrappingWayVertex == null )
					_KeyParentNodeColumn_WrappingWayVertex = typedRuleSet.State( "Root()", "KeyParentNodeColumn", "Root()", "WrappingWayVertex" );

				return _KeyParentNodeColumn_WrappingWayVertex;
				}
			}

		public State KeyParentNodeColumn_ComboBoxBehavior
			{
			get
				{
				if ( _KeyParentNodeColumn_ComboBoxBehavior == null )
					_KeyParentNodeColumn_ComboBoxBehavior = typedRuleSet.State( "Root()", "KeyParentNodeColumn", "Root()", "ComboBoxBehavior" );

				return _KeyParentNodeColumn_ComboBoxBehavior;
				}
			}

		public State KeyParentNodeColumn_SortByDataTypeGetter
			{
			get
				{
				if ( _KeyParentNodeColumn_SortByDataTypeGetter == null )
					_KeyParentNodeColumn_SortByDataTypeGetter = typedRuleSet.State( "Root()", "KeyParentNodeColumn", "Root()", "SortByDataTypeGetter" );

				return _KeyParentNodeColumn_SortByDataTypeGetter;
				}
			}

		/// <summary>
		/// "ChildLinkNodesColumn" breaks the trio shape: it has "SecondKeyKind" in place of
		/// "ComboBoxBehavior", and keeps "WrappingWayVertex" and "SortByDataTypeGetter".
		/// </summary>
		public State ChildLinkNodesColumn_SecondKeyKind
			{
			get
				{
				if ( _ChildLinkNodesColumn_SecondKeyKind == null )
					_ChildLinkNodesColumn_SecondKeyKind = typedRuleSet.State( "Root()", "ChildLinkNodesColumn", "Root()", "SecondKeyKind" );

				return _ChildLinkNodesColumn_SecondKeyKind;
				}
			}

		public State ChildLinkNodesColumn_WrappingWayVertex
			{
			get
				{
				if ( _ChildLinkNodesColumn_WrappingWayVertex == null )
					_ChildLinkNodesColumn_WrappingWayVertex = typedRuleSet.State( "Root()", "ChildLinkNodesColumn", "Root()", "WrappingWayVertex" );

				return _ChildLinkNodesColumn_WrappingWayVertex;
				}
			}

		public State ChildLinkNodesColumn_SortByDataTypeGetter
			{
			get
				{
				if ( _ChildLinkNodesColumn_SortByDataTypeGetter == null )
					_ChildLinkNodesColumn_SortByDataTypeGetter = typedRuleSet.State( "Root()", "ChildLinkNodesColumn", "Root()", "SortByDataTypeGetter" );

				return _ChildLinkNodesColumn_SortByDataTypeGetter;
				}
			}

		/// <summary>
		/// The only property here with "ContributorNodeColumnContributor" as its second argument.
		/// Like the others, it asks for "WrappingWayVertex".
		/// </summary>
		public State ContributorNodeColumnContributor_WrappingWayVertex
			{
			get
				{
				if ( _ContributorNodeColumnContributor_WrappingWayVertex == null )
					_ContributorNodeColumnContributor_WrappingWayVertex = typedRuleSet.State( "Root()", "ContributorNodeColumnContributor", "Root()", "WrappingWayVertex" );

				return _ContributorNodeColumnContributor_WrappingWayVertex;
				}
			}

		/// <summary>
		/// Five "Column" properties follow. The last four of them, TextAlignment, TextStyle,
		/// UsedForHeaderAndNameTextAlignment and UsedForHeaderAndNameTextStyle, are repeated under
		/// "DisplayedColumn" with the same fourth names.
		/// </summary>
		public State Column_View
			{
			get
				{
				if ( _Column_View == null )
					_Column_View = typedRuleSet.State( "Root()", "Column", "Root()", "View" );

				return _Column_View;
				}
			}

		public State Column_TextAlignment
			{
			get
				{
				if ( _Column_TextAlignment == null )
					_Column_TextAlignment = typedRuleSet.State( "Root()", "Column", "Root()", "TextAlignment" );

				return _Column_TextAlignment;
				}
			}

		public State Column_TextStyle
			{
			get
				{
				if ( _Column_TextStyle == null )
					_Column_TextStyle = typedRuleSet.State( "Root()", "Column", "Root()", "TextStyle" );

				return _Column_TextStyle;
				}
			}

		public State Column_UsedForHeaderAndNameTextAlignment
			{
			get
				{
				if ( _Column_UsedForHeaderAndNameTextAlignment == null )
					_Column_UsedForHeaderAndNameTextAlignment = typedRuleSet.State( "Root()", "Column", "Root()", "UsedForHeaderAndNameTextAlignment" );

				return _Column_UsedForHeaderAndNameTextAlignment;
				}
			}

		public State Column_UsedForHeaderAndNameTextStyle
			{
			get
				{
				if ( _Column_UsedForHeaderAndNameTextStyle == null )
					_Column_UsedForHeaderAndNameTextStyle = typedRuleSet.State( "Root()", "Column", "Root()", "UsedForHeaderAndNameTextStyle" );

				return _Column_UsedForHeaderAndNameTextStyle;
				}
			}

		/// <summary>
		/// "DisplayedColumn" appears inside its own fourth argument, "PreviousDisplayedColumn". The
		/// name is still passed as an opaque string in the fourth position.
		/// </summary>
		public State DisplayedColumn_PreviousDisplayedColumn
			{
			get
				{
				if ( _DisplayedColumn_PreviousDisplayedColumn == null )
					_DisplayedColumn_PreviousDisplayedColumn = typedRuleSet.State( "Root()", "DisplayedColumn", "Root()", "PreviousDisplayedColumn" );

				return _DisplayedColumn_PreviousDisplayedColumn;
				}
			}

		/// <summary>
		/// It matches Column_TextAlignment except for the second argument. The same holds for the
		/// three DisplayedColumn properties after it, each against its Column counterpart.
		/// </summary>
		public State DisplayedColumn_TextAlignment
			{
			get
				{
				if ( _DisplayedColumn_TextAlignment == null )
					_DisplayedColumn_TextAlignment = typedRuleSet.State( "Root()", "DisplayedColumn", "Root()", "TextAlignment" );

				return _DisplayedColumn_TextAlignment;
				}
			}

		public State DisplayedColumn_TextStyle
			{
			get
				{
				if ( _DisplayedColumn_TextStyle == null )
					_DisplayedColumn_TextStyle = typedRuleSet.State( "Root()", "DisplayedColumn", "Root()", "TextStyle" );

				return _DisplayedColumn_TextStyle;
				}
			}

		public State DisplayedColumn_UsedForHeaderAndNameTextAlignment
			{
			get
				{
				if ( _DisplayedColumn_UsedForHeaderAndNameTextAlignment == null )
					_DisplayedColumn_UsedForHeaderAndNameTextAlignment = typedRuleSet.State( "Root()", "DisplayedColumn", "Root()", "UsedForHeaderAndNameTextAlignment" );

				return _DisplayedColumn_UsedForHeaderAndNameTextAlignment;
				}
			}

		public State DisplayedColumn_UsedForHeaderAndNameTextStyle
			{
			get
				{
				if ( _DisplayedColumn_UsedForHeaderAndNameTextStyle == null )
					_DisplayedColumn_UsedForHeaderAndNameTextStyle = typedRuleSet.State( "Root()", "DisplayedColumn", "Root()", "UsedForHeaderAndNameTextStyle" );

				return _DisplayedColumn_UsedForHeaderAndNameTextStyle;
				}
			}

		/// <summary>
		/// Asks for "HidingColumn" with "HiddenDisplayedColumn". It is built on its first read
		/// only.
		/// </summary>
		public State HidingColumn_HiddenDisplayedColumn
			{
			get
				{
				if ( _HidingColumn_HiddenDisplayedColumn == null )
					_HidingColumn_HiddenDisplayedColumn = typedRuleSet.State( "Root()", "HidingColumn", "Root()", "HiddenDisplayedColumn" );

				return _HidingColumn_HiddenDisplayedColumn;
				}
			}

		/// <summary>
		/// The fourth argument, "Column", is the same string passed as the second argument by the
		/// Column properties above. Here it sits in the other position.
		/// </summary>
		public State BasicColumn_Column
			{
			get
				{
				if ( _BasicColumn_Column == null )
					_BasicColumn_Column = typedRuleSet.State( "Root()", "BasicColumn", "Root()", "Column" );

				return _BasicColumn_Column;
				}
			}

		/// <summary>
		/// Asks for "ModifyingColumn" with "ModifiedConfiguredColumn". Compare
		/// SortingColumn_ConfiguredColumn next, whose fourth name is "ConfiguredColumn".
		/// </summary>
		public State ModifyingColumn_ModifiedConfiguredColumn
			{
			get
				{
				if ( _ModifyingColumn_ModifiedConfiguredColumn == null )
					_ModifyingColumn_ModifiedConfiguredColumn = typedRuleSet.State( "Root()", "ModifyingColumn", "Root()", "ModifiedConfiguredColumn" );

				return _ModifyingColumn_ModifiedConfiguredColumn;
				}
			}

		public State SortingColumn_ConfiguredColumn
			{
			get
				{
				if ( _SortingColumn_ConfiguredColumn == null )
					_SortingColumn_ConfiguredColumn = typedRuleSet.State( "Root()", "SortingColumn", "Root()", "ConfiguredColumn" );

				return _SortingColumn_ConfiguredColumn;
				}
			}

		/// <summary>
		/// The label and content column text style properties both ask for "TextStyle" and differ
		/// only in the second argument.
		/// </summary>
		public State LabelColumnTextStyle_TextStyle
			{
			get
				{
				if ( _LabelColumnTextStyle_TextStyle == null )
					_LabelColumnTextStyle_TextStyle = typedRuleSet.State( "Root()", "LabelColumnTextStyle", "Root()", "TextStyle" );

				return _LabelColumnTextStyle_TextStyle;
				}
			}

		public State ContentColumnTextStyle_TextStyle
			{
			get
				{
				if ( _ContentColumnTextStyle_TextStyle == null )
					_ContentColumnTextStyle_TextStyle = typedRuleSet.State( "Root()", "ContentColumnTextStyle", "Root()", "TextStyle" );

				return _ContentColumnTextStyle_TextStyle;
				}
			}

		/// <summary>
		/// Four SQL-related properties close the class: "SqlFunction", "SqlFunctionNonQuery",
		/// "SqlFunctionReader" and "SqlServiceInfo". Each is paired with its own fourth name.
		/// </summary>
		public State SqlFunction_SourceKind
			{
			get
				{
				if ( _SqlFunction_SourceKind == null )
					_SqlFunction_SourceKind = typedRuleSet.State( "Root()", "SqlFunction", "Root()", "SourceKind" );

				return _SqlFunction_SourceKind;
				}
			}

		public State SqlFunctionNonQuery_TargetIntField
			{
			get
				{
				if ( _SqlFunctionNonQuery_TargetIntField == null )
					_SqlFunctionNonQuery_TargetIntField = typedRuleSet.State( "Root()", "SqlFunctionNonQuery", "Root()", "TargetIntField" );

				return _SqlFunctionNonQuery_TargetIntField;
				}
			}

		public State SqlFunctionReader_TargetTreeKind
			{
			get
				{
				if ( _SqlFunctionReader_TargetTreeKind == null )
					_SqlFunctionReader_TargetTreeKind = typedRuleSet.State( "Root()", "SqlFunctionReader", "Root()", "TargetTreeKind" );

				return _SqlFunctionReader_TargetTreeKind;
				}
			}

		/// <summary>
		/// Last property, following the same pattern: on its first read it requests
		/// "SqlServiceInfo" with "SqlService", and later reads return the stored value.
		/// </summary>
		public State SqlServiceInfo_SqlService
			{
			get
				{
				if ( _SqlServiceInfo_SqlService == null )
					_SqlServiceInfo_SqlService = typedRuleSet.State( "Root()", "SqlServiceInfo", "Root()", "SqlService" );

				return _SqlServiceInfo_SqlService;
				}
			}
		}
	}
