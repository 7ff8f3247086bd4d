/*
 * Declares the state of BaseRuleSetStructure: working objects, six public editor nodes, a long
 * catalogue of readonly handles typed OnlyKind, TreeKind, HeapKind and LinkKind with their keys,
 * fields, states, triggers and nodes, and a few length and text constants. Handles are grouped one
 * line per owning kind, and each member is named after its owner followed by an underscore and the
 * member name. None of the readonly fields has an initializer, so only a constructor of this class
 * can set them, in any part of its partial declaration. After construction each keeps the same
 * reference for the life of the instance.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
    public partial class BaseRuleSetStructure
    {
        /// <summary>
        /// Private, so only code inside this class, in any part of the partial declaration, can
        /// reach it. It and description are the only private instance fields in this list.
        /// </summary>
        private NodeSet nodeSet;
        /// <summary>
        /// Protected and not readonly, unlike most handles here. Subclasses can read it and can
        /// also replace it at any time, so code that cached an earlier reference cannot assume it
        /// still matches this field.
        /// </summary>
        protected BaseTransaction transaction;
        /// <summary>
        /// Shares the access and mutability of transaction above: subclasses may use or reassign
        /// it. Nothing in this declaration ties the two together or sets either one.
        /// </summary>
        protected ExpressionParser parser;

        /// <summary>
        /// These six editor nodes are plain public fields, not readonly. Any code holding the
        /// instance can reassign them after construction, whereas the handles from RootPrivate
        /// onward are fixed once the constructor finishes.
        /// </summary>
        public Node ExpressionEditorNode;
        public Node PasswordEditorNode;
        public Node EncryptedPasswordEditorNode;
        public Node FileChooserEditorNode;
        public Node DirectoryChooserEditorNode;
        public Node HyperlinkEditorNode;

        /// <summary>
        /// One owner per line: the kind is declared first and its members follow, each prefixed
        /// with the owner's name and an underscore. Node handles instead append Node with no
        /// underscore, as in RootPrivateNode, WebServerNode, RsaPublicKeyNode, ConfigRootNode and
        /// iRootNode, so a prefix search with an underscore misses them.
        /// </summary>
        public readonly OnlyKind RootPrivate; public readonly StringField RootPrivate_RsaPrivateKeyXml; public readonly OnlyNode RootPrivateNode;

        /// <summary>
        /// Seven members hang off ServiceInformation: six StringField handles and one FileField,
        /// ServiceInformation_Icon. The file-typed member sits last on the line.
        /// </summary>
        public readonly OnlyKind ServiceInformation; public readonly StringField ServiceInformation_Company; public readonly StringField ServiceInformation_Phone; public readonly StringField ServiceInformation_Mail; public readonly StringField ServiceInformation_Address; public readonly StringField ServiceInformation_URL; public readonly StringField ServiceInformation_Description; public readonly FileField ServiceInformation_Icon;
        public readonly OnlyKind AddOnManager; public readonly StringField AddOnManager_URL; public readonly StringField AddOnManager_PublicKey;
        /// <summary>
        /// ServerAddOn and the ClientAddOn line below declare the same five members, Rank, Name,
        /// FileName, Description and Mandatory, in the same order and with the same types. The
        /// RankKey comes first on each.
        /// </summary>
        public readonly TreeKind ServerAddOn; public readonly RankKey ServerAddOn_Rank; public readonly StringField ServerAddOn_Name; public readonly StringField ServerAddOn_FileName; public readonly StringField ServerAddOn_Description; public readonly BoolField ServerAddOn_Mandatory;
        public readonly TreeKind ClientAddOn; public readonly RankKey ClientAddOn_Rank; public readonly StringField ClientAddOn_Name; public readonly StringField ClientAddOn_FileName; public readonly StringField ClientAddOn_Description; public readonly BoolField ClientAddOn_Mandatory;
        /// <summary>
        /// The members here use the prefix ClientAddOnRole_, without Kind. A search for
        /// ClientAddOnRoleKind_ finds none of them, while PlugInRoleKind and PublicRoleKind below
        /// do keep Kind in their member prefixes.
        /// </summary>
        public readonly LinkKind ClientAddOnRoleKind; public readonly KeyKind ClientAddOnRole_ClientAddOn; public readonly KeyKind ClientAddOnRole_RoleKind;
        /// <summary>
        /// C# names are case-sensitive. Plugin_TreeViewAndGrid, with a lower-case i, is therefore
        /// not matched by a case-sensitive search for the PlugIn_ prefix used by the other members
        /// on this line.
        /// </summary>
        public readonly TreeKind PlugIn; public readonly StringKey PlugIn_Code; public readonly StringField PlugIn_Description; public readonly TreeNode Plugin_TreeViewAndGrid;
        /// <summary>
        /// Each LinkKind that heads a group in this list carries exactly two KeyKind members, named
        /// after the link and the end they refer to. Some groups add a third member, such as a
        /// RankField or a BoolField.
        /// </summary>
        public readonly LinkKind PlugInRoleKind; public readonly KeyKind PlugInRoleKind_PlugIn; public readonly KeyKind PlugInRoleKind_RoleKind;
        public readonly LinkKind PublicRoleKind; public readonly KeyKind PublicRoleKind_Root; public readonly KeyKind PublicRoleKind_RoleKind;
        public readonly OnlyKind WebServer; public readonly OnlyNode WebServerNode;
        /// <summary>
        /// Besides the Xml string and its node handle, this kind exposes a Trigger. It is one of
        /// several Trigger handles on owner lines, as are Theme_ApplyToAll and Kind_DeleteAllNodes.
        /// </summary>
        public readonly OnlyKind RsaPublicKey; public readonly StringField RsaPublicKey_Xml; public readonly Trigger RsaPublicKey_GenerateNew; public readonly OnlyNode RsaPublicKeyNode;

        /// <summary>
        /// Config is a HeapKind whose node handle is a HeapNode. Tree kinds pair instead with
        /// TreeNode handles, and only kinds with OnlyNode, so the node type follows the kind type.
        /// </summary>
        public readonly HeapKind Config; public readonly StringField Config_Name; public readonly HeapNode ConfigRootNode;

        /// <summary>
        /// Same kind-plus-Node naming as RootPrivateNode: the OnlyKind and its OnlyNode are
        /// declared side by side.
        /// </summary>
        public readonly OnlyKind iRoot; public readonly OnlyNode iRootNode;
        /// <summary>
        /// ModePrefix is a HeapKind with a single StringField, ModePrefix_Value.
        /// ModeGenesis_ModePrefix further down is a State handle that carries the same name.
        /// </summary>
        public readonly HeapKind ModePrefix; public readonly StringField ModePrefix_Value;
        public readonly TreeKind Editor; public readonly StringKey Editor_Code;
        /// <summary>
        /// The iProperty_, iIp_ and iKind_ groups are the only kind handles declared protected
        /// rather than public. Subclasses can use them, but outside callers cannot.
        /// </summary>
        protected readonly TreeKind iProperty_1; protected readonly TreeNode iProperty_1_Attribute; protected readonly TreeNode iProperty_1_GetterExpression; protected readonly TreeNode iProperty_1_Trigger;
        /// <summary>
        /// Several node names under iProperty_1 and iProperty_2 repeat names of public TreeKinds on
        /// the Property group lines: Attribute, GetterExpression, Trigger, Field, State, NodeGetter
        /// and DataTypeGetter.
        /// </summary>
        protected readonly TreeKind iProperty_2; protected readonly TreeNode iProperty_2_Field; protected readonly TreeNode iProperty_2_State; protected readonly TreeNode iProperty_2_NodeGetter; protected readonly TreeNode iProperty_2_DataTypeGetter;
        /// <summary>
        /// Eleven TreeNode handles follow iProperty_3. Most echo a typed field kind declared later,
        /// such as StringField or IconField, and the last two echo SingleNodeGetter and
        /// NodeListGetter.
        /// </summary>
        protected readonly TreeKind iProperty_3; protected readonly TreeNode iProperty_3_String; protected readonly TreeNode iProperty_3_Bool; protected readonly TreeNode iProperty_3_Int; protected readonly TreeNode iProperty_3_Double; protected readonly TreeNode iProperty_3_Decimal; protected readonly TreeNode iProperty_3_DateTime; protected readonly TreeNode iProperty_3_Rank; protected readonly TreeNode iProperty_3_Icon; protected readonly TreeNode iProperty_3_Image; protected readonly TreeNode iProperty_3_SingleNodeGetter; protected readonly TreeNode iProperty_3_NodeListGetter;
        /// <summary>
        /// Thirteen editor TreeKinds are declared on this line. Each name is a property-kind name
        /// followed by Editor, from AttributeEditor to ImageFieldEditor.
        /// </summary>
        public readonly TreeKind AttributeEditor; public readonly TreeKind TriggerEditor; public readonly TreeKind StateEditor; public readonly TreeKind FieldEditor; public readonly TreeKind StringFieldEditor; public readonly TreeKind BoolFieldEditor; public readonly TreeKind IntFieldEditor; public readonly TreeKind DoubleFieldEditor; public readonly TreeKind DecimalFieldEditor; public readonly TreeKind DateTimeFieldEditor; public readonly TreeKind RankFieldEditor; public readonly TreeKind IconFieldEditor; public readonly TreeKind ImageFieldEditor;

        /// <summary>
        /// IpFiltering is keyed by a string code. Ip below is keyed by rank instead, and carries a
        /// single BoolField, Ip_Authorized.
        /// </summary>
        public readonly TreeKind IpFiltering; public readonly StringKey IpFiltering_Code;
        public readonly TreeKind Ip; public readonly RankKey Ip_Rank; public readonly BoolField Ip_Authorized;
        /// <summary>
        /// The three node names under iIp_1 match the prefixes of the IpAddress, IpRange and
        /// IpSubnet kinds on the next three lines. Each of those kinds holds only StringField
        /// members.
        /// </summary>
        protected readonly TreeKind iIp_1; protected readonly TreeNode iIp_1_Address; protected readonly TreeNode iIp_1_Range; protected readonly TreeNode iIp_1_Subnet;
        public readonly TreeKind IpAddress; public readonly StringField IpAddress_Value;
        /// <summary>
        /// The range is held as two separate strings, First and Last. Nothing in this declaration
        /// gives them a type or ordering beyond StringField.
        /// </summary>
        public readonly TreeKind IpRange; public readonly StringField IpRange_First; public readonly StringField IpRange_Last;
        public readonly TreeKind IpSubnet; public readonly StringField IpSubnet_Network; public readonly StringField IpSubnet_Mask;

        /// <summary>
        /// Access is keyed by a string login and holds its members in a mix of string, bool, int
        /// and DateTime fields. Access_IpFiltering is a State handle, distinct from the IpFiltering
        /// TreeKind field even though the names overlap.
        /// </summary>
        public readonly TreeKind Access; public readonly StringKey Access_Login; public readonly StringField Access_Password; public readonly StringField Access_UpperCaseLogin; public readonly BoolField Access_InvalidPassword; public readonly BoolField Access_Logged; public readonly BoolField Access_Authorized; public readonly StringField Access_DenyingReason; public readonly DateTimeField Access_GrantedOn; public readonly StringField Access_GuiVersion; public readonly StringField Access_LastUsedIP; public readonly IntField Access_LastUsedPort; public readonly DateTimeField Access_LastSessionIn; public readonly DateTimeField Access_LastSessionOut; public readonly DateTimeField Access_CreationDate; public readonly BoolField Access_AccessAllAppliRoles; public readonly State Access_IpFiltering; public readonly BoolField Access_Anonymous;

        /// <summary>
        /// Administrator, AppliArchitect and DataSupervisor are each keyed by a string name. Only
        /// Administrator adds a further member, the State Administrator_VisibleRole.
        /// </summary>
        public readonly TreeKind Administrator; public readonly StringKey Administrator_Name; public readonly State Administrator_VisibleRole;
        public readonly TreeKind AppliArchitect; public readonly StringKey AppliArchitect_Name;
        public readonly TreeKind DataSupervisor; public readonly StringKey DataSupervisor_Name;

        /// <summary>
        /// Five named TreeNode handles follow ImageLayout, alongside its StringKey.
        /// Theme_GridBackgroundImageLayout is a State handle that shares part of this name.
        /// </summary>
        public readonly TreeKind ImageLayout; public readonly StringKey ImageLayout_Name; public readonly TreeNode ImageLayout_Center; public readonly TreeNode ImageLayout_None; public readonly TreeNode ImageLayout_Stretch; public readonly TreeNode ImageLayout_Tile; public readonly TreeNode ImageLayout_Zoom;
        /// <summary>
        /// IconSize pairs a string name with an IntField size and four named nodes, Tiny, Small,
        /// Medium and Large. No size values appear in this declaration.
        /// </summary>
        public readonly TreeKind IconSize; public readonly StringKey IconSize_Name; public readonly IntField IconSize_Size; public readonly TreeNode IconSize_Tiny; public readonly TreeNode IconSize_Small; public readonly TreeNode IconSize_Medium; public readonly TreeNode IconSize_Large;
        public readonly TreeKind Icon; public readonly StringKey Icon_Code; public readonly FileField Icon_Icon;

        /// <summary>
        /// Theme declares its tree-view and property-grid settings as parallel State and IntField
        /// handles with matching suffixes. TreeViewFontSize pairs with PropertyGridFontSize, and
        /// the other settings pair the same way. Two Trigger handles close the line.
        /// </summary>
        public readonly TreeKind Theme; public readonly StringKey Theme_Name; public readonly RankField Theme_Rank; public readonly StringField Theme_WindowTitle; public readonly StringField Theme_TabPageTitle; public readonly State Theme_WindowIcon; public readonly State Theme_TreeViewIconSize; public readonly IntField Theme_TreeViewFontSize; public readonly State Theme_TreeViewFontFamily; public readonly State Theme_TreeViewBackgroundColor; public readonly State Theme_TreeViewDefaultForegroundColor; public readonly State Theme_TreeViewDefaultFontStyle; public readonly FileField Theme_GridBackgroundImage; public readonly State Theme_GridBackgroundImageLayout; public readonly State Theme_PropertyGridIconSize; public readonly IntField Theme_PropertyGridFontSize; public readonly State Theme_PropertyGridFontFamily; public readonly State Theme_PropertyGridBackgroundColor; public readonly State Theme_PropertyGridDefaultForegroundColor; public readonly State Theme_PropertyGridDefaultFontStyle; public readonly Trigger Theme_ApplyToAll; public readonly Trigger Theme_ApplyToAllNotDefined;
        /// <summary>
        /// Role is a HeapKind, not a TreeKind, so it has no key field here. Its members are a name,
        /// a logged flag, a theme State and a trigger.
        /// </summary>
        public readonly HeapKind Role; public readonly StringField Role_Name; public readonly BoolField Role_Logged; public readonly State Role_Theme; public readonly Trigger Role_CreateDefaultAccess;

        /// <summary>
        /// ConfigPriority is keyed by rank and refers to a configuration through the State
        /// ConfigPriority_Config, next to a BoolField named AllowUpdate.
        /// </summary>
        public readonly TreeKind ConfigPriority; public readonly RankKey ConfigPriority_Rank; public readonly State ConfigPriority_Config; public readonly BoolField ConfigPriority_AllowUpdate;
        public readonly LinkKind LinkBetweenAccessAndRole; public readonly KeyKind LinkBetweenAccessAndRole_Access; public readonly KeyKind LinkBetweenAccessAndRole_Role; public readonly BoolField LinkBetweenAccessAndRole_Logged;
        public readonly TreeKind TextAlignment; public readonly StringKey TextAlignment_Code; public readonly TreeNode TextAlignment_Default; public readonly TreeNode TextAlignment_Left; public readonly TreeNode TextAlignment_Right; public readonly TreeNode TextAlignment_Centered;
        public readonly TreeKind FontStyle; public readonly StringKey FontStyle_Code; public readonly TreeNode FontStyle_Regular; public readonly TreeNode FontStyle_Bold; public readonly TreeNode FontStyle_Italic; public readonly TreeNode FontStyle_BoldItalic;
        public readonly TreeKind FontFamily; public readonly StringKey FontFamily_Code;
        /// <summary>
        /// Color holds three IntField channels, R, G and B. No minimum or maximum for them is
        /// declared in this list.
        /// </summary>
        public readonly TreeKind Color; public readonly StringKey Color_Code; public readonly IntField Color_R; public readonly IntField Color_G; public readonly IntField Color_B; public readonly FileField Color_Icon; public readonly BoolField Color_CanBeDeleted;
        public readonly TreeKind TextStyle; public readonly StringKey TextStyle_Name; public readonly State TextStyle_ForegroundColor; public readonly State TextStyle_BackgroundColor; public readonly State TextStyle_FontStyle; public readonly State TextStyle_FontFamily;

        public readonly TreeKind IconFilter; public readonly StringKey IconFilter_Code; public readonly StringField IconFilter_Description; public readonly TreeNode IconFilter_RuleSet; public readonly TreeNode IconFilter_Application; public readonly TreeNode IconFilter_Default;
        public readonly LinkKind IconFiltering; public readonly KeyKind IconFiltering_Icon; public readonly KeyKind IconFiltering_IconFilter;

        /// <summary>
        /// LazyLoading is keyed by a string mode and lists four named nodes. BaseKind_LazyLoading
        /// further down is a State handle with the same base name.
        /// </summary>
        public readonly TreeKind LazyLoading; public readonly StringKey LazyLoading_Mode; public readonly StringField LazyLoading_Description; public readonly TreeNode LazyLoading_AlwaysPresent; public readonly TreeNode LazyLoading_LazyLoaded; public readonly TreeNode LazyLoading_LateLoaded; public readonly TreeNode LazyLoading_LoadedAtStartUp;
        public readonly TreeKind StorageMode; public readonly StringKey StorageMode_Name; public readonly StringField StorageMode_Description; public readonly TreeNode StorageMode_Server; public readonly TreeNode StorageMode_None;

        public readonly TreeKind MigrationBehaviour; public readonly StringKey MigrationBehaviour_Name; public readonly StringField MigrationBehaviour_Description; public readonly TreeNode MigrationBehaviour_KeepDataAndKeepStructure; public readonly TreeNode MigrationBehaviour_KeepDataAndRemoveStructure; public readonly TreeNode MigrationBehaviour_RemoveDataAndKeepStructure;
        /// <summary>
        /// The six accuracy nodes run from Year to Second. The kind also carries a RankField,
        /// separate from its string key.
        /// </summary>
        public readonly TreeKind DateTimeTreeKindAccuracy; public readonly StringKey DateTimeTreeKindAccuracy_Name; public readonly StringField DateTimeTreeKindAccuracy_Description; public readonly RankField DateTimeTreeKindAccuracy_Rank; public readonly TreeNode DateTimeTreeKindAccuracy_Year; public readonly TreeNode DateTimeTreeKindAccuracy_Month; public readonly TreeNode DateTimeTreeKindAccuracy_Day; public readonly TreeNode DateTimeTreeKindAccuracy_Hour; public readonly TreeNode DateTimeTreeKindAccuracy_Minute; public readonly TreeNode DateTimeTreeKindAccuracy_Second;

        /// <summary>
        /// Kind is the largest owner line after Theme. Its State members, such as Kind_Icon and
        /// Kind_StorageMode, share names with kinds declared elsewhere in this list.
        /// </summary>
        public readonly TreeKind Kind; public readonly StringKey Kind_Code; public readonly StringField Kind_Name; public readonly StringField Kind_NodeNameFormula; public readonly StringField Kind_Header; public readonly StringField Kind_Description; public readonly State Kind_Icon; public readonly StringField Kind_NodeLabelFormula; public readonly State Kind_NodeLabelTextStyle; public readonly StringField Kind_NodeTooltip; public readonly BoolField Kind_AreTypedConstantsGenerated; public readonly BoolField Kind_IsReferenceData; public readonly Trigger Kind_DeleteAllNodes; public readonly StringField Kind_GroupingNodeCode; public readonly StringField Kind_GroupingNodeLabel; public readonly State Kind_GroupingNodeIcon; public readonly State Kind_GroupingNodeLabelTextStyle; public readonly State Kind_StorageMode;
        protected readonly TreeKind iKind_1_1; protected readonly TreeNode iKind_1_1_MonoParent; protected readonly TreeNode iKind_1_1_Link; protected readonly TreeNode iKind_1_1_Heap;
        protected readonly TreeKind iKind_1_2; protected readonly TreeNode iKind_1_2_Tree; protected readonly TreeNode iKind_1_2_Only;
        protected readonly TreeKind iKind_1_3; protected readonly TreeNode iKind_1_3_String; protected readonly TreeNode iKind_1_3_Int; protected readonly TreeNode iKind_1_3_Rank; protected readonly TreeNode iKind_1_3_AutoIncrement; protected readonly TreeNode iKind_1_3_Decimal; protected readonly TreeNode iKind_1_3_DateTime; protected readonly TreeNode iKind_1_3_Mandatory; protected readonly TreeNode iKind_1_3_Optional;
        protected readonly TreeKind iKind_2_1; protected readonly TreeNode iKind_2_1_Base; protected readonly TreeNode iKind_2_1_Mode;
        /// <summary>
        /// Several fields here are named like types used in this list, such as LinkKind, HeapKind
        /// and OnlyKind, yet are typed TreeKind. Inside this class a bare use of such a name in an
        /// expression finds the field first, so a static member of the same-named type must be
        /// reached through its namespace. In a declaration the name still means the type.
        /// </summary>
        public readonly TreeKind MonoParentKind; public readonly TreeKind LinkKind; public readonly TreeKind HeapKind; public readonly TreeKind TreeKind; public readonly TreeKind OnlyKind; public readonly TreeKind StringTreeKind; public readonly TreeKind IntTreeKind; public readonly TreeKind RankTreeKind; public readonly TreeKind AutoIncrementTreeKind; public readonly TreeKind DecimalTreeKind; public readonly TreeKind DateTimeTreeKind; public readonly TreeKind MandatoryOnlyKind; public readonly TreeKind OptionalOnlyKind; public readonly TreeKind BaseKind; public readonly TreeKind ModeKind;
        /// <summary>
        /// Base variants exist for thirteen kinds. The Mode line below declares only six, and only
        /// the Base line has Heap, String, Int, Rank, AutoIncrement, Decimal and DateTime variants.
        /// </summary>
        public readonly TreeKind BaseMonoParentKind; public readonly TreeKind BaseLinkKind; public readonly TreeKind BaseHeapKind; public readonly TreeKind BaseTreeKind; public readonly TreeKind BaseOnlyKind; public readonly TreeKind BaseStringTreeKind; public readonly TreeKind BaseIntTreeKind; public readonly TreeKind BaseRankTreeKind; public readonly TreeKind BaseAutoIncrementTreeKind; public readonly TreeKind BaseDecimalTreeKind; public readonly TreeKind BaseDateTimeTreeKind; public readonly TreeKind BaseMandatoryOnlyKind; public readonly TreeKind BaseOptionalOnlyKind;
        public readonly TreeKind ModeMonoParentKind; public readonly TreeKind ModeLinkKind; public readonly TreeKind ModeTreeKind; public readonly TreeKind ModeOnlyKind; public readonly TreeKind ModeMandatoryOnlyKind; public readonly TreeKind ModeOptionalOnlyKind;
        /// <summary>
        /// From here to ModeLinkKind_BaseLinkKind, member handles are declared on their own lines,
        /// not beside their owners. The prefix before the underscore names a TreeKind field from
        /// the three lines above.
        /// </summary>
        public readonly StringField OptionalOnlyKind_NodeInsertingDescription; public readonly StringField OptionalOnlyKind_NodeDeletingDescription;
        public readonly BoolField LinkKind_BreaksOnSuccessfulCombinationChecking;
        public readonly Trigger LinkKind_SmartDefaultNaming; public readonly Trigger LinkKind_CreateParentGetters; public readonly Trigger LinkKind_InsertFirstModes; public readonly Trigger LinkKind_DeleteModes;
        public readonly State BaseKind_LazyLoading; public readonly State BaseKind_MigrationBehaviour;
        public readonly Trigger BaseLinkKind_InsertFinalModes; public readonly Trigger BaseLinkKind_InsertDiagonalFinalModes;

        public readonly BoolField BaseMonoParentKind_CanBeFrozen;
        /// <summary>
        /// The key settings for BaseTreeKind mirror the descriptive members of Kind: code, name,
        /// header, description, text style and alignment.
        /// </summary>
        public readonly StringField BaseTreeKind_KeyCode; public readonly StringField BaseTreeKind_KeyName; public readonly StringField BaseTreeKind_KeyHeader; public readonly StringField BaseTreeKind_KeyDescription; public readonly State BaseTreeKind_TextStyle; public readonly State BaseTreeKind_TextAlignment;
        /// <summary>
        /// Each typed tree kind declares its key limits in the key's own type: int for String and
        /// Int, decimal for Decimal, and DateTime for DateTime.
        /// </summary>
        public readonly IntField BaseStringTreeKind_KeyMinLength; public readonly IntField BaseStringTreeKind_KeyMaxLength; public readonly StringField BaseStringTreeKind_Mask;
        public readonly IntField BaseIntTreeKind_KeyMinValue; public readonly IntField BaseIntTreeKind_KeyMaxValue; public readonly StringField BaseIntTreeKind_KeyFormat;
        public readonly StringField BaseRankTreeKind_KeyFormat;
        /// <summary>
        /// This line also declares a separate OnlyKind, AutoIncrementTreeKeyProperties, with one
        /// IntField, KeyLastValue.
        /// </summary>
        public readonly StringField BaseAutoIncrementTreeKind_KeyFormat; public readonly OnlyKind AutoIncrementTreeKeyProperties; public readonly IntField AutoIncrementTreeKeyProperties_KeyLastValue;
        public readonly DecimalField BaseDecimalTreeKind_KeyMinValue; public readonly DecimalField BaseDecimalTreeKind_KeyMaxValue; public readonly StringField BaseDecimalTreeKind_KeyFormat;
        /// <summary>
        /// Besides its min and max, the DateTime tree kind carries a State accuracy and a
        /// TimeZoneInvariant flag. Both have counterparts on DateTimeField further down.
        /// </summary>
        public readonly DateTimeField BaseDateTimeTreeKind_KeyMinValue; public readonly DateTimeField BaseDateTimeTreeKind_KeyMaxValue; public readonly State BaseDateTimeTreeKind_Accuracy; public readonly BoolField BaseDateTimeTreeKind_TimeZoneInvariant; public readonly StringField BaseDateTimeTreeKind_KeyFormat;
        public readonly BoolField BaseOptionalOnlyKind_Modal;
        public readonly BoolField ModeKind_Implemented;
        public readonly State MonoParentKind_ParentKind;
        public readonly State ModeMonoParentKind_BaseMonoParentKind;
        /// <summary>
        /// ModeLinkKind has two Trigger handles, InsertDirectCores and DeleteDirectCores, and a
        /// State that refers to its base link kind.
        /// </summary>
        public readonly Trigger ModeLinkKind_InsertDirectCores; public readonly Trigger ModeLinkKind_DeleteDirectCores; public readonly State ModeLinkKind_BaseLinkKind;

        public readonly TreeKind InheritanceLayer; public readonly StringKey InheritanceLayer_Code; public readonly State InheritanceLayer_ParentInheritanceLayer;
        /// <summary>
        /// DsetaClass is the only owner whose members are Contributor handles rather than keys,
        /// fields or states.
        /// </summary>
        public readonly HeapKind DsetaClass; public readonly Contributor DsetaClass_Kind; public readonly Contributor DsetaClass_InheritanceLayer;
        public readonly TreeKind DsetaClassFilter; public readonly StringKey DsetaClassFilter_Code; public readonly StringField DsetaClassFilter_Description; public readonly TreeNode DsetaClassFilter_RuleSet; public readonly TreeNode DsetaClassFilter_Accessing; public readonly TreeNode DsetaClassFilter_Dual; public readonly TreeNode DsetaClassFilter_Application;
        public readonly LinkKind DsetaClassFiltering; public readonly KeyKind DsetaClassFiltering_DsetaClass; public readonly KeyKind DsetaClassFiltering_DsetaClassFilter;
        /// <summary>
        /// KeyKind here is a field of type TreeKind, while the lines below still declare members of
        /// the type KeyKind. That works because a type position resolves to the type, not the
        /// field.
        /// </summary>
        public readonly TreeKind KeyKind; public readonly StringKey KeyKind_Code; public readonly RankField KeyKind_Rank; public readonly State KeyKind_KeyParentKind; public readonly StringField KeyKind_Version; public readonly StringField KeyKind_Name; public readonly StringField KeyKind_Header; public readonly StringField KeyKind_Description; public readonly State KeyKind_TextStyle; public readonly State KeyKind_TextAlignment; public readonly StringField KeyKind_ReverseVersion; public readonly StringField KeyKind_ReverseGroupingNodeLabel; public readonly BoolField KeyKind_CanBeFrozen;
        public readonly LinkKind ContributionLink;
        /// <summary>
        /// ContributionLink's two key handles are declared on their own line, apart from the
        /// LinkKind above. The same holds for its two State members on the next line.
        /// </summary>
        public readonly KeyKind ContributionLink_BaseHeapKind; public readonly KeyKind ContributionLink_DsetaClass;
        public readonly State ContributionLink_TextStyle; public readonly State ContributionLink_TextAlignment;
        /// <summary>
        /// These three LinkKinds carry no members in this list. The same holds for the variant
        /// lines under LinkBetweenModeAndCore, ApplyingOfInheritance and ModeGenesis.
        /// </summary>
        public readonly LinkKind ContributionLink_Shared_Shared; public readonly LinkKind ContributionLink_Unshared_Unshared; public readonly LinkKind ContributionLink_Unshared_Shared;

        public readonly LinkKind LinkBetweenModeAndCore; public readonly KeyKind LinkBetweenModeAndCore_ModeKind; public readonly KeyKind LinkBetweenModeAndCore_Kind; public readonly RankField LinkBetweenModeAndCore_Rank;
        public readonly LinkKind LinkBetweenModeAndCore_Tree_Tree; public readonly LinkKind LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly; public readonly LinkKind LinkBetweenModeAndCore_OptionalOnly_OptionalOnly; public readonly LinkKind LinkBetweenModeAndCore_Link_Link;

        /// <summary>
        /// Like LinkBetweenModeAndCore, this link pairs two KeyKind ends with a RankField.
        /// </summary>
        public readonly LinkKind ApplyingOfInheritance; public readonly KeyKind ApplyingOfInheritance_BaseMonoParentKind; public readonly KeyKind ApplyingOfInheritance_InheritanceLayer; public readonly RankField ApplyingOfInheritance_Rank;
        public readonly LinkKind ApplyingOfInheritance_Tree; public readonly LinkKind ApplyingOfInheritance_MandatoryOnly; public readonly LinkKind ApplyingOfInheritance_OptionalOnly;
        /// <summary>
        /// ModeGenesis uses ApplyingOfInheritance, itself a LinkKind, as one of its key ends, and
        /// adds the State ModeGenesis_ModePrefix.
        /// </summary>
        public readonly LinkKind ModeGenesis; public readonly KeyKind ModeGenesis_ModeMonoParentKind; public readonly KeyKind ModeGenesis_ApplyingOfInheritance; public readonly State ModeGenesis_ModePrefix;
        public readonly LinkKind ModeGenesis_Tree_Tree; public readonly LinkKind ModeGenesis_MandatoryOnly_MandatoryOnly; public readonly LinkKind ModeGenesis_OptionalOnly_OptionalOnly;
        public readonly LinkKind KeyKindConstraint; public readonly KeyKind KeyKindConstraint_ModeLinkKind; public readonly KeyKind KeyKindConstraint_KeyKind; public readonly State KeyKindConstraint_KeyParentKind;

        public readonly LinkKind PropertyGroup; public readonly KeyKind PropertyGroup_Kind; public readonly KeyKind PropertyGroup_Config;

        /// <summary>
        /// Six named data-type nodes, String to DateTime, match the typed field kinds on the
        /// Property group lines except Rank, Icon and Image.
        /// </summary>
        public readonly TreeKind DataType; public readonly StringKey DataType_Code; public readonly TreeNode DataType_String; public readonly TreeNode DataType_Bool; public readonly TreeNode DataType_Int; public readonly TreeNode DataType_Double; public readonly TreeNode DataType_Decimal; public readonly TreeNode DataType_DateTime;
        public readonly TreeKind Property; public readonly StringKey Property_Code; public readonly StringField Property_Name; public readonly StringField Property_Header; public readonly StringField Property_Description; public readonly State Property_Editor; public readonly RankField Property_Rank; public readonly State Property_TextStyle; public readonly State Property_TextAlignment; public readonly BoolField Property_UseTextStyleForNameAndHeader; public readonly BoolField Property_TriggeredOnInsert;
        public readonly TreeKind Attribute; public readonly TreeKind GetterExpression; public readonly TreeKind Trigger; public readonly TreeKind State; public readonly TreeKind Field; public readonly TreeKind StringField; public readonly TreeKind BoolField; public readonly TreeKind IntField; public readonly TreeKind DoubleField; public readonly TreeKind DecimalField; public readonly TreeKind DateTimeField; public readonly TreeKind RankField; public readonly TreeKind IconField; public readonly TreeKind ImageField; public readonly TreeKind NodeGetter; public readonly TreeKind DataTypeGetter; public readonly TreeKind SingleNodeGetter; public readonly TreeKind NodeListGetter;
        public readonly BoolField Attribute_AllowNull; public readonly StringField Attribute_DefaultValue; public readonly BoolField Attribute_UniqueInParent;
        public readonly State Trigger_Icon; public readonly StringField Trigger_Confirmation; public readonly BoolField Trigger_ShowInViews;
        public readonly State State_StateParentKind; public readonly StringField State_Version; public readonly StringField State_ReverseVersion; public readonly BoolField State_DeleteCascade; public readonly BoolField State_OneToOne; public readonly BoolField State_ConstrainedByInheritance; public readonly StringField State_ReverseName; public readonly StringField State_ReverseGroupingNodeLabel;
        /// <summary>
        /// Every typed field kind has min and max handles in its own data type, plus a Format
        /// string. StringField instead has MinLength, MaxLength, a lines count and a mask.
        /// </summary>
        public readonly BoolField Field_UniqueInKind; public readonly IntField StringField_MinLength; public readonly IntField StringField_MaxLength; public readonly IntField StringField_TextBoxLinesCount; public readonly StringField StringField_Mask; public readonly IntField IntField_MinValue; public readonly IntField IntField_MaxValue; public readonly StringField IntField_Format; public readonly DoubleField DoubleField_MinValue; public readonly DoubleField DoubleField_MaxValue; public readonly StringField DoubleField_Format; public readonly DecimalField DecimalField_MinValue; public readonly DecimalField DecimalField_MaxValue; public readonly StringField DecimalField_Format; public readonly DateTimeField DateTimeField_MinValue; public readonly DateTimeField DateTimeField_MaxValue; public readonly BoolField DateTimeField_DateOnly; public readonly BoolField DateTimeField_HourOnly; public readonly BoolField DateTimeField_TimeZoneInvariant; public readonly StringField DateTimeField_Format; public readonly StringField RankField_Format;
        public readonly BoolField IconField_UseAsNodeIcon; public readonly IntField ImageField_MaxSize;
        public readonly StringField GetterExpression_Formula; public readonly BoolField GetterExpression_ShowInViews;
        public readonly State DataTypeGetter_ReturnedDataType; public readonly StringField DataTypeGetter_Format;
        public readonly State NodeGetter_ReturnedKind;
        public readonly StringField SingleNodeGetter_Plural;

        /// <summary>
        /// Private and not readonly, so any method of this class may overwrite it.
        /// </summary>
        private string description;
        /// <summary>
        /// Protected const values are copied into each compiled use site, subclasses in other
        /// assemblies included. A change here reaches those only once they are recompiled.
        /// </summary>
        protected const string InheritanceLayerKeyName = "ModePrefixName";
        protected const string InheritanceLayerKeyDescription = "The prefix that will be added before the code of the Core Kind to provide the code of the Mode Kind.";
        /// <summary>
        /// The two lengths, 32 and 0, form the pair of bounds that go with InheritanceLayerKeyName.
        /// Keep them consistent if either is changed.
        /// </summary>
        protected const int InheritanceLayerKeyMaxLength = 32;
        protected const int InheritanceLayerKeyMinLength = 0;

        /// <summary>
        /// These two limits differ, 128 for kind keys and 59 for kind codes. A length check must
        /// use the one that matches the value it tests.
        /// </summary>
        protected const int kindKeyMaxLength = 128;
        protected const int kindCodeMaxLength = 59;
    }
}
