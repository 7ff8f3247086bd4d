/*
 * Resolves a fixed set of KeyKind entries from a TypedRuleSet and re-exposes that rule set's
 * KeyKind change notifications as typed events. Each lazy property asks typedRuleSet.KeyKind for a
 * three-part path that always starts with "Root()". It stores the answer in its backing field and
 * returns the stored value on later gets while that value is non-null. Each event accessor
 * attaches or detaches a handler on a source under typedRuleSet.Structure, wrapped in a small
 * struct whose Perform method turns the raw node and node-set arguments into a KeyKind and an
 * EventContextArgs. The rule set passed to the constructor is the only shared state.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Holds 52 cached KeyKind fields in 26 pairs, each named Group_Role after the second and third
	/// path segments, plus Before, After and JustAfter events. Whole-node events map onto
	/// Structure.KeyKind. The Code events map to BeforeKeyChange, OnKeyChange and
	/// JustAfterKeyChange, while AfterChange, AfterInsert and AfterDelete map by name. Attribute
	/// events use the Structure.KeyKind__X sources, where AfterUpdateX hooks OnChange, not an
	/// AfterChange member. The Before group has no insert event; insertion is exposed only as
	/// AfterInsert and JustAfterInsert.
	/// </summary>
	public class KeyKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The rule set every member reads. The properties call its KeyKind lookup, and the event
		/// accessors reach its Structure. Each convertor gets its own copy of the reference, so the
		/// KeyKind and EventContextArgs built inside Perform are bound to this same rule set. It is
		/// assigned only in the constructor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
    		
			/// <summary>
			/// Backing field for LinkBetweenAccessAndRole_Access. Null means "Root()",
			/// "LinkBetweenAccessAndRole", "Access" has not been looked up yet, or that the lookup
			/// returned null. In the second case the field stays null and the next get calls
			/// typedRuleSet.KeyKind again.
			/// </summary>
			private KeyKind _LinkBetweenAccessAndRole_Access;
			/// <summary>
			/// Cache for segments "LinkBetweenAccessAndRole" and "Role". It shares its second
			/// segment with the field above, so renaming that entry means editing both getters,
			/// because the compiler does not check the path strings.
			/// </summary>
			private KeyKind _LinkBetweenAccessAndRole_Role;
			/// <summary>
			/// First get of IconFiltering_Icon finds this field null and calls
			/// typedRuleSet.KeyKind("Root()", "IconFiltering", "Icon"). It stores the result here
			/// and returns it. A second get sees a non-null value and returns the same reference
			/// without another lookup.
			/// </summary>
			private KeyKind _IconFiltering_Icon;
			/// <summary>
			/// Holds the result for "IconFiltering"/"IconFilter". Its third segment differs from
			/// the field above only by the suffix "Filter". A slip in either string is not caught
			/// at compile time, since the path is passed only as string arguments.
			/// </summary>
			private KeyKind _IconFiltering_IconFilter;
			/// <summary>
			/// Filled from "Root()", "DsetaClassFiltering", "DsetaClass" on the first read of
			/// DsetaClassFiltering_DsetaClass. Only the getter writes it, so setting it back to
			/// null is the only way to make the class repeat this lookup.
			/// </summary>
			private KeyKind _DsetaClassFiltering_DsetaClass;
			/// <summary>
			/// Cache for "DsetaClassFiltering"/"DsetaClassFilter". Nothing in this class clears it,
			/// so once it is resolved the same KeyKind is handed out for the life of this object,
			/// whatever happens to the rule set afterwards.
			/// </summary>
			private KeyKind _DsetaClassFiltering_DsetaClassFilter;
			/// <summary>
			/// Holds the KeyKind at "Root()"/"ContributionLink"/"BaseHeapKind". Reading it does not
			/// resolve its partner field below, because each of the pair has its own null check and
			/// lookup.
			/// </summary>
			private KeyKind _ContributionLink_BaseHeapKind;
			/// <summary>
			/// Cache for "ContributionLink"/"ContributorDsetaClass". "ContributionLink" is also the
			/// third segment of a ContributorNodeColumnContributor field below, but that is a
			/// different path with its own field and lookup.
			/// </summary>
			private KeyKind _ContributionLink_ContributorDsetaClass;
			/// <summary>
			/// Result of typedRuleSet.KeyKind("Root()", "LinkBetweenModeAndCore", "ModeKind"),
			/// stored on the first get of LinkBetweenModeAndCore_ModeKind and reused while
			/// non-null.
			/// </summary>
			private KeyKind _LinkBetweenModeAndCore_ModeKind;
			/// <summary>
			/// Cache for "LinkBetweenModeAndCore"/"CoreKind". It is resolved independently of
			/// ModeKind, so the two lookups run only when each property is first read, and in
			/// whatever order callers read them.
			/// </summary>
			private KeyKind _LinkBetweenModeAndCore_CoreKind;
			/// <summary>
			/// Holds "ApplyingOfInheritance"/"BaseMonoParentKind". The first segment "Root()" is
			/// passed as a literal by every getter in this class, so all 52 lookups begin from the
			/// same root string.
			/// </summary>
			private KeyKind _ApplyingOfInheritance_BaseMonoParentKind;
			/// <summary>
			/// Cache for "ApplyingOfInheritance"/"InheritanceLayer". Until the property is read,
			/// this stays null and no lookup cost is paid.
			/// </summary>
			private KeyKind _ApplyingOfInheritance_InheritanceLayer;
			/// <summary>
			/// Holds the KeyKind at "Root()"/"ModeGenesis"/"ModeMonoParentKind", filled by the
			/// ModeGenesis_ModeMonoParentKind getter.
			/// </summary>
			private KeyKind _ModeGenesis_ModeMonoParentKind;
			/// <summary>
			/// Cache for "ModeGenesis"/"ApplyingOfInheritance". Its third segment equals the second
			/// segment of the two fields above. Because the getter passes "ModeGenesis" second,
			/// this is a distinct path and cache, not a shared one.
			/// </summary>
			private KeyKind _ModeGenesis_ApplyingOfInheritance;
			/// <summary>
			/// Holds "KeyKindConstraint"/"ModeLinkKind", looked up once on first read and then
			/// returned from this field.
			/// </summary>
			private KeyKind _KeyKindConstraint_ModeLinkKind;
			/// <summary>
			/// Cache for "KeyKindConstraint"/"KeyKind". Here "KeyKind" is a path string, not the
			/// type name. The same third segment recurs under KeyParentNodeColumn,
			/// ChildLinkNodesColumn and KeyKindEvaluator, each with its own field and lookup.
			/// </summary>
			private KeyKind _KeyKindConstraint_KeyKind;
			/// <summary>
			/// Holds "PropertyGroup"/"Kind". The third segment "Kind" is also passed by the View,
			/// ClientAddOnRoleKind, PlugInRoleKind, PublicRoleKind and OneToOneEvaluator getters.
			/// Only the second segment tells these six paths apart.
			/// </summary>
			private KeyKind _PropertyGroup_Kind;
			/// <summary>
			/// Cache for "PropertyGroup"/"Config". "Config" is also the third segment under
			/// ConfiguredView, and the two are kept in separate fields.
			/// </summary>
			private KeyKind _PropertyGroup_Config;
			/// <summary>
			/// Holds "ClientAddOnRoleKind"/"ClientAddOn", resolved on the first get of
			/// ClientAddOnRoleKind_ClientAddOn.
			/// </summary>
			private KeyKind _ClientAddOnRoleKind_ClientAddOn;
			/// <summary>
			/// Cache for the path whose getter passes "ClientAddOnRoleKind" and "Kind". By the rule
			/// the code keeps, the stored KeyKind comes from those exact strings, whatever the
			/// property's summary reads.
			/// </summary>
			private KeyKind _ClientAddOnRoleKind_Kind;
			/// <summary>
			/// Holds "PlugInRoleKind"/"PlugIn". It stays null until PlugInRoleKind_PlugIn is read.
			/// </summary>
			private KeyKind _PlugInRoleKind_PlugIn;
			/// <summary>
			/// Cache for the path "Root()", "PlugInRoleKind", "Kind". It is filled by the
			/// PlugInRoleKind_Kind getter independently of the PlugIn field above.
			/// </summary>
			private KeyKind _PlugInRoleKind_Kind;
			/// <summary>
			/// Holds "PublicRoleKind"/"Root". This third segment is "Root" without parentheses, a
			/// different string from the "Root()" first segment that every getter passes.
			/// </summary>
			private KeyKind _PublicRoleKind_Root;
			/// <summary>
			/// Cache for "PublicRoleKind"/"Kind", looked up once and then returned from this field
			/// while non-null.
			/// </summary>
			private KeyKind _PublicRoleKind_Kind;
			/// <summary>
			/// Holds "Edge"/"PreviousVertex", read through Edge_PreviousVertex.
			/// </summary>
			private KeyKind _Edge_PreviousVertex;
			/// <summary>
			/// Cache for "Edge"/"NextVertex". Reading Edge_PreviousVertex does not fill it; each of
			/// the pair performs its own lookup on first access.
			/// </summary>
			private KeyKind _Edge_NextVertex;
			/// <summary>
			/// Holds "View"/"WayVertex", filled by the View_WayVertex getter from three literal
			/// segments.
			/// </summary>
			private KeyKind _View_WayVertex;
			/// <summary>
			/// Cache for "View"/"Kind". "View" here is the second segment, while below it appears
			/// as a third segment under PropertyColumn, ChildLinkNodesColumn and ConfiguredView.
			/// </summary>
			private KeyKind _View_Kind;
			/// <summary>
			/// Holds "PropertyColumn"/"View". It is a separate path from View_Kind above even
			/// though both mention "View".
			/// </summary>
			private KeyKind _PropertyColumn_View;
			/// <summary>
			/// Cache for "PropertyColumn"/"Property". "Property" also ends the PropertyEvaluator
			/// path below, which has its own field.
			/// </summary>
			private KeyKind _PropertyColumn_Property;
			/// <summary>
			/// Holds "KeyParentNodeColumn"/"LinkView", resolved on the first read of
			/// KeyParentNodeColumn_LinkView.
			/// </summary>
			private KeyKind _KeyParentNodeColumn_LinkView;
			/// <summary>
			/// Cache for "KeyParentNodeColumn"/"KeyKind", one of four separately cached paths
			/// ending in "KeyKind".
			/// </summary>
			private KeyKind _KeyParentNodeColumn_KeyKind;
			/// <summary>
			/// Holds "ChildLinkNodesColumn"/"View", looked up once on first read.
			/// </summary>
			private KeyKind _ChildLinkNodesColumn_View;
			/// <summary>
			/// Cache for "ChildLinkNodesColumn"/"KeyKind". It stays null until
			/// ChildLinkNodesColumn_KeyKind is read.
			/// </summary>
			private KeyKind _ChildLinkNodesColumn_KeyKind;
			/// <summary>
			/// Holds "ContributorNodeColumnContributor"/"ContributorNodeColumn", filled by its
			/// getter on first access.
			/// </summary>
			private KeyKind _ContributorNodeColumnContributor_ContributorNodeColumn;
			/// <summary>
			/// Cache for "ContributorNodeColumnContributor"/"ContributionLink". This is distinct
			/// from the ContributionLink_* fields above, whose second segment is
			/// "ContributionLink".
			/// </summary>
			private KeyKind _ContributorNodeColumnContributor_ContributionLink;
			/// <summary>
			/// Holds "UniqueChildMergedViewColumn"/"ParentView", looked up through
			/// typedRuleSet.KeyKind the first time it is needed.
			/// </summary>
			private KeyKind _UniqueChildMergedViewColumn_ParentView;
			/// <summary>
			/// Cache for "UniqueChildMergedViewColumn"/"ChildView". It is resolved independently of
			/// ParentView.
			/// </summary>
			private KeyKind _UniqueChildMergedViewColumn_ChildView;
			/// <summary>
			/// Holds "ConfiguredView"/"View", returned from this field after the first successful
			/// lookup.
			/// </summary>
			private KeyKind _ConfiguredView_View;
			/// <summary>
			/// Cache for "ConfiguredView"/"Config". It is separate from PropertyGroup_Config
			/// despite the shared third segment.
			/// </summary>
			private KeyKind _ConfiguredView_Config;
			/// <summary>
			/// Holds "SqlFunctionInfo"/"SqlServiceInfo", filled on the first get of
			/// SqlFunctionInfo_SqlServiceInfo.
			/// </summary>
			private KeyKind _SqlFunctionInfo_SqlServiceInfo;
			/// <summary>
			/// Cache for "SqlFunctionInfo"/"SqlFunction". It stays null until read.
			/// </summary>
			private KeyKind _SqlFunctionInfo_SqlFunction;
			/// <summary>
			/// Holds the path whose getter passes "PropertyEvaluator" and
			/// "InsertingUpdatingOutgoingNodeAction". The stored value comes from these strings,
			/// whatever the property's summary reads.
			/// </summary>
			private KeyKind _PropertyEvaluator_InsertingUpdatingOutgoingNodeAction;
			/// <summary>
			/// Cache for "PropertyEvaluator"/"Property", looked up once and reused while non-null.
			/// </summary>
			private KeyKind _PropertyEvaluator_Property;
			/// <summary>
			/// Holds "KeyKindEvaluator"/"InsertingLinkNodeAction", resolved on first read of its
			/// property.
			/// </summary>
			private KeyKind _KeyKindEvaluator_InsertingLinkNodeAction;
			/// <summary>
			/// Cache for "KeyKindEvaluator"/"KeyKind". The lookup passes the plain segment
			/// "KeyKind".
			/// </summary>
			private KeyKind _KeyKindEvaluator_KeyKind;
			/// <summary>
			/// Holds "OneToOneEvaluator"/"InsertingUpdatingOutgoingNodeAction". It has the same
			/// third segment as the PropertyEvaluator field above but a different second segment,
			/// so it has its own path and cache.
			/// </summary>
			private KeyKind _OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction;
			/// <summary>
			/// Cache for "OneToOneEvaluator"/"Kind". The getter passes "Kind" as the third segment.
			/// </summary>
			private KeyKind _OneToOneEvaluator_Kind;
			/// <summary>
			/// Holds "OneToOneAttributeEvaluator"/"OneToOneEvaluator". Here "OneToOneEvaluator" is
			/// the third segment, not the second as in the two fields above.
			/// </summary>
			private KeyKind _OneToOneAttributeEvaluator_OneToOneEvaluator;
			/// <summary>
			/// Cache for "OneToOneAttributeEvaluator"/"Attribute", filled on first access and
			/// reused afterwards.
			/// </summary>
			private KeyKind _OneToOneAttributeEvaluator_Attribute;
			/// <summary>
			/// Holds "SqlArgumentInfo"/"SqlProcedureInfo", looked up through typedRuleSet.KeyKind
			/// on first read.
			/// </summary>
			private KeyKind _SqlArgumentInfo_SqlProcedureInfo;
			/// <summary>
			/// Cache for "SqlArgumentInfo"/"SqlArgument", the last of the 26 pairs. Like every
			/// field above, it is written only by its own getter.
			/// </summary>
			private KeyKind _SqlArgumentInfo_SqlArgument;
			
			/// <summary>
			/// Access
			/// </summary>
			public KeyKind LinkBetweenAccessAndRole_Access { get { if(this._LinkBetweenAccessAndRole_Access == null) { this._LinkBetweenAccessAndRole_Access = this.typedRuleSet.KeyKind("Root()", "LinkBetweenAccessAndRole", "Access"); } return this._LinkBetweenAccessAndRole_Access; } }
			
			/// <summary>
			/// Role
			/// </summary>
			public KeyKind LinkBetweenAccessAndRole_Role { get { if(this._LinkBetweenAccessAndRole_Role == null) { this._LinkBetweenAccessAndRole_Role = this.typedRuleSet.KeyKind("Root()", "LinkBetweenAccessAndRole", "Role"); } return this._LinkBetweenAccessAndRole_Role; } }
			
			/// <summary>
			/// Icon
			/// </summary>
			public KeyKind IconFiltering_Icon { get { if(this._IconFiltering_Icon == null) { this._IconFiltering_Icon = this.typedRuleSet.KeyKind("Root()", "IconFiltering", "Icon"); } return this._IconFiltering_Icon; } }
			
			/// <summary>
			/// IconFilter
			/// </summary>
			public KeyKind IconFiltering_IconFilter { get { if(this._IconFiltering_IconFilter == null) { this._IconFiltering_IconFilter = this.typedRuleSet.KeyKind("Root()", "IconFiltering", "IconFilter"); } return this._IconFiltering_IconFilter; } }
			
			/// <summary>
			/// DsetaClass
			/// </summary>
			public KeyKind DsetaClassFiltering_DsetaClass { get { if(this._DsetaClassFiltering_DsetaClass == null) { this._DsetaClassFiltering_DsetaClass = this.typedRuleSet.KeyKind("Root()", "DsetaClassFiltering", "DsetaClass"); } return this._DsetaClassFiltering_DsetaClass; } }
			
			/// <summary>
			/// DsetaClassFilter
			/// </summary>
			public KeyKind DsetaClassFiltering_DsetaClassFilter { get { if(this._DsetaClassFiltering_DsetaClassFilter == null) { this._DsetaClassFiltering_DsetaClassFilter = this.typedRuleSet.KeyKind("Root()", "DsetaClassFiltering", "DsetaClassFilter"); } return this._DsetaClassFiltering_DsetaClassFilter; } }
			
			/// <summary>
			/// BaseHeapKind
			/// </summary>
			public KeyKind ContributionLink_BaseHeapKind { get { if(this._ContributionLink_BaseHeapKind == null) { this._ContributionLink_BaseHeapKind = this.typedRuleSet.KeyKind("Root()", "ContributionLink", "BaseHeapKind"); } return this._ContributionLink_BaseHeapKind; } }
			
			/// <summary>
			/// ContributorDsetaClass
			/// </summary>
			public KeyKind ContributionLink_ContributorDsetaClass { get { if(this._ContributionLink_ContributorDsetaClass == null) { this._ContributionLink_ContributorDsetaClass = this.typedRuleSet.KeyKind("Root()", "ContributionLink", "ContributorDsetaClass"); } return this._ContributionLink_ContributorDsetaClass; } }
			
			/// <summary>
			/// ModeKind
			/// </summary>
			public KeyKind LinkBetweenModeAndCore_ModeKind { get { if(this._LinkBetweenModeAndCore_ModeKind == null) { this._LinkBetweenModeAndCore_ModeKind = this.typedRuleSet.KeyKind("Root()", "LinkBetweenModeAndCore", "ModeKind"); } return this._LinkBetweenModeAndCore_ModeKind; } }
			
			/// <summary>
			/// CoreKind
			/// </summary>
			public KeyKind LinkBetweenModeAndCore_CoreKind { get { if(this._LinkBetweenModeAndCore_CoreKind == null) { this._LinkBetweenModeAndCore_CoreKind = this.typedRuleSet.KeyKind("Root()", "LinkBetweenModeAndCore", "CoreKind"); } return this._LinkBetweenModeAndCore_CoreKind; } }
			
			/// <summary>
			/// BaseMonoParentKind
			/// </summary>
			public KeyKind ApplyingOfInheritance_BaseMonoParentKind { get { if(this._ApplyingOfInheritance_BaseMonoParentKind == null) { this._ApplyingOfInheritance_BaseMonoParentKind = this.typedRuleSet.KeyKind("Root()", "ApplyingOfInheritance", "BaseMonoParentKind"); } return this._ApplyingOfInheritance_BaseMonoParentKind; } }
			
			/// <summary>
			/// InheritanceLayer
			/// </summary>
			public KeyKind ApplyingOfInheritance_InheritanceLayer { get { if(this._ApplyingOfInheritance_InheritanceLayer == null) { this._ApplyingOfInheritance_InheritanceLayer = this.typedRuleSet.KeyKind("Root()", "ApplyingOfInheritance", "InheritanceLayer"); } return this._ApplyingOfInheritance_InheritanceLayer; } }
			
			/// <summary>
			/// ModeMonoParentKind
			/// </summary>
			public KeyKind ModeGenesis_ModeMonoParentKind { get { if(this._ModeGenesis_ModeMonoParentKind == null) { this._ModeGenesis_ModeMonoParentKind = this.typedRuleSet.KeyKind("Root()", "ModeGenesis", "ModeMonoParentKind"); } return this._ModeGenesis_ModeMonoParentKind; } }
			
			/// <summary>
			/// ApplyingOfInheritance
			/// </summary>
			public KeyKind ModeGenesis_ApplyingOfInheritance { get { if(this._ModeGenesis_ApplyingOfInheritance == null) { this._ModeGenesis_ApplyingOfInheritance = this.typedRuleSet.KeyKind("Root()", "ModeGenesis", "ApplyingOfInheritance"); } return this._ModeGenesis_ApplyingOfInheritance; } }
			
			/// <summary>
			/// ModeLinkKind
			/// </summary>
			public KeyKind KeyKindConstraint_ModeLinkKind { get { if(this._KeyKindConstraint_ModeLinkKind == null) { this._KeyKindConstraint_ModeLinkKind = this.typedRuleSet.KeyKind("Root()", "KeyKindConstraint", "ModeLinkKind"); } return this._KeyKindConstraint_ModeLinkKind; } }
			
			/// <summary>
			/// KeyKind
			/// </summary>
			public KeyKind KeyKindConstraint_KeyKind { get { if(this._KeyKindConstraint_KeyKind == null) { this._KeyKindConstraint_KeyKind = this.typedRuleSet.KeyKind("Root()", "KeyKindConstraint", "KeyKind"); } return this._KeyKindConstraint_KeyKind; } }
			
			/// <summary>
			/// Kind
			/// </summary>
			public KeyKind PropertyGroup_Kind { get { if(this._PropertyGroup_Kind == null) { this._PropertyGroup_Kind = this.typedRuleSet.KeyKind("Root()", "PropertyGroup", "Kind"); } return this._PropertyGroup_Kind; } }
			
			/// <summary>
			/// Config
			/// </summary>
			public KeyKind PropertyGroup_Config { get { if(this._PropertyGroup_Config == null) { this._PropertyGroup_Config = this.typedRuleSet.KeyKind("Root()", "PropertyGroup", "Config"); } return this._PropertyGroup_Config; } }
			
			/// <summary>
			/// ClientAddOn
			/// </summary>
			public KeyKind ClientAddOnRoleKind_ClientAddOn { get { if(this._ClientAddOnRoleKind_ClientAddOn == null) { this._ClientAddOnRoleKind_ClientAddOn = this.typedRuleSet.KeyKind("Root()", "ClientAddOnRoleKind", "ClientAddOn"); } return this._ClientAddOnRoleKind_ClientAddOn; } }
			
			/// <summary>
			/// ClientAddOnRoleKind
			/// </summary>
			public KeyKind ClientAddOnRoleKind_Kind { get { if(this._ClientAddOnRoleKind_Kind == null) { this._ClientAddOnRoleKind_Kind = this.typedRuleSet.KeyKind("Root()", "ClientAddOnRoleKind", "Kind"); } return this._ClientAddOnRoleKind_Kind; } }
			
			/// <summary>
			/// PlugIn
			/// </summary>
			public KeyKind PlugInRoleKind_PlugIn { get { if(this._PlugInRoleKind_PlugIn == null) { this._PlugInRoleKind_PlugIn = this.typedRuleSet.KeyKind("Root()", "PlugInRoleKind", "PlugIn"); } return this._PlugInRoleKind_PlugIn; } }
			
			/// <summary>
			/// PlugInRoleKind
			/// </summary>
			public KeyKind PlugInRoleKind_Kind { get { if(this._PlugInRoleKind_Kind == null) { this._PlugInRoleKind_Kind = this.typedRuleSet.KeyKind("Root()", "PlugInRoleKind", "Kind"); } return this._PlugInRoleKind_Kind; } }
			
			/// <summary>
			/// Root
			/// </summary>
			public KeyKind PublicRoleKind_Root { get { if(this._PublicRoleKind_Root == null) { this._PublicRoleKind_Root = this.typedRuleSet.KeyKind("Root()", "PublicRoleKind", "Root"); } return this._PublicRoleKind_Root; } }
			
			/// <summary>
			/// PublicRoleKind
			/// </summary>
			public KeyKind PublicRoleKind_Kind { get { if(this._PublicRoleKind_Kind == null) { this._PublicRoleKind_Kind = this.typedRuleSet.KeyKind("Root()", "PublicRoleKind", "Kind"); } return this._PublicRoleKind_Kind; } }
			
			/// <summary>
			/// PreviousVertex
			/// </summary>
			public KeyKind Edge_PreviousVertex { get { if(this._Edge_PreviousVertex == null) { this._Edge_PreviousVertex = this.typedRuleSet.KeyKind("Root()", "Edge", "PreviousVertex"); } return this._Edge_PreviousVertex; } }
			
			/// <summary>
			/// NextVertex
			/// </summary>
			public KeyKind Edge_NextVertex { get { if(this._Edge_NextVertex == null) { this._Edge_NextVertex = this.typedRuleSet.KeyKind("Root()", "Edge", "NextVertex"); } return this._Edge_NextVertex; } }
			
			/// <summary>
			/// WayVertex
			/// </summary>
			public KeyKind View_WayVertex { get { if(this._View_WayVertex == null) { this._View_WayVertex = this.typedRuleSet.KeyKind("Root()", "View", "WayVertex"); } return this._View_WayVertex; } }
			
			/// <summary>
			/// Kind
			/// </summary>
			public KeyKind View_Kind { get { if(this._View_Kind == null) { this._View_Kind = this.typedRuleSet.KeyKind("Root()", "View", "Kind"); } return this._View_Kind; } }
			
			/// <summary>
			/// View
			/// </summary>
			public KeyKind PropertyColumn_View { get { if(this._PropertyColumn_View == null) { this._PropertyColumn_View = this.typedRuleSet.KeyKind("Root()", "PropertyColumn", "View"); } return this._PropertyColumn_View; } }
			
			/// <summary>
			/// Property
			/// </summary>
			public KeyKind PropertyColumn_Property { get { if(this._PropertyColumn_Property == null) { this._PropertyColumn_Property = this.typedRuleSet.KeyKind("Root()", "PropertyColumn", "Property"); } return this._PropertyColumn_Property; } }
			
			/// <summary>
			/// LinkView
			/// </summary>
			public KeyKind KeyParentNodeColumn_LinkView { get { if(this._KeyParentNodeColumn_LinkView == null) { this._KeyParentNodeColumn_LinkView = this.typedRuleSet.KeyKind("Root()", "KeyParentNodeColumn", "LinkView"); } return this._KeyParentNodeColumn_LinkView; } }
			
			/// <summary>
			/// KeyKind
			/// </summary>
			public KeyKind KeyParentNodeColumn_KeyKind { get { if(this._KeyParentNodeColumn_KeyKind == null) { this._KeyParentNodeColumn_KeyKind = this.typedRuleSet.KeyKind("Root()", "KeyParentNodeColumn", "KeyKind"); } return this._KeyParentNodeColumn_KeyKind; } }
			
			/// <summary>
			/// View
			/// </summary>
			public KeyKind ChildLinkNodesColumn_View { get { if(this._ChildLinkNodesColumn_View == null) { this._ChildLinkNodesColumn_View = this.typedRuleSet.KeyKind("Root()", "ChildLinkNodesColumn", "View"); } return this._ChildLinkNodesColumn_View; } }
			
			/// <summary>
			/// KeyKind
			/// </summary>
			public KeyKind ChildLinkNodesColumn_KeyKind { get { if(this._ChildLinkNodesColumn_KeyKind == null) { this._ChildLinkNodesColumn_KeyKind = this.typedRuleSet.KeyKind("Root()", "ChildLinkNodesColumn", "KeyKind"); } return this._ChildLinkNodesColumn_KeyKind; } }
			
			/// <summary>
			/// ContributorNodeColumn
			/// </summary>
			public KeyKind ContributorNodeColumnContributor_ContributorNodeColumn { get { if(this._ContributorNodeColumnContributor_ContributorNodeColumn == null) { this._ContributorNodeColumnContributor_ContributorNodeColumn = this.typedRuleSet.KeyKind("Root()", "ContributorNodeColumnContributor", "ContributorNodeColumn"); } return this._ContributorNodeColumnContributor_ContributorNodeColumn; } }
			
			/// <summary>
			/// ContributionLink
			/// </summary>
			public KeyKind ContributorNodeColumnContributor_ContributionLink { get { if(this._ContributorNodeColumnContributor_ContributionLink == null) { this._ContributorNodeColumnContributor_ContributionLink = this.typedRuleSet.KeyKind("Root()", "ContributorNodeColumnContributor", "ContributionLink"); } return this._ContributorNodeColumnContributor_ContributionLink; } }
			
			/// <summary>
			/// ParentView
			/// </summary>
			public KeyKind UniqueChildMergedViewColumn_ParentView { get { if(this._UniqueChildMergedViewColumn_ParentView == null) { this._UniqueChildMergedViewColumn_ParentView = this.typedRuleSet.KeyKind("Root()", "UniqueChildMergedViewColumn", "ParentView"); } return this._UniqueChildMergedViewColumn_ParentView; } }
			
			/// <summary>
			/// ChildView
			/// </summary>
			public KeyKind UniqueChildMergedViewColumn_ChildView { get { if(this._UniqueChildMergedViewColumn_ChildView == null) { this._UniqueChildMergedViewColumn_ChildView = this.typedRuleSet.KeyKind("Root()", "UniqueChildMergedViewColumn", "ChildView"); } return this._UniqueChildMergedViewColumn_ChildView; } }
			
			/// <summary>
			/// View
			/// </summary>
			public KeyKind ConfiguredView_View { get { if(this._ConfiguredView_View == null) { this._ConfiguredView_View = this.typedRuleSet.KeyKind("Root()", "ConfiguredView", "View"); } return this._ConfiguredView_View; } }
			
			/// <summary>
			/// Config
			/// </summary>
			public KeyKind ConfiguredView_Config { get { if(this._ConfiguredView_Config == null) { this._ConfiguredView_Config = this.typedRuleSet.KeyKind("Root()", "ConfiguredView", "Config"); } return this._ConfiguredView_Config; } }
			
			/// <summary>
			/// SqlServiceInfo
			/// </summary>
			public KeyKind SqlFunctionInfo_SqlServiceInfo { get { if(this._SqlFunctionInfo_SqlServiceInfo == null) { this._SqlFunctionInfo_SqlServiceInfo = this.typedRuleSet.KeyKind("Root()", "SqlFunctionInfo", "SqlServiceInfo"); } return this._SqlFunctionInfo_SqlServiceInfo; } }
			
			/// <summary>
			/// SqlFunction
			/// </summary>
			public KeyKind SqlFunctionInfo_SqlFunction { get { if(this._SqlFunctionInfo_SqlFunction == null) { this._SqlFunctionInfo_SqlFunction = this.typedRuleSet.KeyKind("Root()", "SqlFunctionInfo", "SqlFunction"); } return this._SqlFunctionInfo_SqlFunction; } }
			
			/// <summary>
			/// AndOutgoingLinkNodesAction
			/// </summary>
			public KeyKind PropertyEvaluator_InsertingUpdatingOutgoingNodeAction { get { if(this._PropertyEvaluator_InsertingUpdatingOutgoingNodeAction == null) { this._PropertyEvaluator_InsertingUpdatingOutgoingNodeAction = this.typedRuleSet.KeyKind("Root()", "PropertyEvaluator", "InsertingUpdatingOutgoingNodeAction"); } return this._PropertyEvaluator_InsertingUpdatingOutgoingNodeAction; } }
			
			/// <summary>
			/// Property
			/// </summary>
			public KeyKind PropertyEvaluator_Property { get { if(this._PropertyEvaluator_Property == null) { this._PropertyEvaluator_Property = this.typedRuleSet.KeyKind("Root()", "PropertyEvaluator", "Property"); } return this._PropertyEvaluator_Property; } }
			
			/// <summary>
			/// InsertingLinkNodeAction
			/// </summary>
			public KeyKind KeyKindEvaluator_InsertingLinkNodeAction { get { if(this._KeyKindEvaluator_InsertingLinkNodeAction == null) { this._KeyKindEvaluator_InsertingLinkNodeAction = this.typedRuleSet.KeyKind("Root()", "KeyKindEvaluator", "InsertingLinkNodeAction"); } return this._KeyKindEvaluator_InsertingLinkNodeAction; } }
			
			/// <summary>
			/// KeyKind_Key
			/// </summary>
			public KeyKind KeyKindEvaluator_KeyKind { get { if(this._KeyKindEvaluator_KeyKind == null) { this._KeyKindEvaluator_KeyKind = this.typedRuleSet.KeyKind("Root()", "KeyKindEvaluator", "KeyKind"); } return this._KeyKindEvaluator_KeyKind; } }
			
			/// <summary>
			/// AndOutgoingLinkNodesAction
			/// </summary>
			public KeyKind OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction { get { if(this._OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction == null) { this._OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction = this.typedRuleSet.KeyKind("Root()", "OneToOneEvaluator", "InsertingUpdatingOutgoingNodeAction"); } return this._OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction; } }
			
			/// <summary>
			/// Kind_1_1
			/// </summary>
			public KeyKind OneToOneEvaluator_Kind { get { if(this._OneToOneEvaluator_Kind == null) { this._OneToOneEvaluator_Kind = this.typedRuleSet.KeyKind("Root()", "OneToOneEvaluator", "Kind"); } return this._OneToOneEvaluator_Kind; } }
			
			/// <summary>
			/// OneToOneEvaluator
			/// </summary>
			public KeyKind OneToOneAttributeEvaluator_OneToOneEvaluator { get { if(this._OneToOneAttributeEvaluator_OneToOneEvaluator == null) { this._OneToOneAttributeEvaluator_OneToOneEvaluator = this.typedRuleSet.KeyKind("Root()", "OneToOneAttributeEvaluator", "OneToOneEvaluator"); } return this._OneToOneAttributeEvaluator_OneToOneEvaluator; } }
			
			/// <summary>
			/// Attribute
			/// </summary>
			public KeyKind OneToOneAttributeEvaluator_Attribute { get { if(this._OneToOneAttributeEvaluator_Attribute == null) { this._OneToOneAttributeEvaluator_Attribute = this.typedRuleSet.KeyKind("Root()", "OneToOneAttributeEvaluator", "Attribute"); } return this._OneToOneAttributeEvaluator_Attribute; } }
			
			/// <summary>
			/// SqlProcedureInfo
			/// </summary>
			public KeyKind SqlArgumentInfo_SqlProcedureInfo { get { if(this._SqlArgumentInfo_SqlProcedureInfo == null) { this._SqlArgumentInfo_SqlProcedureInfo = this.typedRuleSet.KeyKind("Root()", "SqlArgumentInfo", "SqlProcedureInfo"); } return this._SqlArgumentInfo_SqlProcedureInfo; } }
			
			/// <summary>
			/// SqlArgument
			/// </summary>
			public KeyKind SqlArgumentInfo_SqlArgument { get { if(this._SqlArgumentInfo_SqlArgument == null) { this._SqlArgumentInfo_SqlArgument = this.typedRuleSet.KeyKind("Root()", "SqlArgumentInfo", "SqlArgument"); } return this._SqlArgumentInfo_SqlArgument; } }
            
		/// <summary>
		/// Takes the rule set that every lookup and event accessor uses. Nothing is resolved or
		/// subscribed here, so construction is a single assignment. All KeyKind lookups wait until
		/// each property's first get, and all subscriptions wait until a handler is added.
		/// </summary>
		public KeyKindGlobal(TypedRuleSet typedRuleSet)
		{
    		// No null check is made. A null rule set is stored as it is and surfaces only as a
    		// NullReferenceException on the first property get or event add or remove.
    		this.typedRuleSet = typedRuleSet;
    	}
	
        #region Event	
			/// <summary>
			/// Handler shape for every event in this class. keyKind is the affected node passed
			/// through KeyKind.New with this rule set. advancedDetails is an EventContextArgs built
			/// from the node-set event args and the same rule set.
			/// </summary>
			public delegate void EventDelegate(KeyKind keyKind, EventContextArgs advancedDetails);
			/// <summary>
			/// Like EventDelegate, but the node-set args' Parameters array is handed over as its
			/// own argument. _EventWithParametersConvertor is the adapter that produces calls of
			/// this shape.
			/// </summary>
			public delegate void EventWithParametersDelegate(KeyKind keyKind, string[] parameters, EventContextArgs advancedDetails);
			/// <summary>
			/// Adapts the node-set callback (Node, NodeSetEventArgs) to EventDelegate. Each add or
			/// remove builds a fresh struct holding the rule set and the handler, and its Perform
			/// method group becomes the delegate attached to the Structure source. Perform casts
			/// the node through object to TreeNode, which the compiler always allows. At run time
			/// the cast throws InvalidCastException if the node is not a TreeNode. It then calls
			/// the handler with KeyKind.New(typedRuleSet, node) and an EventContextArgs made from
			/// args and the rule set.
			/// </summary>
			private struct _EventConvertor { private TypedRuleSet typedRuleSet; private EventDelegate function; public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; } public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) { this.function(KeyKind.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), new EventContextArgs(args, this.typedRuleSet)); } }
			/// <summary>
			/// Same adaptation as _EventConvertor, except that args.Parameters is passed between
			/// the KeyKind and the EventContextArgs. The array reference is passed straight from
			/// args with no copy here, so the handler sees whatever args.Parameters returns.
			/// </summary>
			private struct _EventWithParametersConvertor { private TypedRuleSet typedRuleSet; private EventWithParametersDelegate function; public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; } public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) { this.function(KeyKind.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet)); } }
		#endregion
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate BeforeChange { add { this.typedRuleSet.Structure.KeyKind.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate BeforeDelete { add { this.typedRuleSet.Structure.KeyKind.BeforeDelete += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.BeforeDelete -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate BeforeUpdateCode { add { this.typedRuleSet.Structure.KeyKind.BeforeKeyChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.BeforeKeyChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Rank: Position in a list (integer)
		/// </summary>
		public event EventDelegate BeforeUpdateRank { add { this.typedRuleSet.Structure.KeyKind__Rank.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Rank.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate BeforeUpdateVersion { add { this.typedRuleSet.Structure.KeyKind__Version.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Version.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate BeforeUpdateName { add { this.typedRuleSet.Structure.KeyKind__Name.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Name.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate BeforeUpdateHeader { add { this.typedRuleSet.Structure.KeyKind__Header.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Header.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Description: More or less long for presentation of a node or a component
		/// </summary>
		public event EventDelegate BeforeUpdateDescription { add { this.typedRuleSet.Structure.KeyKind__Description.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Description.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate BeforeUpdateReverseVersion { add { this.typedRuleSet.Structure.KeyKind__ReverseVersion.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseVersion.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// ReverseGroupingNodeLabel: show nodes grouped by a kind path in the reverse way (EG from the  node "Message/Child/Grand/Super" to the node label "Suiper/Grand/Child/Message")
		/// </summary>
		public event EventDelegate BeforeUpdateReverseGroupingNodeLabel { add { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// CanBeFrozen: Mark node as "finished" state. Then, nothing can be changed; No insertion, no update, no deletion. Just an informative state.
		/// </summary>
		public event EventDelegate BeforeUpdateCanBeFrozen { add { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// KeyParentKind
		/// </summary>
		public event EventDelegate BeforeUpdateKeyParentKind { add { this.typedRuleSet.Structure.KeyKind__KeyParentKind.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__KeyParentKind.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextStyle: Style used to draw the node&#39;s title&#10;or value (see also &quot;Node.TextAlignment&quot;)
		/// </summary>
		public event EventDelegate BeforeUpdateNodeTextStyle { add { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextAlignment: Alignmnent used to draw the&#10;node&#39;s title or &#10;value (see also &quot;Node.TextStyle&quot;)
		/// </summary>
		public event EventDelegate BeforeUpdateNodeTextAlignment { add { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.BeforeChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.BeforeChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate AfterChange { add { this.typedRuleSet.Structure.KeyKind.AfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.AfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate AfterInsert { add { this.typedRuleSet.Structure.KeyKind.AfterInsert += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.AfterInsert -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate AfterDelete { add { this.typedRuleSet.Structure.KeyKind.AfterDelete += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.AfterDelete -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate AfterUpdateCode { add { this.typedRuleSet.Structure.KeyKind.OnKeyChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.OnKeyChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Rank: Position in a list (integer)
		/// </summary>
		public event EventDelegate AfterUpdateRank { add { this.typedRuleSet.Structure.KeyKind__Rank.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Rank.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate AfterUpdateVersion { add { this.typedRuleSet.Structure.KeyKind__Version.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Version.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate AfterUpdateName { add { this.typedRuleSet.Structure.KeyKind__Name.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Name.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate AfterUpdateHeader { add { this.typedRuleSet.Structure.KeyKind__Header.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Header.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Description: More or less long for presentation of a node or a component
		/// </summary>
		public event EventDelegate AfterUpdateDescription { add { this.typedRuleSet.Structure.KeyKind__Description.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Description.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate AfterUpdateReverseVersion { add { this.typedRuleSet.Structure.KeyKind__ReverseVersion.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseVersion.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// ReverseGroupingNodeLabel: show nodes grouped by a kind path in the reverse way (EG from the  node "Message/Child/Grand/Super" to the node label "Suiper/Grand/Child/Message")
		/// </summary>
		public event EventDelegate AfterUpdateReverseGroupingNodeLabel { add { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// CanBeFrozen: Mark node as "finished" state. Then, nothing can be changed; No insertion, no update, no deletion. Just an informative state.
		/// </summary>
		public event EventDelegate AfterUpdateCanBeFrozen { add { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// KeyParentKind
		/// </summary>
		public event EventDelegate AfterUpdateKeyParentKind { add { this.typedRuleSet.Structure.KeyKind__KeyParentKind.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__KeyParentKind.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextStyle: Style used to draw the node&#39;s title&#10;or value (see also &quot;Node.TextAlignment&quot;)
		/// </summary>
		public event EventDelegate AfterUpdateNodeTextStyle { add { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextAlignment: Alignmnent used to draw the&#10;node&#39;s title or &#10;value (see also &quot;Node.TextStyle&quot;)
		/// </summary>
		public event EventDelegate AfterUpdateNodeTextAlignment { add { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.OnChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.OnChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate JustAfterChange { add { this.typedRuleSet.Structure.KeyKind.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate JustAfterInsert { add { this.typedRuleSet.Structure.KeyKind.JustAfterInsert += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.JustAfterInsert -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate JustAfterDelete { add { this.typedRuleSet.Structure.KeyKind.JustAfterDelete += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.JustAfterDelete -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Kind: Scriptable node kind
		/// </summary>
		public event EventDelegate JustAfterUpdateCode { add { this.typedRuleSet.Structure.KeyKind.JustAfterKeyChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind.JustAfterKeyChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Rank: Position in a list (integer)
		/// </summary>
		public event EventDelegate JustAfterUpdateRank { add { this.typedRuleSet.Structure.KeyKind__Rank.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Rank.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate JustAfterUpdateVersion { add { this.typedRuleSet.Structure.KeyKind__Version.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Version.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate JustAfterUpdateName { add { this.typedRuleSet.Structure.KeyKind__Name.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Name.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Name: Typically a label for a component
		/// </summary>
		public event EventDelegate JustAfterUpdateHeader { add { this.typedRuleSet.Structure.KeyKind__Header.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Header.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Description: More or less long for presentation of a node or a component
		/// </summary>
		public event EventDelegate JustAfterUpdateDescription { add { this.typedRuleSet.Structure.KeyKind__Description.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__Description.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Version: Version of a system component (all kinds of applications or libraries)
		/// </summary>
		public event EventDelegate JustAfterUpdateReverseVersion { add { this.typedRuleSet.Structure.KeyKind__ReverseVersion.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseVersion.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// ReverseGroupingNodeLabel: show nodes grouped by a kind path in the reverse way (EG from the  node "Message/Child/Grand/Super" to the node label "Suiper/Grand/Child/Message")
		/// </summary>
		public event EventDelegate JustAfterUpdateReverseGroupingNodeLabel { add { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// CanBeFrozen: Mark node as "finished" state. Then, nothing can be changed; No insertion, no update, no deletion. Just an informative state.
		/// </summary>
		public event EventDelegate JustAfterUpdateCanBeFrozen { add { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__CanBeFrozen.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// KeyParentKind
		/// </summary>
		public event EventDelegate JustAfterUpdateKeyParentKind { add { this.typedRuleSet.Structure.KeyKind__KeyParentKind.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__KeyParentKind.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextStyle: Style used to draw the node&#39;s title&#10;or value (see also &quot;Node.TextAlignment&quot;)
		/// </summary>
		public event EventDelegate JustAfterUpdateNodeTextStyle { add { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextStyle.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// NodeTextAlignment: Alignmnent used to draw the&#10;node&#39;s title or &#10;value (see also &quot;Node.TextStyle&quot;)
		/// </summary>
		public event EventDelegate JustAfterUpdateNodeTextAlignment { add { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.JustAfterChange += new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } remove { this.typedRuleSet.Structure.KeyKind__NodeTextAlignment.JustAfterChange -= new KeyKindGlobal._EventConvertor(typedRuleSet, value).Perform; } }
	}
}
